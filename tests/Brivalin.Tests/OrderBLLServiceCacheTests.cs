/*
 * Checks that key-value reference data comes from IRonaKeyvalueDALServer once and is then served
 * from a cache, and that a failed fetch is not cached. KeyvalueServer counts Select calls and can
 * be made to throw, so each test reads that count to tell cache hits from server round trips.
 */
using System;
using System.Collections.Generic;
using Brivalin.RN.Common.Orders;
using Brivalin.RN.Common.Orders.Data;
using Galvefen.DAL.Interface.RN;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.RN;
using Xunit;

namespace Brivalin.Tests
{
    // Reference data caches: the tickets' ICache over OrderBLLService, and failed loads not cached.
    public class OrderBLLServiceCacheTests
    {
        /// <summary>
        /// Serves three rows filtered by the Condition it receives; Selects rises even on calls
        /// that Fail makes throw.
        /// </summary>
        private class KeyvalueServer : IRonaKeyvalueDALServer
        {
            public int Selects;
            public bool Fail;
            public List<RonaKeyvalue> Rows = new List<RonaKeyvalue>
            {
                new RonaKeyvalue { KeyName = "SIDE", Internalvalue = "1", Itemdisplayname = "Buy" },
                new RonaKeyvalue { KeyName = "SIDE", Internalvalue = "2", Itemdisplayname = "Sell" },
                new RonaKeyvalue { KeyName = "FOLDER", Internalvalue = "F1", Itemdisplayname = "Folder 1" }
            };

            public GalvefenMsg<List<RonaKeyvalue>> Select(Condition condition)
            {
                Selects++;
                if (Fail)
                {
                    throw new InvalidOperationException("server down");
                }
                // Every key-value query must target the RonaKeyvalue table.
                Assert.Equal("RonaKeyvalue", condition.TableName);
                GalvefenMsg<List<RonaKeyvalue>> msg = new GalvefenMsg<List<RonaKeyvalue>> { Body = condition.Filter(Rows) };
                msg.Header.Code = "0000";
                return msg;
            }
        }

        [Fact]
        public void TicketKeyValuesComeFromTheServerOnceUntilTheCacheIsCleared()
        {
            KeyvalueServer server = new KeyvalueServer();
            Cache cache = new Cache { IOrderBLLService = new OrderBLLService { IRonaKeyvalueDALServer = server } };

            // The second identical call must be answered by the Cache without a server round trip.
            List<RonaKeyvalue> sell = cache.takeKV("SIDE", "2");
            cache.takeKV("SIDE", "2");

            Assert.Equal("Sell", Assert.Single(sell).Itemdisplayname);
            Assert.Equal(1, server.Selects);
            // clear empties the cache, so the next takeKV goes back to the server.
            cache.clear();
            cache.takeKV("SIDE", "2");
            Assert.Equal(2, server.Selects);
        }

        [Fact]
        public void AFailingServerGivesAnEmptyListAndIsAskedAgainNextTime()
        {
            KeyvalueServer server = new KeyvalueServer { Fail = true };
            OrderBLLService service = new OrderBLLService { IRonaKeyvalueDALServer = server };
            Order3BLLService service3 = new Order3BLLService { IRonaKeyvalueDALServer = server, ICache = new Cache3() };

            // An exception from the server becomes an empty list from both services instead of
            // propagating.
            Assert.Empty(service.ISelectKV("SIDE", "1"));
            Assert.Empty(service3.takeKV("SIDE"));
            server.Fail = false;
            // After recovery the SIDE rows are fetched again, which shows the earlier empty result
            // was not cached.
            Assert.Equal(new[] { "1", "2" }, service3.takeKV("SIDE").ConvertAll(k => k.Internalvalue));
            service3.takeKV("FOLDER");
            // Three Selects in all: two failed calls and one successful load. takeKV("FOLDER")
            // adds none, so it is answered from what that load cached.
            Assert.Equal(3, server.Selects);
        }
    }
}
