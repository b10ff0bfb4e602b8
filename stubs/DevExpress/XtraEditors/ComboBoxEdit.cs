// Stand-in for DevExpress.XtraEditors.ComboBoxEdit and CheckedComboBoxEdit: a ComboBox over
// Properties.Items whose EditValue is the chosen item (SelectedIndex/SelectedIndexChanged follow it),
// and a text box whose drop-down checks items, EditValue being the checked values joined by ", ".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class ComboBoxEdit : ButtonEdit
    {
        private int lastIndex = -1;
        public event EventHandler SelectedIndexChanged;

        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (!updating && Combo.SelectedIndex >= 0)
                {
                    SetEditValue(Combo.SelectedItem);
                }
            };
        }

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        private ComboBox Combo
        {
            get { return (ComboBox)Editor; }
        }

        protected override Control CreateEditor()
        {
            ComboBox combo = new ComboBox();
            combo.DrawItem += DrawComboItem;
            return combo;
        }

        // A drop-down list draws its text itself, so that a value that is not among the items (e.g. "Broken") still shows.
        private void DrawComboItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            string text = e.Index >= 0 ? Convert.ToString(Combo.Items[e.Index]) : EditText;
            Color color = !Combo.Enabled ? SystemColors.GrayText : e.ForeColor;
            TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        protected override bool IsOwnButton(EditorButton button)
        {
            return button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown;
        }

        protected override bool TryParseEditorText(string text, out object value)
        {
            value = Properties.Items.Cast<object>().FirstOrDefault(i => i != null && i.ToString() == text) ?? text;
            return true;
        }

        protected override void OnEditValueChanged()
        {
            int index = SelectedIndex;
            if (index != lastIndex)
            {
                lastIndex = index;
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
            base.OnEditValueChanged();
        }

        protected override void UpdateEditor()
        {
            ComboBox combo = Editor as ComboBox;
            if (combo == null)
            {
                return;
            }
            updating = true;
            int index = SelectedIndex;
            if (combo.SelectedIndex != index)
            {
                combo.SelectedIndex = index;
            }
            if (index < 0 && combo.DropDownStyle != ComboBoxStyle.DropDownList && combo.Text != EditText)
            {
                combo.Text = EditText;
            }
            if (index < 0)
            {
                combo.Invalidate();
            }
            updating = false;
        }

        protected override void OnPropertiesChanged()
        {
            ComboBox combo = Editor as ComboBox;
            if (combo != null && Properties.Items != null)
            {
                updating = true;
                combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                combo.DrawMode = combo.DropDownStyle == ComboBoxStyle.DropDownList ? DrawMode.OwnerDrawFixed : DrawMode.Normal;
                if (!combo.Items.Cast<object>().SequenceEqual(Properties.Items))
                {
                    combo.Items.Clear();
                    combo.Items.AddRange(Properties.Items.ToArray());
                }
                // A read-only editor is disabled and greyed in this stub. In DevExpress a ReadOnly
                // editor stays enabled and only refuses edits.
                combo.Enabled = !Properties.ReadOnly;
                updating = false;
            }
            base.OnPropertiesChanged();
        }
    }

    public partial class CheckedComboBoxEdit : ButtonEdit
    {
        private bool syncing;

        public override string EditorTypeName
        {
            get { return "CheckedComboBoxEdit"; }
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
        }

        public void CheckAll()
        {
            foreach (CheckedListBoxItem i in Properties.Items)
            {
                i.CheckState = CheckState.Checked;
            }
            EditValue = CheckedText();
        }

        private string CheckedText()
        {
            return string.Join(", ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        }

        protected override bool TryParseEditorText(string text, out object value)
        {
            value = text;
            return false;
        }

        // The value names the checked items: the items' check marks follow it.
        protected override void OnEditValueChanged()
        {
            if (!syncing)
            {
                HashSet<string> names = new HashSet<string>(EditText.Split(',').Select(n => n.Trim()));
                foreach (CheckedListBoxItem i in Properties.Items)
                {
                    i.CheckState = names.Contains(Convert.ToString(i.Value)) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            base.OnEditValueChanged();
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (e.Button.Kind != ButtonPredefines.Combo && e.Button.Kind != ButtonPredefines.DropDown)
            {
                return;
            }
            CheckedListBox list = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 120) };
            foreach (CheckedListBoxItem i in Properties.Items)
            {
                list.Items.Add(i, i.CheckState == CheckState.Checked);
            }
            // Each check sets EditValue at once in this stub. DevExpress's popup, which by default
            // has a Select All item and OK/Cancel buttons, applies the checks when it closes.
            list.ItemCheck += (s, a) =>
            {
                Properties.Items[a.Index].CheckState = a.NewValue;
                syncing = true;
                EditValue = CheckedText();
                syncing = false;
            };
            ShowPopup(list);
        }
    }
}
