/*
 * Copies the password page's choices into the Processor when Next is pressed: which of the data
 * source, a script, a typed password or generation supplies the passwords, the character classes
 * to generate from, and three account flags. NextClicked never refuses, so no entered value is
 * checked here.
 */
namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// How the passwords are made, and the account's password flags.
    /// </summary>
    public partial class PasswordOptions : WizardPage
    {
        public PasswordOptions()
        {
            InitializeComponent();
        }

        public override void ActivePage()
        {
            PageController.SetTitle("Passwords");
            PageController.SetPageText("This page allows you to choose how the passwords of the new users are made.");
            PageController.EnableButton(PageControl.All, true);
        }

        public override bool NextClicked()
        {
            // Every choice except the data source sets this true, so script and typed passwords
            // count as generated too, and the fields after it tell them apart.
            Processor.GeneratePasswords = !radioPasswordDs.Checked;
            Processor.ScriptPasswords = radioPasswordScript.Checked;
            Processor.PasswordGenerationScript = textBoxPasswordScript.Text;
            // Fields of choices that were not picked are blanked: with the script chosen, the
            // typed password is "" and the length is 0.
            Processor.PasswordManual = radioPasswordManual.Checked ? textBoxPassword.Text : "";
            Processor.PasswordLength = radioPasswordGenerate.Checked ? (int)numericLength.Value : 0;

            Charset kinds = new Charset();
            if (checkBoxLower.Checked) kinds.charset.Add("abcdefghijklmnopqrstuvwxyz");
            if (checkBoxUpper.Checked) kinds.charset.Add("ABCDEFGHIJKLMNOPQRSTUVWXYZ");
            if (checkBoxDigits.Checked) kinds.charset.Add("0123456789");
            if (checkBoxSymbols.Checked) kinds.charset.Add("!#$%&*+-=?@_");
            // With no box ticked the set is null, not an empty Charset; ticking lower case and
            // digits gives two strings of 26 and 10 characters.
            Processor.PasswordCharacterSet = kinds.charset.Count > 0 ? kinds : null;

            Processor.MustChangePassword = checkBoxMustChange.Checked;
            Processor.PasswordNeverExpires = checkBoxNeverExpires.Checked;
            Processor.DisableAccount = checkBoxDisable.Checked;
            return true;
        }
    }
}
