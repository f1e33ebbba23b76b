/*
 * Reads the club's SQLite tables (shortcuts, certificates, permits, payments, admins, business
 * logs, regions, members, news) and returns them as entity objects, lists, DataTables or paged
 * DataSets. Every method builds its SQL by string concatenation: integer arguments are appended
 * directly, text values go through EscapeSql or Confuse.safeValue, and caller-supplied column
 * names go through QuoteName. Most single-record methods open a reader with SQLite.ExecuteReader,
 * copy at most one row into a new entity and close the reader, so a missing row yields a default
 * entity rather than null. The region helpers build area labels that the member readers store in
 * AreaInfo. Paged methods hand the finished query to SQLitePaging.Pagination, which returns the
 * page and sets pageCount and totalRows through ref.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using SyvoDex.Common;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Holds no fields and keeps no state between calls; every member is static and opens its own
    /// reader or dataset through the SQLite helper.
    /// </summary>
    public class DataReader
    {

        #region 通用

        /// <summary>
        /// 转义SQL字符串中的单引号。
        /// </summary>
        /// <param name="value">原始值。</param>
        /// <returns>可嵌入单引号字符串的值。</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Brien
            // becomes O''Brien. A null input returns null, and concatenating null adds nothing, so
            // callers then compare against the empty literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 以方括号包裹字段名。
        /// </summary>
        /// <param name="name">字段名。</param>
        /// <returns>可嵌入SQL的字段名。</returns>
        private static string QuoteName(string name)
        {
            // Rejects any name containing a closing bracket, because that character would end the
            // [..] identifier early; otherwise it just wraps the name, so null yields "[]".
            if (name != null && name.IndexOf(']') >= 0)
            {
                throw new ArgumentException("Invalid column name.", "name");
            }
            return "[" + name + "]";
        }

        /// <summary>
        /// 取Shortcut表记录
        /// </summary>
        /// <param name="value">Shortcut。</param>
        /// <returns>Shortcut实体。</returns>
        public static Shortcut GetShortcut(string value)
        {
            // Looks up the Shortcut row by exact match on its Random column.
            string queryString = "SELECT * FROM [Shortcut] WHERE [Random]='" + EscapeSql(value) + "'";
            // The open reader is handed straight to DataFactory<Shortcut>, which builds the entity
            // from it.
            return DataFactory<Shortcut>.Instance.GetReader(SQLite.ExecuteReader(queryString));
        }

        #endregion

        #region 证书发放读取

        /// <summary>
        /// 获取证书记录。
        /// </summary>
        /// <param name="id">证书记录流水号。</param>
        /// <returns>证书发放记录实体。</returns>
        public static Certificates GetCertificateInfo(int id)
        {
            // Created before the query so that a missing ID still returns a non-null entity with
            // default field values.
            Certificates certificateinfo = new Certificates();
            string queryString = "SELECT * FROM [Certificates] WHERE [ID]=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            // Only the first row is read; ID is expected to match at most one record.
            if (rd.Read())
            {
                // The (DateTime) casts unbox directly, so these columns must come back from the
                // provider as DateTime values; a DBNull or text value throws InvalidCastException.
                // Integer columns use Convert.ToInt32, which also accepts 64-bit values.
                certificateinfo.Cutoffday = (DateTime)rd["Cutoffday"];
                certificateinfo.Id = Convert.ToInt32(rd["ID"]);
                certificateinfo.Issuetime = (DateTime)rd["IssueTime"];
                certificateinfo.Number = rd["Number"].ToString();
                certificateinfo.Createtime = (DateTime)rd["Createtime"];
                certificateinfo.Userid = Convert.ToInt32(rd["Userid"]);
                certificateinfo.Level = Convert.ToInt32(rd["Level"]);
            }
            // Closes the reader only after all columns have been copied, because the entity takes
            // values from the live row.
            rd.Close();
            return certificateinfo;
        }

        /// <summary>
        /// 获取用户的所有发证记录。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>证书发放记录列表。</returns>
        public static List<Certificates> GetCertificateByUid(int uid)
        {
            List<Certificates> certificatelist = new List<Certificates>();
            // Rows come newest first by IssueTime; a user with no certificates gets an empty list.
            string queryString = "SELECT * FROM [Certificates] WHERE [UserID]=" + uid + " ORDER BY IssueTime DESC;";
            IDataReader rd = SQLite.ExecuteReader(queryString);
            // Each row maps to a new Certificates object using the same column mapping as
            // GetCertificateInfo.
            while (rd.Read())
            {
                Certificates certificateinfo = new Certificates();
                certificateinfo.Cutoffday = (DateTime)rd["Cutoffday"];
                certificateinfo.Id = Convert.ToInt32(rd["ID"]);
                certificateinfo.Issuetime = (DateTime)rd["IssueTime"];
                certificateinfo.Number = rd["Number"].ToString();
                certificateinfo.Createtime = (DateTime)rd["Createtime"];
                certificateinfo.Userid = Convert.ToInt32(rd["Userid"]);
                certificateinfo.Level = Convert.ToInt32(rd["Level"]);
                certificatelist.Add(certificateinfo);
            }
            rd.Close();
            return certificatelist;

        }

        /// <summary>
        /// 获取用户的所有发证记录表。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>证书发放记录数据表。</returns>
        public static DataTable GetCertiTableByUid(int uid)
        {
            // Same filter and ordering as GetCertificateByUid, but the result stays untyped,
            // suitable for direct data binding.
            string queryString = "SELECT * FROM [Certificates] WHERE [UserID]=" + uid + " ORDER BY IssueTime DESC;";
            DataSet ds = SQLite.ExecuteDataSet(queryString);
            // ExecuteDataSet returns a DataSet whose first table holds the SELECT result; with no
            // matching rows that table is empty rather than missing.
            return ds.Tables[0];
        }

        #endregion

        #region 车牌发放读取

        /// <summary>
        /// 获取车牌发放记录。
        /// </summary>
        /// <param name="id">流水号。</param>
        /// <returns>车牌发放记录实体。</returns>
        public static Permits GetPermitInfo(int id)
        {
            // Same pattern as GetCertificateInfo: a default Permits object is returned when the ID
            // is absent.
            Permits permitinfo = new Permits();
            string queryString = "SELECT * FROM [Permits] WHERE [ID]=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            // Permits carries UpdateTime in place of the certificate's Createtime and has no Level
            // column.
            if (rd.Read())
            {
                permitinfo.Cutoffday = (DateTime)rd["Cutoffday"];
                permitinfo.Id = Convert.ToInt32(rd["ID"]);
                permitinfo.Issuetime = (DateTime)rd["IssueTime"];
                permitinfo.Number = rd["Number"].ToString();
                permitinfo.Updatetime = (DateTime)rd["UpdateTime"];
                permitinfo.Userid = Convert.ToInt32(rd["Userid"]);
            }
            rd.Close();
            return permitinfo;
        }

        /// <summary>
        /// 获取用户的所有车牌发证记录。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>发证记录列表。</returns>
        public static List<Permits> GetPermitByUid(int uid)
        {
            List<Permits> permitlist = new List<Permits>();
            // Newest IssueTime first; an empty list when the user has no permits.
            string queryString = "SELECT * FROM [Permits] WHERE [UserID]=" + uid + " ORDER BY IssueTime DESC;";
            IDataReader rd = SQLite.ExecuteReader(queryString);
            while (rd.Read())
            {
                Permits permitinfo = new Permits();
                permitinfo.Cutoffday = (DateTime)rd["Cutoffday"];
                permitinfo.Id = Convert.ToInt32(rd["ID"]);
                permitinfo.Issuetime = (DateTime)rd["IssueTime"];
                permitinfo.Number = rd["Number"].ToString();
                permitinfo.Updatetime = (DateTime)rd["UpdateTime"];
                permitinfo.Userid = Convert.ToInt32(rd["Userid"]);
                permitlist.Add(permitinfo);
            }
            rd.Close();
            return permitlist;
        }

        /// <summary>
        /// 获取用户的所有车牌发证记录表。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>车牌发放记录数据表。</returns>
        public static DataTable GetPermitTableByUid(int uid)
        {
            // DataTable form of GetPermitByUid with the same filter and ordering.
            string queryString = "SELECT * FROM [Permits] WHERE [UserID]=" + uid + " ORDER BY IssueTime DESC;";
            DataSet ds = SQLite.ExecuteDataSet(queryString);
            return ds.Tables[0];
        }
        #endregion

        #region 缴费记录读取

        /// <summary>
        /// 获取用户的所有缴费记录列表。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>缴费记录列表。</returns>
        public static List<PaymentLogs> GetPaymentByUid(int uid)
        {
            List<PaymentLogs> paymentlist = new List<PaymentLogs>();
            // No ORDER BY here, so the list follows whatever order SQLite returns;
            // GetPaymentTableByUid sorts by Paymentday instead.
            string queryString = "SELECT * FROM [PaymentLogs] WHERE [UserID]=" + uid;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            while (rd.Read())
            {
                PaymentLogs paymentinfo = new PaymentLogs();
                paymentinfo.Cutoffday = (DateTime)rd["Cutoffday"];
                paymentinfo.Id = Convert.ToInt32(rd["ID"]);
                // Amount is unboxed with (int), so the provider must return it as Int32; a 64-bit
                // value would throw, unlike the Convert.ToInt32 calls beside it.
                paymentinfo.Amount = (int)rd["Amount"];
                paymentinfo.Paymentday = (DateTime)rd["Paymentday"];
                paymentinfo.Createtime = (DateTime)rd["Createtime"];
                paymentinfo.Userid = Convert.ToInt32(rd["Userid"]);
                paymentlist.Add(paymentinfo);
            }
            rd.Close();
            return paymentlist;
        }

        /// <summary>
        /// 获取缴费记录实体。
        /// </summary>
        /// <param name="id">缴费记录流水号。</param>
        /// <returns>缴费记录实体。</returns>
        public static PaymentLogs GetPaymentInfo(int id)
        {
            // A default PaymentLogs object comes back when no row has this ID.
            string queryString = "SELECT * FROM [PaymentLogs] WHERE [ID]=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            PaymentLogs paymentinfo = new PaymentLogs();
            if (rd.Read())
            {
                paymentinfo.Amount = (int)rd["Amount"];
                paymentinfo.Createtime = (DateTime)rd["Createtime"];
                paymentinfo.Cutoffday = (DateTime)rd["Cutoffday"];
                paymentinfo.Id = Convert.ToInt32(rd["ID"]);
                paymentinfo.Paymentday = (DateTime)rd["Paymentday"];
                // Userid is unboxed directly here, whereas GetPaymentByUid converts it with
                // Convert.ToInt32; the column must therefore arrive as Int32 for this method.
                paymentinfo.Userid = (int)rd["Userid"];
            }
            rd.Close();
            return paymentinfo;
        }

        /// <summary>
        /// 通过用户呼号查询缴款记录。
        /// </summary>
        /// <param name="callSign">用户呼号。</param>
        /// <returns>缴款记录表。</returns>
        public static DataTable GetPaymentPrecise(string callSign)
        {
            // Joins each payment to its member through A.UserID=B.ID and adds the member's call
            // sign, region IDs, name and join time to the payment columns.
            string qString = "SELECT A.*, B.CallNumber, B.CityId, B.TownId, B.TrueName, B.JoinTime FROM [PaymentLogs] A, [Members] B";
            qString += " WHERE (A.UserID=B.ID) and B.CallNumber='" + EscapeSql(callSign) + "' ORDER BY A.ID DESC;";
            return SQLite.ExecuteDataSet(qString).Tables[0];
        }

        /// <summary>
        /// 获取用户的所有缴费记录数据表。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>缴费记录数据表。</returns>
        public static DataTable GetPaymentTableByUid(int uid)
        {
            // Ordered by Paymentday, latest first.
            string queryString = "SELECT * FROM [PaymentLogs] WHERE [UserID]=" + uid + " ORDER BY Paymentday DESC;";
            DataSet ds = SQLite.ExecuteDataSet(queryString);
            return ds.Tables[0];
        }

        /// <summary>
        /// 获取最后缴费的有效日期,如果无缴费记录则返缺省日期。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>时间值。</returns>
        public static DateTime GetLastPaymentByUid(int uid)
        {
            // max() over no rows yields NULL, which is how the no-payment case reaches the
            // fallback below.
            string queryString = "SELECT max([Cutoffday]) FROM [PaymentLogs] WHERE [UserID]=" + uid;
            string sTime = SQLite.ExecuteScalarString(queryString);
            // With no payments the string becomes DateTime.MinValue in short-date form, e.g.
            // 0001-01-01 under an ISO culture, so the method never returns an unparsed empty
            // value.
            sTime = string.IsNullOrEmpty(sTime) ? DateTime.MinValue.ToString("d") : sTime;
            // Both the fallback text and the database text are parsed with the current culture, so
            // a user without payments gets DateTime.MinValue back.
            return Convert.ToDateTime(sTime);
        }

        /// <summary>
        /// 取用户收款记录。
        /// </summary>
        /// <param name="cityId">城市范围。</param>
        /// <param name="townId">市区范围。</param>
        /// <param name="dateA">起始时间。</param>
        /// <param name="dateB">结止时间。</param>
        /// <param name="pageIndex">页索引。</param>
        /// <param name="pageSize">每页记录数。</param>
        /// <param name="pageCount">页数。</param>
        /// <param name="totalRows">总记录数。</param>
        /// <returns>记录表。</returns>
        public static DataTable GetPaymentDataTable(int cityId, int townId, DateTime dateA, DateTime dateB, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // Thin wrapper that returns only the first table of the paged DataSet; pageCount and
            // totalRows are filled by the same call.
            return GetPaymentDataSet(cityId, townId, dateA, dateB, pageIndex, pageSize, ref pageCount, ref totalRows).Tables[0];
        }

        /// <summary>
        /// 取用户收款记录。
        /// </summary>
        /// <param name="cityId">城市范围。</param>
        /// <param name="townId">市区范围。</param>
        /// <param name="dateA">起始时间。</param>
        /// <param name="dateB">结止时间。</param>
        /// <param name="pageIndex">页索引。</param>
        /// <param name="pageSize">每页记录数。</param>
        /// <param name="pageCount">页数。</param>
        /// <param name="totalRows">总记录数。</param>
        /// <returns>记录集。</returns>
        public static DataSet GetPaymentDataSet(int cityId, int townId, DateTime dateA, DateTime dateB, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // Member columns are aliased where they would clash, e.g. B.ID becomes MemberId so it
            // does not collide with the payment's own ID.
            string queryString = "SELECT A.*, B.ID as MemberId, B.Serialnum, B.CallNumber, B.CityId, B.TownId, B.TrueName, B.Gender, B.JoinTime FROM [PaymentLogs] A, [Members] B";
            queryString += " WHERE (A.UserID=B.ID)";
            // A region filter is added only for positive IDs, so 0 or a negative value means all
            // cities or all towns.
            if (cityId > 0) queryString += " AND B.CityId=" + cityId;
            if (townId > 0) queryString += " AND B.TownId=" + townId;
            // The date range applies only when both ends are set; if either is DateTime.MinValue,
            // no date filter is added at all.
            if (dateA != DateTime.MinValue && dateB != DateTime.MinValue)
            {
                // Both sides go through SQLite date(...,'localtime'), so comparison is by calendar
                // day and both ends are inclusive. For example, dateA 2020-03-01T15:00 and dateB
                // 2020-03-05T08:00 keep payments on days 1 through 5. The "s" format writes
                // yyyy-MM-ddTHH:mm:ss, which date() can parse.
                queryString += " AND date(A.PaymentDay,'localtime')>=date('" + dateA.ToString("s") + "', 'localtime') AND date(A.PaymentDay,'localtime')<=date('" + dateB.ToString("s") + "', 'localtime')";
            }
            // The full query, ORDER BY included, is built before paging so that SQLitePaging works
            // on a fixed, sorted row set.
            queryString += " ORDER BY A.ID DESC;";
            // Pagination both returns the requested page and writes the page count and total row
            // count back through the ref parameters.
            return SQLitePaging.Pagination(queryString, pageIndex, pageSize, ref pageCount, ref totalRows);
        }

        #endregion

        #region 管理员操作

        /// <summary>
        /// 获取全部管理员列表。
        /// </summary>
        /// <returns>数据表。</returns>
        public static DataTable GetAdminDataTable
        {
            get
            {
                // Being a property getter, this runs a new query on every access; admins are
                // listed by most recent LastTime first.
                string queryString = "SELECT * FROM [Admin] order by LastTime desc;";
                DataSet ds = SQLite.ExecuteDataSet(queryString);
                return ds.Tables[0];
            }
        }
        /// <summary>
        /// 管理员登录。登录成功写cookie
        /// </summary>
        public static bool AdminLogin(string user, string password)
        {
            bool result = false;
            // Column positions matter below: 0 ID, 1 AdminName, 2 Password, 3 TrueName, 4 CityID,
            // 5 TownId, 6 Root.
            string queryString = "SELECT [ID], [AdminName], [Password], [TrueName], [CityID], [TownId], [Root] FROM [Admin] WHERE [AdminName]='" + EscapeSql(user) + "';";
            IDataReader rd = SQLite.ExecuteReader(queryString);
            //定位管理员
            int fromid = 0;            
            string myPass;
            string userInfo;
            // Only the first admin with that exact name is checked.
            if (rd.Read())
            {
                myPass = rd.GetString(2);
                // The password is compared with string.CompareTo, a culture-aware comparison, so
                // success needs a result of 0; it is not compared as a hash.
                if (myPass.CompareTo(password) == 0)
                {
                    fromid = Convert.ToInt32(rd[0]);
                    // The cookie payload leaves out the password column (index 2): for example ID
                    // 3, name ops, true name Li, city 5, town 0, root 1 becomes "3|ops|Li|5|0|1".
                    string[] args = new string[6] { rd[0].ToString(), rd[1].ToString(), rd[3].ToString(), rd[4].ToString(), rd[5].ToString(), rd[6].ToString() };
                    userInfo = string.Format("{0}|{1}|{2}|{3}|{4}|{5}", args);
                    // The payload is stored under the cookie name hamAdmin_user after passing
                    // through Confuse.DESEncrypt.
                    WebCookie.SetCookie("hamAdmin_user", Confuse.DESEncrypt(userInfo));
                    result = true;
                }
            }
            rd.Close();
            // This update runs after every attempt and records the caller's IP and the current
            // local time. When the name is unknown or the password differs, fromid is still 0, so
            // the statement targets the row with ID 0.
            SQLite.ExecuteNonQuery("update [Admin] set LoginIP='" + Confuse.IPAddress + "', LastTime=datetime('now', 'localtime') where [ID]=" + fromid);
            return result;
        }


        /// <summary>
        /// 获取管理员身份。
        /// </summary>
        /// <returns>管理员身份实体。</returns>
        public static Admin GetAdminInfo(int id)
        {
            // DataFactory<Admin> builds the entity from the reader.
            string querystring = "SELECT * FROM [Admin] WHERE ID=" + id;
            return DataFactory<Admin>.Instance.GetReader(SQLite.ExecuteReader(querystring));
        }

        #endregion

        #region 业务日志

        /// <summary>
        /// 取记录实体。
        /// </summary>
        /// <param name="id">记录键。</param>
        /// <returns>记录实体。</returns>
        public static MattersLog GetMattersLogInfo(int id)
        {
            // Returns a default MattersLog when the ID is missing.
            string queryString = "SELECT * FROM [MattersLog] WHERE [ID]=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            MattersLog mattersloginfo = new MattersLog();
            if (rd.Read())
            {
                mattersloginfo.Content = rd["Content"].ToString();
                mattersloginfo.Createtime = (DateTime)rd["Createtime"];
                mattersloginfo.Id = Convert.ToInt32(rd["ID"]);
                // Userid is unboxed as Int32, so the provider must return that column as a 32-bit
                // integer.
                mattersloginfo.Userid = (int)rd["Userid"];
            }
            rd.Close();
            return mattersloginfo;
        }

        /// <summary>
        /// 获取业务审核记录。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>日志内容表。</returns>
        public static DataTable GetMattersLogByUid(int uid)
        {
            // Newest log entries first, by descending ID.
            string queryString = "SELECT * FROM [MattersLog] WHERE [UserID]=" + uid + " Order By ID DESC";
            DataSet ds = SQLite.ExecuteDataSet(queryString);
            return ds.Tables[0];
        }
        #endregion

        #region 行政区域

        /// <summary>
        /// 获取带有省份的城镇名称字符串。
        /// </summary>
        /// <returns>带有省份的名称。</returns>
        public static string GetProAndCity(int cid)
        {
            // Builds "Parent-Name": the region's own name is prefixed with a dash here, and the
            // parent's name is put in front at the end.
            string result = "";
            int pid = 0;
            // Fetches the region's own name and its parent ID; pid stays 0 if no row matches.
            string queryString = "SELECT Pid, Name FROM [Regions] WHERE [id]=" + cid;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            if (rd.Read())
            {
                result += "-" + rd["Name"].ToString();
                // Pid is unboxed as Int32 and is then used as the ID of the second lookup.
                pid = (int)rd["Pid"];
            }
            rd.Close();
            // Looks up the parent by ID. For example, city 12 named X with Pid 1 named P gives
            // "P-X"; a missing city leaves result empty and looks up ID 0 instead.
            string proName = SQLite.ExecuteScalarString("SELECT [Name] FROM [Regions] WHERE [ID]=" + pid);
            return proName + result;
        }

        /// <summary>
        /// 获取省份名称。
        /// </summary>
        /// <returns>省份名称。</returns>
        public static string GetProvinceName(int Id)
        {
            // Matches only top-level rows (Pid=0), so a non-province ID gives no name from
            // ExecuteScalarString.
            string sql = @"SELECT [Name] FROM [Regions] WHERE Pid=0 AND ID=" + Id;
            return SQLite.ExecuteScalarString(sql);
        }

        /// <summary>
        /// 获取省级及其子项行政区域列表。
        /// </summary>
        /// <param name="pid">父ID。</param>
        /// <returns>列表结果。</returns>
        public static List<Regions> GetRegionsList(int pid)
        {
            List<Regions> regionsList = new List<Regions>();
            // Returns the direct children of pid, one level only; pid 0 gives the top-level
            // regions.
            string queryString = "SELECT * FROM [Regions] WHERE Pid=" + pid;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            while (rd.Read())
            {
                Regions regionsinfo = new Regions();
                regionsinfo.Id = Convert.ToInt32(rd["ID"]);
                regionsinfo.Pid = Convert.ToInt32(rd["Pid"]);
                regionsinfo.Name = rd["Name"].ToString();
                regionsinfo.Zip = rd["Zip"].ToString();
                regionsList.Add(regionsinfo);
            }
            rd.Close();
            return regionsList;
        }

        /// <summary>
        /// 获取行政区域实体对象。
        /// </summary>
        /// <param name="id">实体键。</param>
        /// <returns>实体对象。</returns>
        public static Regions GetRegionsInfo(int id)
        {
            Regions regionsinfo = new Regions();
            // Returns a default Regions object when the ID is absent.
            string queryString = "SELECT * FROM [Regions] WHERE id=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            if (rd.Read())
            {
                regionsinfo.Id = Convert.ToInt32(rd["ID"]);
                regionsinfo.Pid = Convert.ToInt32(rd["Pid"]);
                regionsinfo.Name = rd["Name"].ToString();
                regionsinfo.Zip = rd["Zip"].ToString();
            }
            rd.Close();
            return regionsinfo;
        }

        /// <summary>
        /// 获取地区名称集。
        /// </summary>
        /// <param name="id">地区编号集。</param>
        /// <returns>地区名称。</returns>
        public static string GetRegionNames(string id)
        {
            // Returns an empty string when the input is null or holds no valid integers, without
            // querying.
            string names = "";
            List<string> ids = new List<string>();
            if (id != null)
            {
                // Accepts a comma list with spaces; each part is parsed and written back with
                // int.ToString, so only numbers reach the IN list. For example "3, x ,5" becomes
                // "3,5".
                foreach (string part in id.Split(','))
                {
                    int n;
                    // Parts that are not integers are dropped silently, not reported.
                    if (int.TryParse(part.Trim(), out n))
                    {
                        ids.Add(n.ToString());
                    }
                }
            }
            // Guards against building "IN()", which SQLite would reject.
            if (ids.Count == 0)
            {
                return names;
            }
            // Names come back in database order, not input order, and a repeated ID in the input
            // yields its name only once.
            string queryString = "SELECT [Pid], [Name] FROM [Regions] WHERE ID in(" + string.Join(",", ids.ToArray()) + ")";
            IDataReader rd = SQLite.ExecuteReader(queryString);
            // Each name is followed by a semicolon and the trailing one is trimmed below; TrimEnd
            // removes every trailing ';', including one that ends the last name itself.
            while (rd.Read())
            {
                names += (rd[1] + ";");
            }
            //去掉最后一个分号
            names = names.TrimEnd(';');
            rd.Close();
            return names;
        }

        /// <summary>
        /// 获取地区名称。
        /// </summary>
        /// <param name="id">地区编号。</param>
        /// <returns>地区名称。</returns>
        public static string GetRegionName(int id)
        {
            string name = "";
            string queryString = "SELECT [Pid], [Name] FROM [Regions] WHERE ID=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            if (rd.Read())
            {
                name = rd[1].ToString();
            }
            rd.Close();
            return name;
        }

        /// <summary>
        /// 获取地区名称。
        /// </summary>
        /// <param name="id">地区编号。</param>
        /// <returns>地区名称。</returns>
        public static string GetRegionNiva(int id)
        {
            // The label always starts with the name of region 1 as a top-level row, whatever the
            // requested ID.
            string result = GetProvinceName(1);
            string name = string.Empty;
            int pid = 0;
            // Reads the region and its parent; if no row matches, pid stays 0 and name stays
            // empty.
            string queryString = "SELECT [Pid], [Name] FROM [Regions] WHERE ID=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            if (rd.Read())
            {
                pid = (int)rd[0];
                name = rd[1].ToString();
            }
            rd.Close();
            //上级就是本省(城市)时不再重复省名
            string parentName = pid == 1 ? string.Empty : GetRegionName(pid);
            // A parent ID of 1 is skipped so the province is not repeated. Example: town 30 under
            // city 12 gives "Prov-City12-Town30", while city 12 directly under 1 gives
            // "Prov-City12"; an unknown ID gives just "Prov".
            if (!string.IsNullOrEmpty(parentName))
            {
                result = result + "-" + parentName;
            }
            if (!string.IsNullOrEmpty(name))
            {
                result = result + "-" + name;
            }
            return result;
        }

        #endregion

        #region 用户功能

        /// <summary>
        /// 判断呼号是否被使用。
        /// </summary>
        /// <param name="callsign">需要判断的呼号。</param>
        /// <returns>已被使用则返回大于0的值,否则返回0。</returns>
        public static int GetSignCount(string callsign)
        {
            // Counts exact matches; any value above 0 means the call sign is already taken,
            // whatever the member's status.
            string queryString = "SELECT Count(ID) FROM [Members] WHERE  Callnumber='" + EscapeSql(callsign) + "'";
            return SQLite.ExecuteScalarInt(queryString);
        }

        /// <summary>
        /// 呼号匹配。
        /// </summary>
        /// <param name="key">呼号的头字符。</param>
        /// <returns>呼号列表。</returns>
        public static List<string> LoadCallsign(string key)
        {
            // Suggests at most 20 call signs that start with key, ascending, from members with
            // Status 0 only. Since EscapeSql only doubles quotes, % or _ typed in key still act as
            // LIKE wildcards.
            string queryString = @"SELECT Callnumber FROM [Members] WHERE Status=0 AND Callnumber like '" + EscapeSql(key) + "%' order by Callnumber asc limit 0, 20;";
            IDataReader rd = SQLite.ExecuteReader(queryString);
            List<string> _list = new List<string>();
            while (rd.Read())
            {
                _list.Add(rd[0].ToString());
            }
            rd.Close();
            return _list;
        }


        /// <summary>
        /// 检查是否存在与用名呼号重复的其它记录,以判断是否尚可用.
        /// </summary>
        /// <param name="field">要修改的字段</param>
        /// <param name="value">提供的值</param>
        /// <param name="fromid">修改的记录ID</param>
        public static string CheckMemberInfo(string field, string value, int fromid)
        {
            // The field name is bracket-quoted and the value quote-escaped; the record being
            // edited (fromid) is left out so that keeping its own value still counts as available.
            string queryString = "SELECT COUNT([ID]) FROM [Members] WHERE " + QuoteName(field) + "='" + EscapeSql(value) + "' and [id]<>" + fromid;
            // Returns the strings "true" and "false" rather than a bool: "true" when no other
            // member holds the value.
            if (SQLite.ExecuteScalarInt(queryString) <= 0)
            {
                return "true";
            }
            return "false";
        }

        /// <summary>
        /// 取得个人全面信息。
        /// </summary>
        /// <param name="id">成员的流水号。</param>
        /// <returns>成员全面信息实体。</returns>
        public static Members GetMemberAllInfo(int id)
        {
            // Copies every Members column into a new entity; a missing ID returns a default
            // Members object.
            string queryString = "SELECT * FROM [Members] WHERE [ID]=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            Members memberinfo = new Members();
            if (rd.Read())
            {
                memberinfo.Address = rd["Address"].ToString();
                memberinfo.Birthday = (DateTime)rd["Birthday"];
                memberinfo.Birthplace = rd["Birthplace"].ToString();
                memberinfo.Callnumber = rd["Callnumber"].ToString();
                memberinfo.Cardid = rd["Cardid"].ToString();
                memberinfo.Company = rd["Company"].ToString();
                memberinfo.Conyaddress = rd["Conyaddress"].ToString();
                memberinfo.Conyzip = rd["Conyzip"].ToString();
                memberinfo.Createtime = (DateTime)rd["Createtime"];
                memberinfo.Education = rd["Education"].ToString();
                memberinfo.Email = rd["Email"].ToString();
                memberinfo.Fmlyaddress = rd["Fmlyaddress"].ToString();
                memberinfo.Fmlyphone = rd["Fmlyphone"].ToString();
                memberinfo.Fmlyzip = rd["Fmlyzip"].ToString();
                memberinfo.Gender = rd["Gender"].ToString();
                memberinfo.Id = Convert.ToInt32(rd["ID"]);
                memberinfo.Intview = (int)rd["Intview"];
                memberinfo.Jobtitle = rd["Jobtitle"].ToString();
                memberinfo.Jointime = (DateTime)rd["Jointime"];
                memberinfo.Journal = rd["Journal"].ToString();
                memberinfo.Levels = rd["Levels"].ToString();
                memberinfo.Mobile = rd["Mobile"].ToString();
                memberinfo.Nation = rd["Nation"].ToString();
                memberinfo.Officephone = rd["Officephone"].ToString();
                memberinfo.Oicq = rd["Oicq"].ToString();
                memberinfo.Position = rd["Position"].ToString();
                memberinfo.Remarks = rd["Remarks"].ToString();
                memberinfo.Provid = (int)rd["ProvId"];
                memberinfo.Cityid = (int)rd["CityId"];
                memberinfo.Townid = (int)rd["TownId"];
                // The area label uses TownId when it is non-zero, otherwise CityId. GetRegionNiva
                // runs further queries while this reader is still open.
                memberinfo.AreaInfo = GetRegionNiva(memberinfo.Townid == 0 ? memberinfo.Cityid : memberinfo.Townid);
                memberinfo.Serialnum = (int)rd["Serialnum"];
                memberinfo.Status = (int)rd["Status"];
                memberinfo.Truename = rd["Truename"].ToString();
                memberinfo.Updatetime = (DateTime)rd["Updatetime"];
                memberinfo.Zip = rd["Zip"].ToString();
            }
            rd.Close();
            return memberinfo;
        }

        /// <summary>
        /// 会员登录验证,结果写入cookie。
        /// </summary>
        /// <param name="name">用户登录名。</param>
        /// <param name="password">用户登录密码。</param>
        /// <returns>登录结果。</returns>
        public static bool MemberLogin(string name, string password)
        {
            bool result = false;
            // Only members with status 1 can log in; the name is matched exactly against the call
            // sign after Confuse.safeValue.
            string queryString = "SELECT [ID], [TrueName], [Callnumber], [Password] FROM [Members] WHERE [Callnumber]='" + Confuse.safeValue(name) + "' and status=1";
            IDataReader rd = SQLite.ExecuteReader(queryString);
            string userInfo;
            // Short-circuit order matters: the password column is read only when a row exists. The
            // comparison ignores case under invariant culture.
            if (rd.Read() && password.Equals(rd[3].ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                result = true;
                // The cookie payload is ID|TrueName|Callnumber, e.g. "42|Wang|BG1ABC", stored
                // under hamradio_user after Confuse.DESEncrypt.
                string[] args = new string[3] { rd[0].ToString(), rd[1].ToString(), rd[2].ToString() };
                userInfo = string.Format("{0}|{1}|{2}", args);
                WebCookie.SetCookie("hamradio_user", Confuse.DESEncrypt(userInfo));
            }
            rd.Close();
            return result;
        }
        /// <summary>
        /// 通过用户ID获取呼号。
        /// </summary>
        /// <param name="uid">用户ID。</param>
        /// <returns>用户呼号。</returns>
        public static string GetMemberCalling(int uid)
        {
            // Returns the call sign for the ID, as ExecuteScalarString gives it when no row
            // matches.
            return SQLite.ExecuteScalarString("SELECT [Callnumber] FROM [Members] WHERE [ID]=" + uid);
        }
        /// <summary>
        /// 取用户共用信息。
        /// </summary>
        /// <param name="id">用户编号。</param>
        /// <returns>成员共用信息实体。</returns>
        public static Members GetMemberPubInfo(int id)
        {
            // Selects only the public columns, so fields such as Password, Cardid and Birthday
            // stay at their defaults in the returned entity.
            string queryString = "SELECT [ID], [Callnumber],[SerialNum],[TrueName],[Gender],[Address],[Zip],[Email],[OfficePhone],[OICQ],[Levels],[Mobile],[UpdateTime],[IntView],Status,[CityId],[TownId] FROM [Members] WHERE [ID]=" + id;
            IDataReader rd = SQLite.ExecuteReader(queryString);
            Members memberinfo = new Members();
            if (rd.Read())
            {
                memberinfo.Id = Convert.ToInt32(rd["ID"]);
                memberinfo.Callnumber = rd["Callnumber"].ToString();
                memberinfo.Serialnum = Convert.ToInt32(rd["Serialnum"]);
                memberinfo.Truename = rd["Truename"].ToString();
                memberinfo.Gender = rd["Gender"].ToString();
                memberinfo.Address = rd["Address"].ToString();
                memberinfo.Zip = rd["Zip"].ToString();
                memberinfo.Email = rd["Email"].ToString();
                memberinfo.Officephone = rd["Officephone"].ToString();
                memberinfo.Oicq = rd["Oicq"].ToString();
                memberinfo.Levels = rd["Levels"].ToString();
                memberinfo.Mobile = rd["Mobile"].ToString();
                memberinfo.Status = Convert.ToInt32(rd["Status"]);
                memberinfo.Updatetime = (DateTime)rd["Updatetime"];
                memberinfo.Cityid = Convert.ToInt32(rd["CityId"]);
                memberinfo.Townid = Convert.ToInt32(rd["TownId"]);
                memberinfo.AreaInfo = GetRegionNiva(memberinfo.Townid == 0 ? memberinfo.Cityid : memberinfo.Townid);
                memberinfo.Intview = Convert.ToInt32(rd["IntView"]);
            }
            rd.Close();
            return memberinfo;
        }

        /// <summary>
        /// 用户搜索结果。
        /// </summary>
        /// <param name="name">名称关键字。</param>
        /// <param name="calling">呼号关键字。</param>
        public static List<Members> GetMemberPubList(string name, string calling)
        {
            string queryString = "";
            // A non-empty call-sign keyword takes precedence; the name keyword is used only when
            // calling is null or empty.
            if (string.IsNullOrEmpty(calling))
            {
                queryString = "SELECT id FROM [Members] WHERE [TrueName] like '%" + Confuse.safeValue(name) + "%' and status=1 limit 0, 50";
            }
            else
            {
                queryString = "SELECT id FROM [Members] WHERE [CallNumber] like '%" + Confuse.safeValue(calling) + "%' and status=1 limit 0, 50";
            }
            // The inner query caps matches at 50 active (status 1) IDs, and the outer query then
            // fetches their columns sorted by call sign, so at most 50 members are returned.
            string searchString = "SELECT [ID],[Levels],[Callnumber],[SerialNum],[TrueName],[Gender],[Address],[Zip],[Email],[OfficePhone],[OICQ],[Mobile],[Company],[UpdateTime],[Cityid],[Townid] FROM [Members] WHERE [ID] IN(" + queryString + ") ORDER BY CallNumber;";
            List<Members> memberList = new List<Members>();
            IDataReader rd = SQLite.ExecuteReader(searchString);
            while (rd.Read())
            {
                Members memberinfo = new Members();
                memberinfo.Id = Convert.ToInt32(rd["ID"]);
                memberinfo.Callnumber = rd["Callnumber"].ToString();
                memberinfo.Serialnum = Convert.ToInt32(rd["Serialnum"]);
                memberinfo.Truename = rd["Truename"].ToString();
                memberinfo.Gender = rd["Gender"].ToString();
                memberinfo.Address = rd["Address"].ToString();
                memberinfo.Levels = rd["Levels"].ToString();
                memberinfo.Zip = rd["Zip"].ToString();
                memberinfo.Email = rd["Email"].ToString();
                memberinfo.Cityid = Convert.ToInt32(rd["Cityid"]);
                memberinfo.Townid = Convert.ToInt32(rd["Townid"]);
                // Each row triggers GetRegionNiva, which runs more queries per member while the
                // outer reader stays open.
                memberinfo.AreaInfo = GetRegionNiva(memberinfo.Townid == 0 ? memberinfo.Cityid : memberinfo.Townid);
                memberinfo.Officephone = rd["Officephone"].ToString();
                memberinfo.Oicq = rd["Oicq"].ToString();
                memberinfo.Mobile = rd["Mobile"].ToString();
                memberinfo.Company = rd["Company"].ToString();
                memberinfo.Updatetime = (DateTime)rd["Updatetime"];
                memberList.Add(memberinfo);
            }
            rd.Close();
            return memberList;
        }

        /// <summary>
        /// 检查预申请用户
        /// </summary>
        /// <param name="calling">呼号。</param>
        /// <returns>成员全面信息实体,未找到返回null。</returns>
        public static Members GetReserveMember(string calling)
        {
            // Exact call-sign match with no status filter, so pending and approved members are
            // both found.
            string queryString = "SELECT id FROM [Members] WHERE [CallNumber]='" + Confuse.safeValue(calling) + "'";
            int id = SQLite.ExecuteScalarInt(queryString);
            // An ID of 0 is treated as not found; otherwise the full record is loaded with a
            // second query.
            if (id != 0)
                return DataReader.GetMemberAllInfo(id);
            return null;
        }

        /// <summary>
        /// 找回密码用户搜索结果。
        /// </summary>
        /// <param name="name">名称关键字。</param>
        /// <param name="calling">呼号关键字。</param>
        /// <returns>0为未找到用户 大于0表示搜到</returns>
        public static int GetMemberFindResult(string name, string calling)
        {
            string queryString = "";
            // Name takes precedence when given; only an empty name falls back to an exact
            // call-sign match. When several rows match, the scalar is the first ID returned.
            if (!string.IsNullOrEmpty(name))
            {
                queryString = "SELECT id FROM [Members] WHERE [TrueName]='" + Confuse.safeValue(name) + "'";
            }
            else
            {
                queryString = "SELECT id FROM [Members] WHERE [CallNumber]='" + Confuse.safeValue(calling) + "'";
            }
            return SQLite.ExecuteScalarInt(queryString);
        }

        /// <summary>
        /// 找回密码用户搜索结果。
        /// </summary>
        /// <param name="email">电子邮件。</param>
        /// <returns>0为未找到用户 大于0表示搜到</returns>
        public static int GetMemberFindResult(string email)
        {
            // Exact email match; the returned ID, or 0, tells the caller whether a member was
            // found.
            string queryString = "SELECT id FROM [Members] WHERE [Email]='" + Confuse.safeValue(email) + "'";
            return SQLite.ExecuteScalarInt(queryString);
        }

        #endregion

        #region 会员管理

        /// <summary>
        /// 取用户记录集。
        /// </summary>
        /// <returns>记录集。</returns>
        public static DataSet GetMembersDataSet(int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // All members, newest ID first, paged by SQLitePaging.
            string queryString = "SELECT * FROM [Members] ORDER BY [ID] DESC";
            return SQLitePaging.Pagination(queryString, pageIndex, pageSize, ref pageCount, ref totalRows);
        }

        /// <summary>
        /// 取得用户记录集
        /// </summary>
        /// <param name="status">用户状态。0：未审核；1：已审核</param>
        /// <param name="pageIndex">当前页索引。</param>
        /// <param name="pageSize">每页记录数。</param>
        /// <param name="pageCount">返回页数。</param>
        /// <param name="totalRows">返回记录数。</param>
        /// <returns>用户列表。</returns>
        public static IList<Members> GetMembersList(int status, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // Status is appended as a number: 0 lists unreviewed members, 1 reviewed ones.
            string queryString = "SELECT * FROM [Members] Where [Status]=" + status + "  ORDER BY [ID] DESC";
            // ViewConvert<Members> turns the paged DataSet into a typed list.
            return ViewConvert<Members>.ToList(SQLitePaging.Pagination(queryString, pageIndex, pageSize, ref pageCount, ref totalRows));
        }

        /// <summary>
        /// 取用户注册搜索结果记录集。
        /// </summary>
        /// <param name="formIndex">查询方式:0=CallNumber,1=TrueName,2=SerialNum,3=Zip</param>
        /// <param name="pre">精准度:0=%value%,1=value</param>
        /// <param name="key">关键字</param>
        /// <param name="sortkey">排序字段</param>
        /// <param name="mode">排序模式:0=降序,1=升序</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>记录集。</returns>
        public static DataSet GetMembersFindDataSet(int cityid, int townid, int status, int formIndex, int pre, string key, string sortkey, int mode, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            string targetSearchString = "";
            // Any formIndex other than 1, 2 or 3, including 0 and negative values, searches
            // CallNumber.
            switch (formIndex)
            {
                case 1:
                    targetSearchString = "TrueName";
                    break;
                case 2:
                    targetSearchString = "SerialNum";
                    break;
                case 3:
                    targetSearchString = "ZIP";
                    break;
                default:
                    targetSearchString = "CallNumber";
                    break;
            }
            // The column is fixed by the switch above, not taken from the caller, so it is
            // bracketed here without QuoteName.
            string searchString = "SELECT * FROM [Members] WHERE [" + targetSearchString + "]";
            // pre 0 gives a contains match; any other value gives exact equality. No space is
            // needed before LIKE or = because the closing bracket ends the identifier.
            if (pre == 0)
            {
                searchString += "LIKE '%" + EscapeSql(key) + "%'";
            }
            else
            {
                searchString += "='" + EscapeSql(key) + "'";
            }
            // Region filters apply only for positive IDs, while Status is always filtered.
            if (cityid > 0)
            {
                searchString += " AND [CityID]=" + cityid;
            }
            if (townid > 0)
            {
                searchString += " AND [TownID]=" + townid;
            }
            // Example: formIndex 1, pre 1, key Li, cityid 3, townid 0, status 1, sortkey ID, mode
            // 0 gives "WHERE [TrueName]='Li' AND [CityID]=3 AND [Status]=1 ORDER BY [ID] DESC".
            searchString += " AND [Status]=" + status;
            // The sort column comes from the caller, so it goes through QuoteName, which throws
            // ArgumentException on a name containing ']'.
            searchString += " ORDER BY " + QuoteName(sortkey) + " " + (mode == 0 ? "DESC" : "ASC");
            return SQLitePaging.Pagination(searchString, pageIndex, pageSize, ref pageCount, ref totalRows);
        }
        /// <summary>
        /// 管理员快速查找
        /// </summary>
        /// <param name="key">关键字。</param>
        /// <param name="sortKey">排序字段。</param>
        /// <param name="sortMode">排序模式:0=降序,其它=升序。</param>
        /// <param name="pageIndex">页索引。</param>
        /// <param name="pageSize">每页记录数。</param>
        /// <param name="pageCount">返回页数。</param>
        /// <param name="totalRows">返回记录数。</param>
        /// <returns>用户列表。</returns>
        public static IList<Members> GetMembersQuickFind(string key, string sortKey, int sortMode, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // Serialnum is the fallback field when neither pattern below matches the key.
            string targetField = "Serialnum";
            // Read as a regular expression, [^\0-ÿ] matches any character above U+00FF, such as
            // Chinese text, so such keys search TrueName.
            if (Confuse.IsMatch(@"[^\0-ÿ]", key))
            {
                targetField = "TrueName";
            }
            else if (Confuse.IsMatch(@"[a-z].+", key))
            {
                targetField = "CallNumber";
            }

            // Always a contains match on the chosen field, with no status filter; sortMode 0 sorts
            // descending and anything else ascending.
            string queryString = "SELECT * FROM [Members] WHERE [" + targetField + "] LIKE '%" + EscapeSql(key) + "%' ORDER BY " + QuoteName(sortKey) + " " + (sortMode == 0 ? "DESC" : "ASC");
            return ViewConvert<Members>.ToList(SQLitePaging.Pagination(queryString, pageIndex, pageSize, ref pageCount, ref totalRows));
        }
        /// <summary>
        /// 根据status判断展示哪些状态的用户
        /// </summary>
        /// <param name="status">用户状态。</param>
        /// <param name="sortkey">排序字段。</param>
        /// <param name="mode">排序模式:0=降序,其它=升序。</param>
        /// <param name="pageIndex">页索引。</param>
        /// <param name="pageSize">每页记录数。</param>
        /// <param name="pageCount">返回页数。</param>
        /// <param name="totalRows">返回记录数。</param>
        /// <returns>记录集。</returns>
        public static DataSet GetMembersSortKeyDataSet(int status, string sortkey, int mode, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // Lists members of one status ordered by a caller-chosen, bracket-quoted column.
            string searchString = "SELECT * FROM [Members] WHERE [Status]=" + status + " ORDER BY " + QuoteName(sortkey) + " " + (mode == 0 ? "DESC" : "ASC");
            return SQLitePaging.Pagination(searchString, pageIndex, pageSize, ref pageCount, ref totalRows);
        }

        #endregion
        #region 前台公告

        /// <summary>
        /// 取CMS公告集。
        /// </summary>
        /// <returns>记录集。</returns>
        public static DataSet GetNewsDataSet(int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {
            // All news items, newest ID first, paged.
            string queryString = "SELECT * FROM [News] ORDER BY [ID] DESC";
            return SQLitePaging.Pagination(queryString, pageIndex, pageSize, ref pageCount, ref totalRows);
        }

        /// <summary>
        /// 根据ID取新闻浏览。
        /// </summary>
        /// <param name="id">新闻ID。</param>
        /// <returns>新闻浏览实体。</returns>
        public static News GetNewsByID(int id, bool updateview)
        {
            // The view update runs before the select, so any change it makes to the row is already
            // in the values read below.
            if (updateview) DataWriter.UpdateNewsView(id, 1);
            string queryString = "SELECT * FROM [News] WHERE [ID]=" + id.ToString();
            IDataReader rd = SQLite.ExecuteReader(queryString);
            News newsinfo = new News();
            if (rd.Read())
            {
                newsinfo.Id = Convert.ToInt32(rd["ID"]);
                // The (string) casts require non-null text; a DBNull Subject or Content would
                // throw InvalidCastException.
                newsinfo.Subject = (string)rd["Subject"];
                newsinfo.Content = (string)rd["Content"];
                newsinfo.Intview = (int)rd["Intview"];
                newsinfo.Visible = (int)rd["Visible"];
                newsinfo.Istop = (int)rd["isTop"];
                newsinfo.Createtime = (DateTime)rd["Createtime"];
            }
            rd.Close();
            return newsinfo;
        }
        #endregion
    }
}
