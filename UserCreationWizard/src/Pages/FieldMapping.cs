/*
 * Builds a label and drop-down for each attribute in code, and refills the drop-downs with the
 * selected source's columns each time the page is shown. On Next, it turns the choices into a
 * UcwSourceRecord whose properties hold column names. That record goes both to the source and to
 * Processor.FieldMap, which HomeFolderOptions reads the records with.
 */
using System.Drawing;
using System.Windows.Forms;
using Brarelor.DsTools.Ucw;

namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// Chooses the source column of each attribute that the sources map; the choices become the field
    /// map that the records are read with.
    /// </summary>
    public partial class FieldMapping : WizardPage
    {
        /// <summary>
        /// Each name must match a public property of UcwSourceRecord, because NextClicked sets that
        /// property by reflection. A name's index pairs it with its drop-down in combos.
        /// </summary>
        private static readonly string[] Attributes = { "Forename", "Surname", "Fullname", "AdLocation", "HomeDirectory", "HomeDrive", "Mail", "ProfilePath", "ScriptPath", "Title" };
        private readonly ComboBox[] combos = new ComboBox[Attributes.Length];

        public FieldMapping()
        {
            InitializeComponent();
            for (int i = 0; i < Attributes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                // Rows are 30 pixels apart: the third attribute's label sits at y 77 and its
                // drop-down at y 74.
                label.Location = new Point(22, 17 + i * 30);
                label.Text = Attributes[i] + ":";
                combos[i] = new ComboBox();
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new Point(130, 14 + i * 30);
                combos[i].Size = new Size(241, 21);
                Controls.Add(label);
                Controls.Add(combos[i]);
            }
        }

        public override void ActivePage()
        {
            IUcwDataSource ds = DataSourceManager.SelectedDataSource;
            // A source that does not map fields skips this page, so the page's choices are not
            // applied for it.
            if (!ds.PerformDataMapping)
            {
                PageController.NextPage();
                return;
            }
            PageController.SetTitle("Field Mapping");
            PageController.SetPageText("This page allows you to choose which column of the data source holds each attribute of the new users.");
            PageController.EnableButton(PageControl.All, true);
            string[] columns = ds.GetColumnIdentifiers();
            foreach (ComboBox combo in combos)
            {
                // The earlier choice is put back after refilling if that column is still offered.
                // The leading "" entry lets an attribute be left unmapped.
                object chosen = combo.SelectedItem;
                combo.Items.Clear();
                combo.Items.Add("");
                combo.Items.AddRange(columns);
                combo.SelectedItem = chosen;
            }
        }

        /// <summary>
        /// An attribute with no column gets "", which the sources read as not mapped.
        /// </summary>
        public override bool NextClicked()
        {
            UcwSourceRecord map = new UcwSourceRecord();
            for (int i = 0; i < Attributes.Length; i++)
            {
                typeof(UcwSourceRecord).GetProperty(Attributes[i]).SetValue(map, combos[i].Text);
            }
            // The same map object is handed to the source and kept for ReadRecords.
            DataSourceManager.SelectedDataSource.SetFieldMappings(map);
            Processor.FieldMap = map;
            return true;
        }
    }
}
