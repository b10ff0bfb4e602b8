/*
 * Walks up the parent chain from this panel to find the nearest enclosing window or user control.
 */
using System.Windows.Forms;


namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public partial class GroupControlEx1 : DevExpress.XtraEditors.GroupControl
    {
        /// <summary>
        /// Stops at the first Form ancestor and returns null when the panel has no parent or no
        /// Form above it.
        /// </summary>
        private Form GetPatentForm()
        {
            Control control = this.Parent;
            while (control != null)
            {
                if (control is Form || (control as DevExpress.XtraEditors.XtraForm) != null)
                {
                    break;
                }
                control = control.Parent;
            }
            return control as Form;
        }
        /// <summary>
        /// Uses the same walk but stops at the first UserControl, and returns null when none
        /// encloses the panel.
        /// </summary>
        private UserControl GetParentControl()
        {
            Control control = this.Parent;
            while (control != null)
            {
                if ((control is UserControl) ||
                    (control as DevExpress.XtraEditors.XtraUserControl) != null)
                {
                    break;
                }
                control = control.Parent;
            }
            return control as UserControl;
        }
    }
}
