/*
 * Creates a ticket report by loading a plugin DLL from the Plugin folder under
 * Application.StartupPath and instantiating a BaseReport by its full type name. CreateReport sends
 * OBSAVIA and MIDENO to their own loaders. An unlisted report type, an unlisted deal type, a
 * missing type or a non-BaseReport result gives null.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Brivalin.Quariro.Utils.UI.Ticket
{
	/// <summary>
	/// 报表工厂
	/// </summary>
	public class TicketReportFactory
	{
		/// <summary>
		/// Private, so the class is used only through its static methods.
		/// </summary>
		private TicketReportFactory()
		{
		}

		/// <summary>
		/// 创建报表
		/// </summary>
		/// <param name="reportType">报表类型</param>
		/// <param name="dealType">交易类型</param>
		public static BaseReport CreateReport(ReportType reportType, DealType dealType)
		{
			BaseReport retReport = null;
			switch (reportType)
			{
				case ReportType.OBSAVIA:
					retReport = createObsaviaReport(reportType, dealType);
					break;
				case ReportType.MIDENO:
					retReport = createMIDENOReport(reportType, dealType);
					break;
			}

			return retReport;
		}

		private static BaseReport createObsaviaReport(ReportType reportType, DealType dealType)
		{
			BaseReport retReport = null;
			string startPath = Application.StartupPath;

			string pathPlug = startPath + @"\Plugin\Com.Fenvorix.Quariro.dll";
			// LoadFrom throws FileNotFoundException if the DLL is absent, so a missing plugin
			// surfaces as an exception rather than a null report.
			Assembly asm = Assembly.LoadFrom(pathPlug);
			switch (dealType)
			{
				case DealType.FWD:
					// The name lookup ignores case. CreateInstance returns null when the type is
					// not found, and "as" yields null when the object is not a BaseReport.
					retReport = asm.CreateInstance("Com.Fenvorix.Quariro.Report.Ticket.FwdReport", true) as BaseReport;
					break;
			}
			return retReport;
		}

		private static BaseReport createMIDENOReport(ReportType reportType, DealType dealType)
		{
			BaseReport retReport = null;
			string startPath = Application.StartupPath;

			string pathPlug = startPath + @"\Plugin\Brivalin.Plugin.Quariro.Rp.dll";
			Assembly asm = Assembly.LoadFrom(pathPlug);
			switch (dealType)
			{
				case DealType.FWD:
					retReport = asm.CreateInstance("Brivalin.Plugin.Quariro.Rp.Report.Ticket.Fwd.FwdReport", true) as BaseReport;
					break;
				case DealType.SPOT:
					retReport = asm.CreateInstance("Brivalin.Plugin.Quariro.Rp.Report.Ticket.Spot.SpotReport", true) as BaseReport;
					break;
				case DealType.SWAP:
					retReport = asm.CreateInstance("Brivalin.Plugin.Quariro.Rp.Report.Ticket.Swap.SwapReport", true) as BaseReport;
					break;
			}
			return retReport;
		}
	}
}
