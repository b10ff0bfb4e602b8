// Stand-in for DevExpress.XtraEditors.Repository: the settings objects behind each editor's Properties
// (and grid/bar in-place editors). Changes that alter behaviour are signalled to the owning editor.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int initCount;
        internal event EventHandler PropertiesChanged;
        public event KeyEventHandler KeyDown;
        public event EventHandler Leave;
        public string Name { get; set; }
        /// <summary>
        /// Setting AutoHeight, BorderStyle and the other auto-properties here raises no
        /// PropertiesChanged in this stub, unlike DevExpress, where such changes are passed to the
        /// owning editor.
        /// </summary>
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public ExportMode ExportMode { get; set; }
        public ContextMenu ContextMenu { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnPropertiesChanged(); }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                OnPropertiesChanged();
            }
        }

        protected internal void OnPropertiesChanged()
        {
            if (initCount == 0 && PropertiesChanged != null)
            {
                PropertiesChanged(this, EventArgs.Empty);
            }
        }

        protected internal void RaiseKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(sender, e);
            }
        }

        protected internal void RaiseLeave(object sender, EventArgs e)
        {
            if (Leave != null)
            {
                Leave(sender, e);
            }
        }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private CharacterCasing characterCasing;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool ValidateOnEnterKey { get; set; }

        public int MaxLength
        {
            get { return maxLength; }
            set { maxLength = value; OnPropertiesChanged(); }
        }

        public CharacterCasing CharacterCasing
        {
            get { return characterCasing; }
            set { characterCasing = value; OnPropertiesChanged(); }
        }

        // The text shown while the editor is not being edited: DisplayFormat, then CustomDisplayText.
        internal string GetDisplayText(object editValue)
        {
            string text = DisplayFormat.Format(editValue);
            if (CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;
        public event ButtonPressedEventHandler ButtonClick;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }

        public RepositoryItemButtonEdit()
        {
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnPropertiesChanged(); }
        }

        protected internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, e);
            }
        }
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public RepositoryItemComboBox()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }
    }

    public partial class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public RepositoryItemCheckedComboBoxEdit()
        {
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }
    }

    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars
        {
            get { return scrollBars; }
            set { scrollBars = value; OnPropertiesChanged(); }
        }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "Check";
        private CheckStyles checkStyle;
        private int radioGroupIndex = -1;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnPropertiesChanged(); }
        }

        public CheckStyles CheckStyle
        {
            get { return checkStyle; }
            set { checkStyle = value; OnPropertiesChanged(); }
        }

        public int RadioGroupIndex
        {
            get { return radioGroupIndex; }
            set { radioGroupIndex = value; OnPropertiesChanged(); }
        }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public partial class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;

        // Whether text is acceptable under a RegEx mask; other mask kinds accept any text here.
        public bool Accepts(string text)
        {
            // Only RegEx and Regular masks restrict text in this stub, whereas DevExpress also
            // enforces Numeric, DateTime and Simple masks while the user types.
            if ((MaskType != MaskType.RegEx && MaskType != MaskType.Regular) || string.IsNullOrEmpty(EditMask) || string.IsNullOrEmpty(text))
            {
                return true;
            }
            return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + EditMask + ")$");
        }
    }
}
