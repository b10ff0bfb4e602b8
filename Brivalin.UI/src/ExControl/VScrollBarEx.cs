/*
 * A DevExpress vertical scroll bar that paints a one-pixel border whose color follows the
 * application theme. It subscribes to the static ThemeAndMainColor.ThemeChanged event when built
 * and applies the current theme at once.
 */
using Brivalin.Frame.Utils;
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.UI.ExControl
{
    public class VScrollBarEx : DevExpress.XtraEditors.VScrollBar
    {
        private Color BorderColor = Color.Silver;
        public VScrollBarEx()
        {
            ThemeAndMainColor.ThemeChanged += ThemeAndMainColor_ThemeChanged;
            ThemeAndMainColor_ThemeChanged(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing is needed because the static event would otherwise keep this control
            // reachable after disposal.
            if (disposing)
                ThemeAndMainColor.ThemeChanged -= ThemeAndMainColor_ThemeChanged;
            base.Dispose(disposing);
        }


        private void ThemeAndMainColor_ThemeChanged(object sender, StyleEventArgs e)
        {
            String theme = ThemeAndMainColor.Theme;
            // Matching ignores case; any theme other than black or white keeps the previous border
            // color.
            switch (theme.ToLower())
            {
                case "black":
                    BorderColor = Color.FromArgb(102, 102, 102);
                    break;

                case "white":
                    BorderColor = Color.Silver;
                    break;
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The lines run along x 0 and Width-1 and along y 0 and Height-1, so at width 17 the
            // right edge is drawn at x 16, inside the client area.
            g.DrawLine(new Pen(BorderColor, 1), new PointF(0, 0), new PointF(Width - 1, 0));
            g.DrawLine(new Pen(BorderColor, 1), new PointF(0, 0), new PointF(0, Height - 1));
            g.DrawLine(new Pen(BorderColor, 1), new PointF(Width - 1, 0), new PointF(Width - 1, Height - 1));
            g.DrawLine(new Pen(BorderColor, 1), new PointF(0, Height - 1), new PointF(Width - 1, Height - 1));
        }
    }
}
