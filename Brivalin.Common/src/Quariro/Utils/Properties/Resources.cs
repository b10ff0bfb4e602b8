/*
 * Image properties used as caption images, each returning an empty 16x16 bitmap.
 */
using System.Drawing;

namespace Brivalin.Quariro.Utils.Properties
{
    /// <summary>
    /// The caption images of DrawnForm, each a blank placeholder image.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap CS_Form { get { return Blank(); } }
        internal static Bitmap min_icon { get { return Blank(); } }
        internal static Bitmap def_icon { get { return Blank(); } }
        internal static Bitmap max_icon { get { return Blank(); } }
        internal static Bitmap close_icon { get { return Blank(); } }
        internal static Bitmap close_icon_l { get { return Blank(); } }

        private static Bitmap Blank()
        {
            // Creates a new bitmap on every access, so each caller gets its own instance to
            // dispose.
            return new Bitmap(16, 16);
        }
    }
}
