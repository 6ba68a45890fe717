using System;
using System.IO;
using System.Windows.Forms;

namespace Brarelor.DsTools.DataSources
{
    /// <summary>
    /// The CSV source's selection control: the file, and whether its first row holds the column names.
    /// </summary>
    public partial class CsvInterface : UserControl
    {
        public CsvInterface()
        {
            InitializeComponent();
        }

        public string CsvFile
        {
            get { return textBox1.Text; }
        }

        public bool HeaderRows
        {
            get { return checkBox1.Checked; }
        }

        /// <summary>
        /// The file's lines, less the header row when there is one.
        /// </summary>
        public int RecordCount
        {
            get { return File.ReadAllLines(CsvFile).Length - (HeaderRows ? 1 : 0); }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK) textBox1.Text = dialog.FileName;
            }
        }
    }
}
