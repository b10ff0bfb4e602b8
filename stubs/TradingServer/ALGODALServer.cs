// Stand-in for the trading server's order routing (Galvefen.DAL.Interface.ALGO.IALGODALServer): orders are checked,
// worked against the data file's rates and answered with ExecutionReports pushed on "rn.algo.s.<order owner>"
// (cancel rejects on "rn.algo.c"); each order's venue order and execution become RonaVenueorder/RonaExecutionorder rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Galvefen.DAL.Interface.ALGO;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;

namespace TradingServer
{
    public class ALGODALServer : PushServer, IALGODALServer
    {
        // An accepted order still waiting for its price: the tickets read this status as "N".
        private const string Working = "N";
        private const string Buy = "1";

        private class Order
        {
            public NewOrderSingle Request;
            public RonaVenueorder Venue;
        }

        // The orders by ClOrdID.
        private static readonly Dictionary<string, Order> orders = new Dictionary<string, Order>();

        public void SubScribeALGO(string[] topics)
        {
            Subscribe(topics);
        }

        public GalvefenMsg<PResult> Open(NewOrderSingle order)
        {
            string error = Check(order);
            if (error != null)
            {
                return ServerData.Result(false, error);
            }
            Order o = new Order { Request = ServerData.Copy(order) };
            o.Request.OrderID = ServerData.NextId("S");
            o.Venue = new RonaVenueorder
            {
                DealNo = order.ClOrdID, StrateOrdId = o.Request.OrderID, VenueOrdId = ServerData.NextId("V"), OrdStatus = Working,
                Folder = order.Folder, OrderType = order.OrdType, Side = order.Side, DealSource = order.DealSource, Tif = order.TimeInForce,
                TradeDate = order.TradeDate, ValueDate = order.FutSettDate, OrderTime = Now(), CreateTime = Now(),
                Account = order.Account, OrderOwner = order.OrderOwner,
                TargetDestination = order.VenueTypeGW, Dest = order.Venues, Symbol = order.Symbol, Currency = order.Currency,
                Securitydesc = order.SecurityDesc, Qty = order.OrderQty, Qty2 = order.OrderQty2, SubmitPrice = order.Price
            };
            lock (orders)
            {
                ServerData.Insert(o.Venue);
                orders[order.ClOrdID] = o;
                Work(o);
            }
            return ServerData.Result(true, o.Request.OrderID);
        }

        // Only a working order can be replaced; it then takes the request's ClOrdID, price and quantity.
        public GalvefenMsg<PResult> Replace(NewOrderSingle order)
        {
            lock (orders)
            {
                Order o = Find(order);
                string error = o == null || o.Venue.OrdStatus != Working ? "No working order to replace" : Check(order);
                if (error != null)
                {
                    return ServerData.Result(false, error);
                }
                orders.Remove(o.Request.ClOrdID);
                orders[order.ClOrdID] = o;
                o.Request.ClOrdID = order.ClOrdID;
                o.Request.Price = o.Venue.SubmitPrice = order.Price;
                o.Request.OrderQty = o.Venue.Qty = order.OrderQty;
                Work(o);
                return ServerData.Result(true, o.Request.OrderID);
            }
        }

        // A working order is canceled (reported to it and to the cancel request); otherwise the request gets an
        // OrderCancelReject.
        public GalvefenMsg<PResult> Cancel(NewOrderSingle order)
        {
            lock (orders)
            {
                Order o = Find(order);
                if (o == null || o.Venue.OrdStatus != Working)
                {
                    ServerData.Publish("rn.algo.c", new OrderCancelReject
                    {
                        ClOrdID = order.ClOrdID, OrigClOrdID = o == null ? order.RefOrderID : o.Request.ClOrdID, OrderID = order.OrderID,
                        CxlRejReason = o == null ? "Unknown order" : "Order is no longer working (status " + o.Venue.OrdStatus + ")"
                    });
                    return ServerData.Result(true, order.OrderID);
                }
                o.Venue.CancelledQty = o.Request.OrderQty;
                Finish(o, FieldsEnum.OrdStatus.CANCELED, "Canceled");
                if (order.ClOrdID != o.Request.ClOrdID)
                {
                    Publish(o, "s", order.ClOrdID, o.Request.OrderID, FieldsEnum.OrdStatus.CANCELED, "0", o.Request.OrderQty, "Canceled");
                }
                return ServerData.Result(true, o.Request.OrderID);
            }
        }

        private static string Check(NewOrderSingle order)
        {
            if (string.IsNullOrEmpty(order.ClOrdID))
            {
                return "No ClOrdID";
            }
            if (Rate.Of(order.Symbol) == null)
            {
                return "Unknown symbol " + order.Symbol;
            }
            if (!(Number(order.OrderQty) > 0))
            {
                return "Invalid quantity " + order.OrderQty;
            }
            if (!string.IsNullOrEmpty(order.Price) && Number(order.Price) == null)
            {
                return "Invalid price " + order.Price;
            }
            return null;
        }

