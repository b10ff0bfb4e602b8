/*
 * Modifier contract: Load and Clear bracket its data, GetModifier returns a Modifier for
 * ModifierParams, and DALModifier raises data events.
 */
using Brivalin.Common.Core;
using Galvefen.Model.Blender;
using Galvefen.Foundation.Utils;

namespace Brivalin.Common.Modifier
{
    public interface IModifier
    {
        event OnDataDel DALModifier;

        void Load();

        Modifier GetModifier(ModifierParams args);

        void Clear();
    }
}
