using System.Drawing;

namespace Brivalin.UI.PieChartControl
{
    /// <summary>
    /// Color utilities.
    /// </summary>
    public struct ColorUtil
    {
        /// <summary>
        /// The first brightness enhancement factor, which is average.
        /// </summary>
        public static readonly float BrightnessEnhancementFactor1 = 0.3f;

        /// <summary>
        /// The second brightness enhancement factor, which is more clear, but blur.
        /// </summary>
        public static readonly float BrightnessEnhancementFactor2 = 0.5f;

        /// <summary>
        /// Creates a new color with the input color and the specified correction factor.
        /// Negative factors cause the color to be darker while non-negative factors cause the color to be brighter.
        /// Factors should be in range [-1, 1].
        /// </summary>
        public static Color CreateColorWithCorrectedLightness(Color color, float correctionFactor)
        {
            // Checked only in debug builds. Out of range, a channel leaves 0–255 and FromArgb
            // throws.
            System.Diagnostics.Debug.Assert(correctionFactor <= 1 && correctionFactor >= -1);
            if (correctionFactor == 0)
            {
                return color;
            }

            float r = (float)color.R;
            float g = (float)color.G;
            float b = (float)color.B;
            if (correctionFactor < 0)
            {
                // Darkening scales each channel toward 0: factor -0.25 turns 200 into 150.
                correctionFactor = 1 + correctionFactor;
                r *= correctionFactor;
                g *= correctionFactor;
                b *= correctionFactor;
            }
            else
            {
                // Lightening moves each channel that fraction of the way to 255: factor 0.5 turns
                // 100 into 177.5, stored as 177.
                r = (255 - r) * correctionFactor + r;
                g = (255 - g) * correctionFactor + g;
                b = (255 - b) * correctionFactor + b;
            }

            // The casts truncate, and alpha is kept unchanged.
            Color c = Color.FromArgb(color.A, (int)r, (int)g, (int)b);
            return c;
        }
    }
}
