/*
 * Offers a static, parameterless EnsureMainGuiThread method whose body runs no statements.
 */
namespace Brivalin.Common
{
    public class CheckThread
    {
        public static void EnsureMainGuiThread()
        {
        }
    }
}
