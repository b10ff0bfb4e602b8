/*
 * Three organization entry kinds: user, group and location.
 */
namespace Brivalin.Common.UI.Utils
{
    public enum OrganizationEnum
    {
        User,
        Group,
        Location
    }
}
