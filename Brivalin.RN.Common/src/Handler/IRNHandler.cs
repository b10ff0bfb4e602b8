using Brivalin.RN.Common.MrtData;
using Brivalin.RN.Common.Orders;
using Galvefen.Model.RN;
using System.Collections.Generic;

namespace Brivalin.RN.Common.Handler
{
    /// <summary>
    /// 用于处理订单处理 询价 行情订阅 策略参数修改器，引擎程序的参数的修改器，交易账户的配置文件加载
    /// </summary>
    public interface IRNHandler
    {
        /// <summary>
        /// Handles order state; the execution report routing needs it to look orders up and remove
        /// them.
        /// </summary>
        IOrderHandler IOrderHandler { get; set; }
        IMrtDataHandler IMrtDataHandler { get; set; }
        /// <summary>
        /// Should be called once before use; later calls do nothing after a successful start.
        /// </summary>
        void Start();
        void Stop();
        /// <summary>
        /// Returns false; the outcome is reported through the execution report events and the
        /// order's own handlers.
        /// </summary>
        bool Open(IOrder iOrder);
        bool Replace(IOrder iOrder);
        bool Cancel(IOrder iOrder);
        PResult RFQ(IRFQ rfq);
        ///<summary>
        /// 订阅定价所需的基础数据
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="subScribePrice"></param>
        void SubScribeMarDatas(List<string> paras, ISubScribeMrtData subScribePrice);
        /// <summary>
        /// 退订定价所需的基础数据
        /// </summary>
        /// <param name="paras"></param>
        /// <param name="subScribePrice"></param>
        void UnSubScribeMarDatas(List<string> paras, ISubScribeMrtData subScribePrice);

        /// <summary>
        /// 退订定价所需的基础数据
        /// </summary>
        /// <param name="subScribePrice"></param>
        void UnSubScribeMarDatas(ISubScribeMrtData subScribePrice);
    }
}
