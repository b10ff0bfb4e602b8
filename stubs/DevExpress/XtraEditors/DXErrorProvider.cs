// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider: an ErrorProvider that remembers
// which controls have an error, so that HasErrors and ClearErrors work; editors show their errors themselves.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public partial class DXErrorProvider : ErrorProvider
    {
        private readonly Dictionary<Control, string> errors = new Dictionary<Control, string>();

        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container) : base(container)
        {
        }

        public DXErrorProvider(ContainerControl parentControl) : base(parentControl)
        {
        }

        public bool HasErrors
        {
            get { return errors.Values.Any(e => !string.IsNullOrEmpty(e)); }
        }

        // An editor shows its error itself, as the real editors do.
        public new void SetError(Control control, string text)
        {
            errors[control] = text;
            BaseEdit edit = control as BaseEdit;
            if (edit != null)
            {
                edit.ErrorText = text;
            }
            else
            {
                base.SetError(control, text);
            }
        }

        public void ClearErrors()
        {
            foreach (BaseEdit edit in errors.Keys.OfType<BaseEdit>())
            {
                edit.ErrorText = "";
            }
            errors.Clear();
            Clear();
        }
    }
}
