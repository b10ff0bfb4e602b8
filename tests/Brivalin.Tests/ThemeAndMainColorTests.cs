/*
 * Checks that setting the static ThemeAndMainColor.Theme repaints an existing VScrollBarEx without
 * recreating it. The bar is rendered to a bitmap and its left edge pixel is sampled. The original
 * theme is restored in finally, since Theme is shared across tests.
 */
using System.Drawing;
using Brivalin.Frame.Utils;
using Brivalin.UI.ExControl;
using Xunit;

namespace Brivalin.Tests
{
    // The shell's theme reaches the WinForms modules without WPF: 005's VScrollBarEx follows ThemeChanged
    // and paints its border in the theme's colour.
    [Collection("WinForms")]
    public class ThemeAndMainColorTests
    {
        static Color Border(VScrollBarEx bar)
        {
            using (Bitmap bmp = new Bitmap(bar.Width, bar.Height))
            {
                bar.DrawToBitmap(bmp, new Rectangle(0, 0, bar.Width, bar.Height));
                // Samples the leftmost column at mid-height as the border colour, for example (0,
                // 50) for the 100-pixel bar.
                return bmp.GetPixel(0, bar.Height / 2);
            }
        }

        [Fact]
        public void ThemeChangeRecoloursWinFormsControls()
        {
            string before = ThemeAndMainColor.Theme;
            using (VScrollBarEx bar = new VScrollBarEx { Width = 20, Height = 100 })
            {
                try
                {
                    ThemeAndMainColor.Theme = Theme.Black;
                    // Colours are compared by ToArgb because Color equality also compares names,
                    // so Color.Silver would not equal an unnamed colour with the same ARGB value.
                    Assert.Equal(Color.FromArgb(102, 102, 102).ToArgb(), Border(bar).ToArgb());
                    ThemeAndMainColor.Theme = Theme.White;
                    Assert.Equal(Color.Silver.ToArgb(), Border(bar).ToArgb());
                }
                finally
                {
                    ThemeAndMainColor.Theme = before;
                }
            }
        }
    }
}
