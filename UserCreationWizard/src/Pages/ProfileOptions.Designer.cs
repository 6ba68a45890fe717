namespace Brarelor.DsTools.Pages {
    partial class ProfileOptions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelProfile = new System.Windows.Forms.Label();
            this.textBoxProfile = new System.Windows.Forms.TextBox();
            this.checkBoxProfileDs = new System.Windows.Forms.CheckBox();
            this.labelScript = new System.Windows.Forms.Label();
            this.textBoxScript = new System.Windows.Forms.TextBox();
            this.checkBoxScriptDs = new System.Windows.Forms.CheckBox();
            this.labelHome = new System.Windows.Forms.Label();
            this.textBoxHome = new System.Windows.Forms.TextBox();
            this.checkBoxHomeDs = new System.Windows.Forms.CheckBox();
            this.labelDrive = new System.Windows.Forms.Label();
            this.textBoxDrive = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.labelGroups = new System.Windows.Forms.Label();
            this.textBoxGroups = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelProfile
            // 
            this.labelProfile.AutoSize = true;
            this.labelProfile.Location = new System.Drawing.Point(22, 15);
            this.labelProfile.Name = "labelProfile";
            this.labelProfile.Text = "Profile path:";
            // 
            // textBoxProfile
            // 
            this.textBoxProfile.Location = new System.Drawing.Point(130, 12);
            this.textBoxProfile.Name = "textBoxProfile";
            this.textBoxProfile.Size = new System.Drawing.Size(350, 20);
            // 
            // checkBoxProfileDs
            // 
            this.checkBoxProfileDs.AutoSize = true;
            this.checkBoxProfileDs.Location = new System.Drawing.Point(490, 14);
            this.checkBoxProfileDs.Name = "checkBoxProfileDs";
            this.checkBoxProfileDs.Text = "From the data source";
            // 
            // labelScript
            // 
            this.labelScript.AutoSize = true;
            this.labelScript.Location = new System.Drawing.Point(22, 45);
            this.labelScript.Name = "labelScript";
            this.labelScript.Text = "Logon script:";
            // 
            // textBoxScript
            // 
            this.textBoxScript.Location = new System.Drawing.Point(130, 42);
            this.textBoxScript.Name = "textBoxScript";
            this.textBoxScript.Size = new System.Drawing.Size(350, 20);
            // 
            // checkBoxScriptDs
            // 
            this.checkBoxScriptDs.AutoSize = true;
            this.checkBoxScriptDs.Location = new System.Drawing.Point(490, 44);
            this.checkBoxScriptDs.Name = "checkBoxScriptDs";
            this.checkBoxScriptDs.Text = "From the data source";
            // 
            // labelHome
            // 
            this.labelHome.AutoSize = true;
            this.labelHome.Location = new System.Drawing.Point(22, 75);
            this.labelHome.Name = "labelHome";
            this.labelHome.Text = "Home directory:";
            // 
            // textBoxHome
            // 
            this.textBoxHome.Location = new System.Drawing.Point(130, 72);
            this.textBoxHome.Name = "textBoxHome";
            this.textBoxHome.Size = new System.Drawing.Size(350, 20);
            // 
            // checkBoxHomeDs
            // 
            this.checkBoxHomeDs.AutoSize = true;
            this.checkBoxHomeDs.Location = new System.Drawing.Point(490, 74);
            this.checkBoxHomeDs.Name = "checkBoxHomeDs";
            this.checkBoxHomeDs.Text = "From the data source";
            // 
            // labelDrive
            // 
            this.labelDrive.AutoSize = true;
            this.labelDrive.Location = new System.Drawing.Point(22, 105);
            this.labelDrive.Name = "labelDrive";
            this.labelDrive.Text = "Home drive:";
            // 
            // textBoxDrive
            // 
            this.textBoxDrive.Location = new System.Drawing.Point(130, 102);
            this.textBoxDrive.Name = "textBoxDrive";
            this.textBoxDrive.Size = new System.Drawing.Size(40, 20);
            // 
            // labelUsername
            // 
            this.labelUsername.AutoSize = true;
            this.labelUsername.Location = new System.Drawing.Point(190, 105);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Text = "%username% is replaced by each user's username.";
            // 
            // labelGroups
            // 
            this.labelGroups.AutoSize = true;
            this.labelGroups.Location = new System.Drawing.Point(22, 140);
            this.labelGroups.Name = "labelGroups";
            this.labelGroups.Text = "Groups that every new user joins, one ADsPath a line:";
            // 
            // textBoxGroups
            // 
            this.textBoxGroups.Location = new System.Drawing.Point(25, 158);
            this.textBoxGroups.Name = "textBoxGroups";
            this.textBoxGroups.Size = new System.Drawing.Size(590, 150);
            this.textBoxGroups.Multiline = true;
            // 
            // ProfileOptions
            // 
            this.Controls.Add(this.labelProfile);
            this.Controls.Add(this.textBoxProfile);
            this.Controls.Add(this.checkBoxProfileDs);
            this.Controls.Add(this.labelScript);
            this.Controls.Add(this.textBoxScript);
            this.Controls.Add(this.checkBoxScriptDs);
            this.Controls.Add(this.labelHome);
            this.Controls.Add(this.textBoxHome);
            this.Controls.Add(this.checkBoxHomeDs);
            this.Controls.Add(this.labelDrive);
            this.Controls.Add(this.textBoxDrive);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.labelGroups);
            this.Controls.Add(this.textBoxGroups);
            this.Name = "ProfileOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelProfile;
        private System.Windows.Forms.TextBox textBoxProfile;
        private System.Windows.Forms.CheckBox checkBoxProfileDs;
        private System.Windows.Forms.Label labelScript;
        private System.Windows.Forms.TextBox textBoxScript;
        private System.Windows.Forms.CheckBox checkBoxScriptDs;
        private System.Windows.Forms.Label labelHome;
        private System.Windows.Forms.TextBox textBoxHome;
        private System.Windows.Forms.CheckBox checkBoxHomeDs;
        private System.Windows.Forms.Label labelDrive;
        private System.Windows.Forms.TextBox textBoxDrive;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.Label labelGroups;
        private System.Windows.Forms.TextBox textBoxGroups;
    }
}
