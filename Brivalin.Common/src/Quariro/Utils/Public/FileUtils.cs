/*
 * Asks the user for a save path through a dialog with a timestamped default name, exports a
 * DevExpress TreeList, GridView or a set of printable controls to xlsx or pdf at that path, then
 * offers to open the result. Each export follows the same order: save dialog, wait cursor, export,
 * cursor restored, then OpenFile, which runs its Yes/No prompt and the shell launch on the UI
 * thread. Cancelling the dialog stops before anything is written. Prompt and error texts are
 * picked from EnvDef.CurrentLanguageType; the class holds no state of its own.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraTreeList;
using Brivalin.Common;
using System.Diagnostics;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.Public
{
    public static class FileUtils
    {
        #region Dialog

        /// <summary>
        /// Returns the chosen full path, or null when the user cancels; every export below treats a
        /// null or empty result as a cancel and writes nothing.
        /// </summary>
        public static string SaveFileDialog(string title, string productName, string filter)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            // Appends a timestamp to the suggested name. For example, "Orders" becomes
            // "Orders_20240105-093007".
            productName = String.Format("{0}_{1:0000}{2:00}{3:00}-{4:00}{5:00}{6:00}",
                productName, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // Keeps only the text after the last '.', so a dotted name such as "A.B" suggests just
            // "B_..." and the timestamp is kept.
            var index = productName.LastIndexOf('.') + 1;
            // With no '.' in the name, LastIndexOf gives -1 and index becomes 0, so the name
            // passes through unchanged.
            if (index > 0)
            {
                productName = productName.Substring(index, productName.Length - index);
            }
            saveDlg.Title = @"Export To " + title;
            saveDlg.FileName = productName;
            saveDlg.Filter = filter;
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                return saveDlg.FileName;
            }
            return null;
        }

        public static string SaveExcelDialog(string productName)
        {
            // Both Excel dialogs offer the same single .xlsx filter, which matches the
            // ExportToXlsx calls below.
            return SaveFileDialog("Microsoft Excel Document", productName, "Microsoft Excel|*.xlsx");
        }

        public static string SaveExcel07Dialog(string productName)
        {
            return SaveFileDialog("Microsoft Excel Document", productName, "Microsoft Excel|*.xlsx");
        }

        public static string SavePDFDialog(string productName)
        {
            return SaveFileDialog("PDF", productName, "PDF(*.pdf)|*.pdf");
        }

        public static void OpenFile(string fileName)
        {
            // Marshals to the UI thread because a message box and process launch must not run from
            // a worker thread.
            CallCtrlWithThreadSafety.ExecuteInUIThread(new Action<string>(OpenFile1), new[] { fileName });
        }

        private static void OpenFile1(string fileName)
        {
            string caption = "";
            string message = "";
            // Any language other than CN or EN leaves the prompt caption and text empty.
            if (EnvDef.CurrentLanguageType == LanguageType.CN)
            {
                caption = "打开";
                message = "是否打开该文件?";
            }
            else if (EnvDef.CurrentLanguageType == LanguageType.EN)
            {
                caption = "Open";
                message = "Do you want to open this file?";
            }

            // The prompt appears even when the language leaves both strings empty; only a Yes
            // answer launches the file.
            if (XtraMessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Process hProcess = new Process();
                    // Opens the file through the shell with its associated application; failure
                    // shows an error instead of throwing.
                    hProcess.StartInfo.FileName = fileName;
                    hProcess.StartInfo.Verb = "Open";
                    hProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                    hProcess.Start();
                }
                catch
                {
                    // Every language other than CN gets the English error text, whereas the prompt
                    // above stays empty for languages other than CN and EN.
                    if (EnvDef.CurrentLanguageType == LanguageType.CN)
                    {
                        XtraMessageBox.Show(@"找不到合适的应用程序来打开该文件。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        XtraMessageBox.Show("Cannot find an application on your system suitable for openning the file with exported data.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion

        #region Export To Excel

        public static void ExportExcel(string fileName, TreeList treeList)
        {
            var path = SaveExcelDialog(fileName);
            // A null or empty path means the dialog was cancelled, so the method does nothing
            // more.
            if (!string.IsNullOrEmpty(path))
            {
                // The previous cursor is kept so it can be put back before the open prompt.
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Text mode writes cell values as the displayed text rather than the raw
                    // values.
                    var xlsxExportOptions = new XlsxExportOptions { TextExportMode = TextExportMode.Text };
                    treeList.ExportToXlsx(path, xlsxExportOptions);
                }
                catch (System.IO.IOException ex)
                {
                    // An IOException is shown but not returned from, so the cursor is restored and
                    // the open prompt still follows; any other exception returns at once, skipping
                    // the restore and the prompt.
                    MessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                // Restoring the cursor here keeps the wait cursor off the Yes/No prompt that
                // OpenFile shows.
                Cursor.Current = currentCursor;
                OpenFile(path);
            }
        }

        public static void ExportExcel(string fileName, GridView gridView)
        {
            var path = SaveExcelDialog(fileName);
            if (!string.IsNullOrEmpty(path))
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    var xlsxExportOptions = new XlsxExportOptions { TextExportMode = TextExportMode.Text };
                    gridView.ExportToXlsx(path, xlsxExportOptions);
                }
                catch (Exception ex)
                {
                    // Unlike the TreeList overload, every exception here, IOException included,
                    // ends the method without the open prompt.
                    MessageBox.Show(ex.Message);
                    return;
                }

                Cursor.Current = currentCursor;
                OpenFile(path);
            }
        }

        /// <summary>
        /// A null obj throws on GetType before either branch is tried.
        /// </summary>
        public static void ExportExcel(string fileName, Object obj)
        {
            // Exact type match only: subclasses of TreeList or GridView are neither exported nor
            // reported. The types are compared against the referenced DevExpress types directly.
            if (obj.GetType() == typeof(TreeList))
            {
                ExportExcel(fileName, obj as TreeList);
            }
            else if (obj.GetType() == typeof(GridView))
            {
                ExportExcel(fileName, obj as GridView);
            }
        }
        #endregion

        #region Export To PDF

        public static void ExportPDF(string fileName, TreeList treeList)
        {
            var path = SavePDFDialog(fileName);
            if (!string.IsNullOrEmpty(path))
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    treeList.ExportToPdf(path);
                }
                catch (System.IO.IOException ex)
                {
                    // As in the TreeList Excel export, an IOException still leads to the cursor
                    // restore and the open prompt, while other exceptions return early.
                    MessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                Cursor.Current = currentCursor;
                OpenFile(path);
            }
        }

        public static void ExportPDF(string fileName, GridView gridView)
        {
            var path = SavePDFDialog(fileName);
            if (!string.IsNullOrEmpty(path))
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    gridView.ExportToPdf(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                Cursor.Current = currentCursor;
                OpenFile(path);
            }
        }
        #endregion
        #region Export To Excel for Ceda

        /// <summary>
        /// Writes any number of printable controls into one xlsx file, using sheetName as the sheet
        /// name option for the export.
        /// </summary>
        public static void ExportExcel(string fileName, string sheetName, params IPrintable[] printables)
        {
            var path = SaveExcelDialog(fileName);
            if (!string.IsNullOrEmpty(path))
            {
                Cursor currentCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Links are added in the order the printables are passed, so the pages built
                    // from them keep that order.
                    var compositeLink = new CompositeLink(new PrintingSystem());
                    foreach (var printable in printables)
                    {
                        var link = new PrintableComponentLink { Component = printable };
                        compositeLink.Links.Add(link);
                    }
                    // Each printable becomes its own page set, and SingleFilePageByPage turns each
                    // into a separate sheet in one file.
                    compositeLink.CreatePageForEachLink();
                    // A null or empty sheetName falls back to "Sheet" so the export options always
                    // carry a name.
                    if (string.IsNullOrEmpty(sheetName))
                    {
                        sheetName = "Sheet";
                    }

                    var xlsxExportOptions = new XlsxExportOptions { SheetName = sheetName };
                    xlsxExportOptions.ExportMode = XlsxExportMode.SingleFilePageByPage;
                    xlsxExportOptions.TextExportMode = TextExportMode.Text;
                    compositeLink.ExportToXlsx(path, xlsxExportOptions);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                Cursor.Current = currentCursor;
                OpenFile(path);
            }
        }
        #endregion
    }
}
