// Stand-in for DevExpress.XtraEditors XtraForm, XtraUserControl, LabelControl, SimpleButton,
// GroupControl, SplitContainerControl, ListBoxControl, VScrollBar and XtraMessageBox: the WinForms
// controls they extend, plus the DevExpress options the code sets (appearance, skin, images, split).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public partial class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    public partial class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions();
            Appearance.Changed += (s, e) => AppearanceApplier.Apply(Appearance, this);
        }

        public FormIconOptions IconOptions { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// LookAndFeel is kept but never read, so skins and styles set through it have no effect in
        /// this stub, unlike DevExpress, which paints the form with them.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        protected override void OnLoad(EventArgs e)
        {
            // Only IconOptions.ShowIcon is applied. Image and SvgImage never reach the form's
            // Icon, whereas DevExpress shows them as the form icon.
            ShowIcon = ShowIcon && IconOptions.ShowIcon;
            base.OnLoad(e);
        }

        private bool inDispose;

        // As WinForms does, a Dispose that comes while the form is disposing (from its Disposed event) is ignored.
        protected override void Dispose(bool disposing)
        {
            if (!inDispose)
            {
                inDispose = true;
                base.Dispose(disposing);
            }
        }
    }

    public partial class XtraUserControl : UserControl
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public XtraUserControl()
        {
            // Only BackColor follows the appearance here. DevExpress also applies the appearance's
            // ForeColor and Font to a user control.
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; };
        }
    }

    // Copies an appearance's colours, font and alignment onto a WinForms control.
    internal static class AppearanceApplier
    {
        public static void Apply(AppearanceObject a, Control c)
        {
            if (a.Options.UseFont && a.Font != null)
            {
                c.Font = a.Font;
            }
            if (a.Options.UseForeColor)
            {
                c.ForeColor = a.ForeColor;
            }
            if (a.Options.UseBackColor)
            {
                c.BackColor = a.BackColor;
            }
        }

        public static ContentAlignment Align(TextOptions t, ContentAlignment current)
        {
            int col = t.HAlignment == HorzAlignment.Far ? 2 : t.HAlignment == HorzAlignment.Center ? 1 : t.HAlignment == HorzAlignment.Near ? 0 : -1;
            int row = t.VAlignment == VertAlignment.Bottom ? 2 : t.VAlignment == VertAlignment.Center ? 1 : t.VAlignment == VertAlignment.Top ? 0 : -1;
            int bits = (int)current;
            int curRow = bits >= 0x100 ? 2 : bits >= 0x10 ? 1 : 0;
            int curCol = (bits & 0x444) != 0 ? 2 : (bits & 0x222) != 0 ? 1 : 0;
            return (ContentAlignment)(1 << ((row < 0 ? curRow : row) * 4 + (col < 0 ? curCol : col)));
        }
    }

    public partial class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => AppearanceApplier.Apply(Appearance, this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// AllowHtmlString is only stored, so tags in Text are drawn literally here, whereas
        /// DevExpress formats them when it is true. BorderStyle below is likewise stored but no
        /// border is drawn.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Appearance.Options.UseTextOptions)
            {
                TextAlign = AppearanceApplier.Align(Appearance.TextOptions, TextAlign);
            }
            base.OnPaint(e);
        }
    }

    public partial class SimpleButtonImageOptions
    {
        public object ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public partial class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) => AppearanceApplier.Apply(Appearance, this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>
        /// ButtonStyle, BorderStyle and ImageLocation are stored but not applied in this stub.
        /// DevExpress uses them to style the button and place its glyph.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public new BorderStyles BorderStyle { get; set; }
        public ImageLocation ImageLocation { get; set; }

        public new object ImageList
        {
            get { return ImageOptions.ImageList; }
            set { ImageOptions.ImageList = value; ApplyImage(); }
        }

        public new int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; ApplyImage(); }
        }

        protected override void OnCreateControl()
        {
            ApplyImage();
            base.OnCreateControl();
        }

        // Mono's Button draws no caption whose line is taller than its client height less 8 pixels; such a caption is drawn here, centred.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image == null && TextRenderer.MeasureText(Text, Font).Height > ClientSize.Height - 8)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }

        // Shows the glyph chosen through ImageOptions (an ImageList or an ImageCollection).
        private void ApplyImage()
        {
            ImageList list = ImageOptions.ImageList as ImageList;
            ImageCollection images = ImageOptions.ImageList as ImageCollection;
            if (list != null && ImageOptions.ImageIndex >= 0)
            {
                base.ImageList = list;
                base.ImageIndex = ImageOptions.ImageIndex;
            }
            else if (images != null && ImageOptions.ImageIndex >= 0)
            {
                Image = images.Images.GetImage(ImageOptions.ImageIndex);
            }
        }
    }

    public partial class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public partial class SplitContainerControl : SplitContainer
    {
        private bool horizontal = true;

        // Horizontal (the default) puts the panels side by side; false stacks them.
        public bool Horizontal
        {
            get { return horizontal; }
            set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitterPosition(); }
        }

        private int splitterPosition = -1;

        // Applied once the control is large enough to hold it.
        public int SplitterPosition
        {
            get { return splitterPosition < 0 ? SplitterDistance : splitterPosition; }
            set { splitterPosition = value; ApplySplitterPosition(); }
        }

        private void ApplySplitterPosition()
        {
            int size = Orientation == Orientation.Vertical ? Width : Height;
            if (splitterPosition >= Panel1MinSize && splitterPosition <= size - Panel2MinSize - SplitterWidth)
            {
                SplitterDistance = splitterPosition;
                splitterPosition = -1;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        public new AutoSizeMode AutoSizeMode { get; set; }
    }

    public partial class ListBoxControl : ListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public partial class VScrollBar : System.Windows.Forms.VScrollBar
    {
    }

    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The standard WinForms MessageBox is shown here, not the skinned dialog that
            // DevExpress's XtraMessageBox displays.
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
