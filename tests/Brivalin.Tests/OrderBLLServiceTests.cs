using System.Collections.Generic;
using System.Linq;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.Orders;
using Brivalin.RN.Common.Orders.Data;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.MessageDictionary;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // OrderBLLService / Order3BLLService (R11, and the rows R7 shows) over the trading server stand-in, injected by property.
    public class OrderBLLServiceTests
    {
        private static OrderBLLService Service()
        {
            return new OrderBLLService
            {
                IRonaKeyvalueDALServer = new RonaKeyvalueDALServer(),
                IRonaTargetDestinationDALServer = new RonaTargetDestinationDALServer(),
                IRonaTargetdestAccoutDALServer = new RonaTargetdestAccoutDALServer(),
                IRonaTargetdestSymbolDALServer = new RonaTargetdestSymbolDALServer(),
                IRonaTargetdestAlgoDALServer = new RonaTargetdestAlgoDALServer(),
                IRonaTargetdestTifsDALServer = new RonaTargetdestTifsDALServer(),
                IRonaSymbolDALServer = new RonaSymbolDALServer(),
                IRonaTargetdestVenueDALServer = new RonaTargetdestVenueDALServer(),
                IRonaExecutionorderDALServer = new RonaExecutionorderDALServer(),
                IRonaVenueorderDALServer = new RonaVenueorderDALServer()
            };
        }

        [Fact]
        public void ReferenceDataIsFilteredByTheQuery()
        {
            OrderBLLService service = Service();
            Assert.Equal(4, service.ISelectKV("TimeInForce", "").Count);
            Assert.Equal("Buy", service.ISelectKV("SIDE", "1").Single().Switchvalue);
            Assert.Equal(new[] { "ALGO-FX", "RFQ-HUB" }, service.ISelectDestination().Select(d => d.ShortName).OrderBy(s => s).ToArray());
            Assert.Equal(2, service.ISelectDestSymbolByDestination("ALGO-FX").Count);
            Assert.Equal("CUST2", service.ISelectAccoutByAccout("ACC-002").Single().CustomerShortname);
        }

        [Fact]
        public void FilledOrderLeavesItsVenueOrderAndExecution()
        {
            RNHandler rn = RNHandlerTests.Wire(new ALGODALServer(), new APSDALServer());
            rn.Start();
            try
            {
                RNHandlerTests.TestOrder order = RNHandlerTests.NewOrder("", "3");
                rn.Open(order);
                Galvefen.Model.RN.MO.Message.ExecutionReport filled = order.WaitFor("s", FieldsEnum.OrdStatus.FILLED);
                Assert.NotNull(filled);

                OrderBLLService service = Service();
                RonaVenueorder venueOrder = service.ISelectRonaVenueorder(order.ClOrdID, filled.OrderID).Single();
                Assert.Equal(FieldsEnum.OrdStatus.FILLED, venueOrder.OrdStatus);
                Assert.Equal("1.0853", venueOrder.AvgPx);
                RonaExecutionorder execution = service.ISelectRonaExecutionorder(new List<string> { order.ClOrdID }, new List<string> { venueOrder.VenueOrdId }).Single();
                Assert.Equal("1000000", execution.ExecQty);
            }
            finally
            {
                rn.Stop();
            }
        }

        [Fact]
        public void Order3ServiceReadsKeyValuesInDisplayOrder()
        {
            Order3BLLService service = new Order3BLLService
            {
                IRonaKeyvalueDALServer = new RonaKeyvalueDALServer(),
                IRonaTargetdestSymbolDALServer = new RonaTargetdestSymbolDALServer(),
                ICache = new Cache3()
            };
            Assert.Equal(new[] { "SPOT", "1W", "1M", "3M", "6M", "1Y" }, service.takeKV("PERIOD").Select(k => k.Internalvalue).ToArray());
            Assert.Equal(1000000m, service.takeTargetdestSymbol("RFQ-HUB", "EUR/USD").ContractSize);
        }
    }
}
