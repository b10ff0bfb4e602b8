namespace Brivalin.Frame.Login
{
    /// <summary>
    /// 添加登录时接口
    /// </summary>
    public interface IAddLoginEvent
    {
        /// <summary>
        /// 添加登录时方法
        /// </summary>
        /// <param name="listener"></param>
        void AddBrivalinLoginEventListener(BrivalinLoginEventListener listener);
    }
}
