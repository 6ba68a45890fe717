/*
 * Runs the nine wizard pages in one panel, moving between them by index. Its constructor points
 * the static PageController callbacks at its own title, text and buttons, so pages can change
 * them. Next asks the current page's NextClicked before moving on; Back asks nothing. The Register
 * button sends a product key to an activation service and keeps the outcome in Config.
 */
using System;
using System.Windows.Forms;
using Brarelor.Activation;
using Microsoft.VisualBasic;

namespace Brarelor.DsTools
{
    public partial class Wizard : Form
    {
        private const string ProductCode = "UCW";

        /// <summary>
        /// Built once with the form and reused, so a page keeps what was entered when the user goes
        /// Back and returns; the order here is the wizard's order.
        /// </summary>
        private readonly WizardPage[] pages =
        {
            new Pages.DataSource(), new Pages.SourceSettings(), new Pages.FieldMapping(),
            new Pages.AccountOptions(), new Pages.PasswordOptions(), new Pages.ProfileOptions(),
            new Pages.HomeFolderOptions(), new Pages.Progress(), new Pages.Results()
        };
        private int current;

        public Wizard()
        {
            InitializeComponent();
            // Set before ShowPage(0), because the first page's ActivePage already calls these.
            PageController.TitleChanged = text => labelTitle.Text = text;
            PageController.PageTextChanged = text => labelText.Text = text;
            PageController.ButtonEnabled = EnableButton;
            // A page that moves on this way skips its own NextClicked, unlike the Next button.
            PageController.NextPageRequested = () => ShowPage(current + 1);
            ShowPage(0);
        }

        /// <summary>
        /// All sets Back, Next and Cancel together; Register is never changed.
        /// </summary>
        private void EnableButton(PageControl Control, bool Enabled)
        {
            if (Control == PageControl.BackButton || Control == PageControl.All) buttonBack.Enabled = Enabled;
            if (Control == PageControl.NextButton || Control == PageControl.All) buttonNext.Enabled = Enabled;
            if (Control == PageControl.CancelButton || Control == PageControl.All) buttonCancel.Enabled = Enabled;
        }

        /// <summary>
        /// Past the last page the wizard closes. A page that sets no text of its own shows none.
        /// </summary>
        private void ShowPage(int index)
        {
            // Going past Results at index 8 closes the form.
            if (index >= pages.Length)
            {
                Close();
                return;
            }
            current = index;
            labelText.Text = "";
            // Only one page sits in the panel at a time; the removed page is kept in the array for
            // reuse.
            panelPage.Controls.Clear();
            pages[index].Dock = DockStyle.Fill;
            panelPage.Controls.Add(pages[index]);
            pages[index].ActivePage();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (pages[current].NextClicked()) ShowPage(current + 1);
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Back calls nothing on the page being left, so its values reach the Processor only
            // when Next is pressed on it again.
            if (current > 0) ShowPage(current - 1);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // InputBox returns "" when the user cancels, so Cancel and an empty key both do
            // nothing.
            string key = Interaction.InputBox("Product key:", "Register");
            if (key == "") return;
            try
            {
                // Any exception from this call, such as an unreachable service, is shown as a
                // message and the wizard carries on.
                RegistrationResult result = new ProductActivator().SimpleRegistration(key, ProductCode, IdentifierType.DomainIdentifier);
                Config.Registered = result.Registered;
                MessageBox.Show(result.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
