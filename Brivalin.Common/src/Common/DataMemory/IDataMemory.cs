/*
 * Gets and sets a string value addressed by three parts: key, location and user name.
 */
namespace Brivalin.Common.DataMemory
{
    /// <summary>
    /// 界面数据记忆
    /// </summary>
    public interface IDataMemory
    {
        string GetData(string key, string location, string userName);

        void SetData(string key, string value, string location, string userName);
    }
}
