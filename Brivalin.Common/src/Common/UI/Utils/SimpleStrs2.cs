/*
 * Delegate type taking a string array and one extra string, returning nothing.
 */
namespace Brivalin.Common.UI.Utils
{
    public delegate void SimpleStrs2(string[] str, string str2);
}
