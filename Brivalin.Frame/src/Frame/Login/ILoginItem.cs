/*
 * Contract for a login-related item that can be initialized and cleared.
 */
namespace Brivalin.Frame.Login
{
    public interface ILoginItem
    {
        void Initialize();
        void Clear();
    }
}
