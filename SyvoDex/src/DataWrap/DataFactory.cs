using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using SyvoDex.Common;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// 实体与数据表之间的读写
    /// </summary>
    public class DataFactory<T>
    {
        /// <summary>
        /// Stateless. A fresh instance is made per access.
        /// </summary>
        public static DataFactory<T> Instance
        {
            get { return new DataFactory<T>(); }
        }

        /// <summary>
        /// 读取首行为实体,无记录返回null;读取后关闭读取器
        /// </summary>
        public T GetReader(IDataReader reader)
        {
            try
            {
                // Only the first row is mapped and further rows are ignored. No row gives
                // default(T), which is null for reference types.
                if (!reader.Read())
                {
                    return default(T);
                }
                T entity = Activator.CreateInstance<T>();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    IDataList.SetValue(entity, reader.GetName(i), reader.GetValue(i));
                }
                return entity;
            }
            finally
            {
                // The reader is closed even when mapping throws.
                reader.Close();
            }
        }

        /// <summary>
        /// 插入实体中过滤器所列的字段,返回新记录ID
        /// </summary>
        public int InsertModel(string table, string[] filter, T entity)
        {
            // Each filter name serves as both a bracketed column and a parameter name. It must
            // match a public property of T, ignoring case. The trailing select makes the scalar
            // the new row's rowid.
            string sql = "INSERT INTO [" + table + "]([" + string.Join("],[", filter) + "]) VALUES(@" + string.Join(",@", filter) + ");select last_insert_rowid();";
            return SQLite.ExecuteScalarInt(sql, Parameters(filter, entity));
        }

        /// <summary>
        /// 更新实体中过滤器所列的字段,返回影响的记录数
        /// </summary>
        public int UpdateModel(string table, string[] filter, string where, T entity)
        {
            List<string> sets = new List<string>();
            foreach (string name in filter)
            {
                sets.Add("[" + name + "]=@" + name);
            }
            // where is appended verbatim and must be non-empty, or the statement ends in a bare
            // WHERE.
            string sql = "UPDATE [" + table + "] SET " + string.Join(",", sets.ToArray()) + " WHERE " + where;
            return SQLite.ExecuteNonQuery(sql, Parameters(filter, entity));
        }

        private SQLiteParameter[] Parameters(string[] filter, T entity)
        {
            SQLiteParameter[] parms = new SQLiteParameter[filter.Length];
            for (int i = 0; i < filter.Length; i++)
            {
                // A filter name with no matching property makes GetProperty return null, which
                // throws here.
                parms[i] = new SQLiteParameter("@" + filter[i], IDataList.GetProperty(typeof(T), filter[i]).GetValue(entity, null));
            }
            return parms;
        }
    }
}
