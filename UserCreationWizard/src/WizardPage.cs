using System.Windows.Forms;

namespace Brarelor.DsTools
{
    /// <summary>
    /// A page of the wizard: ActivePage runs each time the page is shown, and the wizard moves on
    /// only when NextClicked returns true.
    /// </summary>
    public class WizardPage : UserControl
    {
        public virtual void ActivePage()
        {
        }

        public virtual bool NextClicked()
        {
            return true;
        }
    }
}
