using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Brivalin.Common
{
    /// <summary>
    /// Objects into DataTables (GridControlEx): a column per public property, a row per object.
    /// </summary>
    public static class ObjectDataExtensions
    {
        // A list gives a row per item (columns from the item type); any other object gives one row.
        public static DataTable ObjectToDataTable(this object source)
        {
            if (source == null)
            {
                return null;
            }
            IEnumerable items = source is IEnumerable && !(source is string) ? (IEnumerable)source : new[] { source };
            Type type = source.GetType();
            Type item = type.IsArray ? type.GetElementType()
                : type.GetInterfaces().Concat(new[] { type }).Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            if (item == null)
            {
                object first = items.Cast<object>().FirstOrDefault(o => o != null);
                item = first == null ? typeof(object) : first.GetType();
            }
            DataTable table = new DataTable(item.Name);
            foreach (PropertyInfo p in Properties(item))
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                table.Columns.Add(p.Name, t.IsEnum ? typeof(string) : t);
            }
            foreach (object o in items)
            {
                if (o != null)
                {
                    table.Rows.Add(o.ObjectToNewDataRow(table));
                }
            }
            return table;
        }

        // A new (not yet added) row of the table holding the object's values.
        public static DataRow ObjectToNewDataRow(this object source, DataTable table)
        {
            DataRow row = table.NewRow();
            source.ObjectCopyToDataRow(row, null);
            return row;
        }

        // Copies the object's values into the row's columns, except the columns named in skip.
        public static void ObjectCopyToDataRow(this object source, DataRow row, List<string> skip)
        {
            foreach (PropertyInfo p in Properties(source.GetType()))
            {
                DataColumn c = row.Table.Columns[p.Name];
                if (c != null && c.Expression == "" && !c.ReadOnly && (skip == null || !skip.Contains(p.Name)))
                {
                    object v = p.GetValue(source, null);
                    row[c] = v == null ? DBNull.Value : (c.DataType == typeof(string) ? v.ToString() : v);
                }
            }
        }

        private static IEnumerable<PropertyInfo> Properties(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
        }
    }
}
