/*
 * Shows whatever selection control the chosen data source returns, and lets the wizard go on only
 * once that source reports ReadyToAdvance.
 */
using Brarelor.DsTools.Ucw;

namespace Brarelor.DsTools.Pages
{
    /// <summary>
    /// Shows the chosen source's own selection control.
    /// </summary>
    public partial class SourceSettings : WizardPage
    {
        public SourceSettings()
        {
            InitializeComponent();
        }

        public override void ActivePage()
        {
            IUcwDataSource ds = DataSourceManager.SelectedDataSource;
            PageController.SetTitle(ds.Name);
            PageController.SetPageText("This page allows you to choose where the data source reads your user information from.");
            PageController.EnableButton(PageControl.All, true);
            // The previous source's control is removed first, so a source picked after going Back
            // shows only its own control.
            Controls.Clear();
            Controls.Add(ds.GetSelectionInterface());
        }

        public override bool NextClicked()
        {
            return DataSourceManager.SelectedDataSource.ReadyToAdvance;
        }
    }
}
