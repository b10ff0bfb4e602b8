using Galvefen.Model.MarginSvr;
using System;
using System.Collections.Generic;

namespace Brivalin.Common.YG.CaBalanceInfo
{
    /// <summary>
    /// 生成余额信息接口
    /// </summary>
    public interface ICaBalanceInfo
    {
        /// <summary>
        /// 余额信息
        /// </summary>
        /// <returns>余额信息</returns>
        List<YgCaBalanceInfo> GetCaBalanceInfo();

        /// <summary>
        /// 订阅信息
        /// </summary>
        event Action<List<YgCaBalanceInfo>> OnNewCaBalanceInfo;

        /// <summary>
        /// 信息回调
        /// </summary>
        /// <param name="o">信息</param>
        void OnInfo(List<YgCaBalanceInfo> o);
    }
}
