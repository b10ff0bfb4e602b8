// Stand-in for DevExpress.XtraEditors.BaseEdit, TextEdit and ButtonEdit: a control hosting a WinForms
// editor (a TextBox here) that keeps EditValue, raises EditValueChanging/EditValueChanged, shows the
// display text (DisplayFormat, CustomDisplayText) while not focused, applies RegEx masks to typing,
// and, for ButtonEdit, shows its Properties.Buttons and raises ButtonClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit : Control, ISupportInitialize
    {
        private object editValue;
        private readonly RepositoryItem properties;
        private PictureBox errorIcon;
        private static readonly ToolTip errorTip = new ToolTip();
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public BaseEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName);
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            properties.Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public virtual string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public bool EnterMoveNextControl { get; set; }

        // An error shows as an icon at the editor's right, with the text as its tooltip.
        public string ErrorText
        {
            get { return errorIcon == null ? "" : errorIcon.Tag as string ?? ""; }
            set
            {
                if (errorIcon == null && !string.IsNullOrEmpty(value))
                {
                    errorIcon = new PictureBox { Dock = DockStyle.Right, Width = 16, SizeMode = PictureBoxSizeMode.CenterImage, Image = new Bitmap(SystemIcons.Error.ToBitmap(), 14, 14) };
                    Controls.Add(errorIcon);
                }
                if (errorIcon != null)
                {
                    errorIcon.Tag = value;
                    errorIcon.Visible = !string.IsNullOrEmpty(value);
                    errorTip.SetToolTip(errorIcon, value);
                }
            }
        }

        /// <summary>
        /// Empty in this stub, so no updates are held back, whereas DevExpress's BaseEdit suspends
        /// its updates between BeginInit and EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value); }
        }

        public override string Text
        {
            get { return EditText; }
            set { EditValue = value; }
        }

        // The text of the current value as it is edited.
        protected virtual string EditText
        {
            get { return editValue == null ? "" : editValue.ToString(); }
        }

        // Changes the value; returns false when an EditValueChanging handler cancelled the change.
        protected bool SetEditValue(object value)
        {
            if (Equals(value, editValue))
            {
                return true;
            }
            ChangingEventArgs e = new ChangingEventArgs(value);
            OnEditValueChanging(e);
            if (e.Cancel)
            {
                UpdateEditor();
                return false;
            }
            editValue = e.NewValue;
            UpdateEditor();
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            if (EditValueChanging != null)
            {
                EditValueChanging(this, e);
            }
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, EventArgs.Empty);
            }
            OnTextChanged(EventArgs.Empty);
        }

        protected virtual void UpdateEditor()
        {
            Invalidate();
        }

        protected virtual void OnPropertiesChanged()
        {
            AppearanceObject a = properties.Appearance;
            if (a.Options.UseFont && a.Font != null)
            {
                Font = a.Font;
            }
            if (a.Options.UseForeColor)
            {
                ForeColor = a.ForeColor;
            }
            if (a.Options.UseBackColor)
            {
                BackColor = a.BackColor;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            properties.RaiseLeave(this, e);
        }
    }

    public partial class TextEdit : BaseEdit
    {
        // True while the editor's text is being set from the value (not typed by the user).
        protected bool updating;
        private string acceptedText = "";

        public TextEdit()
        {
            Size = new Size(100, 20);
            Editor = CreateEditor();
            Editor.Dock = DockStyle.Fill;
            Controls.Add(Editor);
            Editor.TextChanged += (s, e) => { if (!updating) OnEditorTextChanged(); };
            Editor.GotFocus += (s, e) => UpdateEditor();
            Editor.LostFocus += (s, e) => UpdateEditor();
            Editor.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
            Editor.KeyDown += (s, e) => OnEditorKeyDown(e);
            Editor.KeyUp += (s, e) => OnKeyUp(e);
            Editor.KeyPress += (s, e) => { if (Properties.ReadOnly) e.Handled = true; OnKeyPress(e); };
            Editor.Click += (s, e) => OnClick(e);
            Editor.DoubleClick += (s, e) => OnDoubleClick(e);
            Editor.MouseDown += (s, e) => OnMouseDown(e);
            Editor.MouseUp += (s, e) => OnMouseUp(e);
            OnPropertiesChanged();
        }

        // The hosted WinForms editor.
        protected Control Editor { get; private set; }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        protected virtual Control CreateEditor()
        {
            return new TextBox();
        }

        private TextBoxBase Box
        {
            get { return Editor as TextBoxBase; }
        }

        public int SelectionStart
        {
            get { return Box != null ? Box.SelectionStart : ((ComboBox)Editor).SelectionStart; }
            set { if (Box != null) Box.SelectionStart = value; else ((ComboBox)Editor).SelectionStart = value; }
        }

        public void SelectAll()
        {
            if (Box != null)
            {
                Box.SelectAll();
            }
        }

        // The text shown when the editor does not have the focus.
        protected virtual string DisplayText
        {
            get { return Properties.GetDisplayText(EditValue); }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Editor.Focus();
        }

        protected override void UpdateEditor()
        {
            if (Editor == null)
            {
                return;
            }
            string text = Editor.Focused ? EditText : DisplayText;
            if (Editor.Text != text)
            {
                updating = true;
                Editor.Text = text;
                updating = false;
            }
            acceptedText = Editor.Text;
        }

        // Turns the text the user typed into a value; a false return rejects the text.
        protected virtual bool TryParseEditorText(string text, out object value)
        {
            value = text;
            return true;
        }

        protected virtual void OnEditorTextChanged()
        {
            string text = Editor.Text;
            object value;
            if (Properties.Mask.Accepts(text) && TryParseEditorText(text, out value) && SetEditValue(value))
            {
                acceptedText = text;
            }
            else
            {
                int caret = Math.Max(0, SelectionStart - (text.Length - acceptedText.Length));
                updating = true;
                Editor.Text = acceptedText;
                updating = false;
                SelectionStart = Math.Min(caret, acceptedText.Length);
            }
        }

        protected virtual void OnEditorKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
            if (!e.Handled && e.KeyCode == Keys.Enter && EnterMoveNextControl && Editor.Focused && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Box != null)
            {
                Box.ReadOnly = Properties.ReadOnly;
                // A MaxLength of 0 caps input at 32767 characters in this stub, whereas in
                // DevExpress 0 means no limit.
                Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                TextBox textBox = Box as TextBox;
                if (textBox != null)
                {
                    textBox.CharacterCasing = Properties.CharacterCasing;
                }
                if (Properties.ContextMenu != null)
                {
                    Box.ContextMenu = Properties.ContextMenu;
                }
            }
            TextBox t = Editor as TextBox;
            if (t != null && Properties.Appearance.Options.UseTextOptions)
            {
                HorzAlignment h = Properties.Appearance.TextOptions.HAlignment;
                t.TextAlign = h == HorzAlignment.Far ? HorizontalAlignment.Right : h == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
            UpdateEditor();
        }
    }

    public partial class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();

        public ButtonEdit()
        {
            buttonPanel.Dock = DockStyle.Right;
            buttonPanel.AutoSize = true;
            buttonPanel.WrapContents = false;
            buttonPanel.Margin = Padding.Empty;
            buttonPanel.Padding = Padding.Empty;
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        // Buttons of these kinds are drawn by the hosted editor itself (e.g. a ComboBox arrow).
        protected virtual bool IsOwnButton(EditorButton button)
        {
            return false;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (buttonPanel == null)
            {
                return;
            }
            buttonPanel.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible || IsOwnButton(b))
                {
                    continue;
                }
                Button button = new Button();
                button.Text = !string.IsNullOrEmpty(b.Caption) ? b.Caption : b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown ? "v" : "...";
                button.Image = b.Image;
                button.Enabled = b.Enabled;
                button.Margin = Padding.Empty;
                button.Size = new Size(b.Width > 0 ? b.Width : 20, Math.Max(16, Height));
                button.Tag = b;
                button.Click += (s, e) => PerformButtonClick((EditorButton)((Button)s).Tag);
                buttonPanel.Controls.Add(button);
            }
            // Only a text box hides; a hosted list (ComboBox) stays, as a drop-down list.
            Editor.Visible = !(Editor is TextBoxBase) || Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            TextBoxBase box = Editor as TextBoxBase;
            if (box != null && Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                box.ReadOnly = true;
            }
        }

        private void PerformButtonClick(EditorButton button)
        {
            if (!Properties.ReadOnly)
            {
                OnButtonClick(new ButtonPressedEventArgs(button));
            }
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e)
        {
            Properties.RaiseButtonClick(this, e);
        }

        // Shows content in a drop-down under the editor.
        protected void ShowPopup(Control content)
        {
            ToolStripDropDown popup = new ToolStripDropDown();
            popup.Items.Add(new ToolStripControlHost(content));
            popup.Show(this, new Point(0, Height));
        }
    }
}
