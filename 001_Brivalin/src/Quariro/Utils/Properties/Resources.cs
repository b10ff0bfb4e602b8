// The caption images of DrawnForm; nobody has the originals, so each is a blank placeholder.
using System.Drawing;

namespace Brivalin.Quariro.Utils.Properties
{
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
            return new Bitmap(16, 16);
        }
    }
}
