/*
 * Turns objects into an ADO.NET DataTable, with one column per property that TypeDescriptor
 * reports for the static type T and one row per object. Both extension methods build the columns
 * the same way: the first fills rows from a sequence, the second from a single object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Brineria.Data.Ekstre
{
    public static class ListToDataTable
    {
        /// <summary>
        /// Columns come from typeof(T), not from each item's runtime type, so extra properties of a
        /// derived item get no column.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> data, string tableName = null)
        {
            var dataTable = new DataTable();

            // DataTable adı verilmişse uygula
            if (!string.IsNullOrWhiteSpace(tableName))
            {
                dataTable.TableName = tableName;
            }

            // Data null mı?
            if (data == null)
                return dataTable;

            // T'nin property'lerini al
            var properties = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>();

            // DataTable kolonlarını oluştur
            foreach (var prop in properties)
            {
                var type = prop.PropertyType;
                // DataColumn does not take Nullable<T>, so an int? property becomes an int column
                // and its nulls are stored as DBNull.
                var t = Nullable.GetUnderlyingType(type) ?? type;

                // An enum property gets a column of its underlying integral type, for example a
                // byte column for a byte-based enum.
                if (t.IsEnum)
                    t = Enum.GetUnderlyingType(t);

                dataTable.Columns.Add(prop.Name, t);
            }

            // Satırları ekle
            foreach (var item in data)
            {
                var row = dataTable.NewRow();
                foreach (var prop in properties)
                {
                    var value = prop.GetValue(item);
                    row[prop.Name] = value ?? DBNull.Value;
                }
                dataTable.Rows.Add(row);
            }

            return dataTable;
        }
        public static DataTable ToDataTableSingle<T>(this T item, string tableName = null)
        {
            var dataTable = new DataTable();

            if (!string.IsNullOrWhiteSpace(tableName))
                dataTable.TableName = tableName;

            // A null item gives a table with no columns and no rows.
            if (item is null)
                return dataTable;

            var properties = TypeDescriptor
                .GetProperties(typeof(T))
                .Cast<PropertyDescriptor>()
                .ToArray();

            // kolon şeması
            foreach (var prop in properties)
            {
                var type = prop.PropertyType;
                var t = Nullable.GetUnderlyingType(type) ?? type;

                if (t.IsEnum)
                    t = Enum.GetUnderlyingType(t);

                dataTable.Columns.Add(prop.Name, t);
            }
            var row = dataTable.NewRow();
            foreach (var prop in properties)
            {
                var value = prop.GetValue(item);
                row[prop.Name] = value ?? DBNull.Value;
            }

            dataTable.Rows.Add(row);

            return dataTable;
        }
    }
}
