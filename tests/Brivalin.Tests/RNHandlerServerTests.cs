/*
 * Runs RNHandler end to end against ALGODALServer and APSDALServer, built by Wire. Replies come
 * back asynchronously, so TestOrder collects every report under a lock. WaitFor then polls through
 * Wait.For for a report with a given message type and status. Each test opens an order from
 * NewOrder and waits for the outcome it expects. A marketable order must fill, a resting order
 * must cancel and then reject a second cancel, and an unknown symbol must be rejected at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Orders;
using Galvefen.Foundation.Utils.Seqence;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // RNHandler wired to the trading server stand-in as the program wires it.
    public class RNHandlerServerTests
    {
        /// <summary>
        /// Funnels all three channels into one list; the message type in each report's header still
        /// tells them apart.
        /// </summary>
        internal class TestOrder : IOrder
        {
            public readonly List<ExecutionReport> Reports = new List<ExecutionReport>();

            public string ClOrdID { get; set; }
            public NewOrderSingle NewOrderSingle { get; set; }

            public void OnStrategyOrder(ExecutionReport executionReport)
            {
                lock (Reports)
                {
                    Reports.Add(executionReport);
                }
            }

            public void OnVenueOrder(ExecutionReport executionReport)
            {
                OnStrategyOrder(executionReport);
            }

            public void OnExecOrder(ExecutionReport executionReport)
            {
                OnStrategyOrder(executionReport);
            }

            /// <summary>
            /// Returns the first report matching both message type and status, or null once
            /// Wait.For gives up, so callers assert NotNull.
            /// </summary>
            public ExecutionReport WaitFor(string msgType, string status)
            {
                return Wait.For(() =>
                {
                    lock (Reports)
                    {
                        return Reports.FirstOrDefault(r => r.StandardHeader.MsgType == msgType && r.OrdStatus == status);
                    }
                });
            }
        }

        internal static class Wait
        {
            /// <summary>
            /// Calls get up to 100 times, 50 ms apart, about five seconds in all, and returns the
            /// first non-null value or null.
            /// </summary>
            public static T For<T>(Func<T> get) where T : class
            {
                for (int i = 0; i < 100; i++)
                {
                    T value = get();
                    if (value != null)
                    {
                        return value;
                    }
                    Thread.Sleep(50);
                }
                return null;
            }
        }

        /// <summary>
        /// The order handler and the market data handler share one ISequence instance for their
        /// generated ids.
        /// </summary>
        internal static RNHandler Wire(ALGODALServer algo, APSDALServer aps)
        {
            ISequence sequence = new Sequence();
            RNHandler rn = new RNHandler
            {
                IALGODALServer = algo,
                IAPSDALServer = aps,
                IOrderHandler = new OrderHandler { IALGODALServer = algo, ISequence = sequence, IOrderManager = new OrderManager() },
                IMrtDataHandler = new MrtDataHandler { IAPSDALServer = aps, ISequence = sequence, IMrtDataCache = new MrtDataCache() }
            };
            // Every algo server message goes to both the execution report and the cancel-reject
            // handlers, and every APS message goes to OnMrtData.
            algo.OnDALData += rn.OnExecutionReport;
            algo.OnDALData += rn.OnCancelReject;
            aps.OnDALData += rn.OnMrtData;
            return rn;
        }

        /// <summary>
        /// Builds an EUR/USD order of 1000000 for ACC-001 routed to RFQ-HUB; only price and time in
        /// force vary between tests.
        /// </summary>
        internal static TestOrder NewOrder(string price, string timeInForce)
        {
            return new TestOrder
            {
                NewOrderSingle = new NewOrderSingle
                {
                    Symbol = "EUR/USD", Side = "1", OrderQty = "1000000", Price = price, TimeInForce = timeInForce,
                    SecurityDesc = "SPOT", Account = "ACC-001", VenueTypeGW = "RFQ-HUB", Venues = "BANK-A", OrderOwner = "trader1"
                }
            };
        }

        [Fact]
        public void OpenedOrderIsFilledThroughTheExecutionReports()
        {
            RNHandler rn = Wire(new ALGODALServer(), new APSDALServer());
            List<ExecutionReport> executions = new List<ExecutionReport>();
            rn.OnExecOrder += r => { lock (executions) executions.Add(r); };
            rn.Start();
            try
            {
                TestOrder order = NewOrder("1.0860", "3");
                rn.Open(order);

                // Waits for the strategy report with FILLED; its CumQty must equal the whole order
                // quantity.
                ExecutionReport filled = order.WaitFor("s", FieldsEnum.OrdStatus.FILLED);
                Assert.NotNull(filled);
                Assert.Equal("1000000", filled.CumQty);
                // The same fill must also be raised through OnExecOrder, matched by the ClOrdID
                // that Open assigned.
                Assert.NotNull(Wait.For(() => { lock (executions) return executions.FirstOrDefault(r => r.ClOrdID == order.ClOrdID); }));
            }
            finally
            {
                rn.Stop();
            }
        }

        [Fact]
        public void CancelReachesTheOrderAndASecondCancelIsRejected()
        {
            RNHandler rn = Wire(new ALGODALServer(), new APSDALServer());
            rn.Start();
            try
            {
                TestOrder order = NewOrder("1.0800", "1");
                rn.Open(order);
                // This order is expected to be acknowledged with status N and left unfilled, so it
                // can still be canceled.
                Assert.NotNull(order.WaitFor("s", "N"));

                // A cancel is its own order, whose RefOrderID points at the original ClOrdID.
                TestOrder cancel = new TestOrder { NewOrderSingle = new NewOrderSingle { RefOrderID = order.ClOrdID, OrderOwner = "trader1" } };
                rn.Cancel(cancel);
                Assert.NotNull(cancel.WaitFor("s", FieldsEnum.OrdStatus.CANCELED));

                TestOrder again = new TestOrder { NewOrderSingle = new NewOrderSingle { RefOrderID = order.ClOrdID, OrderOwner = "trader1" } };
                // A second cancel of an order already canceled must end in a REJECTED report.
                rn.Cancel(again);
                Assert.NotNull(again.WaitFor("s", FieldsEnum.OrdStatus.REJECTED));
            }
            finally
            {
                rn.Stop();
            }
        }

        [Fact]
        public void OrderForAnUnknownSymbolIsRejectedAtOnce()
        {
            // The handler is never started here, so the reject must come back without the
            // subscriptions that Start makes.
            RNHandler rn = Wire(new ALGODALServer(), new APSDALServer());
            TestOrder order = NewOrder("", "3");
            order.NewOrderSingle.Symbol = "XXX/YYY";
            rn.Open(order);
            Assert.NotNull(order.WaitFor("s", FieldsEnum.OrdStatus.REJECTED));
        }
    }
}
