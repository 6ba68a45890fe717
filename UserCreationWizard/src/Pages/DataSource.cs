/*
 * Wizard page where the user picks which loaded data source supplies the user records. On load it
 * lists the source names from DataSourceManager and restores the choice saved in Settings. On Next
 * it saves the choice and selects the matching source, and it refuses to go on when nothing is
 * chosen.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Brarelor.DsTools;

namespace Brarelor.DsTools.Pages
{
    public partial class DataSource : WizardPage
    {
        public DataSource()
        {
            InitializeComponent();
        }

        public override void ActivePage()
        {
            PageController.SetTitle("Data Source Selection");
            PageController.SetPageText("This page allows you to choose where your new user information will come from.");
            PageController.EnableButton(PageControl.All, true);
        }


        public override bool NextClicked()
        {
            // The combo box is a drop-down list, so its Text is empty exactly when no item is
            // selected.
            if (comboBox1.Text != "")
            {
                Settings.WriteString("DataSource", comboBox1.Text);
                // The saved text is the source's Name, which is the key SetSelectedDataSource
                // matches on.
                DataSourceManager.SetSelectedDataSource(comboBox1.Text);
                return true;
            }
            else
            {
                MessageBox.Show("You must choose a data source.");
                return false;
            }

        }

        /// <summary>
        /// With no saved name and at least one item, the first item is selected. A saved name that
        /// is no longer loaded makes IndexOf return -1, which clears the selection, so Next will
        /// refuse until the user picks one.
        /// </summary>
        private void DataSource_Load(object sender, EventArgs e)
        {
            foreach (Brarelor.DsTools.Ucw.IUcwDataSource ds in DataSourceManager.DataSources)
            {
                comboBox1.Items.Add(ds.Name);
            }
            string sel = Settings.GetString("DataSource", "");
            if (sel == "" && comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                comboBox1.SelectedIndex = comboBox1.Items.IndexOf(sel);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = "http://www.vendor.example/dstools/ucw/datasources";
            psi.UseShellExecute = true;
            System.Diagnostics.Process.Start(psi);
        }
    }
}
