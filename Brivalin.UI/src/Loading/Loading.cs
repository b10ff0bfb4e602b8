/*
 * Covers a control with a translucent, docked label showing a loading text. Show first removes any
 * mask it already placed, so one Loading instance owns at most one mask. Hide detaches and
 * disposes the mask, and does nothing when none is shown.
 */
using System.Drawing;
using System.Windows.Forms;

// "Loading" overlay that the order tickets lay over themselves while they fetch data.
namespace Brivalin.UI.Loading
{
    public class Loading
    {
        private Label mask;

        public void Show(Control owner)
        {
            Hide();
            mask = new Label
            {
                Text = "加载中...",
                TextAlign = ContentAlignment.MiddleCenter,
                Dock = DockStyle.Fill,
                BackColor = Color.FromArgb(200, Color.WhiteSmoke),
                Font = new Font(owner.Font.FontFamily, 12f)
            };
            owner.Controls.Add(mask);
            mask.BringToFront();
        }

        public void Hide()
        {
            if (mask != null)
            {
                if (mask.Parent != null)
                {
                    mask.Parent.Controls.Remove(mask);
                }
                mask.Dispose();
                mask = null;
            }
        }
    }
}
