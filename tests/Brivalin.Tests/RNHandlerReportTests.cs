/*
 * Checks how RNHandler routes execution reports and cancel rejects to orders held by OrderManager,
 * and that Start subscribes only once. FakeAlgoServer logs each call as text and answers with a
 * fixed PResult. RecordingOrder logs each report with its channel letter. NewHandler wires them
 * with a Sequence so the first ClOrdID is C1. Reports are pushed straight into OnExecutionReport
 * and OnCancelReject, and the asserts follow each call at once, so the tests rely on that delivery
 * finishing before the call returns.
 */
using System.Collections.Generic;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.Orders;
using Galvefen.DAL.Interface.ALGO;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Foundation.Utils.Seqence;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;
using Xunit;

namespace Brivalin.Tests
{
    // RNHandler rules: reports fan out to the order and the events until a final status, cancel rejects from the bus, one Start.
    public class RNHandlerReportTests
    {
        /// <summary>
        /// Logs each call as its name plus ClOrdID and answers with Answer, whose RequestId R1 the
        /// handler copies into the order.
        /// </summary>
        internal class FakeAlgoServer : IALGODALServer
        {
            public event OnDataDel OnDALData;
            public List<string> Calls = new List<string>();
            public string Code = "0000";
            public PResult Answer = new PResult { IsSuccess = true, RequestId = "R1" };

            private GalvefenMsg<PResult> Reply(string call, NewOrderSingle order)
            {
                Calls.Add(call + " " + order.ClOrdID);
                GalvefenMsg<PResult> msg = new GalvefenMsg<PResult> { Body = Answer };
                msg.Header.Code = Code;
                return msg;
            }

            public GalvefenMsg<PResult> Open(NewOrderSingle order) { return Reply("Open", order); }
            public GalvefenMsg<PResult> Replace(NewOrderSingle order) { return Reply("Replace", order); }
            public GalvefenMsg<PResult> Cancel(NewOrderSingle order) { return Reply("Cancel", order); }
            public void SubScribeALGO(string[] topics) { Calls.Add("Sub " + string.Join(",", topics)); }
        }

        /// <summary>
        /// Returns Prefix followed by a counter starting at 1, for example C1 then C2; each
        /// instance counts on its own.
        /// </summary>
        internal class Sequence : ISequence
        {
            private int n;
            public string Prefix = "C";
            public string GetId() { return Prefix + (++n); }
        }

        internal class RecordingOrder : IOrder
        {
            public List<string> Reports = new List<string>();
            public string ClOrdID { get; set; }
            /// <summary>
            /// The price has a thousands separator so the first test can check that Open normalises
            /// it to 1234.5.
            /// </summary>
            public NewOrderSingle NewOrderSingle { get; set; } = new NewOrderSingle { Symbol = "EURUSD", Price = "1,234.5" };
            /// <summary>
            /// Strategy reports also log Text, which carries the reject reason in the cancel test.
            /// </summary>
            public void OnStrategyOrder(ExecutionReport er) { Reports.Add("s " + er.OrdStatus + " " + er.Text); }
            public void OnVenueOrder(ExecutionReport er) { Reports.Add("v " + er.OrdStatus); }
            public void OnExecOrder(ExecutionReport er) { Reports.Add("e " + er.OrdStatus); }
        }

        /// <summary>
        /// One server instance serves both RNHandler and its OrderHandler, so calls made by either
        /// land in the same Calls list.
        /// </summary>
        private static RNHandler NewHandler(FakeAlgoServer server, out OrderManager manager)
        {
            manager = new OrderManager();
            OrderHandler orders = new OrderHandler { IALGODALServer = server, ISequence = new Sequence(), IOrderManager = manager };
            return new RNHandler { IOrderHandler = orders, IALGODALServer = server };
        }

