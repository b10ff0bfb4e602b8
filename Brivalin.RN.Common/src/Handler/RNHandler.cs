/*
 * Routes order requests and incoming execution and cancel-reject messages between the order store
 * and the individual order objects. It also passes market data, subscriptions and quote requests
 * straight on to the market data handler. Open, Replace and Cancel hand the order to IOrderHandler
 * and feed the returned report into the same dispatch that OnExecutionReport uses for reports
 * arriving from outside. That dispatch looks the order up by ClOrdID and drops it from the store
 * once its status is final. It then calls the order's own callback and the matching public event,
 * both chosen by the report's MsgType. Start also starts the market data handler, which has to be
 * running before market data arrives.
 */
using System;

using Galvefen.DAL.Interface.ALGO;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.MessageDictionary;
using Galvefen.Model.RN.MO.Message;
using Galvefen.DAL.Interface.APS;
using Galvefen.Foundation.Message;
using LogHelper = Brivalin.Common.LogHelper;
using Brivalin.RN.Common.Orders;
using Brivalin.RN.Common.MrtData;
using System.Collections.Generic;
using Galvefen.Model.RN.MO;
using Brivalin.Common;


namespace Brivalin.RN.Common.Handler
{
    /// <summary>
    /// Signature shared by the three report events; each receives the report after the owning
    /// order, if it was found, has been notified.
    /// </summary>
    public delegate void ExecutionReportDel(ExecutionReport er);
    /// <summary>
    /// 用于处理订单处理 询价 行情订阅 策略参数修改器，引擎程序的参数的修改器，交易账户的配置文件加载
    /// </summary>
    public class RNHandler : IRNHandler
    {
        /// <summary>
        /// Logged each time Start enters its not-yet-started branch, before any subscription is
        /// attempted.
        /// </summary>
        public const string VERSION = "RNHandler v1.0.0.0 (build20171207)";
        /// <summary>
        /// 实时处理策略新建、改单和撤单交易请求
        /// </summary>
        public event ExecutionReportDel OnStrategyOrder;
        /// <summary>
        /// 实时处理策略发往场所的成交请求
        /// </summary>
        public event ExecutionReportDel OnVenueOrder;
        /// <summary>
        /// 实时处理订单的交易请求
        /// </summary>
        public event ExecutionReportDel OnExecOrder;

        #region 属性

        /// <summary>
        /// Order store used to execute Open, Replace and Cancel and to find and remove orders by
        /// ClOrdID; it must be assigned before any order or report arrives.
        /// </summary>
        public IOrderHandler IOrderHandler { get; set; }
        /// <summary>
        /// Receives Start, Stop, market data and every subscription and RFQ call, so it must be
        /// assigned before Start.
        /// </summary>
        public IMrtDataHandler IMrtDataHandler { get; set; }
        /// <summary>
        /// Used here only by Start, to subscribe to the strategy order topics.
        /// </summary>
        public IALGODALServer IALGODALServer { get; set; }
        public IAPSDALServer IAPSDALServer { get; set; }
        #endregion

