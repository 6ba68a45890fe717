namespace Brarelor.DsTools.Pages {
    partial class Results {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Location = new System.Drawing.Point(24, 10);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(598, 320);
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            new System.Windows.Forms.ColumnHeader() { Text = "Full name", Width = 150 },
            new System.Windows.Forms.ColumnHeader() { Text = "Username", Width = 110 },
            new System.Windows.Forms.ColumnHeader() { Text = "Password", Width = 110 },
            new System.Windows.Forms.ColumnHeader() { Text = "Status", Width = 220 }});
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // Results
            // 
            this.Controls.Add(this.listView1);
            this.Name = "Results";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listView1;
    }
}
