using Galvefen.Model.MarginSvr;
using System;

namespace Brivalin.Common.YG.LimitInfo
{
    /// <summary>
    /// 限仓信息接口
    /// </summary>
    public interface ILimitInfo
    {
        /// <summary>
        /// 限仓信息
        /// </summary>
        /// <returns>限仓信息</returns>
        YgLimitInfo GetLimitInfo();

        /// <summary>
        /// 订阅信息
        /// </summary>
        event Action<YgLimitInfo> OnNewLimitInfo;

        /// <summary>
        /// 信息回调
        /// </summary>
        /// <param name="o">信息</param>
        void OnInfo(YgLimitInfo o);
    }
}