        private static Order Find(NewOrderSingle order)
        {
            return orders.Values.FirstOrDefault(o => order.OrderID != null && o.Request.OrderID == order.OrderID)
                ?? orders.Values.FirstOrDefault(o => order.RefOrderID != null && o.Request.ClOrdID == order.RefOrderID)
                ?? orders.Values.FirstOrDefault(o => o.Request.ClOrdID == order.ClOrdID);
        }

        // A market order, a limit at or through the rate for its value date, or one at the price of the RFQ quote it
        // names (MDEntryID) fills; a limit away from them keeps working when its time in force is Day (0) or GTC (1),
        // and is canceled otherwise (IOC, FOK...).
        private static void Work(Order o)
        {
            NewOrderSingle request = o.Request;
            Rate rate = Rate.Of(request.Symbol);
            bool buy = request.Side == Buy;
            DateTime date;
            decimal[] points = request.SecurityDesc != "SPOT" && DateTime.TryParseExact(request.FutSettDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? rate.PointsAt(date) : new[] { 0m, 0m };
            decimal market = rate.AllIn(!buy, points[buy ? 1 : 0]);
            decimal? limit = Number(request.Price);
            string quoted;
            bool atQuote = request.MDEntryID != null && APSDALServer.Quoted.TryGetValue(request.MDEntryID, out quoted) && Number(quoted) == limit;
            if (limit == null || atQuote || (buy ? limit >= market : limit <= market))
            {
                Fill(o, limit ?? market);
            }
            else if (request.TimeInForce == "0" || request.TimeInForce == "1")
            {
                Publish(o, "s", request.ClOrdID, request.OrderID, Working, "0", request.OrderQty, "Working at " + Rate.Text(limit.Value));
            }
            else
            {
                o.Venue.CancelledQty = request.OrderQty;
                Finish(o, FieldsEnum.OrdStatus.CANCELED, "No fill at " + Rate.Text(limit.Value) + ", market " + Rate.Text(market));
            }
        }

        private static void Fill(Order o, decimal price)
        {
            NewOrderSingle request = o.Request;
            RonaExecutionorder execution = new RonaExecutionorder
            {
                DealNo = request.ClOrdID, VenueOrdId = o.Venue.VenueOrdId, StrateOrdId = request.OrderID, ExecOrdId = o.Venue.VenueOrdId,
                ExecId = ServerData.NextId("E"), OrderSn = 1, ExecType = "F", OrdStatus = FieldsEnum.OrdStatus.FILLED,
                ExecQty = request.OrderQty, ExecPrice = Rate.Text(price), CreateTime = Now()
            };
            ServerData.Insert(execution);
            o.Venue.ExcecutionQty = request.OrderQty;
            o.Venue.AvgPx = execution.ExecPrice;
            o.Venue.ExecOrdId = execution.ExecId;
            string text = "Filled " + request.OrderQty + " at " + execution.ExecPrice;
            // The strategy report first: a FILLED report of any type ends the order at the client.
            Finish(o, FieldsEnum.OrdStatus.FILLED, text);
            Publish(o, "v", request.ClOrdID, o.Venue.VenueOrdId, FieldsEnum.OrdStatus.FILLED, request.OrderQty, "0", text);
            Publish(o, "e", request.ClOrdID, execution.ExecId, FieldsEnum.OrdStatus.FILLED, request.OrderQty, "0", text);
        }

        // The order's final status: on its venue order row and in the strategy report.
        private static void Finish(Order o, string status, string text)
        {
            o.Venue.OrdStatus = status;
            o.Venue.Text = text;
            Condition row = new Condition();
            row.AndCondition("VenueOrdId", o.Venue.VenueOrdId);
            ServerData.Update(o.Venue, row);
            bool filled = status == FieldsEnum.OrdStatus.FILLED;
            Publish(o, "s", o.Request.ClOrdID, o.Request.OrderID, status, filled ? o.Request.OrderQty : "0", filled ? "0" : o.Request.OrderQty, text);
        }

        private static void Publish(Order o, string msgType, string clOrdId, string orderId, string status, string cumQty, string leavesQty, string text)
        {
            ExecutionReport report = new ExecutionReport
            {
                ClOrdID = clOrdId, OrderID = orderId, RefOrderID = o.Request.OrderID, OrdStatus = status, CumQty = cumQty, LeavesQty = leavesQty, Text = text
            };
            report.StandardHeader.MsgType = msgType;
            ServerData.Publish("rn.algo.s." + o.Request.OrderOwner, report);
        }

        // The time as the rows carry it (yyyyMMddHHmmssfff).
        private static string Now()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        private static decimal? Number(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : (decimal?)null;
        }
    }
}
