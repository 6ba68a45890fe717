/*
 * Lists each record the Processor holds, as full name, username, password and status, in the
 * Processor's order. Only Next stays enabled, and since this is the wizard's last page, Next
 * closes the form.
 */
using System.Windows.Forms;
using Brarelor.DsTools.Ucw;

namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// Lists each record as the run left it; Next finishes.
    /// </summary>
    public partial class Results : WizardPage
    {
        public Results()
        {
            InitializeComponent();
        }

        public override void ActivePage()
        {
            PageController.SetTitle("Results");
            PageController.SetPageText("These are the users that were processed, with their usernames and passwords.");
            PageController.EnableButton(PageControl.All, false);
            PageController.EnableButton(PageControl.NextButton, true);
            // ActivePage runs each time the page is shown, so the list is cleared to avoid showing
            // every record twice.
            listView1.Items.Clear();
            foreach (UcwSourceRecord record in Processor.Records)
            {
                listView1.Items.Add(new ListViewItem(new string[] { record.Fullname, record.Username, record.Password, record.Status }));
            }
        }
    }
}
