/*
 * Callback that passes a short name together with its OrganizationEnum kind.
 */
namespace Brivalin.Common.UI.Utils
{
    public delegate void OrganizationDel(string shortname, OrganizationEnum organizationEnum);
}
