/*
 * Checks XtraUserToolBar's default buttons and captions, and how its ShowItemValue and
 * EnableItemValue strings map onto them by position.
 */
using Brivalin.Quariro.Utils.UI.Dailog;
using DevExpress.XtraBars;
using Xunit;

namespace Brivalin.Tests
{
    public class XtraUserToolBarTests
    {
        // The user toolbar shows and enables its buttons by the positions of a 0/1 string; its
        // captions come from its resources.
        [Fact]
        public void UserToolBarButtonsFollowTheItemStrings()
        {
            using (var bar = new XtraUserToolBar())
            {
                Assert.Equal("Insert", bar.m_barInsert.Caption);
                Assert.Equal(BarItemVisibility.Always, bar.m_barDelete.Visibility);
                Assert.Equal(BarItemVisibility.Never, bar.m_barRefresh.Visibility);

                // Position 0 is Insert and position 1 is Update: "01" hides Insert and shows
                // Update, and "10" enables Insert and disables Update.
                bar.ShowItemValue = "01";
                bar.EnableItemValue = "10";
                Assert.Equal(BarItemVisibility.Never, bar.m_barInsert.Visibility);
                Assert.Equal(BarItemVisibility.Always, bar.m_barUpdate.Visibility);
                // Delete lies beyond the two-character strings and keeps its default visibility.
                Assert.Equal(BarItemVisibility.Always, bar.m_barDelete.Visibility);
                Assert.True(bar.m_barInsert.Enabled);
                Assert.False(bar.m_barUpdate.Enabled);
            }
        }
    }
}
