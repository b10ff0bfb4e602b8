/*
 * Enum of three language values, the last being UNKnown.
 */
namespace Brivalin.Quariro.Utils.Public.Objects
{
    public enum LanguageType
    { 
        EN,
        CN,
        UNKnown
    }

}
