/*
 * Submits open, cancel and replace requests for an order to the algorithm server and turns each
 * reply into an execution report. It also keeps a registry of submitted orders in the injected
 * order manager. The three submit methods share one path: fill a missing client order ID from the
 * sequence, copy it onto the order and the report, stamp the terminal type, strip commas from the
 * price, register the order, call the server, then map the reply header and body onto the report.
 * The sequence, server and manager properties must all be set before any submit. Lookups and
 * removal pass straight through to the manager.
 */
namespace Brivalin.RN.Common.Orders
{

    public class OrderHandler : IOrderHandler
    {
        #region ISequence
        /// <summary>
        /// Source of client order IDs, used only when an incoming order has a null or empty
        /// ClOrdID.
        /// </summary>
        public Galvefen.Foundation.Utils.Seqence.ISequence ISequence
        {
            get;
            set;
        }
        #endregion
        #region IALGODALServer
        /// <summary>
        /// Remote endpoint that receives the open, cancel and replace requests; each reply carries
        /// a header that is checked first and a PResult body that is read only when the header
        /// passes.
        /// </summary>
        public Galvefen.DAL.Interface.ALGO.IALGODALServer IALGODALServer
        {
            get;
            set;
        }
        #endregion
        #region IOrderManager
        /// <summary>
        /// Registry keyed by ClOrdID that every submit adds to and that every lookup here reads
        /// from.
        /// </summary>
        public IOrderManager IOrderManager
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Removal is by the order's current ClOrdID, so it finds only an order whose ID has not
        /// changed since it was added.
        /// </summary>
        public void Remove(IOrder iOrder)
        {
            this.IOrderManager.Remove(iOrder);

        }

        public bool Contains(string id)
        {
            return this.IOrderManager.Contains(id);
        }

        /// <summary>
        /// Sends a cancel request built from the order's NewOrderSingle, which is changed in place.
        /// On failure the report is marked REJECTED with a reason. On success the report gets
        /// MsgType "s1" and no status is set.
        /// </summary>
        public Galvefen.Model.RN.MO.Message.ExecutionReport Cancel(IOrder iOrder)
        {
            Galvefen.Model.RN.MO.Message.ExecutionReport report = new Galvefen.Model.RN.MO.Message.ExecutionReport();
            report.StandardHeader.MsgType = "s";
            Galvefen.Foundation.Message.GalvefenMsg<Galvefen.Model.RN.PResult> galvefenMsg = null;
            Galvefen.Model.RN.MO.Message.NewOrderSingle newOrderSingle = iOrder.NewOrderSingle;
            if (newOrderSingle.ClOrdID == null || newOrderSingle.ClOrdID.Length == 0)
            {
                newOrderSingle.ClOrdID = this.ISequence.GetId();
            }
            // Both the order and the report take the ID here, and Add below keys on
            // iOrder.ClOrdID, so this must run before registration.
            report.ClOrdID = iOrder.ClOrdID = newOrderSingle.ClOrdID;

            newOrderSingle.TerminalType = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("ClientType");
            if (!string.IsNullOrEmpty(newOrderSingle.Price))
            {
                // For example, a price of "1,234.50" is sent as "1234.50"; a null or empty price
                // is left unchanged.
                if (newOrderSingle.Price.Contains(","))
                    newOrderSingle.Price = newOrderSingle.Price.Replace(",", "");
            }
            // The order is registered before the server call, so it stays in the manager even when
            // the request is then rejected.
            this.IOrderManager.Add(iOrder);
            galvefenMsg = IALGODALServer.Cancel(newOrderSingle);
            // A failing header means the call itself did not succeed, and the reason text is
            // looked up from resources by the header code.
            if (Brivalin.Common.WebServicesHelper.CheckResult(galvefenMsg.Header, false))
            {
                Galvefen.Model.RN.PResult result = galvefenMsg.Body;
                // A passing header can still carry a business rejection, whose message is copied
                // to the report unchanged.
                if (!result.IsSuccess)
                {
                    report.OrdStatus = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED;
                    report.Text = result.Msg;
                }
                else
                {
                    report.StandardHeader.MsgType = "s1";
                    // Storing the returned request ID as OrderID is what lets getByLimitOrderId
                    // find this order later.
                    newOrderSingle.OrderID = result.RequestId;
                }
            }
            else
            {
                report.OrdStatus = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED;
                report.Text = Brivalin.Common.ResourceUtil.GetValue(galvefenMsg.Header.Code);
            }
            return report;
        }

