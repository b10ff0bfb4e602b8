using System.Collections.Generic;
using Galvefen.Model.RN;

namespace Brivalin.RN.Common.MrtData
{
    /// <summary>
    /// 行情处理器
    /// </summary>
    public interface IMrtDataHandler
    {
        /// <summary>
        /// Must be called before OnMrtData; the queues used there are created here.
        /// </summary>
        void Start();
        void Stop();
        /// <summary>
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
        /// 获取所需的基础数据
        /// </summary>
        /// <param name="paras"></param>
        List<Galvefen.Model.RN.MO.Message.MarketDataSnapshotFullRefresh> GetMarDatas(List<string> paras);
        /// <summary>
        /// 获取所需的价格数据
        /// </summary>
        /// <param name="paras"></param>
        List<NewPrice> GetNewPrices(List<string> paras);
        /// <summary>
        /// 收到行情后进行相关的处理
        /// </summary>
        /// <param name="o1"></param>
        void OnMrtData(object o1);

        /// <summary>
        /// Sends a quote request and returns the upstream result, with an error code and text on
        /// failure.
        /// </summary>
        PResult RFQ(IRFQ rfq);
        /// <summary>
        /// 退订定价所需的基础数据
        /// </summary>
        /// <param name="subScribePrice"></param>
        void UnSubScribeMarDatas(ISubScribeMrtData subScribePrice);
    }
}
