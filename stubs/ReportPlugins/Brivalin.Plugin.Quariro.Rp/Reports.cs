// Stand-in for the ticket report plug-in Brivalin.Plugin.Quariro.Rp.dll: the report classes TicketReportFactory names for MIDENO.
using Brivalin.Quariro.Utils.UI.Ticket;

namespace Brivalin.Plugin.Quariro.Rp.Report.Ticket.Fwd
{
    /// <summary>The MIDENO forward ticket report.</summary>
    public class FwdReport : BaseReport
    {
    }
}

namespace Brivalin.Plugin.Quariro.Rp.Report.Ticket.Spot
{
    /// <summary>The MIDENO spot ticket report.</summary>
    public class SpotReport : BaseReport
    {
    }
}

namespace Brivalin.Plugin.Quariro.Rp.Report.Ticket.Swap
{
    /// <summary>The MIDENO swap ticket report.</summary>
    public class SwapReport : BaseReport
    {
    }
}
