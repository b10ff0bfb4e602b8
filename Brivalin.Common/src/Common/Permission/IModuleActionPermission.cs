namespace Brivalin.Common.Permission
{
    /// <summary>
    /// Callers gate each screen action on this check.
    /// </summary>
    public interface IModuleActionPermission
    {   
        /// <summary>
        /// 是否有包含指定模块Action的权限
        /// </summary>
        /// <param name="moduleId">模块 id</param>
        /// <param name="actionId">Action id</param>
        /// <returns>true有，false没有</returns>
        bool IsActionAuthorised(string moduleId, string actionId);
    }
}
