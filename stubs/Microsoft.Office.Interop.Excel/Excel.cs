// Stand-in for Microsoft.Office.Interop.Excel (the members 001 ExcelUtil uses): instead of driving a live
// Excel, the workbook is built with ClosedXML and written to an .xlsx file in the temp folder ("Excel\BookN")
// when the application is made visible; the file's path is written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlHAlign
    {
        xlHAlignLeft = -4131
    }

    public interface Application
    {
        Workbooks Workbooks { get; }

        Range Cells { get; }

        bool Visible { get; set; }

        void Quit();
    }

    public class ApplicationClass : Application
    {
        private static int bookCount = 0;
        private readonly Workbooks workbooks;
        private bool visible;

        public ApplicationClass()
        {
            workbooks = new Workbooks(this);
        }

        internal Worksheet ActiveSheet { get; set; }

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public Range Cells
        {
            get { return new Range(ActiveSheet, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (visible)
                {
                    foreach (Workbook book in workbooks.Books)
                    {
                        if (book.Path == null)
                        {
                            string name = string.Format("Book{0}_{1:yyyyMMddHHmmssfff}.xlsx", System.Threading.Interlocked.Increment(ref bookCount), DateTime.Now);
                            book.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Excel", name);
                            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(book.Path));
                        }
                        book.XL.SaveAs(book.Path);
                        Console.WriteLine("Excel workbook written to " + book.Path);
                    }
                }
            }
        }

        /// <summary>
        /// Closes every open workbook without writing it.
        /// </summary>
        public void Quit()
        {
            foreach (Workbook book in workbooks.Books.ToArray())
            {
                book.Close(false, Type.Missing, Type.Missing);
            }
        }
    }

    public class Workbooks
    {
        private readonly ApplicationClass application;
        internal readonly List<Workbook> Books = new List<Workbook>();

        internal Workbooks(ApplicationClass application)
        {
            this.application = application;
        }

        public Workbook Add(object Template)
        {
            Workbook book = new Workbook(application);
            Books.Add(book);
            // The Template argument is ignored here, so every new book gets one sheet, Sheet1,
            // which becomes the active sheet. Excel instead builds the book from the template or,
            // with none, from its default sheet count.
            application.ActiveSheet = new Worksheet(book.XL.Worksheets.Add("Sheet1"));
            return book;
        }
    }

    public class Workbook
    {
        internal readonly XLWorkbook XL = new XLWorkbook();
        internal string Path;
        private readonly ApplicationClass application;
        private readonly Sheets sheets;

        internal Workbook(ApplicationClass application)
        {
            this.application = application;
            sheets = new Sheets(application, XL);
        }

        /// <summary>
        /// Closes the workbook; it is no longer written when the application is made visible.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // SaveChanges and Filename are ignored, so Close never writes the book. Excel saves
            // it, to Filename if one is given, when SaveChanges is true.
            application.Workbooks.Books.Remove(this);
            XL.Dispose();
        }

        public Sheets Sheets
        {
            get { return sheets; }
        }

        public Sheets Worksheets
        {
            get { return sheets; }
        }
    }

    public class Sheets
    {
        private readonly ApplicationClass application;
        private readonly XLWorkbook book;

        internal Sheets(ApplicationClass application, XLWorkbook book)
        {
            this.application = application;
            this.book = book;
        }

        /// <summary>
        /// The sheet at a 1-based position.
        /// </summary>
        public object this[object Index]
        {
            // Only a number works as Index here, since a sheet name, which Excel accepts, fails in
            // Convert.ToInt32.
            get { return new Worksheet(book.Worksheet(Convert.ToInt32(Index))); }
        }

        /// <summary>
        /// Adds Count sheets before Before, after After, or before the active sheet; the last one added becomes active.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int position;
            if (After is Worksheet)
            {
                position = ((Worksheet)After).XL.Position + 1;
            }
            else
            {
                position = (Before is Worksheet ? (Worksheet)Before : application.ActiveSheet).XL.Position;
            }
            int count = Count == null || Count == System.Type.Missing ? 1 : Convert.ToInt32(Count);
            for (int i = 0; i < count; i++)
            {
                int n = book.Worksheets.Count + 1;
                while (book.Worksheets.Contains("Sheet" + n))
                {
                    n++;
                }
                application.ActiveSheet = new Worksheet(book.Worksheets.Add("Sheet" + n, position));
            }
            return application.ActiveSheet;
        }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet XL;

        internal Worksheet(IXLWorksheet sheet)
        {
            XL = sheet;
        }

        public string Name
        {
            get { return XL.Name; }
            set { XL.Name = value; }
        }

        public Range Columns
        {
            get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); }
        }

        /// <summary>
        /// The block between two cells (Range objects of one cell, as Cells[row, column] gives).
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            // Both arguments must be Range objects here, and only their top left cells count.
            // Excel also takes address strings such as A1 and spans the whole of each range it is
            // given.
            Range a = (Range)Cell1;
            Range b = (Range)Cell2;
            return new Range(this, Math.Min(a.Row1, b.Row1), Math.Min(a.Col1, b.Col1), Math.Max(a.Row1, b.Row1), Math.Max(a.Col1, b.Col1));
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row1, Col1, Row2, Col2;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            Row1 = row1;
            Col1 = col1;
            Row2 = row2;
            Col2 = col2;
        }

        private IXLRange XL
        {
            get { return sheet.XL.Range(Row1, Col1, Row2, Col2); }
        }

        /// <summary>
        /// The cell at a 1-based row and column of this range; setting it sets the cell's value.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row1 + Convert.ToInt32(RowIndex) - 1;
                int col = Col1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, row, col, row, col);
            }
            set
            {
                Range cell = (Range)this[RowIndex, ColumnIndex];
                sheet.XL.Cell(cell.Row1, cell.Col1).Value = ToCellValue(value);
            }
        }

        public object NumberFormat
        {
            set { XL.Style.NumberFormat.Format = (string)value; }
        }

        public object HorizontalAlignment
        {
            // Every alignment but left becomes General here, while Excel applies the alignment
            // given, such as center or right.
            set { XL.Style.Alignment.Horizontal = (XlHAlign)value == XlHAlign.xlHAlignLeft ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.General; }
        }

        /// <summary>
        /// A two-dimensional array fills the range from its top left cell; any other value goes into every cell.
        /// </summary>
        public object Value2
        {
            set
            {
                object[,] values = value as object[,];
                for (int r = Row1; r <= Row2; r++)
                {
                    for (int c = Col1; c <= Col2; c++)
                    {
                        object v = values == null ? value : values[r - Row1, c - Col1];
                        sheet.XL.Cell(r, c).Value = ToCellValue(v);
                    }
                }
            }
        }

        public object AutoFit()
        {
            foreach (IXLColumn column in sheet.XL.ColumnsUsed())
            {
                if (column.ColumnNumber() >= Col1 && column.ColumnNumber() <= Col2)
                {
                    column.AdjustToContents();
                }
            }
            return true;
        }

        private static XLCellValue ToCellValue(object value)
        {
            return value == null || value is DBNull ? Blank.Value : XLCellValue.FromObject(value);
        }
    }
}