        /// <summary>
        /// Follows the same steps as Cancel but sends an open request, so success and rejection
        /// show up on the report in the same way.
        /// </summary>
        public Galvefen.Model.RN.MO.Message.ExecutionReport Open(IOrder iOrder)
        {

            Galvefen.Model.RN.MO.Message.ExecutionReport report = new Galvefen.Model.RN.MO.Message.ExecutionReport();
            report.StandardHeader.MsgType = "s";
            Galvefen.Foundation.Message.GalvefenMsg<Galvefen.Model.RN.PResult> galvefenMsg = null;
            Galvefen.Model.RN.MO.Message.NewOrderSingle newOrderSingle = iOrder.NewOrderSingle;

            if (newOrderSingle.ClOrdID == null || newOrderSingle.ClOrdID.Length == 0)
            {
                newOrderSingle.ClOrdID = this.ISequence.GetId();
            }
            report.ClOrdID = iOrder.ClOrdID = newOrderSingle.ClOrdID;

            //回显终端类型
            newOrderSingle.TerminalType = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("ClientType");

            if (!string.IsNullOrEmpty(newOrderSingle.Price))
            {
                if (newOrderSingle.Price.Contains(","))
                    newOrderSingle.Price = newOrderSingle.Price.Replace(",", ""); // 兼容价格输入带逗号
            }
            this.IOrderManager.Add(iOrder);
            galvefenMsg = IALGODALServer.Open(newOrderSingle);
            if (Brivalin.Common.WebServicesHelper.CheckResult(galvefenMsg.Header, false))
            {
                Galvefen.Model.RN.PResult result = galvefenMsg.Body;
                if (!result.IsSuccess)
                {
                    report.OrdStatus = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED;
                    report.Text = result.Msg;
                }
                else
                {
                    report.StandardHeader.MsgType = "s1";
                    newOrderSingle.OrderID = result.RequestId;
                }
            }
            else
            {
                report.OrdStatus = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED;
                report.Text = Brivalin.Common.ResourceUtil.GetValue(galvefenMsg.Header.Code);
            }
            return report;
        }

        /// <summary>
        /// Follows the same steps as Cancel but sends a replace request. If the order already has a
        /// ClOrdID it is reused, so the registry entry under that ID is overwritten by this order.
        /// </summary>
        public Galvefen.Model.RN.MO.Message.ExecutionReport Replace(IOrder iOrder)
        {

            Galvefen.Model.RN.MO.Message.ExecutionReport report = new Galvefen.Model.RN.MO.Message.ExecutionReport();
            report.StandardHeader.MsgType = "s";
            Galvefen.Foundation.Message.GalvefenMsg<Galvefen.Model.RN.PResult> galvefenMsg = null;
            Galvefen.Model.RN.MO.Message.NewOrderSingle newOrderSingle = iOrder.NewOrderSingle;
            if (newOrderSingle.ClOrdID == null || newOrderSingle.ClOrdID.Length == 0)
            {
                newOrderSingle.ClOrdID = this.ISequence.GetId();
            }
            report.ClOrdID = iOrder.ClOrdID = newOrderSingle.ClOrdID;

            //回显终端类型
            newOrderSingle.TerminalType = Brivalin.Common.LocalEnv.SystemEnv.GetEnvironment("ClientType");

            if (!string.IsNullOrEmpty(newOrderSingle.Price))
            {
                if (newOrderSingle.Price.Contains(","))
                    newOrderSingle.Price = newOrderSingle.Price.Replace(",", ""); // 兼容价格输入带逗号
            }
            this.IOrderManager.Add(iOrder);
            galvefenMsg = IALGODALServer.Replace(newOrderSingle);
            if (Brivalin.Common.WebServicesHelper.CheckResult(galvefenMsg.Header, false))
            {
                Galvefen.Model.RN.PResult result = galvefenMsg.Body;
                if (!result.IsSuccess)
                {
                    report.OrdStatus = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED;
                    report.Text = result.Msg;
                }
                else
                {
                    report.StandardHeader.MsgType = "s1";
                    newOrderSingle.OrderID = result.RequestId;
                }
            }
            else
            {
                report.OrdStatus = Galvefen.Model.RN.MO.MessageDictionary.FieldsEnum.OrdStatus.REJECTED;
                report.Text = Brivalin.Common.ResourceUtil.GetValue(galvefenMsg.Header.Code);
            }
            return report;
        }

        /// <summary>
        /// Looks up by ClOrdID and returns null when nothing matches or the id is null or empty.
        /// </summary>
        public IOrder Get(string id)
        {
            return this.IOrderManager.Get(id);
        }

        /// <summary>
        /// The manager matches this value against each order's RefOrderID, not its OrderID.
        /// </summary>
        public IOrder getByOrderId(string orderId)
        {
            return this.IOrderManager.getByOrderId(orderId);
        }

        /// <summary>
        /// Matches against OrderID, the value set from the server's request ID after a successful
        /// submit.
        /// </summary>
        public IOrder getByLimitOrderId(string limitId)
        {
            return this.IOrderManager.getByLimitOrderId(limitId);
        }
    }

}
