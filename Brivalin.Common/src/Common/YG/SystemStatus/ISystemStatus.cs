using Brivalin.Common.Core;
using Galvefen.Model.Order;

namespace Brivalin.Common.YG.SystemStatus
{
    /// <summary>
    /// 系统状态处理接口
    /// </summary>
    public interface ISystemStatus
    {
        /// <summary>
        /// Meant to be called before Get.
        /// </summary>
        void Load();

        void UnLoad();

        /// <summary>
        /// 系统状态改变事件
        /// </summary>
        event YmSystemStatusChangedDel SystemStatusChanged;
        /// <summary>
        /// 获得系统状态
        /// </summary>
        /// <returns></returns>
        YmSystemStatus Get();
        /// <summary>
        /// 处理系统状态
        /// </summary>
        void Process(YmSystemStatus ymSystemStatus);
    }
}
