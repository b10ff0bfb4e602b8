namespace Brivalin.Quariro.Utils.Managers.Interfaces
{
    /// <summary>
    /// Hooks that run at login and logout.
    /// </summary>
    public interface ILoadHandler
    {
        /// <summary>
        /// 登录执行的操作
        /// </summary>
        void Login();

        /// <summary>
        /// 登出执行的操作
        /// </summary>
        void Logout();
    }
}
