/*
 * Minimal string-keyed store: Add keeps an object under a key, and TakeObj returns it untyped.
 */
namespace Brivalin.RN.Common.Orders.Data
{
    public interface ICache3
    {
        void Add(string key, object obj);

        object TakeObj(string key);
    }
}
