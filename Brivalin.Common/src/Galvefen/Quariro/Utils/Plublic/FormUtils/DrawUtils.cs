/*
 * Computes a size that keeps an original aspect ratio inside a target box, and builds closed
 * GraphicsPath outlines whose four corners are arcs with their own bounding boxes and angles. The
 * five-argument path overload supplies fixed corner settings and forwards to the twenty-argument
 * one. DrawnForm uses that overload for its window outline and button frames.
 */
using System.Drawing.Drawing2D;
using System.Drawing;


namespace Galvefen.Quariro.Utils.Plublic.FormUtils
{
    class DrawUtils
    {
        /// <summary>
        /// 缩放至指定尺寸
        /// </summary>
        /// <param name="specifySize">指定尺寸</param>
        /// <param name="originalSize">起初尺寸</param>
        /// <returns></returns>
        public static Size ResizeSite(Size specifySize, Size originalSize)
        {
            Size s = new Size();
            
            float xFloat = (float)specifySize.Width / (float)specifySize.Height;
            // Only the original's width-to-height ratio shapes the result; the target only
            // supplies the limits.
            float yFloat = (float)originalSize.Width / (float)originalSize.Height;
            // Example for this branch: target 200x100 and original 400x100 (ratio 4) give width
            // 200 and height 50, which fits, so the result is 200x50.
            if (specifySize.Width < originalSize.Width)
            {
                s.Width = specifySize.Width;
                s.Height = (int)(s.Width / yFloat);
                // If fitting the width makes the height too tall, the height is clamped and the
                // width is worked out again from it, so both limits hold; results are truncated to
                // int.
                if (s.Height > specifySize.Height)
                {
                    s.Height = specifySize.Height;
                    s.Width = (int)(s.Height * yFloat);
                }
            }
            else
            {
                // This branch is taken when the target is at least as wide as the original, so the
                // result can be larger than the original. Example: target 300x300 and original
                // 100x200 (ratio 0.5) give height 300 and width 150, which fits.
                s.Height = specifySize.Height;
                s.Width = (int)(s.Height * yFloat);
                if (s.Width > specifySize.Width)
                {
                    s.Width = specifySize.Width;
                    s.Height = (int)(s.Width / yFloat);
                }
            }
            return s;
        }



        /// <summary>
        /// 生成可控制的圆边矩形区域
        /// </summary>
        /// <param name="ltX"></param>
        /// <param name="ltY"></param>
        /// <param name="width"></param>
        /// <param name="hight"></param>
        /// <param name="ltW"></param>
        /// <param name="ltH"></param>
        /// <param name="ltS"></param>
        /// <param name="ltA"></param>
        /// <param name="rtW"></param>
        /// <param name="rtH"></param>
        /// <param name="rtS"></param>
        /// <param name="rtA"></param>
        /// <param name="lbW"></param>
        /// <param name="lbH"></param>
        /// <param name="lbS"></param>
        /// <param name="lbA"></param>
        /// <param name="rbW"></param>
        /// <param name="rbH"></param>
        /// <param name="rbS"></param>
        /// <param name="rbA"></param>
        /// <returns></returns>
        internal static GraphicsPath CreateRoundedRectanglePath(int ltX, int ltY, int width, int hight, int ltW, int ltH, float ltS, float ltA, int rtW, int rtH, float rtS, float rtA, int lbW, int lbH, float lbS, float lbA, int rbW, int rbH, float rbS, float rbA)
        {
            GraphicsPath roundedRect = new GraphicsPath();

            // The path runs clockwise from the top-left corner. Each corner arc sits in a W by H
            // box at that corner, starts at angle S (degrees, clockwise from the x axis) and
            // sweeps A. The lines join the arcs, and CloseFigure ends the outline.
            roundedRect.AddArc(ltX, ltY, ltW, ltH, ltS, ltA);
            roundedRect.AddLine(ltX + ltW, ltY, ltX + width - rtW, ltY);
            roundedRect.AddArc(ltX + width - rtW, ltY, rtW, rtH, rtS, rtA);

            roundedRect.AddLine(ltX + width, ltY + rtH, ltX + width, ltY + hight - rbH);
            roundedRect.AddArc(ltX + width - rbW, ltY + hight - rbH, rbW, rbH, rbS, rbA);

            roundedRect.AddLine(ltX + width - rbW, ltY + hight, ltX + lbW, ltY + hight);
            roundedRect.AddArc(ltX, ltY + hight - lbH, lbW, lbH, lbS, lbA);

            roundedRect.AddLine(ltX, ltY + hight - lbH, ltX, ltY + ltH);

            roundedRect.CloseFigure();

            return roundedRect;
        }

        /// <summary>
        /// 生成矩形区域
        /// </summary>
        /// <param name="ltX"></param>
        /// <param name="ltY"></param>
        /// <param name="width"></param>
        /// <param name="hight"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        internal static GraphicsPath CreateRoundedRectanglePath(int ltX, int ltY, int width, int hight, int r)
        {
            // Top corners get an (r+6)-sized box and bottom corners an r-sized box. Every sweep is
            // 90 degrees, starting at -180, -90, 90 and 0 for top-left, top-right, bottom-left and
            // bottom-right. Example: r = 3 gives 9x9 top corners and 3x3 bottom corners.
            return CreateRoundedRectanglePath(ltX, ltY, width, hight, r + 6, r + 6, -180f, 90f, r + 6, r + 6, -90.0f, 90f, r, r, 90f, 90f, r, r, 0f, 90f);

        }
    }
}
