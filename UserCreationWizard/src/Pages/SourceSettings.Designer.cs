namespace Brarelor.DsTools.Pages {
    partial class SourceSettings {
        private void InitializeComponent() {
            // 
            // SourceSettings
            // 
            this.Name = "SourceSettings";
        }
    }
}
