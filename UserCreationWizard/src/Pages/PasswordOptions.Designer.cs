namespace Brarelor.DsTools.Pages {
    partial class PasswordOptions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.groupBoxPasswords = new System.Windows.Forms.GroupBox();
            this.radioPasswordDs = new System.Windows.Forms.RadioButton();
            this.radioPasswordManual = new System.Windows.Forms.RadioButton();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.radioPasswordGenerate = new System.Windows.Forms.RadioButton();
            this.numericLength = new System.Windows.Forms.NumericUpDown();
            this.checkBoxLower = new System.Windows.Forms.CheckBox();
            this.checkBoxUpper = new System.Windows.Forms.CheckBox();
            this.checkBoxDigits = new System.Windows.Forms.CheckBox();
            this.checkBoxSymbols = new System.Windows.Forms.CheckBox();
            this.radioPasswordScript = new System.Windows.Forms.RadioButton();
            this.textBoxPasswordScript = new System.Windows.Forms.TextBox();
            this.checkBoxMustChange = new System.Windows.Forms.CheckBox();
            this.checkBoxNeverExpires = new System.Windows.Forms.CheckBox();
            this.checkBoxDisable = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // groupBoxPasswords
            // 
            this.groupBoxPasswords.Location = new System.Drawing.Point(22, 10);
            this.groupBoxPasswords.Name = "groupBoxPasswords";
            this.groupBoxPasswords.Size = new System.Drawing.Size(600, 160);
            this.groupBoxPasswords.Text = "Passwords";
            // 
            // radioPasswordDs
            // 
            this.radioPasswordDs.AutoSize = true;
            this.radioPasswordDs.Location = new System.Drawing.Point(15, 20);
            this.radioPasswordDs.Name = "radioPasswordDs";
            this.radioPasswordDs.Text = "From the data source";
            // 
            // radioPasswordManual
            // 
            this.radioPasswordManual.AutoSize = true;
            this.radioPasswordManual.Location = new System.Drawing.Point(15, 45);
            this.radioPasswordManual.Name = "radioPasswordManual";
            this.radioPasswordManual.Text = "The same password for every user:";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(250, 44);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
            // 
            // radioPasswordGenerate
            // 
            this.radioPasswordGenerate.AutoSize = true;
            this.radioPasswordGenerate.Location = new System.Drawing.Point(15, 70);
            this.radioPasswordGenerate.Name = "radioPasswordGenerate";
            this.radioPasswordGenerate.Text = "Generated, with the length:";
            this.radioPasswordGenerate.Checked = true;
            // 
            // numericLength
            // 
            this.numericLength.Location = new System.Drawing.Point(250, 69);
            this.numericLength.Name = "numericLength";
            this.numericLength.Size = new System.Drawing.Size(60, 20);
            this.numericLength.Value = new decimal(10);
            // 
            // checkBoxLower
            // 
            this.checkBoxLower.AutoSize = true;
            this.checkBoxLower.Location = new System.Drawing.Point(35, 95);
            this.checkBoxLower.Name = "checkBoxLower";
            this.checkBoxLower.Text = "Lower case";
            this.checkBoxLower.Checked = true;
            // 
            // checkBoxUpper
            // 
            this.checkBoxUpper.AutoSize = true;
            this.checkBoxUpper.Location = new System.Drawing.Point(150, 95);
            this.checkBoxUpper.Name = "checkBoxUpper";
            this.checkBoxUpper.Text = "Upper case";
            this.checkBoxUpper.Checked = true;
            // 
            // checkBoxDigits
            // 
            this.checkBoxDigits.AutoSize = true;
            this.checkBoxDigits.Location = new System.Drawing.Point(265, 95);
            this.checkBoxDigits.Name = "checkBoxDigits";
            this.checkBoxDigits.Text = "Digits";
            this.checkBoxDigits.Checked = true;
            // 
            // checkBoxSymbols
            // 
            this.checkBoxSymbols.AutoSize = true;
            this.checkBoxSymbols.Location = new System.Drawing.Point(380, 95);
            this.checkBoxSymbols.Name = "checkBoxSymbols";
            this.checkBoxSymbols.Text = "Symbols";
            // 
            // radioPasswordScript
            // 
            this.radioPasswordScript.AutoSize = true;
            this.radioPasswordScript.Location = new System.Drawing.Point(15, 125);
            this.radioPasswordScript.Name = "radioPasswordScript";
            this.radioPasswordScript.Text = "Generated by the script file:";
            // 
            // textBoxPasswordScript
            // 
            this.textBoxPasswordScript.Location = new System.Drawing.Point(250, 124);
            this.textBoxPasswordScript.Name = "textBoxPasswordScript";
            this.textBoxPasswordScript.Size = new System.Drawing.Size(330, 20);
            // 
            // checkBoxMustChange
            // 
            this.checkBoxMustChange.AutoSize = true;
            this.checkBoxMustChange.Location = new System.Drawing.Point(25, 185);
            this.checkBoxMustChange.Name = "checkBoxMustChange";
            this.checkBoxMustChange.Text = "User must change the password at next logon";
            // 
            // checkBoxNeverExpires
            // 
            this.checkBoxNeverExpires.AutoSize = true;
            this.checkBoxNeverExpires.Location = new System.Drawing.Point(25, 210);
            this.checkBoxNeverExpires.Name = "checkBoxNeverExpires";
            this.checkBoxNeverExpires.Text = "Password never expires";
            // 
            // checkBoxDisable
            // 
            this.checkBoxDisable.AutoSize = true;
            this.checkBoxDisable.Location = new System.Drawing.Point(25, 235);
            this.checkBoxDisable.Name = "checkBoxDisable";
            this.checkBoxDisable.Text = "Account is disabled";
            // 
            // PasswordOptions
            // 
            this.Controls.Add(this.groupBoxPasswords);
            this.groupBoxPasswords.Controls.Add(this.radioPasswordDs);
            this.groupBoxPasswords.Controls.Add(this.radioPasswordManual);
            this.groupBoxPasswords.Controls.Add(this.textBoxPassword);
            this.groupBoxPasswords.Controls.Add(this.radioPasswordGenerate);
            this.groupBoxPasswords.Controls.Add(this.numericLength);
            this.groupBoxPasswords.Controls.Add(this.checkBoxLower);
            this.groupBoxPasswords.Controls.Add(this.checkBoxUpper);
            this.groupBoxPasswords.Controls.Add(this.checkBoxDigits);
            this.groupBoxPasswords.Controls.Add(this.checkBoxSymbols);
            this.groupBoxPasswords.Controls.Add(this.radioPasswordScript);
            this.groupBoxPasswords.Controls.Add(this.textBoxPasswordScript);
            this.Controls.Add(this.checkBoxMustChange);
            this.Controls.Add(this.checkBoxNeverExpires);
            this.Controls.Add(this.checkBoxDisable);
            this.Name = "PasswordOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxPasswords;
        private System.Windows.Forms.RadioButton radioPasswordDs;
        private System.Windows.Forms.RadioButton radioPasswordManual;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.RadioButton radioPasswordGenerate;
        private System.Windows.Forms.NumericUpDown numericLength;
        private System.Windows.Forms.CheckBox checkBoxLower;
        private System.Windows.Forms.CheckBox checkBoxUpper;
        private System.Windows.Forms.CheckBox checkBoxDigits;
        private System.Windows.Forms.CheckBox checkBoxSymbols;
        private System.Windows.Forms.RadioButton radioPasswordScript;
        private System.Windows.Forms.TextBox textBoxPasswordScript;
        private System.Windows.Forms.CheckBox checkBoxMustChange;
        private System.Windows.Forms.CheckBox checkBoxNeverExpires;
        private System.Windows.Forms.CheckBox checkBoxDisable;
    }
}