        #region 启动和关闭
        /// <summary>
        /// Guarded by lock(this) in Start; it becomes true only after both the topic subscription
        /// and the market data start have succeeded.
        /// </summary>
        private bool isStart = false;
        public void Initialize()
        {
        }
        public void Start()
        {
            // The lock keeps two concurrent Start calls from subscribing and starting market data
            // twice.
            lock (this)
            {
                if (!isStart)
                {
                    try
                    {
                        LogHelper.Info(VERSION);
                        //=====配置订阅实时的下单与改单请求=========
                        //配置订阅实时的下单与改单请求
                        string sqStrategyOrderTopic = "rn.algo.s.*";
                        //配置订阅实时的下单与改单请求
                        string sqStrategyOrderResponseTopic = "rn.algo.c";

                        //配置订阅实时的下单与改单请求
                        IALGODALServer.SubScribeALGO(new string[] { sqStrategyOrderTopic, sqStrategyOrderResponseTopic });
                        //先启动行情接收与监听
                        IMrtDataHandler.Start();

                        // Reached only if nothing above threw; after a failure the flag stays
                        // false, so a later Start retries the whole sequence.
                        isStart = true;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ex);
                    }
                }
            }
         }
        public void Stop()
        {
            // Only the market data handler is stopped here; an exception from it is logged rather
            // than passed to the caller.
            try
            {
                //先关闭行情，先解决ice的问题
                IMrtDataHandler.Stop();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion

        #region 行情订阅
        /// <summary>
        /// 收到行情后进行相关的处理
        /// </summary>
        /// <param name="o1"></param>
        public void OnMrtData(object o1)
        {
            try
            {
                // Any failure inside the market data handler is logged here and never reaches the
                // code that delivered the message.
                IMrtDataHandler.OnMrtData(o1);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #endregion

        #region 订单处理

        /// <summary>
        /// 新建订单
        /// </summary>
        /// <param name="iOrder"></param>
        /// <returns></returns>
        public bool Open(IOrder iOrder)
        {
            bool bFlag = false;
            try
            {
                // The report from the order handler goes through the same dispatch as reports
                // arriving via OnExecutionReport, so a final status removes the order before its
                // callbacks run.
                ExecutionReport executionReport = IOrderHandler.Open(iOrder);
                dealExecutionReport(executionReport);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bFlag;
        }
        /// <summary>
        ///   改订单
        /// </summary>
        /// <param name="iOrder"></param>
        /// <returns></returns>
        public bool Replace(IOrder iOrder)
        {
            bool bFlag = false;
            try
            {
                // Same flow as Open; the replace report is routed by its own MsgType and status.
                ExecutionReport executionReport = IOrderHandler.Replace(iOrder);

                dealExecutionReport(executionReport);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bFlag;
        }
        /// <summary>
        /// 撤销订单
        /// </summary>
        /// <param name="iOrder"></param>
        /// <returns></returns>
        public bool Cancel(IOrder iOrder)
        {
            bool bFlag = false;
            try
            {
                // A CANCELED status in the returned report removes the order from the store during
                // dispatch.
                ExecutionReport executionReport = IOrderHandler.Cancel(iOrder);
                dealExecutionReport(executionReport);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
            return bFlag;
        }

        #endregion

        #region 行情数据
        public void SubScribeMarDatas(List<string> paras, ISubScribeMrtData subScribePrice)
        {
            // Forwarded unchanged, with no try block around it.
            IMrtDataHandler.SubScribeMarDatas(paras, subScribePrice);
        }

        /// <summary>
        /// 解除订阅市场数据
        /// </summary>
        /// <param name="paras">symbol</param>
        public void UnSubScribeMarDatas(List<string> paras, ISubScribeMrtData subScribePrice)
        {
            IMrtDataHandler.UnSubScribeMarDatas(paras, subScribePrice);
        }
        /// <summary>
        /// 解除订阅市场数据
        /// </summary>
        /// <param name="subScribePrice"></param>
        public void UnSubScribeMarDatas(ISubScribeMrtData subScribePrice)
        {
            IMrtDataHandler.UnSubScribeMarDatas(subScribePrice);
        }
        /// <summary>
        /// 询价并返回结果行情
        /// </summary>
        /// <param name="rfq"></param>
        /// <returns></returns>
        public PResult RFQ(IRFQ rfq)
        {
            // Passed through without a try block, so an exception from the market data handler
            // reaches the caller, unlike in the order methods.
            PResult result = IMrtDataHandler.RFQ(rfq);

            return result;
        }
        #endregion

        #region 不同订单接口的执行报告

        /// <summary>
        /// 成交回报（按streaming模式接收，设计上每当订单状态发生变化（部分成交,全部成交等）都会触发该回报，所以用户需要根据成交数量和订单数量的关系判断订单是否已完全成交）--RN03
        /// </summary>
        /// <param name="er"></param>
        private void dealExecutionReport(ExecutionReport er)
        {
            // A null report, for example a message body that was not an ExecutionReport, is only
            // logged.
            if (er != null)
            {
                // Orders are looked up by client order id; a report for an unknown order still
                // raises the public event below but reaches no order object.
                IOrder iOrder = IOrderHandler.Get(er.ClOrdID);
                if (iOrder == null) LogHelper.Info("current executionReport.RefOrderID:" + er.RefOrderID + ", orderID:" + er.OrderID);
                if (iOrder != null)
                {
                    //if execute such order ,this remove order，执行完删除改order，成交  撤单  拒绝
                    if (er.OrdStatus == FieldsEnum.OrdStatus.FILLED)
                    {
                        // FILLED, CANCELED and REJECTED are final, so the order leaves the store
                        // here, while other statuses such as a partial fill keep it. The local
                        // reference still lets its callback run below.
                        IOrderHandler.Remove(iOrder);
                    }
                    if (er.OrdStatus == FieldsEnum.OrdStatus.CANCELED)
                    {
                        IOrderHandler.Remove(iOrder);
                    }
                    if (er.OrdStatus == FieldsEnum.OrdStatus.REJECTED)
                    {
                        IOrderHandler.Remove(iOrder);
                    }
                    //   分发回报
                    switch (er.StandardHeader.MsgType)
                    {
                        // MsgType picks the callback: s for the strategy callback, v for venue, e
                        // for execution. Any other type reaches neither the order nor the events.
                        case "s":
                            // The order callback has no try block, so an exception from it leaves
                            // this method before any event below fires and surfaces in the
                            // caller's catch.
                            iOrder.OnStrategyOrder(er);
                            break;
                        case "v":
                            iOrder.OnVenueOrder(er);
                            break;
                        case "e":
                            iOrder.OnExecOrder(er);
                            break;
                    }
                }
                // The public events fire whether or not the order was found, and each is wrapped
                // so that a throwing handler is only logged.
                switch (er.StandardHeader.MsgType)
                {
                    case "s":
                        try
                        {
                            if (OnStrategyOrder != null)
                            {
                                OnStrategyOrder(er);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex);
                        }
                        break;
                    case "v":
                        try
                        {
                            if (OnVenueOrder != null)
                            {
                                OnVenueOrder(er);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex);
                        }
                        break;

                    case "e":
                        try
                        {
                            if (OnExecOrder != null)
                            {
                                OnExecOrder(er);
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error(ex);
                        }
                        break;
                }
            }
            else LogHelper.Info("executionReport is null.");

        }

        /// <summary>
        /// Turns a cancel reject into a synthetic REJECTED report for the order's own callback. The
        /// public events are not raised for it, and a null reject is ignored without logging.
        /// </summary>
        private void dealCancelReject(OrderCancelReject ocr)
        {
            if (ocr != null)
            {
                // The order is found by ClOrdID and removed from the store unconditionally; an
                // unknown id is only logged.
                IOrder iOrder = IOrderHandler.Get(ocr.ClOrdID);
                if (iOrder == null) LogHelper.Info("current executionReport.RefOrderID:" + ocr.OrigClOrdID + ", orderID:" + ocr.OrderID);
                if (iOrder != null)
                {
                    //if execute such order ,this remove order
                    IOrderHandler.Remove(iOrder);//每个订单最后的取消状态
                    // The synthetic report carries only MsgType s, the REJECTED status and the
                    // reject reason as text, so the switch below sends it to the order's
                    // OnStrategyOrder.
                    ExecutionReport tpExecutionReport = new ExecutionReport();
                    tpExecutionReport.StandardHeader.MsgType = "s";
                    tpExecutionReport.OrdStatus = FieldsEnum.OrdStatus.REJECTED;
                    tpExecutionReport.Text = ocr.CxlRejReason.ToString() ?? "";
                    switch (tpExecutionReport.StandardHeader.MsgType)
                    {
                        case "s":
                            iOrder.OnStrategyOrder(tpExecutionReport);
                            break;
                        case "v":
                            iOrder.OnVenueOrder(tpExecutionReport);
                            break;

                        case "e":
                            iOrder.OnExecOrder(tpExecutionReport);
                            break;
                    }
                }


            }
        }

        /// <summary>
        /// 订单取消拒绝接口
        /// </summary>
        /// <param name="o"></param>
        public void OnCancelReject(object o)
        {
            try
            {
                LogHelper.Debug("订单取消拒绝接口 begin");
                // Messages that are not GalvefenMsg<object> are logged and dropped; a body that is
                // not an OrderCancelReject becomes null and is ignored by dealCancelReject.
                GalvefenMsg<object> galvefenMsg = o as GalvefenMsg<object>;
                if (galvefenMsg != null)
                {
                    OrderCancelReject ocr = galvefenMsg.Body as OrderCancelReject;
                    dealCancelReject(ocr);
                }
                else LogHelper.Info("GalvefenMsg is null.");
                LogHelper.Debug("订单取消拒绝 end");
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 实时接口
        /// </summary>
        /// <param name="o"></param>
        public void OnExecutionReport(object o)
        {
            try
            {
                LogHelper.Debug("订单实时接口 begin");
                // A body that is not an ExecutionReport becomes null here and is logged by
                // dealExecutionReport.
                GalvefenMsg<object> galvefenMsg = o as GalvefenMsg<object>;
                if (galvefenMsg != null)
                {
                    ExecutionReport galvefen = galvefenMsg.Body as ExecutionReport;
                    dealExecutionReport(galvefen);
                }
                else
                {

                    LogHelper.Info("GalvefenMsg is null.");
                }
                LogHelper.Debug("订单实时接口 end");

            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        #endregion


    }
}
