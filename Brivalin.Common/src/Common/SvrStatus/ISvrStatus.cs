using System.Collections.Generic;
using Galvefen.Model.Acs;

namespace Brivalin.Common.SvrStatus
{
    /// <summary>
    /// 服务器状态订阅
    /// </summary>
    public interface ISvrStatus
    {
        /// <summary>
        /// 订阅的服务器
        /// </summary>
        List<string> Servers { get; set; }

        /// <summary>
        /// 订阅的服务器状态
        /// </summary>
        /// <param name="serverStatuss">订阅的服务器的状态</param>
        void OnStatus(List<ServerStatus> serverStatuss);
    }
}
