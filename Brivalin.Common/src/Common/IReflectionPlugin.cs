/*
 * Plugin contract with a read-write TestName string plus Load and UnLoad calls.
 */
namespace Brivalin.Common
{
    public interface IReflectionPlugin
    {
        string TestName { set; get; }
        void Load();
        void UnLoad();
    }
}
