namespace Brarelor.DsTools.Pages {
    partial class HomeFolderOptions {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.checkBoxCreateHome = new System.Windows.Forms.CheckBox();
            this.textBoxHomeLocation = new System.Windows.Forms.TextBox();
            this.checkBoxUserRights = new System.Windows.Forms.CheckBox();
            this.comboUserRights = new System.Windows.Forms.ComboBox();
            this.checkBoxAdditionalRights = new System.Windows.Forms.CheckBox();
            this.textBoxAccount = new System.Windows.Forms.TextBox();
            this.comboAccountRights = new System.Windows.Forms.ComboBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.listBoxRights = new System.Windows.Forms.ListBox();
            this.checkBoxCopyFiles = new System.Windows.Forms.CheckBox();
            this.textBoxFiles = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // checkBoxCreateHome
            // 
            this.checkBoxCreateHome.AutoSize = true;
            this.checkBoxCreateHome.Location = new System.Drawing.Point(25, 15);
            this.checkBoxCreateHome.Name = "checkBoxCreateHome";
            this.checkBoxCreateHome.Text = "Create the home folders in:";
            // 
            // textBoxHomeLocation
            // 
            this.textBoxHomeLocation.Location = new System.Drawing.Point(290, 13);
            this.textBoxHomeLocation.Name = "textBoxHomeLocation";
            this.textBoxHomeLocation.Size = new System.Drawing.Size(325, 20);
            // 
            // checkBoxUserRights
            // 
            this.checkBoxUserRights.AutoSize = true;
            this.checkBoxUserRights.Location = new System.Drawing.Point(25, 45);
            this.checkBoxUserRights.Name = "checkBoxUserRights";
            this.checkBoxUserRights.Text = "Give each user rights on the folder:";
            // 
            // comboUserRights
            // 
            this.comboUserRights.Location = new System.Drawing.Point(290, 43);
            this.comboUserRights.Name = "comboUserRights";
            this.comboUserRights.Size = new System.Drawing.Size(150, 21);
            this.comboUserRights.Items.AddRange(new object[] {
            "Full Control",
            "Read/Write/Change",
            "Read Only"});
            this.comboUserRights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // checkBoxAdditionalRights
            // 
            this.checkBoxAdditionalRights.AutoSize = true;
            this.checkBoxAdditionalRights.Location = new System.Drawing.Point(25, 75);
            this.checkBoxAdditionalRights.Name = "checkBoxAdditionalRights";
            this.checkBoxAdditionalRights.Text = "Give these accounts rights on the folders too:";
            // 
            // textBoxAccount
            // 
            this.textBoxAccount.Location = new System.Drawing.Point(45, 100);
            this.textBoxAccount.Name = "textBoxAccount";
            this.textBoxAccount.Size = new System.Drawing.Size(360, 20);
            // 
            // comboAccountRights
            // 
            this.comboAccountRights.Location = new System.Drawing.Point(415, 99);
            this.comboAccountRights.Name = "comboAccountRights";
            this.comboAccountRights.Size = new System.Drawing.Size(120, 21);
            this.comboAccountRights.Items.AddRange(new object[] {
            "Full Control",
            "Read/Write/Change",
            "Read Only"});
            this.comboAccountRights.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(545, 98);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(70, 23);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // listBoxRights
            // 
            this.listBoxRights.Location = new System.Drawing.Point(45, 127);
            this.listBoxRights.Name = "listBoxRights";
            this.listBoxRights.Size = new System.Drawing.Size(570, 70);
            // 
            // checkBoxCopyFiles
            // 
            this.checkBoxCopyFiles.AutoSize = true;
            this.checkBoxCopyFiles.Location = new System.Drawing.Point(25, 210);
            this.checkBoxCopyFiles.Name = "checkBoxCopyFiles";
            this.checkBoxCopyFiles.Text = "Copy these files into each folder, one a line:";
            // 
            // textBoxFiles
            // 
            this.textBoxFiles.Location = new System.Drawing.Point(45, 233);
            this.textBoxFiles.Name = "textBoxFiles";
            this.textBoxFiles.Size = new System.Drawing.Size(570, 80);
            this.textBoxFiles.Multiline = true;
            // 
            // HomeFolderOptions
            // 
            this.Controls.Add(this.checkBoxCreateHome);
            this.Controls.Add(this.textBoxHomeLocation);
            this.Controls.Add(this.checkBoxUserRights);
            this.Controls.Add(this.comboUserRights);
            this.Controls.Add(this.checkBoxAdditionalRights);
            this.Controls.Add(this.textBoxAccount);
            this.Controls.Add(this.comboAccountRights);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxRights);
            this.Controls.Add(this.checkBoxCopyFiles);
            this.Controls.Add(this.textBoxFiles);
            this.Name = "HomeFolderOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxCreateHome;
        private System.Windows.Forms.TextBox textBoxHomeLocation;
        private System.Windows.Forms.CheckBox checkBoxUserRights;
        private System.Windows.Forms.ComboBox comboUserRights;
        private System.Windows.Forms.CheckBox checkBoxAdditionalRights;
        private System.Windows.Forms.TextBox textBoxAccount;
        private System.Windows.Forms.ComboBox comboAccountRights;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListBox listBoxRights;
        private System.Windows.Forms.CheckBox checkBoxCopyFiles;
        private System.Windows.Forms.TextBox textBoxFiles;
    }
}
