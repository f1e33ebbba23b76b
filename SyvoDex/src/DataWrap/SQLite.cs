/*
 * Static data access for a SQLite file. Each Execute method opens its own connection from
 * ConnectionString, runs one text command with parameters added through AddParameters, and
 * disposes the connection, except ExecuteReader, which leaves closing to the returned reader. The
 * file path is the second connection string in configuration, taken relative to the application
 * base directory. CreateDatabase builds the file from an embedded schema script when it is
 * missing, and InParam and OutParam build parameters for the Params arrays.
 */
using System;
using System.Data;
using System.IO;
using System.Configuration;
using System.Data.SQLite;

namespace SyvoDex.DataWrap
{
    public abstract class SQLite
    {

        #region 数据库路径

        public static string ConnectionString
        {
            get
            {
                // The entry is taken by index 1, not by name, so the order of connection strings
                // in configuration decides which one is used. Its text is a relative path appended
                // directly to BaseDirectory, e.g. "data\x.db" gives "Data
                // Source=<base>data\x.db;Compress=True;Version=3;".
                string connection = ConfigurationManager.ConnectionStrings[1].ConnectionString;

                return "Data Source=" + AppDomain.CurrentDomain.BaseDirectory + connection + ";Compress=True;Version=3;";
            }
        }

        /// <summary>
        /// 数据库文件路径
        /// </summary>
        public static string DatabasePath
        {
            get
            {
                string connection = ConfigurationManager.ConnectionStrings[1].ConnectionString;
                return connection;
            }
        }
        /// <summary>
        /// 打开面的数据连接
        /// </summary>
        public static SQLiteConnection Connection
        {
            get
            {
                SQLiteConnection conn = new SQLiteConnection(ConnectionString);
                // Returns an already opened connection that the caller owns and must dispose; none
                // of the methods below use it.
                conn.Open();
                return conn;
            }
        }

        /// <summary>
        /// 数据库文件不存在时,按库中的建表脚本创建
        /// </summary>
        public static void CreateDatabase()
        {
            // This uses the same path rule as ConnectionString. When the file exists nothing runs,
            // so changes to the schema script never reach an existing file.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + DatabasePath))
            {
                return;
            }
            // The resource name must match exactly; a null stream makes the StreamReader
            // constructor throw ArgumentNullException.
            using (Stream stream = typeof(SQLite).Assembly.GetManifestResourceStream("SyvoDex.Schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                // The whole script is sent as one command, and opening the connection inside
                // ExecuteNonQuery creates the file.
                ExecuteNonQuery(reader.ReadToEnd());
            }
        }
        #endregion

        #region 执行语句
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteNonQuery(string Sql)
        {
            // The null arrives as a null params array, which AddParameters skips.
            return ExecuteNonQuery(Sql, null);
        }
        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteNonQuery(string Sql, params SQLiteParameter[] Params)
        {
            int count = -1;

            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(Sql, connection))
                {
                    cmd.CommandText = Sql;
                    cmd.CommandType = CommandType.Text;
                    AddParameters(cmd, Params);
                    // On a failure the exception propagates, and the using blocks still dispose
                    // the command and connection.
                    count = cmd.ExecuteNonQuery();
                }
                connection.Close();
            }
            return count;
        }
        #endregion

        #region 返回首行首列

        /// <summary>
        /// 执行SQL语句，返回首行首列
        /// </summary>
        public static object ExecuteScalar(string Sql, params SQLiteParameter[] Params)
        {
            object result = null;

            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();

                using (SQLiteCommand cmd = new SQLiteCommand(Sql, connection))
                {
                    cmd.CommandText = Sql;
                    cmd.CommandType = CommandType.Text;
                    AddParameters(cmd, Params);
                    // The result is null when there is no row and DBNull.Value when the first
                    // column holds NULL.
                    result = cmd.ExecuteScalar();
                }
            }

