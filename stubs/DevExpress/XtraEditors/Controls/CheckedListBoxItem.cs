// Stand-in for DevExpress.XtraEditors.Controls.CheckedListBoxItem(Collection): the items of a
// CheckedComboBoxEdit, each with its value, description and check state.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return Value == null ? "" : Value.ToString();
        }
    }

    public partial class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem;
            base.Add(item ?? new CheckedListBoxItem(value));
        }

        public void AddRange(IEnumerable<object> values)
        {
            base.AddRange(values.Select(v => v as CheckedListBoxItem ?? new CheckedListBoxItem(v)));
        }
    }
}
