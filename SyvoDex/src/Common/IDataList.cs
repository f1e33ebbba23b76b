using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace SyvoDex.Common
{
    /// <summary>
    /// 数据集转实体列表
    /// </summary>
    public class IDataList
    {
        /// <summary>
        /// Tables[tableIndex] throws when the index is out of range.
        /// </summary>
        public static IList<T> DataSetToIList<T>(DataSet dataSet, int tableIndex)
        {
            return TableToIList<T>(dataSet.Tables[tableIndex]);
        }

        public static IList<T> DataSetToIList<T>(DataSet dataSet, string tableName)
        {
            // An unknown table name gives no table, and TableToIList then fails on it.
            return TableToIList<T>(dataSet.Tables[tableName]);
        }

        private static IList<T> TableToIList<T>(DataTable table)
        {
            IList<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                // T needs a public parameterless constructor. One entity is built per row, in row
                // order.
                T entity = Activator.CreateInstance<T>();
                foreach (DataColumn column in table.Columns)
                {
                    // Columns with no matching property are skipped silently.
                    SetValue(entity, column.ColumnName, row[column]);
                }
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// 按名称(不区分大小写)给实体属性赋值,值转换为属性的类型;DBNull时字符串属性取空串,其它保留默认值
        /// </summary>
        internal static void SetValue(object entity, string name, object value)
        {
            PropertyInfo property = GetProperty(entity.GetType(), name);
            // DBNull becomes "" only for string properties. Other properties keep their default
            // value.
            if (value == DBNull.Value && property != null && property.PropertyType == typeof(string))
            {
                value = "";
            }
            if (property != null && property.CanWrite && value != null && value != DBNull.Value)
            {
                // Convert.ChangeType must be able to reach the property type, otherwise the whole
                // conversion throws.
                property.SetValue(entity, Convert.ChangeType(value, property.PropertyType), null);
            }
        }

        internal static PropertyInfo GetProperty(Type type, string name)
        {
            return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }
    }
}
