// Stand-in for Galvefen.Foundation.Utils.Copyable: the Copy() of the price rows.
namespace Galvefen.Foundation.Utils.Copyable
{
    public abstract class Copyable
    {
        // A field-by-field copy; rows holding lists override it to copy their entries too.
        public virtual object Copy()
        {
            return MemberwiseClone();
        }
    }
}
