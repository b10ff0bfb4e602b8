// Stand-in for DevExpress.XtraEditors.Controls.CheckedListBoxItem(Collection): the items of a
// CheckedComboBoxEdit, each with its value, description and check state.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public partial class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value) : this(value, null, CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, string description) : this(value, description, CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState state)
        {
            Value = value;
            Description = description;
            CheckState = state;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }

        public override string ToString()
        {
            return Description ?? (Value == null ? "" : Value.ToString());
        }
    }

    public partial class CheckedListBoxItemCollection : NotifyingCollection<CheckedListBoxItem>
    {
        public void Add(object value)
        {
            CheckedListBoxItem item = value as CheckedListBoxItem;
            Add(item ?? new CheckedListBoxItem(value));
        }

        public void AddRange(IEnumerable<object> values)
        {
            base.AddRange(values.Select(v => v as CheckedListBoxItem ?? new CheckedListBoxItem(v)));
        }
    }
}
