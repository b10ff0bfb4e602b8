/*
 * Six modifier kinds: SPOT and five kinds whose names end in _PTS.
 */
namespace Brivalin.Common.Modifier
{
    public enum ModifierType
    {
        SPOT,
        FWD_PTS,
        SCOUP_PTS,
        SPREAD_PTS,
        OVOLSPREAD_PTS,
        OPREMIUM_PTS
    }
}
