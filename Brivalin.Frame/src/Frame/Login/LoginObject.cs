/*
 * Login window class and DLL, inherited from ClassBase and filled by
 * LoginHandler.ParseLoginObject.
 */
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.Login
{
    public class LoginObject : ClassBase
    {
        
    }
}
