/*
 * Copies the home folder choices into Processor. Then, as the last option page, it reads every
 * record from the selected source with Processor.FieldMap and prepares each one into
 * Processor.Records. Any exception while reading or preparing is shown in a message box and keeps
 * the wizard on this page, leaving Processor.Records as it was.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using Brarelor.DsTools.Ucw;

namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// The home folders and their rights; the last option page, whose Next reads and prepares the records.
    /// </summary>
    public partial class HomeFolderOptions : WizardPage
    {
        public HomeFolderOptions()
        {
            InitializeComponent();
            // Picks index 0 and 2 of the three-item rights lists, so by default the user gets
            // "Full Control" and the extra accounts get "Read Only".
            comboUserRights.SelectedIndex = 0;
            comboAccountRights.SelectedIndex = 2;
        }

        public override void ActivePage()
        {
            PageController.SetTitle("Home Folders");
            PageController.SetPageText("This page allows you to choose whether home folders are created, who has rights on them and what they hold.");
            PageController.EnableButton(PageControl.All, true);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Entries are added as typed, empty or repeated ones included, and the list shows each
            // pair as "[account, right]".
            listBoxRights.Items.Add(new KeyValuePair<string, string>(textBoxAccount.Text, comboAccountRights.Text));
        }

        public override bool NextClicked()
        {
            Processor.AutoCreateHomeFolder = checkBoxCreateHome.Checked;
            Processor.HomeFolderPhysicalLocation = textBoxHomeLocation.Text;
            Processor.AssignUserRights = checkBoxUserRights.Checked;
            Processor.UserRights = comboUserRights.Text;
            Processor.AssignAdditionalRights = checkBoxAdditionalRights.Checked;
            // Both collections are cleared first, so coming back to this page and pressing Next
            // again does not add entries twice.
            Processor.AdditionalRights.Clear();
            foreach (KeyValuePair<string, string> account in listBoxRights.Items)
            {
                Processor.AdditionalRights.Add(new DirectoryEntry(account.Key), account.Value);
            }
            Processor.CopyFilesToHomeFolder = checkBoxCopyFiles.Checked;
            Processor.FilesToCopy.Clear();
            foreach (string line in textBoxFiles.Lines)
            {
                // Blank lines are dropped and the rest are stored trimmed, so "  logon.bat "
                // becomes "logon.bat".
                if (line.Trim() != "") Processor.FilesToCopy.Add(line.Trim());
            }

            try
            {
                Processor.Records = ReadRecords();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the records from the selected source with the field map and prepares each one; throws
        /// what PrepareRecord throws.
        /// </summary>
        public static UcwSourceRecord[] ReadRecords()
        {
            UcwSourceRecord[] records = DataSourceManager.SelectedDataSource.GetRecords(Processor.FieldMap);
            foreach (UcwSourceRecord record in records)
            {
                Processor.PrepareRecord(record);
            }
            return records;
        }
    }
}
