/*
 * Answers module-action permission checks by passing them to the shared AuthorisedConstants
 * instance.
 */
using Brivalin.Quariro.Utils.Handlers;

namespace Brivalin.Common.Permission
{
    public class FPPModuleActionPermission:IModuleActionPermission
    {
        public bool IsActionAuthorised(string moduleId, string actionId)
        {
            return AuthorisedConstants.Instance().IsActionAuthorised(moduleId, actionId);
        }
    }
}
