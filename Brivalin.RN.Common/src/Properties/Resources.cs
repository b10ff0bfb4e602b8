/*
 * Builds two 16×16 solid-colour icons, one black and one white, for the order tickets' window
 * themes. Each icon is made on the first read of its property. The same Icon instance is returned
 * on every later read.
 */
using System.Drawing;

namespace Brivalin.RN.Common.Properties
{
    /// <summary>
    /// The order tickets' window icons by theme, blank placeholder icons.
    /// </summary>
    internal static class Resources
    {
        private static Icon black;
        private static Icon white;

        internal static Icon placeorder_black
        {
            get { return black ?? (black = Blank(Color.Black)); }
        }

        internal static Icon placeorder_white
        {
            get { return white ?? (white = Blank(Color.White)); }
        }

        private static Icon Blank(Color color)
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                }
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
