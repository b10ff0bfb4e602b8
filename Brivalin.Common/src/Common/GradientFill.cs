/*
 * Paints a rectangle with a brush that blends startColor into endColor, either horizontally or
 * vertically.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Brivalin.Common
{
    /// <summary>
    /// Fills a rectangle with a two-colour linear gradient.
    /// </summary>
    public static class GradientFill
    {
        public enum FillDirection
        {
            LeftToRight,
            TopToBottom
        }

        public static void Fill(Graphics g, Rectangle rect, Color startColor, Color endColor, FillDirection direction)
        {
            // A LinearGradientBrush can't be built on a zero-size rectangle, so an empty or
            // negative size draws nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            LinearGradientMode mode = direction == FillDirection.TopToBottom ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
            // The brush is disposed right after the fill; the caller keeps ownership of g.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, startColor, endColor, mode))
            {
                g.FillRectangle(brush, rect);
            }
        }
    }
}
