namespace Brarelor.DsTools.Pages {
    partial class FieldMapping {
        private void InitializeComponent() {
            // 
            // FieldMapping
            // 
            this.Name = "FieldMapping";
        }
    }
}
