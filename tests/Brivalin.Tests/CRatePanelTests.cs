/*
 * Exercises the quote panel in two ways: a subclass records its volume hooks, and a plain panel
 * gets one buy crossing level plus one sell limit order whose execution report is applied twice.
 */
using System.Collections.Generic;
using Brivalin.UI.CRateControl;
using Galvefen.Model.MO.Message;
using Galvefen.Model.MO.MessageDictionary;
using Xunit;

namespace Brivalin.Tests
{
    // U1 the quote panel: a volume added on a side reaches that side's hook; the order ids of a depth level.
    [Collection("WinForms")]
    public class CRatePanelTests
    {
        /// <summary>
        /// Records each hook call as the side number and the volume, so one list shows which side
        /// fired and in what order.
        /// </summary>
        private class RecordingPanel : CRatePanel
        {
            public List<string> Added = new List<string>();
            protected override void OnVolume1Add(string volume) { Added.Add("1 " + volume); }
            protected override void OnVolume2Add(string volume) { Added.Add("2 " + volume); }
        }

        [Fact]
        public void AVolumeAddedOnASideReachesThatSidesHook()
        {
            using (RecordingPanel panel = new RecordingPanel { CRateEntity = new CRateEntity() })
            {
                ((CRate)panel.Controls.Find("cRate1", true)[0]).Init();
                // The inner cRate1 control is initialised first; assigning 7M and then 9M must
                // give "1 7M" and then "2 9M".
                panel.Volume1 = "7M";
                panel.Volume2 = "9M";
                Assert.Equal(new[] { "1 7M", "2 9M" }, panel.Added);
            }
        }

        [Fact]
        public void ALevelHoldsEachMatchingLimitOrderOnceAfterRepeatedUpdates()
        {
            CCrossingOder level = new CCrossingOder { Px = 1.1m };
            CRateEntity entity = new CRateEntity
            {
                CrossingOders = new CrossingOders { BuyCrossingOders = new List<CCrossingOder> { level }, SellCrossingOders = new List<CCrossingOder>() },
                LimitOders = new List<CLimitOder> { new CLimitOder { OrderID = "L1", Side1 = FieldsEnum.Side.SELL, LimitPx = "1.10", Amount = "5" } }
            };
            using (CRatePanel panel = new CRatePanel { CRateEntity = entity })
            {
                // The report's price 1.1 and the order's limit price "1.10" both equal the level's
                // Px 1.1m; after two identical updates the level must list L1 once, not twice.
                panel.OnLimitOrder(new ExecutionReport { OrderID = "L1", Price = "1.1" }, OptAction.Update);
                panel.OnLimitOrder(new ExecutionReport { OrderID = "L1", Price = "1.1" }, OptAction.Update);
                Assert.Equal(new[] { "L1" }, level.OrderIds);
            }
        }
    }
}
