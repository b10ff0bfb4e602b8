/*
 * Shared UI defaults: the startup folder, RGB colors for base, up, down, new-row and grid text, a
 * default 11-point font and grid line flags.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.Constants
{
    public class PublicConsts
    {

        /// <summary>
        /// Read once when the class is first used; because these fields are not readonly, a later
        /// assignment replaces the value for all readers.
        /// </summary>
        public static string APPPath = Application.StartupPath;


        public static Color BlushfulBaseColor = Color.FromArgb(0, 170, 255);
        public static Color EngagingBaseColor = Color.FromArgb(255, 128, 64);
        public static Color UpColor = Color.FromArgb(110, 156, 88);
        public static Color DownColor = Color.FromArgb(255, 64, 64);
        public static Color NewRowColor = Color.FromArgb(252, 233, 217);
        public static Color GridForeground = Color.FromArgb(185, 185, 185);
        public static Font DefaultFont = new Font("微软雅黑", 11);

        public static bool ShowGridVerticalLines = true;
        public static bool ShowGridHorizontalLines = false;
    }
}
