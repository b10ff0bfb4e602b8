// The price modifiers of the user when no modifier service is served (as here): there are none, so
// every quote keeps the prices the server sent (a zero modifier) and DALModifier is never raised.
using Galvefen.Foundation.Utils;

namespace Brivalin.Common.Modifier
{
    public class NoModifier : IModifier
    {
        public event OnDataDel DALModifier
        {
            add { }
            remove { }
        }

        public void Load()
        {
        }

        public Modifier GetModifier(ModifierParams args)
        {
            return new Modifier();
        }

        public void Clear()
        {
        }
    }
}
