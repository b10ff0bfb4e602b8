// Stand-in for DevExpress.LookAndFeel: a skin setting that holds its name/style and raises StyleChanged.
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public partial class UserLookAndFeel
    {
        private string skinName = "DevExpress Style";
        private LookAndFeelStyle style = LookAndFeelStyle.Skin;
        private bool useDefault = true;
        public event EventHandler StyleChanged;
        public bool UseWindowsXPTheme { get; set; }

        public string SkinName
        {
            get { return skinName; }
            set { skinName = value; OnStyleChanged(); }
        }

        public LookAndFeelStyle Style
        {
            get { return style; }
            set { style = value; OnStyleChanged(); }
        }

        public bool UseDefaultLookAndFeel
        {
            get { return useDefault; }
            set { useDefault = value; OnStyleChanged(); }
        }

        public string ActiveSkinName
        {
            get { return UseDefaultLookAndFeel && this != Default ? Default.ActiveSkinName : skinName; }
        }

        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public UserLookAndFeel()
        {
            if (Default != null)
            {
                Default.StyleChanged += (s, e) => { if (useDefault) OnStyleChanged(); };
            }
        }

        protected void OnStyleChanged()
        {
            if (StyleChanged != null)
            {
                StyleChanged(this, EventArgs.Empty);
            }
        }
    }
}
