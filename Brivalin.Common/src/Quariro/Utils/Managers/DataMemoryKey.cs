/*
 * Keys named as screen plus field. All three position screens have Folder and Pair keys, with
 * extras such as SearchDate, Date, Status, Type or PositionType. No numbers are set, so reordering
 * changes each key's integer value.
 */
namespace Brivalin.Quariro.Utils.Managers
{
    public enum DataMemoryKey
    {
        FxSpotTotalPositionGUI_Folder,
        FxSpotTotalPositionGUI_Pair,
        FxSpotTotalPositionGUI_Status,
        FxSpotTotalPositionGUI_Type,
        FwdSwapFoldPositionReportGUI_Folder,
        FwdSwapFoldPositionReportGUI_SearchDate,
        FwdSwapFoldPositionReportGUI_Pair,
        FwdSwapFoldPositionReportGUI_Date,
        SpotPositionReportGUI_Folder,
        SpotPositionReportGUI_SearchDate,
        SpotPositionReportGUI_Pair,
        SpotPositionReportGUI_PositionType
    }
}
