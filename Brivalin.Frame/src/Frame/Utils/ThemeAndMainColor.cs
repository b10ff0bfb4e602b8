using System;
using System.Collections.Generic;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// The shell's current theme and main colour. WinForms modules read Theme/MainColor and follow the
    /// changes through the events; the WPF resource dictionaries live in ThemeResources so that this class
    /// stays loadable without WPF.
    /// </summary>
    public class ThemeAndMainColor
    {
        private static string theme = DefaultEnv.Theme;
        private static string mainColor = DefaultEnv.MainColor;

        public static event EventHandler<StyleEventArgs> ThemeChanged;
        public static event EventHandler<StyleEventArgs> MainColorChanged;

        // Setting raises the event even for the current value: the shell re-applies a theme that way.
        public static string Theme
        {
            get { return theme; }
            set
            {
                theme = value;
                ThemeChanged?.Invoke(null, new StyleEventArgs());
            }
        }

        public static string MainColor
        {
            get { return mainColor; }
            set
            {
                mainColor = value;
                MainColorChanged?.Invoke(null, new StyleEventArgs());
            }
        }

        public static Dictionary<string, System.Windows.ResourceDictionary> Themes
        {
            get { return ThemeResources.Themes; }
        }

        public static Dictionary<string, System.Windows.ResourceDictionary> MainColors
        {
            get { return ThemeResources.MainColors; }
        }

        public static void Init()
        {
            ThemeResources.Init();
        }
    }

    public class StyleEventArgs : EventArgs
    {
    }

    public static class Theme
    {
        public const string White = "White";
        public const string Black = "Black";
    }

    public static class MainColor
    {
        public const string Engaging = "Engaging";
        public const string Blushful = "Blushful";
    }
}
