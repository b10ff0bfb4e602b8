/*
 * Runs OrderBLLService and Order3BLLService against the DAL server classes of the TradingServer
 * namespace. It checks that each reference-data query returns only the rows that match its
 * arguments. Dependencies are injected as properties, so every DAL server that the queries below
 * use is assigned in the initializers.
 */
using System.Linq;
using Brivalin.RN.Common.Orders;
using Brivalin.RN.Common.Orders.Data;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // OrderBLLService / Order3BLLService (and the rows the order detail shows) over the trading server stand-in, injected by property.
    public class OrderBLLServiceServerTests
    {
        /// <summary>
        /// Builds a new service over new server instances on each call, so tests share no state
        /// through it.
        /// </summary>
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
            // With an empty internal value the test expects four TimeInForce rows, while SIDE with
            // 1 narrows to a single row.
            Assert.Equal(4, service.ISelectKV("TimeInForce", "").Count);
            Assert.Equal("Buy", service.ISelectKV("SIDE", "1").Single().Switchvalue);
            // Sorted before comparing, so the assert does not depend on the order the server
            // returns destinations in.
            Assert.Equal(new[] { "ALGO-FX", "RFQ-HUB" }, service.ISelectDestination().Select(d => d.ShortName).OrderBy(s => s).ToArray());
            Assert.Equal(2, service.ISelectDestSymbolByDestination("ALGO-FX").Count);
            Assert.Equal("CUST2", service.ISelectAccoutByAccout("ACC-002").Single().CustomerShortname);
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
            // Unlike the destinations above, PERIOD rows are compared unsorted, so their display
            // order is part of what is checked.
            Assert.Equal(new[] { "SPOT", "1W", "1M", "3M", "6M", "1Y" }, service.takeKV("PERIOD").Select(k => k.Internalvalue).ToArray());
            // Looks up a symbol by destination and symbol name together and reads its
            // ContractSize.
            Assert.Equal(1000000m, service.takeTargetdestSymbol("RFQ-HUB", "EUR/USD").ContractSize);
        }
    }
}
