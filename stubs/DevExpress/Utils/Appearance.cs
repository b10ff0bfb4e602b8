// Stand-in for DevExpress.Utils appearance types (AppearanceObject, AppearanceOptions, TextOptions and
// their enums): plain holders of looks; the editors copy Font/ForeColor/BackColor/alignment to WinForms.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    public partial class AppearanceObject
    {
        private Font font;
        private Color foreColor, backColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public Font Font
        {
            get { return font; }
            set { font = value; Options.UseFont = true; OnChanged(); }
        }
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Options.UseForeColor = true; OnChanged(); }
        }
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Options.UseBackColor = true; OnChanged(); }
        }

        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject
    {
    }

    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string Format(object value)
        {
            if (value == null)
            {
                return "";
            }
            IFormattable f = value as IFormattable;
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && f != null)
            {
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            }
            return value.ToString();
        }
    }

    public partial class KeyShortcut
    {
        /// <summary>
        /// The key is ignored in this stub, whereas the DevExpress KeyShortcut keeps it and exposes
        /// it as its Key.
        /// </summary>
        public KeyShortcut(System.Windows.Forms.Keys key)
        {
        }
    }
}
