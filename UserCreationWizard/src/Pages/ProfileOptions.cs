/*
 * Hands the profile path, logon script, home directory, home drive and group list to the Processor
 * when Next is pressed. Each of the three paths can come from the chosen data source instead of
 * its text box, but only when that source reports the field; ActivePage enforces this each time
 * the page is shown. Groups become DirectoryEntry objects, one for each path line.
 */
using System.DirectoryServices;

namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// The profile path, logon script and home directory, each from the data source or fixed, and the
    /// groups that every new user joins.
    /// </summary>
    public partial class ProfileOptions : WizardPage
    {
        public ProfileOptions()
        {
            InitializeComponent();
        }

        public override void ActivePage()
        {
            PageController.SetTitle("Profile and Groups");
            PageController.SetPageText("This page allows you to choose the profile, logon script and home directory of the new users, and their groups.");
            PageController.EnableButton(PageControl.All, true);
            // Unticking as well as disabling stops a tick made for an earlier source, before the
            // user went Back and chose another, from reaching the Processor.
            checkBoxProfileDs.Enabled = DataSourceManager.SelectedDataSource.HasProfilePath;
            if (!checkBoxProfileDs.Enabled) checkBoxProfileDs.Checked = false;
            checkBoxScriptDs.Enabled = DataSourceManager.SelectedDataSource.HasScriptPath;
            if (!checkBoxScriptDs.Enabled) checkBoxScriptDs.Checked = false;
            checkBoxHomeDs.Enabled = DataSourceManager.SelectedDataSource.HasHomeDir;
            if (!checkBoxHomeDs.Enabled) checkBoxHomeDs.Checked = false;
        }

        public override bool NextClicked()
        {
            Processor.DsProfilePath = checkBoxProfileDs.Checked;
            // Each text is passed on whether or not its box is ticked.
            Processor.ProfilePath = textBoxProfile.Text;
            Processor.DsLogonScript = checkBoxScriptDs.Checked;
            Processor.LogonScript = textBoxScript.Text;
            Processor.DsHomeDirectory = checkBoxHomeDs.Checked;
            Processor.HomeDirectory = textBoxHome.Text;
            Processor.HomeDrive = textBoxDrive.Text;

            // Clearing first keeps a second pass through this page, after Back, from adding every
            // group twice.
            Processor.Groups.Clear();
            foreach (string line in textBoxGroups.Lines)
            {
                if (line.Trim() != "") Processor.Groups.Add(new DirectoryEntry(line.Trim()));
            }
            return true;
        }
    }
}
