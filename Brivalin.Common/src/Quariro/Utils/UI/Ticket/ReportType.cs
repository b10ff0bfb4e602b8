using DevExpress.XtraEditors.DXErrorProvider;

namespace Brivalin.Quariro.Utils.UI.Ticket
{
    public enum ReportType
    {
        /// <summary>
        /// OBSAVIA is pinned to zero, so it is the default value of an uninitialised ReportType field.
        /// </summary>
        OBSAVIA = 0,
        MIDENO
    }
}