            return result;
        }
        /// <summary>
        /// 执行SQL语句，返回首行首列
        /// </summary>
        public static string ExecuteScalarString(string Sql)
        {
            return ExecuteScalarString(Sql, null);
        }
        /// <summary>
        /// 执行SQL语句，返回首行首列
        /// </summary>
        public static string ExecuteScalarString(string Sql, params SQLiteParameter[] Params)
        {
            object result = ExecuteScalar(Sql, Params);

            if (result != null)
            {
                // DBNull.ToString() is "", so a NULL column and no row both end up as "".
                return result.ToString();
            }
            else
            {
                return "";
            }
        }
        #region ExecuteScalarInt
        /// <summary>
        /// 执行SQL语句，返回下一个键值整型(默认为 @newint)
        /// </summary>
        public static int ExecuteScalarInt(string Sql)
        {
            return ExecuteScalarInt(Sql, null);
        }
        /// <summary>
        /// 执行SQL语句，返回下一个键值整型(默认为 @newint)
        /// </summary>
        public static int ExecuteScalarInt(string Sql, params SQLiteParameter[] Params)
        {
            string value = ExecuteScalarString(Sql, Params);
            if (value != "")
            {
                // "12" from a count(*) gives 12; int.Parse throws on text such as "1.5" or on
                // values beyond the int range.
                return int.Parse(value);
            }
            else
            {
                return 0;
            }
        }
        #endregion
        #endregion

        #region 执行SqlDataReader
        /// <summary>
        /// 返回SQLiteDataReader
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string Sql)
        {
            return ExecuteReader(Sql, null);
        }
        /// <summary>
        /// 返回SQLiteDataReader
        /// </summary>
        public static SQLiteDataReader ExecuteReader(string Sql, params SQLiteParameter[] Params)
        {
            SQLiteConnection conn = new SQLiteConnection(ConnectionString);

            conn.Open();
            SQLiteCommand comm = new SQLiteCommand();
            comm.Connection = conn;
            comm.CommandText = Sql;
            comm.CommandType = CommandType.Text;
            AddParameters(comm, Params);
            try
            {
                // CloseConnection ties the connection to the reader, so closing or disposing the
                // reader closes it. If execution throws, the command and connection are released
                // here before the exception is rethrown.
                return comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                comm.Dispose();
                conn.Close();
                throw;
            }
        }
        #endregion

        #region 执行Dataset
        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public static DataSet ExecuteDataSet(string Sql)
        {
            return ExecuteDataSet(Sql, null);
        }
        /// <summary>
        /// 执行SQL语句，返回DataSet
        /// </summary>
        public static DataSet ExecuteDataSet(string Sql, params SQLiteParameter[] Params)
        {

            DataSet dataSet = new DataSet();
            //using语句会自动释放connection资源
            using (SQLiteConnection connection = new SQLiteConnection(ConnectionString))
            {
                connection.Open();

                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = connection;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = Sql;

                    AddParameters(cmd, Params);
                    //using语句会自动释放adapter资源
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(Sql, connection))
                    {
                        // The adapter's own command built from Sql is replaced by cmd, so the
                        // parameters added above take effect.
                        adapter.SelectCommand = cmd;
                        // Fill reads every result set of the command into the DataSet.
                        adapter.Fill(dataSet);
                    }
                }
            }

            return dataSet;
        }
        #endregion

        #region 参数处理
        #region InParam 设定输入类型
        /// <summary>
        /// 输入参数
        /// </summary>
        /// <param name="ParamName">参数名</param>
        /// <param name="dbType">数据类型</param>
        /// <param name="Size">长度</param>
        /// <param name="Value">值</param>
        public static SQLiteParameter InParam(string ParamName, DbType dbType, int Size, object Value)
        {
            return MakeParam(ParamName, dbType, Size, ParameterDirection.Input, Value);
        }
        #endregion

        #region OutParam 设定输Aout 类型
        /// <summary>
        /// 输出参数
        /// </summary>
        /// <param name="ParamName">参数名</param>
        /// <param name="dbType">数据类型</param>
        /// <param name="Size">长度</param>
        public static SQLiteParameter OutParam(string ParamName, DbType dbType, int Size)
        {
            return MakeParam(ParamName, dbType, Size, ParameterDirection.Output, null);
        }
        #endregion

        #region MakeParam 生成SQL参数
        private static SQLiteParameter MakeParam(string ParamName, DbType dbType, Int32 Size, ParameterDirection Direction, object Value)
        {
            SQLiteParameter param;

            // A size of zero or below leaves the parameter size unset.
            if (Size > 0)
            {
                param = new SQLiteParameter(ParamName, dbType, Size);
            }
            else
            {
                param = new SQLiteParameter(ParamName, dbType);
            }

            param.Direction = Direction;
            // An output parameter with no value gets no Value; every other case stores Value as
            // given, including null, which AddParameters later turns into DBNull for inputs.
            if (!(Direction == ParameterDirection.Output && Value == null))
            {
                param.Value = Value;
            }

            return param;
        }
        #endregion

        #region AddParameters 构建命令
        /// <summary>
        /// 为指定的命令对象添加参数集合。
        /// </summary>
        /// <param name="command">SQLiteCommand 对象。</param>
        /// <param name="commandParameters">SQLiteParameter 对象。</param>
        private static void AddParameters(SQLiteCommand command, SQLiteParameter[] commandParameters)
        {
            if (command == null)
            {
                throw new ArgumentNullException("SQLiteCommand 对象为空。");
            }
            if (commandParameters != null)
            {
                foreach (SQLiteParameter p in commandParameters)
                {
                    // Null entries in the array are skipped instead of being added.
                    if (p != null)
                    {
                        // 检查未分配值的输入参数,将其分配以DBNull.Value.
                        if ((p.Direction == ParameterDirection.InputOutput ||
                            p.Direction == ParameterDirection.Input) &&
                            (p.Value == null))
                        {
                            p.Value = DBNull.Value;
                        }
                        command.Parameters.Add(p);
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