        /// <summary>
        /// The message type in the header picks the channel; the asserts show v reaching
        /// OnVenueOrder, e reaching OnExecOrder and s reaching OnStrategyOrder.
        /// </summary>
        private static GalvefenMsg<object> Report(string msgType, string clOrdId, string status)
        {
            ExecutionReport er = new ExecutionReport { ClOrdID = clOrdId, OrdStatus = status };
            er.StandardHeader.MsgType = msgType;
            return new GalvefenMsg<object> { Body = er };
        }

        [Fact]
        public void ExecutionReportsReachTheirOrderAndTheEventsUntilTheOrderIsFilled()
        {
            FakeAlgoServer server = new FakeAlgoServer();
            OrderManager manager;
            RNHandler handler = NewHandler(server, out manager);
            RecordingOrder order = new RecordingOrder();
            List<string> events = new List<string>();
            handler.OnVenueOrder += er => events.Add("v " + er.ClOrdID);
            handler.OnExecOrder += er => events.Add("e " + er.ClOrdID);
            handler.OnStrategyOrder += er => events.Add("s " + er.ClOrdID);

            // Open takes C1 from the sequence, normalises the price and stores the server's
            // RequestId as OrderID while the order is tracked.
            handler.Open(order);
            handler.OnExecutionReport(Report("v", "C1", "0"));
            handler.OnExecutionReport(Report("e", "C1", FieldsEnum.OrdStatus.FILLED));
            // The execution report has already filled the order and removed it from the manager,
            // so this strategy report reaches only the event, not the order.
            handler.OnExecutionReport(Report("s", "C1", FieldsEnum.OrdStatus.FILLED));

            Assert.Equal(new[] { "Open C1" }, server.Calls);
            Assert.Equal("1234.5", order.NewOrderSingle.Price);
            Assert.Equal("R1", order.NewOrderSingle.OrderID);
            Assert.Equal(new[] { "v 0", "e " + FieldsEnum.OrdStatus.FILLED }, order.Reports);
            Assert.Equal(new[] { "v C1", "e C1", "s C1" }, events);
            // A FILLED status ends tracking of the order.
            Assert.False(manager.Contains("C1"));
        }

        [Fact]
        public void ACancelRejectFromTheBusEndsTheWaitingOrderAsRejected()
        {
            FakeAlgoServer server = new FakeAlgoServer();
            OrderManager manager;
            RNHandler handler = NewHandler(server, out manager);
            RecordingOrder order = new RecordingOrder();
            // Cancel tracks the order under C1 until an answer arrives.
            handler.Cancel(order);
            Assert.True(manager.Contains("C1"));

            // Routed by ClOrdID and delivered as a REJECTED strategy report whose Text is
            // CxlRejReason, which also ends tracking.
            handler.OnCancelReject(new GalvefenMsg<object> { Body = new OrderCancelReject { ClOrdID = "C1", CxlRejReason = "1" } });
            // A reject for an unknown ClOrdID is ignored without throwing.
            handler.OnCancelReject(new GalvefenMsg<object> { Body = new OrderCancelReject { ClOrdID = "unknown" } });

            Assert.Equal(new[] { "s " + FieldsEnum.OrdStatus.REJECTED + " 1" }, order.Reports);
            Assert.False(manager.Contains("C1"));
        }

        [Fact]
        public void StartSubscribesTheAlgoTopicsOnce()
        {
            FakeAlgoServer server = new FakeAlgoServer();
            OrderManager manager;
            RNHandler handler = NewHandler(server, out manager);
            // Given a MrtDataHandler with no dependencies, because only the algo subscriptions are
            // checked.
            handler.IMrtDataHandler = new Brivalin.RN.Common.MrtData.MrtDataHandler();
            handler.Start();
            // The second Start must not subscribe again.
            handler.Start();
            System.Threading.Thread.Sleep(200); // let the price thread reach its wait: Stop closes the wait handles
            handler.Stop();

            // A single subscribe call carrying both topics, joined by a comma in FakeAlgoServer.
            Assert.Equal(new[] { "Sub rn.algo.s.*,rn.algo.c" }, server.Calls);
        }
    }
}
