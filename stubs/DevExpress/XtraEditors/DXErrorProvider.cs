// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider: an ErrorProvider that remembers
// which controls have an error, so that HasErrors and ClearErrors work.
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

        public new void SetError(Control control, string text)
        {
            errors[control] = text;
            base.SetError(control, text);
        }

        public void ClearErrors()
        {
            errors.Clear();
            Clear();
        }
    }
}
