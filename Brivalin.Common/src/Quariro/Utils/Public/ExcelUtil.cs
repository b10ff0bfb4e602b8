/*
 * Builds a System.Data.DataTable from the columns of a DevExpress GridView or TreeList and a list
 * of objects, then writes it into a new Excel workbook through Office interop. Column setup comes
 * first: an InitDataTableColumn variant creates one DataColumn per captioned column, typed from
 * the row object's property where one is found. An InitDataTableData variant then reads each
 * object's property by the column's FieldName and stores it under the same key, caption or
 * FieldName, that the column setup used. DataSetToExcel opens Excel, writes a header row and all
 * cell values, and shows the workbook. InitDataTableColumn3 also fills a FieldName-to-caption map
 * on the instance that DataSetToExcel reads for headers, so both calls must go through one
 * ExcelUtil.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace Brivalin.Quariro.Utils.Public
{
    public class ExcelUtil
    {
        /// <summary>
        /// FieldName to Caption, filled by InitDataTableColumn3 and read by
        /// DataSetToExcel(DataTable) to turn FieldName column names back into caption headers.
        /// </summary>
        Dictionary<String, String> columnMap = new Dictionary<String, String>();
        public int PageSize = 2000;

        /// <summary>
        /// 将表格的数据导出到Excel
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="datas">表格数据</param>
        /// <returns></returns>
        public bool GridDataToExcel(DevExpress.XtraGrid.Views.Grid.GridView gridView, List<object> datas)
        {
            DataTable dt = new DataTable();
            InitDataTableColumn(gridView, dt, datas.GetType().GetGenericTypeDefinition());
            InitDataTableData(gridView, datas, dt);
            // Returns false when no rows were produced, because DataSetToExcel refuses an empty
            // table.
            return DataSetToExcel(dt);
        }

        /// <summary>
        /// 将表格的数据导出到Excel with column fieldname
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="datas">表格数据</param>
        /// <returns></returns>
        public bool GridDataToExcel2(DevExpress.XtraGrid.Views.Grid.GridView gridView, List<object> datas)
        {
            DataTable dt = new DataTable();
            // InitDataTableColumn3 names columns by FieldName and fills columnMap.
            // InitDataTableData2 must use the same FieldName keys, and DataSetToExcel maps them
            // back to captions for the header row.
            InitDataTableColumn3(gridView, dt, datas.GetType().GetGenericTypeDefinition());
            InitDataTableData2(gridView, datas, dt);
            return DataSetToExcel(dt);
        }
        
        /// <summary>
        /// 初始化数据表的列标题
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="dt">数据表</param>
        /// <returns></returns>
        public bool InitDataTableColumn(GridView gridView, DataTable dt)
        {
            if (gridView == null || dt == null) return false;
            // Columns follow the order of gridView.Columns, not their on-screen order. A column
            // with an empty caption gets no DataColumn.
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                GridColumn column = gridView.Columns[i];
                if (column != null && !string.IsNullOrEmpty(column.Caption))
                {
                    DataColumn dc = null;
                    // DateTime, Decimal, Int16, Int32, Int64 and Double keep their type, so Excel
                    // receives numbers and dates. Any other type, for example Boolean, becomes a
                    // String column, which matches the ToString conversion in
                    // GetObjectPropertyValue.
                    switch (column.ColumnType.FullName)
                    {
                        case "System.DateTime":
                        case "System.Decimal":
                        case "System.Int16":
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Double":
                            dc = new DataColumn(column.Caption, column.ColumnType);
                            break;
                        default:
                            dc = new DataColumn(column.Caption, System.Type.GetType("System.String"));
                            break;
                    }
                    // Two grid columns with the same caption make DataTable.Columns.Add throw
                    // DuplicateNameException.
                    dt.Columns.Add(dc);
                }
            }
            return true;

        }

        /// <summary>
        /// 初始化数据表的列标题
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="dt">数据表</param>
        /// <param name="objType">表格数据所属的对象类型</param>
        /// <returns></returns>
        public bool InitDataTableColumn(GridView gridView, DataTable dt, System.Type objType)
        {
            if (gridView == null || dt == null) return false;
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                GridColumn column = gridView.Columns[i];
                if (column != null && !string.IsNullOrEmpty(column.Caption))
                {

                    // The property is looked up by FieldName on objType. A column with no matching
                    // property falls back to a String column.
                    PropertyInfo pi = objType.GetProperty(column.FieldName);
                    System.Type dataType = System.Type.GetType("System.String");

                    if (pi != null)
                    {
                        dataType = pi.PropertyType;
                        // DataColumn cannot hold Nullable<T>, so the underlying type is used: an
                        // int? property gives an Int32 column, and AllowDBNull lets null values be
                        // stored as DBNull.
                        if (dataType.IsGenericType && dataType.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            dataType = dataType.GetGenericArguments()[0];
                        }
                    }

                    DataColumn dc = new DataColumn(column.Caption, dataType);
                    dc.AllowDBNull = true;
                    dt.Columns.Add(dc);
                }
            }

            return true;
        }

        /// <summary>
        /// 初始化数据表的列标题
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="dt">数据表</param>
        /// <param name="objType">表格数据所属的对象类型</param>
        /// <returns></returns>
        public bool InitDataTableColumn3(GridView gridView, DataTable dt, System.Type objType)
        {
            if (gridView == null || dt == null) return false;
            // The map is rebuilt on each call, so only the latest grid's captions apply. It stays
            // filled afterwards and also renames matching headers in later DataSetToExcel calls on
            // this instance.
            if (columnMap != null && columnMap.Count > 0)
            {
                columnMap.Clear();
            }

            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                GridColumn column = gridView.Columns[i];
                // A hidden column gets neither a DataColumn nor a map entry.
                if (!column.Visible)
                    continue;
                if (column != null && !string.IsNullOrEmpty(column.Caption))
                {
                    PropertyInfo pi = objType.GetProperty(column.FieldName);
                    System.Type dataType = System.Type.GetType("System.String");

                    if (pi != null)
                    {
                        dataType = pi.PropertyType;
                        if (dataType.IsGenericType && dataType.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            dataType = dataType.GetGenericArguments()[0];
                        }
                    }
                    // Naming by FieldName means two columns may share a caption without a name
                    // clash. The caption comes back in the header through columnMap.
                    DataColumn dc = new DataColumn(column.FieldName, dataType);
                    dc.AllowDBNull = true;
                    if (!columnMap.ContainsKey(column.FieldName))
                    {
                        columnMap.Add(column.FieldName, column.Caption);
                    }
                    dt.Columns.Add(dc);
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same typing as the objType overload, but the DataTable columns follow the
        /// on-screen order: slot i takes the column whose VisibleIndex is i. With 5 columns of
        /// which 3 are visible, i = 0..2 find columns, and i = 3 and 4 return null and are skipped.
        /// </summary>
        public bool InitDataTableColumn2(GridView gridView, DataTable dt, System.Type objType)
        {
            if (gridView == null || dt == null) return false;
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                GridColumn column = getGridColumnOfVisualIndex(i,gridView);
                if (column != null && !string.IsNullOrEmpty(column.Caption))
                {
                    PropertyInfo pi = objType.GetProperty(column.FieldName);
                    System.Type dataType = System.Type.GetType("System.String");

                    if (pi != null)
                    {
                        dataType = pi.PropertyType;
                        if (dataType.IsGenericType && dataType.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            dataType = dataType.GetGenericArguments()[0];
                        }
                    }
                    DataColumn dc = new DataColumn(column.Caption, dataType);
                    dc.AllowDBNull = true;
                    dt.Columns.Add(dc);
                }
            }

            return true;
        }

        /// <summary>
        /// Linear scan that returns the first column with the given VisibleIndex, or null if there
        /// is none.
        /// </summary>
        private GridColumn getGridColumnOfVisualIndex(int index, GridView gridView)
        {
            foreach (GridColumn column in gridView.Columns)
            {
                if (column.VisibleIndex.Equals(index))
                {
                    return column;
                }
            }

            return null;
        }

        /// <summary>
        /// 初始化数据表的列标题
        /// </summary>
        /// <param name="treeList">树表格controller</param>
        /// <param name="dt">数据表</param>
        /// <param name="objType">表格数据所属的对象类型</param>
        /// <returns></returns>
        public bool InitDataTableColumnTreeList(TreeList treeList, DataTable dt, System.Type objType)
        {
            if (treeList == null || dt == null) return false;
            // Builds TreeList columns in on-screen order through VisibleIndex, like
            // InitDataTableColumn2 does for a grid.
            for (int i = 0; i < treeList.Columns.Count; i++)
            {
                TreeListColumn column = getTreeColumnOfVisualIndex(i,treeList);
                if (column != null && !string.IsNullOrEmpty(column.Caption))
                {
                    PropertyInfo pi = objType.GetProperty(column.FieldName);
                    System.Type dataType = System.Type.GetType("System.String");

                    if (pi != null)
                    {
                        dataType = pi.PropertyType;
                        if (dataType.IsGenericType && dataType.GetGenericTypeDefinition() == typeof(Nullable<>))
                        {
                            dataType = dataType.GetGenericArguments()[0];
                        }
                    }

                    DataColumn dc = new DataColumn(column.Caption, dataType);
                    dc.AllowDBNull = true;
                    dt.Columns.Add(dc);
                }
            }

            return true;
        }

        /// <summary>
        /// Linear scan that returns the first TreeList column with the given VisibleIndex, or null.
        /// </summary>
        private TreeListColumn getTreeColumnOfVisualIndex(int index, TreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
            {
                if (column.VisibleIndex.Equals(index))
                {
                    return column;
                }
            }

            return null;
        }

        /// <summary>
        /// 初始化数据表的数据
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="datas">表格数据</param>
        /// <param name="dt">数据表</param>
        /// <returns></returns>
        public bool InitDataTableData<T>(GridView gridView, List<T> datas, DataTable dt)
        {
            if (gridView == null || datas == null || dt == null) return false;

            // Each object becomes one row, and values are stored under column.Caption, so the
            // table must come from a caption-named overload. A captioned grid column that has no
            // DataColumn, such as a hidden one skipped by InitDataTableColumn2, makes the row
            // indexer throw ArgumentException.
            foreach (T obg in datas)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    GridColumn column = gridView.Columns[i];
                    if (column != null)
                    {
                        object value = GetObjectPropertyValue(obg, column.FieldName);
                        if (!string.IsNullOrEmpty(column.Caption))
                            row[column.Caption] = value;
                    }
                }
                dt.Rows.Add(row);
            }

            return true;
        }

        /// <summary>
        /// TreeList version of the GridView overload: rows are keyed by caption in collection
        /// order, so they must match the columns made by InitDataTableColumnTreeList.
        /// </summary>
        public bool InitDataTableData<T>(DevExpress.XtraTreeList.TreeList treeList, List<T> datas, DataTable dt)
        {
            if (treeList == null || datas == null || dt == null) return false;
            foreach (T obg in datas)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < treeList.Columns.Count; i++)
                {
                    TreeListColumn column = treeList.Columns[i];
                    if (column != null)
                    {
                        if(!string.IsNullOrEmpty(column.Caption))
                            row[column.Caption] = GetObjectPropertyValue(obg, column.FieldName);
                    }
                }
                dt.Rows.Add(row);
            }
            return true;
        }




        /// <summary>
        /// Calls dc.Process on each item before its values are read. Any exception while filling
        /// one cell, including a caption with no matching DataColumn, is discarded. That cell keeps
        /// its default value and the row is still added.
        /// </summary>
        public bool InitDataTableData<T>(GridView gridView, List<T> datas, DataTable dt, IDataProcess<T> dc)
        {
            if (gridView == null || datas == null || dt == null || dc == null) return false;
            foreach (T obg in datas)
            {
                //过滤内容赋值
                dc.Process(obg);
                DataRow row = dt.NewRow();
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    try
                    {
                        GridColumn column = gridView.Columns[i];
                        if (column != null)
                        {
                            row[column.Caption] = GetObjectPropertyValue(obg, column.FieldName);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                dt.Rows.Add(row);
            }

            return true;
        }

        /// <summary>
        /// 初始化数据表的数据
        /// </summary>
        /// <param name="gridView">表格controller</param>
        /// <param name="datas">表格数据</param>
        /// <param name="dt">数据表</param>
        /// <returns></returns>
        public bool InitDataTableData2<T>(GridView gridView, List<T> datas, DataTable dt)
        {
            if (gridView == null || datas == null || dt == null) return false;

            foreach (T obg in datas)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    GridColumn column = gridView.Columns[i];
                    if (column != null)
                    {
                        object value = GetObjectPropertyValue(obg, column.FieldName);
                        // Keyed by FieldName to match InitDataTableColumn3. Hidden columns have no
                        // DataColumn there, so they are skipped here.
                        if (dt.Columns.Contains(column.FieldName))
                            row[column.FieldName] = value;
                    }
                }
                dt.Rows.Add(row);
            }

            return true;
        }


        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="o"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private object GetObjectPropertyValue<T>(T o, string propertyName)
        {
            // A null item gives null, and so does a missing property. A property whose value is
            // null gives DBNull.Value.
            if (object.Equals(o, null))
            {
                return null;
            }
            System.Type t = o.GetType();
            PropertyInfo pi = t.GetProperty(propertyName);
            if (pi == null)
            {
                return null;
            }

            object obj = pi.GetValue(o, null);
            if (object.Equals(obj, null))
            {
                obj = DBNull.Value;
            }
            else
            {
                // Values of the six listed types are returned unchanged. Every other value is
                // stored as its ToString text, so a bool true becomes "True".
                switch (obj.GetType().FullName)
                {
                    case "System.DateTime":
                    case "System.Decimal":
                    case "System.Int16":
                    case "System.Int32":
                    case "System.Int64":
                    case "System.Double":
                        break;
                    default:
                        obj = obj.ToString();
                        break;
                }
            }
            return obj;
        }

        /// <summary>
        /// Excel导入数据
        /// </summary>
        /// <param name="dataTable">表数据集</param>
        /// <returns></returns>
        public bool DataSetToExcel(System.Data.DataTable dataTable)
        {
            // An empty table returns false before Excel is started, so no blank workbook appears.
            int rowNum = dataTable.Rows.Count;
            int columnNum = dataTable.Columns.Count;
            int columnIndex = 0;

            if (rowNum == 0)
            {
                return false;
            }

            // Starts a new Excel instance. When the method returns true, that instance is left
            // running and visible for the user.
            Microsoft.Office.Interop.Excel.Application excel = new ApplicationClass();

            // xlWBATWorksheet creates a workbook with a single worksheet, which becomes workSheet.
            Workbook workBook = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            Worksheet workSheet = (Worksheet)workBook.Worksheets[1];
            // Excel stays hidden while cells are written and is shown only at the end.
            excel.Visible = false;

            bool isNull = true;
            // columnMap is non-empty after InitDataTableColumn3 has run on this instance. Headers
            // are then translated from column name to caption, and the column name is kept when it
            // has no entry.
            if (columnMap.Count > 0)
            {
                isNull = false;
            }

            //工作表名取DataTable中的表名
            if (!string.IsNullOrEmpty(dataTable.TableName))
            {
                workSheet.Name = dataTable.TableName;
            }

            //获取列名
            foreach (System.Data.DataColumn dc in dataTable.Columns)
            {
                columnIndex++;
                if (isNull)
                {
                    excel.Cells[1, columnIndex] = dc.ColumnName;
                }
                else
                {
                    if (columnMap.ContainsKey(dc.ColumnName))
                    {
                        excel.Cells[1, columnIndex] = columnMap[dc.ColumnName];
                    }
                    else
                    {
                        excel.Cells[1, columnIndex] = dc.ColumnName;
                    }
                }

                // The data rows of String columns are formatted as text ("@") before values are
                // written, so text such as "00123" keeps its leading zeros instead of becoming the
                // number 123.
                if (dc.DataType.Equals(System.Type.GetType("System.String")))
                {
                    Range range = (Range)workSheet.get_Range(excel.Cells[2, columnIndex], excel.Cells[rowNum + 1, columnIndex]);
                    range.NumberFormat = "@";
                }
            }
            //获取表中数据
            object[,] objData = new object[rowNum, columnNum];
            // Values are copied into a 2D array and written with one Value2 assignment instead of
            // one COM call per cell.
            for (int r = 0; r < rowNum; ++r)
            {
                for (int c = 0; c < columnNum; ++c)
                {
                    object value = dataTable.Rows[r][c];
                    objData[r, c] = value;
                }
            }
            // The block starts at row 2, under the headers: 3 rows and 4 columns fill A2:D4.
            Range exlRange = (Range)workSheet.get_Range(excel.Cells[2, 1], excel.Cells[rowNum + 1, columnNum]);
            exlRange.Value2 = objData;

            // AutoFit runs after the values are in place, so the widths fit the contents.
            workSheet.Columns.AutoFit();
            excel.Visible = true;
            return true;
        }

        /// <summary>
        /// Writes each non-empty table to its own sheet of one workbook. Headers here are always
        /// the DataColumn names, because columnMap is not read.
        /// </summary>
        public bool DataSetToExcel(List<System.Data.DataTable> list)
        {
            Microsoft.Office.Interop.Excel.Application excel = new ApplicationClass();

            Workbook workBook = excel.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            Worksheet workSheet = null;
            excel.Visible = false;

            // index is the sheet number for the next table and ends one past the count of sheets
            // written. For tables with 5, 0 and 2 rows, the first goes to sheet 1, the empty one
            // is skipped with index still 2, and the third goes to sheet 2.
            int index = 1;

            foreach (System.Data.DataTable dataTable in list)
            {
                int rowNum = dataTable.Rows.Count;
                int columnNum = dataTable.Columns.Count;
                int columnIndex = 0;

                // An empty table gets no sheet; the other tables are still exported.
                if (rowNum == 0)
                {
                    continue;
                }

                // The first table reuses the workbook's default sheet, and each later table gets a
                // new sheet added after the previous one. Excel makes the added sheet active, and
                // header cells are written through excel.Cells, which addresses the active sheet.
                if (index != 1)
                {
                    workBook.Sheets.Add(System.Type.Missing, workBook.Sheets[index - 1], 1, System.Type.Missing);
                }

                workSheet = (Worksheet)workBook.Worksheets[index];

                if (!string.IsNullOrEmpty(dataTable.TableName))
                {
                    workSheet.Name = dataTable.TableName;
                }

                //获取列名
                foreach (System.Data.DataColumn dc in dataTable.Columns)
                {
                    columnIndex++;
                    excel.Cells[1, columnIndex] = dc.ColumnName;
                    if (dc.DataType.Equals(System.Type.GetType("System.String")))
                    {
                        Range range = (Range)workSheet.get_Range(excel.Cells[2, columnIndex], excel.Cells[rowNum + 1, columnIndex]);
                        range.NumberFormat = "@";
                    }
                }
                //获取表中数据
                object[,] objData = new object[rowNum, columnNum];
                for (int r = 0; r < rowNum; ++r)
                {
                    for (int c = 0; c < columnNum; ++c)
                    {
                        objData[r, c] = dataTable.Rows[r][c];
                    }
                }
                Range exlRange = (Range)workSheet.get_Range(excel.Cells[2, 1], excel.Cells[rowNum + 1, columnNum]);
                // Data cells are aligned left.
                exlRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                exlRange.Value2 = objData;
                workSheet.Columns.AutoFit();

                index++;
            }

            // No table had rows, or the list was empty: the workbook is closed without saving,
            // Excel quits, and the method returns false.
            if (index == 1)
            {
                workBook.Close(false, System.Type.Missing, System.Type.Missing);
                excel.Quit();
                return false;
            }

            excel.Visible = true;
            return true;
        }

        /// <summary>
        /// 将表格的数据导出到Excel 支持一次插入多个sheet
        /// </summary>
        /// <param name="map">表格controller与表格数据</param>
        /// <returns></returns>
        public bool GridDataToExcel(Dictionary<GridView, List<object>> map)
        {
            // Exports one sheet per grid. With data, column types come from the first item's
            // runtime type; with no data, the caption-only overload is used, but the empty table
            // then gets no sheet in DataSetToExcel.
            List<DataTable> list = new List<DataTable>();
            // Sheets follow the dictionary's enumeration order.
            foreach (GridView gridView in map.Keys)
            {
                DataTable dt = new DataTable();
                List<object> datas = map[gridView];
                if (datas.Count > 0)
                {
                    object obj = datas[0];
                    // Column types come from the first item only, but GetObjectPropertyValue reads
                    // each item through its own runtime type.
                    InitDataTableColumn(gridView, dt, obj.GetType());
                    InitDataTableData(gridView, datas, dt);
                    list.Add(dt);
                }
                else
                {
                    InitDataTableColumn(gridView, dt);
                    InitDataTableData(gridView, datas, dt);
                    list.Add(dt);
                }
            }
            return DataSetToExcel(list);
        }

    }
}
