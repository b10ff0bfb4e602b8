/*
 * Generic transform contract: Process takes a T and returns a T.
 */
namespace Brivalin.Quariro.Utils.Public
{
    public interface IDataProcess<T>
    {
        T Process(T obj);
    }
}
