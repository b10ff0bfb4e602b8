using Galvefen.Foundation.Utils;

namespace Brivalin.Common.Modifier
{
    /// <summary>
    /// Price modifiers that change nothing: every quote keeps the prices the server sent (a zero modifier)
    /// and DALModifier is never raised.
    /// </summary>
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
