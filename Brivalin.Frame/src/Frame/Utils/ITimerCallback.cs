namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// 定时器回调接口
    /// </summary>
    public interface ITimerCallback
    {
        /// <summary>
        /// 执行定时器回调
        /// </summary>
        /// <param name="data"></param>
        void OnTimerExecute(object data);
    }
}
