namespace Brivalin.Quariro.Utils.Alert.Interface
{
    /// <summary>
    /// 主题管理专家接口
    /// </summary>
    public interface ITopicManager
    {
        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        void AddParams(string key, string value);
    }
}
