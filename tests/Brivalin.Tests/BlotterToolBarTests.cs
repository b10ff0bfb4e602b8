using Brivalin.Quariro.Utils.UI.UserControls;
using DevExpress.XtraBars;
using Xunit;

namespace Brivalin.Tests
{
    // The blotter toolbars, created from their resources, show the buttons a caller turns on and raise their clicks.
    [Collection("WinForms")]
    public class BlotterToolBarTests
    {
        [Fact]
        public void BlotterToolBarRaisesTheClickOfAButtonItShows()
        {
            using (var bar = new BlotterToolBar())
            {
                int clicks = 0;
                bar.Click_Insert += (s, e) => clicks++;
                bar.ItemsView = "01";
                BarItem insert = bar.BarItems[0];
                Assert.Equal("Insert", insert.Caption);
                Assert.Equal(BarItemVisibility.Never, insert.Visibility);
                Assert.True(bar.visible_Update);

                insert.PerformClick();
                Assert.Equal(1, clicks);
            }
        }
    }
}
