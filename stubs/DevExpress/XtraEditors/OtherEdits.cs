// Stand-in for DevExpress.XtraEditors.SpinEdit, DateEdit, TimeEdit, MemoEdit and HyperLinkEdit: text
// editors whose EditValue is a decimal (arrow keys step it), a date (picked from a calendar drop-down),
// a time, multi-line text, or a link that raises OpenLink when clicked.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class SpinEdit : ButtonEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        public override string EditorTypeName
        {
            get { return "SpinEdit"; }
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        protected override bool TryParseEditorText(string text, out object value)
        {
            decimal d;
            value = EditValue;
            if (text.Trim() == "" || text.Trim() == "-")
            {
                return true;
            }
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
            {
                return false;
            }
            value = d;
            return true;
        }

        protected override void OnEditorKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && !Properties.ReadOnly)
            {
                // Steps by a fixed 1 with no bounds in this stub, whereas DevExpress steps by
                // Properties.Increment and keeps the value within MinValue and MaxValue when they
                // are set.
                Value += e.KeyCode == Keys.Up ? 1m : -1m;
                e.Handled = true;
                return;
            }
            base.OnEditorKeyDown(e);
        }

        protected override bool IsOwnButton(EditorButton button)
        {
            // Every button counts as drawn by the hosted editor, so no button is ever shown in
            // this stub, including the spin buttons DevExpress shows on a SpinEdit.
            return true;
        }
    }

    public partial class DateEdit : ButtonEdit
    {
        public override string EditorTypeName
        {
            get { return "DateEdit"; }
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        protected override string EditText
        {
            get { return EditValue is DateTime ? ((DateTime)EditValue).ToString(DateFormat(Properties.Mask, "d")) : base.EditText; }
        }

        // Without a DisplayFormat the date shows as it is edited.
        protected override string DisplayText
        {
            get { return Properties.DisplayFormat.FormatType == DevExpress.Utils.FormatType.None && EditValue is DateTime ? EditText : base.DisplayText; }
        }

        internal static string DateFormat(MaskProperties mask, string standard)
        {
            bool dateMask = mask.MaskType == MaskType.DateTime || mask.MaskType == MaskType.DateTimeAdvancingCaret;
            return dateMask && !string.IsNullOrEmpty(mask.EditMask) ? mask.EditMask : standard;
        }

        // Text that is not (yet) a date leaves the value as it is; under a date mask only text in the mask's whole format is a date.
        internal static object ParseDate(string text, string format, object current, bool exact = false)
        {
            DateTime d;
            if (text.Trim() == "")
            {
                return null;
            }
            if (DateTime.TryParseExact(text, format, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) || !exact && DateTime.TryParse(text, out d))
            {
                return d;
            }
            return current;
        }

        protected override bool TryParseEditorText(string text, out object value)
        {
            string format = DateFormat(Properties.Mask, "d");
            value = ParseDate(text, format, EditValue, format != "d");
            // A date before MinValue's day (such as the part of a date typed so far) leaves the value as it is.
            if (value is DateTime && (DateTime)value < Properties.MinValue.Date)
            {
                value = EditValue;
            }
            return true;
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            base.OnButtonClick(e);
            if (e.Button.Kind != ButtonPredefines.Combo && e.Button.Kind != ButtonPredefines.DropDown)
            {
                return;
            }
            MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (Properties.MinValue != DateTime.MinValue)
            {
                calendar.MinDate = Properties.MinValue.Date;
            }
            if (EditValue is DateTime && (DateTime)EditValue >= calendar.MinDate)
            {
                calendar.SetDate((DateTime)EditValue);
            }
            calendar.DateSelected += (s, a) =>
            {
                EditValue = a.Start.Date;
                ((ToolStripDropDown)calendar.Parent).Close();
            };
            ShowPopup(calendar);
        }
    }

    public partial class TimeEdit : ButtonEdit
    {
        public override string EditorTypeName
        {
            get { return "TimeEdit"; }
        }

        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)base.Properties; }
        }

        protected override string EditText
        {
            get { return EditValue is DateTime ? ((DateTime)EditValue).ToString(DateEdit.DateFormat(Properties.Mask, "HH:mm:ss")) : base.EditText; }
        }

        protected override bool TryParseEditorText(string text, out object value)
        {
            value = DateEdit.ParseDate(text, DateEdit.DateFormat(Properties.Mask, "HH:mm:ss"), EditValue);
            return true;
        }

        protected override bool IsOwnButton(EditorButton button)
        {
            // Every button counts as drawn by the hosted editor, so no button is shown in this
            // stub, unlike DevExpress, whose TimeEdit shows spin buttons.
            return true;
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }

        protected override Control CreateEditor()
        {
            return new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true, ScrollBars = ScrollBars.Vertical };
        }

        private TextBox Box
        {
            get { return (TextBox)Editor; }
        }

        public string[] Lines
        {
            get { return Box.Lines; }
            set { Text = string.Join(Environment.NewLine, value); }
        }

        public void ScrollToCaret()
        {
            Box.ScrollToCaret();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            TextBox box = Editor as TextBox;
            if (box != null)
            {
                box.ScrollBars = Properties.ScrollBars;
            }
        }
    }

    public partial class HyperLinkEdit : ButtonEdit
    {
        public event OpenLinkEventHandler OpenLink;

        public HyperLinkEdit()
        {
            Editor.Cursor = Cursors.Hand;
            Editor.ForeColor = Color.Blue;
            Editor.Font = new Font(Editor.Font, FontStyle.Underline);
            Editor.Click += (s, e) => PerformOpenLink();
        }

        public override string EditorTypeName
        {
            get { return "HyperLinkEdit"; }
        }

        public new RepositoryItemHyperLinkEdit Properties
        {
            get { return (RepositoryItemHyperLinkEdit)base.Properties; }
        }

        // Raises OpenLink; unless a handler took care of it, the link is started.
        private void PerformOpenLink()
        {
            OpenLinkEventArgs e = new OpenLinkEventArgs(EditValue);
            if (OpenLink != null)
            {
                OpenLink(this, e);
            }
            if (!e.Handled && e.EditValue != null && e.EditValue.ToString() != "")
            {
                try
                {
                    Process.Start(e.EditValue.ToString());
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
