using System.Linq;
using System.Windows.Forms;
using Brivalin.Quariro.Utils.UI.Inputbox;
using DevExpress.XtraEditors;
using Xunit;

namespace Brivalin.Tests
{
    // The folding group boxes: the corner button folds a box to its title bar and unfolds it to its height;
    // GroupControlEx also shrinks and grows its form by as much.
    [Collection("WinForms")]
    public class GroupControlExTests
    {
        // Lets the X server's answers to the last resize arrive before the next one (Xvfb has no window manager).
        private static void Settle()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void TheCornerButtonFoldsAndUnfoldsTheBox()
        {
            using (Form form = new Form { Height = 400 })
            {
                GroupControlEx box = new GroupControlEx { Height = 150 };
                GroupControlEx1 box1 = new GroupControlEx1 { Top = 170, Height = 150 };
                form.Controls.Add(box);
                form.Controls.Add(box1);
                form.Show();
                Settle();
                int height = form.Height;
                SimpleButton button = box.Controls.OfType<SimpleButton>().Single();

                button.PerformClick();
                Settle();
                Assert.False(box.Expend);
                Assert.Equal(25, box.Height);
                Assert.Equal(height - 125, form.Height);
                button.PerformClick();
                Settle();
                Assert.Equal(150, box.Height);
                Assert.Equal(height, form.Height);

                box1.Controls.OfType<SimpleButton>().Single().PerformClick();
                Assert.Equal(25, box1.Height);
            }
        }
    }
}
