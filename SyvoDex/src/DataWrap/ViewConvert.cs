/*
 * Turns one table of a DataSet into a typed IList<T> by forwarding to IDataList.DataSetToIList,
 * choosing the table by position or by name.
 */
using SyvoDex.Common;
using System.Collections.Generic;
using System.Data;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// 视图转换类
    /// </summary>
    public class ViewConvert<T>
    {
        /// <summary>
        /// Without an index, the first table (index 0) is used.
        /// </summary>
        public static IList<T> ToList(DataSet dataSet) {
            return IDataList.DataSetToIList<T>(dataSet, 0);
        }
        public static IList<T> ToList(DataSet dataSet, int tableIndex) {
            return IDataList.DataSetToIList<T>(dataSet, tableIndex);
        }
        public static IList<T> ToList(DataSet dataSet, string tablename) {
            return IDataList.DataSetToIList<T>(dataSet, tablename);
        }
    }

}
