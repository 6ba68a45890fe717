/*
 * Gathers where new users go, how their usernames are made and what to do when a username is
 * taken. It copies these choices into Processor's static settings only once Next passes the
 * location check.
 */
using System.DirectoryServices;
using System.Windows.Forms;

namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// Where the users are created, how their usernames are made, and what happens when one is taken.
    /// </summary>
    public partial class AccountOptions : WizardPage
    {
        public AccountOptions()
        {
            InitializeComponent();
        }

        public override void ActivePage()
        {
            PageController.SetTitle("Account Options");
            PageController.SetPageText("This page allows you to choose where the new users are created and how their usernames are made.");
            PageController.EnableButton(PageControl.All, true);
            // Taking the location from the source is offered only when the selected source has a
            // base DN. Otherwise it is unticked, so a choice made for an earlier source does not
            // reach NextClicked.
            checkBoxLocationDs.Enabled = DataSourceManager.SelectedDataSource.HasBaseDn;
            if (!checkBoxLocationDs.Enabled) checkBoxLocationDs.Checked = false;
        }

        public override bool NextClicked()
        {
            // A typed location must exist in the directory. Returning false keeps the wizard on
            // this page and writes nothing to Processor.
            if (!checkBoxLocationDs.Checked && !DirectoryEntry.Exists(textBoxLocation.Text))
            {
                MessageBox.Show("The location " + textBoxLocation.Text + " does not exist.");
                return false;
            }
            Processor.BaseDn = checkBoxLocationDs.Checked ? "DS" : textBoxLocation.Text;
            Processor.GenerateUsernames = !radioUsernameDs.Checked;
            Processor.ScriptUsernames = radioUsernameScript.Checked;
            Processor.UsernameFormat = textBoxFormat.Text;
            Processor.UsernameGenerationScript = textBoxUsernameScript.Text;
            Processor.CollisionAppendNumber = radioAppendNumber.Checked;
            // CollisionScript stays empty unless the script radio is chosen.
            Processor.CollisionScript = radioCollisionScript.Checked ? textBoxCollisionScript.Text : "";
            Processor.CollisionIgnore = radioSkip.Checked;
            return true;
        }
    }
}
