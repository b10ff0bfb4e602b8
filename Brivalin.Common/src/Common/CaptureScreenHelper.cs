/*
 * Captures the whole primary screen as an image by creating a bitmap the size of the screen bounds
 * and copying the screen pixels into it, starting at the top-left corner.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Brivalin.Common
{
    public class CaptureScreenHelper
    {

        /// <summary>
        /// hook 全屏屏幕
        /// </summary>
        /// <returns></returns>
        public static Image FullScreen()
        {
            // 创建一个和屏幕一样大小的位图
            int w = Screen.PrimaryScreen.Bounds.Width;
            // Only the primary screen's bounds are used, so on a multi-monitor desktop the copied
            // area covers that screen alone.
            int h = Screen.PrimaryScreen.Bounds.Height;
            Image image = new Bitmap(w, h);

            // 从一个继承自Image类的对象中创建Graphics对象
            Graphics g = Graphics.FromImage(image);

            // 抓屏并拷贝到myimage里
            g.CopyFromScreen(0, 0, 0, 0, new Size(w, h));

            // The returned bitmap belongs to the caller, who should dispose it when done.
            return image;
        }

        /// <summary>
        /// 指定截图区域
        /// </summary>
        /// <returns></returns>
        public static Image ReginScreen()
        {
            Image image = null;
            return image;
        }
    }
}
