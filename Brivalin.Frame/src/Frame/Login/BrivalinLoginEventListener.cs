/*
 * Callback contract: implementers receive a LoginResult through Login.
 */
namespace Brivalin.Frame.Login
{
    public interface BrivalinLoginEventListener
    {
        void Login(LoginResult result);
    }
}
