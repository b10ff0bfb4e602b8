/*
 * Delegate type that takes one int and returns nothing, for load-process callbacks.
 */
namespace Brivalin.Common
{
    public delegate void LoadProcessDel(int i);
}
