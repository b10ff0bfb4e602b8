// Stand-in for DevExpress.XtraPrinting and DevExpress.XtraPrintingLinks: export of what grids and trees
// show (their visible columns and rows as text) to a real .xlsx (ClosedXML) or a small PDF of its own.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }
    public enum XlsxExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }

    // Something a link can print or export: GridControl and TreeList.
    public interface IPrintable
    {
    }

    public class PrintingSystem
    {
    }

    public class XlsxExportOptions
    {
        /// <summary>
        /// TextExportMode is stored but never read: every cell is written as its displayed string,
        /// whereas DevExpress in Value mode writes the typed cell values.
        /// </summary>
        public TextExportMode TextExportMode { get; set; }
        /// <summary>
        /// Any mode other than SingleFile gives each table its own worksheet in the one workbook at
        /// the given path, while DevExpress writes DifferentFiles as separate files.
        /// </summary>
        public XlsxExportMode ExportMode { get; set; }
        public string SheetName { get; set; } = "Sheet";
    }

    // One exported table: a title, the column headers and the rows as displayed.
    internal class ExportTable
    {
        public string Name = "";
        public string[] Headers = new string[0];
        public List<string[]> Rows = new List<string[]>();

        public static ExportTable From(IPrintable printable)
        {
            if (printable is DevExpress.XtraGrid.GridControl)
            {
                return ((DevExpress.XtraGrid.GridControl)printable).GetExportTable();
            }
            if (printable is DevExpress.XtraTreeList.TreeList)
            {
                return ((DevExpress.XtraTreeList.TreeList)printable).GetExportTable();
            }
            // Only GridControl and TreeList can be exported in this stub; any other IPrintable
            // throws here, while DevExpress exports any printable component.
            throw new NotSupportedException("Cannot export " + printable.GetType().Name);
        }
    }

    internal static class TableExporter
    {
        public static void WriteXlsx(string path, XlsxExportOptions options, IList<ExportTable> tables)
        {
            options = options ?? new XlsxExportOptions();
            string name = string.IsNullOrEmpty(options.SheetName) ? "Sheet" : options.SheetName;
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = null;
                int row = 1;
                for (int t = 0; t < tables.Count; t++)
                {
                    if (ws == null || options.ExportMode != XlsxExportMode.SingleFile)
                    {
                        ws = wb.Worksheets.Add(SheetName(name, t));
                        row = 1;
                    }
                    else
                    {
                        row++;
                    }
                    row = WriteTable(ws, tables[t], row);
                }
                if (ws == null)
                {
                    wb.Worksheets.Add(SheetName(name, 0));
                }
                wb.SaveAs(path);
            }
        }

        private static string SheetName(string name, int index)
        {
            string s = new string(name.Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray());
            s = index == 0 ? s : s + (index + 1);
            return s.Length > 31 ? s.Substring(0, 31) : (s.Length == 0 ? "Sheet" : s);
        }

        private static int WriteTable(IXLWorksheet ws, ExportTable table, int row)
        {
            for (int c = 0; c < table.Headers.Length; c++)
            {
                ws.Cell(row, c + 1).Value = table.Headers[c];
                ws.Cell(row, c + 1).Style.Font.Bold = true;
                SetWidth(ws, c + 1, table.Headers[c]);
            }
            foreach (string[] values in table.Rows)
            {
                row++;
                for (int c = 0; c < values.Length; c++)
                {
                    ws.Cell(row, c + 1).Value = values[c] ?? "";
                    SetWidth(ws, c + 1, values[c]);
                }
            }
            return row + 1;
        }

        private static void SetWidth(IXLWorksheet ws, int column, string text)
        {
            double w = Math.Min(60, (text ?? "").Length + 2);
            if (ws.Column(column).Width < w)
            {
                ws.Column(column).Width = w;
            }
        }

        // A PDF of the tables: Helvetica text in columns on landscape A4 pages, the headers on each page.
        public static void WritePdf(string path, IList<ExportTable> tables)
        {
            const double pageW = 842, pageH = 595, margin = 36, lineH = 12, size = 8;
            List<string> pages = new List<string>();
            foreach (ExportTable table in tables)
            {
                int n = table.Headers.Length;
                double[] widths = new double[n];
                for (int c = 0; c < n; c++)
                {
                    int len = Math.Max(table.Headers[c].Length, table.Rows.Select(r => c < r.Length && r[c] != null ? r[c].Length : 0).DefaultIfEmpty(0).Max());
                    widths[c] = Math.Min(160, len * size * 0.6 + 10);
                }
                int perPage = (int)((pageH - 2 * margin) / lineH) - 2;
                int start = 0;
                do
                {
                    StringBuilder sb = new StringBuilder("BT /F1 " + size + " Tf\n");
                    double y = pageH - margin;
                    if (table.Name.Length > 0)
                    {
                        Line(sb, margin, y, table.Name, 200);
                    }
                    y -= lineH;
                    Row(sb, table.Headers, widths, margin, y);
                    foreach (string[] r in table.Rows.Skip(start).Take(perPage))
                    {
                        y -= lineH;
                        Row(sb, r, widths, margin, y);
                    }
                    sb.Append("ET\n");
                    pages.Add(sb.ToString());
                    start += perPage;
                }
                while (start < table.Rows.Count);
            }
            if (pages.Count == 0)
            {
                pages.Add("");
            }
            WritePdfFile(path, pages, pageW, pageH);
        }

        private static void Row(StringBuilder sb, string[] values, double[] widths, double x, double y)
        {
            for (int c = 0; c < widths.Length && c < values.Length; c++)
            {
                Line(sb, x, y, values[c] ?? "", (int)((widths[c] - 10) / (8 * 0.6)));
                x += widths[c];
            }
        }

        private static void Line(StringBuilder sb, double x, double y, string text, int maxChars)
        {
            if (text.Length > maxChars)
            {
                text = text.Substring(0, Math.Max(0, maxChars - 1));
            }
            StringBuilder s = new StringBuilder();
            foreach (char ch in text)
            {
                s.Append(ch == '(' || ch == ')' || ch == '\\' ? "\\" + ch : (ch < 32 || ch > 255 ? "?" : ch.ToString()));
            }
            sb.AppendFormat(CultureInfo.InvariantCulture, "1 0 0 1 {0:0.##} {1:0.##} Tm ({2}) Tj\n", x, y, s);
        }

        private static void WritePdfFile(string path, IList<string> pages, double w, double h)
        {
            Encoding latin1 = Encoding.GetEncoding(28591);
            List<string> objects = new List<string>();
            string kids = string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R"));
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0} {1}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", w, h, 5 + 2 * i));
                objects.Add("<< /Length " + latin1.GetByteCount(pages[i]) + " >>\nstream\n" + pages[i] + "endstream");
            }
            using (MemoryStream ms = new MemoryStream())
            {
                List<long> offsets = new List<long>();
                Action<string> put = s => { byte[] b = latin1.GetBytes(s); ms.Write(b, 0, b.Length); };
                put("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(ms.Position);
                    put((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }
                long xref = ms.Position;
                StringBuilder sb = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long o in offsets)
                {
                    sb.Append(o.ToString("0000000000") + " 00000 n \n");
                }
                sb.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                put(sb.ToString());
                File.WriteAllBytes(path, ms.ToArray());
            }
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    using DevExpress.XtraPrinting;

    public class PrintableComponentLink
    {
        public IPrintable Component { get; set; }
    }

    // Several printables exported together: one sheet (page set) for each.
    public class CompositeLink
    {
        /// <summary>
        /// The PrintingSystem argument is ignored here, whereas DevExpress attaches the link to it.
        /// </summary>
        public CompositeLink(PrintingSystem ps)
        {
        }

        public Collection<PrintableComponentLink> Links { get; } = new Collection<PrintableComponentLink>();

        /// <summary>
        /// Empty in this stub. DevExpress builds the document here before export, but ExportToXlsx
        /// reads the components' current rows itself, so calling this or not changes nothing.
        /// </summary>
        public void CreatePageForEachLink()
        {
        }

        private List<ExportTable> Tables()
        {
            return Links.Where(l => l.Component != null).Select(l => ExportTable.From(l.Component)).ToList();
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            TableExporter.WriteXlsx(filePath, options, Tables());
        }
    }
}
