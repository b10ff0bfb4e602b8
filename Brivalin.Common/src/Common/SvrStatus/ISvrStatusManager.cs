using System.Collections.Generic;
using Galvefen.Model.Acs;

namespace Brivalin.Common.SvrStatus
{
    /// <summary>
    /// 服务器状态管理器
    /// </summary>
    public interface ISvrStatusManager
    {
        /// <summary>
        /// 订阅服务器状态
        /// </summary>
        /// <param name="ModuleId">模块Id</param>
        /// <param name="svrStatus">服务器订阅接口</param>
        void SubScribeSvrStatus(string ModuleId, ISvrStatus svrStatus);

        /// <summary>
        /// 订阅服务器状态
        /// </summary>
        /// <param name="ModuleId">模块Id</param>
        /// <param name="svrStatus">服务器订阅接口</param>
        void UnSubScribeSvrStatus(string ModuleId, ISvrStatus svrStatus);

        /// <summary>
        /// 服务器状态
        /// </summary>
        /// <param name="servers">服务器服务列表</param>
        /// <returns>服务器状态列表</returns>
        List<ServerStatus> GetServerStatus(List<string> servers);
    }
}
