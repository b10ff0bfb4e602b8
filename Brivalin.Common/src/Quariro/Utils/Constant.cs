using System.Drawing;

namespace Brivalin.Quariro.Utils
{
    /// <summary>
    /// UI settings of the Quariro input controls (InputBox); the bold font is the one their designers use.
    /// </summary>
    public static class Constant
    {
        public static class UISeting
        {
            public static readonly Font DefBoldFont = new Font("Verdana", 8.5F, FontStyle.Bold);
        }
    }
}
