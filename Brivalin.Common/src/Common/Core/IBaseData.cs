/*
 * Lifecycle contract with paired Load and UnLoad calls, neither taking arguments nor returning
 * values.
 */
namespace Brivalin.Common.Core
{
    /// <summary>
    /// 基础数据加载
    /// </summary>
    public interface IBaseData
    {
        void Load();

        void UnLoad();
    }
}
