/*
 * Static write operations against a SQLite database for shortcuts, certificates, permits, payment
 * logs, admins, notes, regions, members and news. Most save methods follow one pattern: an Id
 * above zero switches the statement from INSERT to an UPDATE of that row, values are bound as
 * named parameters built by SQLite.InParam, and the method returns either the ExecuteNonQuery
 * result or, where the SQL ends with a select, the row id read through ExecuteScalarInt.
 * Certificate writes and deletes are followed by a second statement that recomputes the member's
 * Levels from the certificates that remain, so that order matters.
 */
using System;
using System.Data;
using System.Data.SQLite;

using SyvoDex.DataWrap;

namespace SyvoDex.DataWrap
{
    public class DataWriter
    {
        #region 快捷键设置

        public static int AddShortcut(Shortcut enty)
        {
            string[] filter = new string[] { "UserID", "Random", "Email" };//过滤器,有这些字段的时候自动添加
            return DataFactory<Shortcut>.Instance.InsertModel("Shortcut", filter, enty);
        }

        public static int DeleteShortcut(int id)
        {
            return SQLite.ExecuteNonQuery("delete from Shortcut where id=" + id);
        }
        #endregion

        #region 终端证书
        public static int SetCertificates(Certificates obj)
        {
            string insertsql = "INSERT INTO [Certificates]([UserID],[Number],[IssueTime],[CutoffDay],[Level]) VALUES(@UserID,@Number,@IssueTime,@CutoffDay,@Level);";
            // An Id of zero or less inserts a new certificate. A positive Id rewrites every listed
            // column of that row, and the Id is placed into the SQL text rather than bound as a
            // parameter.
            if (obj.Id > 0)
                insertsql = "UPDATE [Certificates] SET [UserID]=@UserID,[Number]=@Number,[IssueTime]=@IssueTime,[CutoffDay]=@CutoffDay,[Level]=@Level WHERE [ID]=" + obj.Id;

            // The five parameters match the placeholders of both the insert and the update, so one
            // array serves either statement.
            SQLiteParameter[] parms = new SQLiteParameter[5];
            parms[0] = SQLite.InParam("@UserID", DbType.Int32, 4, obj.Userid);
            parms[1] = SQLite.InParam("@Number", DbType.AnsiString, 50, obj.Number);
            parms[2] = SQLite.InParam("@IssueTime", DbType.DateTime, 8, obj.Issuetime);
            parms[3] = SQLite.InParam("@CutoffDay", DbType.DateTime, 8, obj.Cutoffday);
            parms[4] = SQLite.InParam("@Level", DbType.Int32, 4, obj.Level);

            // rows keeps the result of the certificate write; the member update below does not
            // change the value returned.
            int rows = SQLite.ExecuteNonQuery(insertsql, parms);

            // After each certificate write, the member's Levels is set to the lowest Level among
            // that user's certificates (ascending order, first row). Example: certificates with
            // Level 3 and 1 give Levels = 1; with none left, the subquery yields NULL. Only the
            // member given by obj.Userid is recomputed.
            string sql = "UPDATE [Members] SET Levels=(select Level from [Certificates] where UserID={0} order by [Level] asc limit 0, 1)  where ID={0};";
            SQLite.ExecuteNonQuery(string.Format(sql, obj.Userid));
            return rows;
        }

        public static void CertificateDelete(int id, int uid)
        {
            // The delete runs first so that the recomputation below sees only the remaining
            // certificates; uid has to be the owner of the deleted row for Levels to follow it.
            SQLite.ExecuteNonQuery("Delete From [Certificates] Where ID=" + id);

            string sql = "UPDATE [Members] SET Levels=(select Level from [Certificates] where UserID={0} order by [Level] asc limit 0, 1)  where ID={0};";
            SQLite.ExecuteNonQuery(string.Format(sql, uid));
        }
        #endregion

        #region 工作许可证
        public static int SetPermits(Permits obj)
        {
            string insertsql = "INSERT INTO [Permits]([UserID],[Number],[IssueTime],[CutoffDay]) VALUES(@UserID,@Number,@IssueTime,@CutoffDay);";
            // Same insert-or-update choice on Id as SetCertificates, but no member column is
            // touched after the write.
            if (obj.Id > 0)
                insertsql = "UPDATE [Permits] SET [UserID]=@UserID,[Number]=@Number,[IssueTime]=@IssueTime,[CutoffDay]=@CutoffDay WHERE [ID]=" + obj.Id;
            SQLiteParameter[] parms = new SQLiteParameter[4];
            parms[0] = SQLite.InParam("@UserID", DbType.Int32, 4, obj.Userid);
            parms[1] = SQLite.InParam("@Number", DbType.AnsiString, 50, obj.Number);
            parms[2] = SQLite.InParam("@IssueTime", DbType.DateTime, 8, obj.Issuetime);
            parms[3] = SQLite.InParam("@CutoffDay", DbType.DateTime, 8, obj.Cutoffday);
            return SQLite.ExecuteNonQuery(insertsql, parms);
        }

        public static void PermitsDelete(int id)
        {
            SQLite.ExecuteNonQuery("Delete From [Permits] Where ID=" + id);
        }
        #endregion

        #region 缴费记录

        public static int SetPaymentLogs(PaymentLogs obj)
        {
            string insertsql = "INSERT INTO [PaymentLogs]([UserID],[Amount],[PaymentDay],[CutoffDay]) VALUES(@UserID,@Amount,@PaymentDay,@CutoffDay);";
            // A positive Id updates that payment row in place; otherwise a new row is inserted.
            if (obj.Id > 0)
                insertsql = "UPDATE [PaymentLogs] SET [UserID]=@UserID,[Amount]=@Amount,[PaymentDay]=@PaymentDay,[CutoffDay]=@CutoffDay WHERE [ID]=" + obj.Id;

            SQLiteParameter[] parms = new SQLiteParameter[4];
            parms[0] = SQLite.InParam("@UserID", DbType.Int32, 4, obj.Userid);
            parms[1] = SQLite.InParam("@Amount", DbType.Int32, 4, obj.Amount);
            parms[2] = SQLite.InParam("@PaymentDay", DbType.DateTime, 8, obj.Paymentday);
            parms[3] = SQLite.InParam("@CutoffDay", DbType.DateTime, 8, obj.Cutoffday);
            return SQLite.ExecuteNonQuery(insertsql, parms);
        }

        public static int DeletePaymentByid(int id)
        {
            string sql = "DELETE FROM [PaymentLogs] WHERE ID=" + id;
            // Returns the ExecuteNonQuery result for the delete by ID.
            return SQLite.ExecuteNonQuery(sql);
        }
        #endregion

        #region 管理员相关
        public static int SetAdminInfo(Admin enty)
        {
            string dataTable = "Admin";
            string[] filter;
            filter = new string[] { "cityid", "Adminname", "Password", "Root", "Truename", "Townid" };
            int RetID = 0;
            // Only an Id of exactly 0 inserts through DataFactory; any other Id, negative
            // included, updates the row whose ID matches.
            if (enty.Id == 0)
            {
                RetID = DataFactory<Admin>.Instance.InsertModel(dataTable, filter, enty);
            }
            else
            {
                // An empty Password drops Password from the update column list, so the stored
                // password is kept. A null Password does not equal "" and so stays in the list.
                if (enty.Password == "")
                    filter = new string[] { "cityid", "Adminname", "Root", "Truename", "Townid" };
                // The filter array names the columns UpdateModel writes, and the string "ID=" + Id
                // selects the row.
                RetID = DataFactory<Admin>.Instance.UpdateModel(dataTable, filter, "ID=" + enty.Id, enty);
            }
            return RetID;
        }
        #endregion

        #region 记事本
        public static int SetMattersLog(MattersLog obj)
        {
            string insertsql = "INSERT INTO [MattersLog]([UserID],[Content]) VALUES(@UserID,@Content);";
            // A positive Id rewrites the note's UserID and Content; otherwise a new note is
            // inserted.
            if (obj.Id > 0)
                insertsql = "UPDATE [MattersLog] SET [UserID]=@UserID,[Content]=@Content WHERE [ID]=" + obj.Id;

            SQLiteParameter[] parms = new SQLiteParameter[2];
            parms[0] = SQLite.InParam("@UserID", DbType.Int32, 4, obj.Userid);
            parms[1] = SQLite.InParam("@Content", DbType.AnsiString, 500, obj.Content);

            return SQLite.ExecuteNonQuery(insertsql, parms);
        }

        public static void DeleteMattersLog(int id)
        {
            SQLite.ExecuteNonQuery("Delete From [MattersLog] Where ID=" + id);
        }
        #endregion

        #region 地区类别相关
          public static Regions SaveChinaArea(Regions area)
        {
            // Both statements end with a select, so ExecuteScalarInt yields a row id: the rowid
            // SQLite assigned after an insert, or the given Id echoed back after an update.
            string insertsql = "INSERT INTO [Regions]([Pid],[Name]) VALUES(@Pid,@Name);select last_insert_rowid();";
            if (area.Id > 0)
                insertsql = "UPDATE [Regions] SET [Pid]=@Pid,[Name]=@Name WHERE [ID]=" + area.Id + "; select " + area.Id;

            SQLiteParameter[] parms = new SQLiteParameter[2];
            parms[0] = SQLite.InParam("@Pid", DbType.Int32, 4, area.Pid);
            parms[1] = SQLite.InParam("@Name", DbType.AnsiString, 30, area.Name);
            // The same object is changed and returned, so a caller still holding area also sees
            // the new Id.
            area.Id = SQLite.ExecuteScalarInt(insertsql, parms);
            
            return area;
        }

        public static int DeleteRegions(int id)
        {
            // Returns -1 and deletes nothing when any member has this id as Cityid or Townid, or
            // when any region names it as Pid. Otherwise it returns the delete's result. Example:
            // a region with two child regions gives -1 until both children are removed.
            string sql = "SELECT COUNT([ID]) FROM [Members] WHERE [Cityid]={0} OR [Townid]={0};";
            if (SQLite.ExecuteScalarInt(string.Format(sql, id)) > 0)
                return -1;
            sql = "SELECT COUNT([ID]) FROM [Regions] WHERE [Pid]=" + id;
            if (SQLite.ExecuteScalarInt(sql) == 0)
                return SQLite.ExecuteNonQuery("DELETE FROM [Regions] WHERE [ID]=" + id);
            return -1;
        }
        #endregion

        #region 会员会类
        public static int UpdateEmail(int uid, string email)
        {
            string sql = "UPDATE [Members] SET [Email]=@Email WHERE [ID]=" + uid;
            SQLiteParameter[] parms = new SQLiteParameter[1];
            // A null email is stored as an empty string.
            parms[0] = SQLite.InParam("@Email", DbType.AnsiString, 200, email ?? "");
            return SQLite.ExecuteNonQuery(sql, parms);
        }


        public static int ChangePassword(int uid, string pwd)
        {
            string sql = "UPDATE [Members] SET [Password]=@Password WHERE [ID]=" + uid;
            SQLiteParameter[] parms = new SQLiteParameter[1];
            // Stores pwd exactly as passed, with null turned into "". Unlike SetMembers, this
            // method does not run it through Confuse.HexToMD5.
            parms[0] = SQLite.InParam("@Password", DbType.AnsiString, 100, pwd ?? "");
            return SQLite.ExecuteNonQuery(sql, parms);
        }

        public static void Delete(int id)
        {
            // Removes only the Members row; rows in other tables that carry this UserID are left
            // in place.
            SQLite.ExecuteNonQuery("Delete From [Members] Where ID=" + id);
        }

        public static int UserModify(Members obj)
        {
            // Updates only the contact columns listed plus UpdateTime; all other member columns
            // keep their stored values.
            string updsql = "UPDATE [Members] SET [Company]=@Company,[OfficePhone]=@OfficePhone,[Address]=@Address,[Zip]=@Zip,[OICQ]=@OICQ,[Email]=@Email,[Remarks]=@Remarks,[UpdateTime]=@UpdateTime WHERE [ID]=@ID;";
            SQLiteParameter[] parms = new SQLiteParameter[9];
            parms[0] = SQLite.InParam("@Company", DbType.AnsiString, 100, obj.Company);
            parms[1] = SQLite.InParam("@OfficePhone", DbType.AnsiString, 20, obj.Officephone);
            parms[2] = SQLite.InParam("@Address", DbType.AnsiString, 200, obj.Address);
            parms[3] = SQLite.InParam("@Zip", DbType.AnsiString, 10, obj.Zip);
            parms[4] = SQLite.InParam("@OICQ", DbType.AnsiString, 15, obj.Oicq);
            parms[5] = SQLite.InParam("@Email", DbType.AnsiString, 200, obj.Email);
            parms[6] = SQLite.InParam("@Remarks", DbType.AnsiString, 500, obj.Remarks);

            // UpdateTime is bound as the local time formatted with the sortable "s" pattern
            // (yyyy-MM-ddTHH:mm:ss), not as a DateTime value.
            parms[7] = SQLite.InParam("@UpdateTime", DbType.DateTime, 8, DateTime.Now.ToString("s"));
            // Here the row id is a bound parameter, not spliced into the SQL text.
            parms[8] = SQLite.InParam("@ID", DbType.Int32, 4, obj.Id);
            return SQLite.ExecuteNonQuery(updsql, parms);
        }

        public static int UpdateCallsign(int uid, string value)
        {
            string sql = "UPDATE [Members] SET [CallNumber]=@CallNumber where id=" + uid;
            SQLiteParameter[] parms = new SQLiteParameter[1];
            // value is upper-cased before saving, so a null value throws NullReferenceException.
            parms[0] = SQLite.InParam("@CallNumber", DbType.AnsiString, 10, value.ToUpper());
            return SQLite.ExecuteNonQuery(sql, parms);
        }

        public static int UpdateMemberStatus(int Id, int value)
        {
            // Status is written as a quoted text literal of the integer; for example, value 1
            // becomes '1'.
            string sql = "UPDATE [Members] SET [Status]='" + value + "' where id=" + Id;
            return SQLite.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 更新成员信息
        /// </summary>
        public static int SetMembers(Members obj)
        {
            // Duplicate check: any other member with the same CallNumber and SerialNum makes the
            // method return -2 without writing. On update, the row itself is excluded through
            // id<>Id.
            string insertsql = "select count(ID) from [Members] where [CallNumber]=@CallNumber and [SerialNum]=" + obj.Serialnum;
            if (obj.Id > 0)
                insertsql += " and id<>" + obj.Id;
            SQLiteParameter[] checkParms = new SQLiteParameter[1];
            checkParms[0] = SQLite.InParam("@CallNumber", DbType.AnsiString, 10, obj.Callnumber ?? "");
            if (SQLite.ExecuteScalarInt(insertsql, checkParms) > 0)
                return -2;


            // The insert ends with last_insert_rowid and the update ends with a select of the Id,
            // so ExecuteScalarInt below returns the member's id in both cases.
            insertsql = "INSERT INTO [Members]([CallNumber],[SerialNum],[TrueName],[Gender],[Education],[Birthplace],[Position],[JobTitle],[Company],[ConyAddress],[ConyZip],[OfficePhone],[CardID],[BirthDay],[FmlyAddress],[FmlyZip],[FmlyPhone],[Address],[Zip],[OICQ],[Email],[Mobile],[Nation],[Journal],[Levels],[Remarks],[ProvId],[CityId],[TownId],[Status],[JoinTime],[UpdateTime]) VALUES(@CallNumber,@SerialNum,@TrueName,@Gender,@Education,@Birthplace,@Position,@JobTitle,@Company,@ConyAddress,@ConyZip,@OfficePhone,@CardID,@BirthDay,@FmlyAddress,@FmlyZip,@FmlyPhone,@Address,@Zip,@OICQ,@Email,@Mobile,@Nation,@Journal,@Levels,@Remarks,@ProvId,@CityId,@TownId,@Status,@JoinTime,@UpdateTime);select last_insert_rowid();";
            if (obj.Id > 0)
            {
                insertsql = "UPDATE [Members] SET [CallNumber]=@CallNumber,[SerialNum]=@SerialNum,[TrueName]=@TrueName,[Gender]=@Gender,[Education]=@Education,[Birthplace]=@Birthplace,[Position]=@Position,[JobTitle]=@JobTitle,[Company]=@Company,[ConyAddress]=@ConyAddress,[ConyZip]=@ConyZip,[OfficePhone]=@OfficePhone,[CardID]=@CardID,[BirthDay]=@BirthDay,[FmlyAddress]=@FmlyAddress,[FmlyZip]=@FmlyZip,[FmlyPhone]=@FmlyPhone,[Address]=@Address,[Zip]=@Zip,[OICQ]=@OICQ,[Email]=@Email,[Mobile]=@Mobile,[Nation]=@Nation,[Journal]=@Journal,[Levels]=@Levels,[Remarks]=@Remarks,[ProvId]=@ProvId,[CityId]=@CityId,[TownId]=@TownId,[Status]=@Status,[JoinTime]=@JoinTime,[UpdateTime]=@UpdateTime WHERE [ID]={0};select {0};";
                insertsql = string.Format(insertsql, obj.Id);
            }

            // There are 32 parameters, one per placeholder shared by both statements. Password is
            // not among them and is written separately below.
            SQLiteParameter[] parms = new SQLiteParameter[32];
            parms[0] = SQLite.InParam("@CallNumber", DbType.AnsiString, 10, obj.Callnumber);
            parms[1] = SQLite.InParam("@SerialNum", DbType.Int32, 4, obj.Serialnum);
            parms[2] = SQLite.InParam("@TrueName", DbType.AnsiString, 10, obj.Truename);
            parms[3] = SQLite.InParam("@Gender", DbType.AnsiString, 4, obj.Gender);
            parms[4] = SQLite.InParam("@Education", DbType.AnsiString, 50, obj.Education);
            parms[5] = SQLite.InParam("@Birthplace", DbType.AnsiString, 50, obj.Birthplace);
            parms[6] = SQLite.InParam("@Position", DbType.AnsiString, 50, obj.Position);
            parms[7] = SQLite.InParam("@JobTitle", DbType.AnsiString, 50, obj.Jobtitle);
            parms[8] = SQLite.InParam("@Company", DbType.AnsiString, 100, obj.Company);
            parms[9] = SQLite.InParam("@ConyAddress", DbType.AnsiString, 200, obj.Conyaddress);
            parms[10] = SQLite.InParam("@ConyZip", DbType.AnsiString, 10, obj.Conyzip);
            parms[11] = SQLite.InParam("@OfficePhone", DbType.AnsiString, 20, obj.Officephone);
            parms[12] = SQLite.InParam("@CardID", DbType.AnsiString, 18, obj.Cardid);
            parms[13] = SQLite.InParam("@BirthDay", DbType.DateTime, 8, obj.Birthday);
            parms[14] = SQLite.InParam("@FmlyAddress", DbType.AnsiString, 200, obj.Fmlyaddress);
            parms[15] = SQLite.InParam("@FmlyZip", DbType.AnsiString, 10, obj.Fmlyzip);
            parms[16] = SQLite.InParam("@FmlyPhone", DbType.AnsiString, 20, obj.Fmlyphone);
            parms[17] = SQLite.InParam("@Address", DbType.AnsiString, 200, obj.Address);
            parms[18] = SQLite.InParam("@Zip", DbType.AnsiString, 10, obj.Zip);
            parms[19] = SQLite.InParam("@OICQ", DbType.AnsiString, 15, obj.Oicq);
            parms[20] = SQLite.InParam("@Email", DbType.AnsiString, 200, obj.Email);
            parms[21] = SQLite.InParam("@Mobile", DbType.AnsiString, 15, obj.Mobile);
            parms[22] = SQLite.InParam("@Nation", DbType.AnsiString, 10, obj.Nation);
            parms[23] = SQLite.InParam("@Journal", DbType.AnsiString, 10, obj.Journal);
            parms[24] = SQLite.InParam("@Levels", DbType.AnsiString, 4, obj.Levels);
            parms[25] = SQLite.InParam("@Remarks", DbType.AnsiString, 500, obj.Remarks);
            parms[26] = SQLite.InParam("@ProvId", DbType.AnsiString, 4, obj.Provid);
            parms[27] = SQLite.InParam("@CityId", DbType.AnsiString, 4, obj.Cityid);
            parms[28] = SQLite.InParam("@TownId", DbType.AnsiString, 4, obj.Townid);
            parms[29] = SQLite.InParam("@Status", DbType.AnsiString, 4, obj.Status);

            parms[30] = SQLite.InParam("@JoinTime", DbType.DateTime, 8, obj.Jointime);
            parms[31] = SQLite.InParam("@UpdateTime", DbType.DateTime, 8, DateTime.Now.ToString("s"));

            // obj.Id is overwritten with the returned id, so the password step targets the row
            // just inserted or updated.
            obj.Id = SQLite.ExecuteScalarInt(insertsql, parms);
            // A null or empty Password leaves the stored password unchanged; otherwise it is
            // replaced with the value from Confuse.HexToMD5.
            if (obj.Id > 0 && !string.IsNullOrEmpty(obj.Password))
            {
                insertsql = "update [Members] set [Password]='" + Confuse.HexToMD5(obj.Password) + "' where ID=" + obj.Id;
                SQLite.ExecuteNonQuery(insertsql);
            }
            // Returns -2 for a duplicate, otherwise the id of the saved row.
            return obj.Id;
        }
        #endregion

        #region 新闻管理
        public static void UpdateNewsView(int id, int value)
        {
            // Adds value to IntView rather than setting it, so a negative value lowers the count.
            string sql = "UPDATE [News] SET [IntView]=[IntView]+{0} WHERE [ID]={1}";
            SQLite.ExecuteNonQuery(string.Format(sql, value, id));
        }

        public static int DeleteNewsByID(int id)
        {
            return SQLite.ExecuteNonQuery("delete from [News] where ID=" + id);
        }

        public static int SetNewsData(News value)
        {
            // Insert returns the new rowid, and update echoes back the existing Id, so the method
            // always returns the news id.
            string insertsql = "INSERT INTO [News]([Subject],[Content],[Visible],[isTop]) VALUES(@Subject,@Content,@Visible,@isTop);SELECT last_insert_rowid();";
            if (value.Id > 0)
            {
                insertsql = "UPDATE [News] SET [Subject]=@Subject,[Content]=@Content,[Visible]=@Visible,[isTop]=@isTop WHERE [ID]={0};SELECT {0};";
                insertsql = string.Format(insertsql, value.Id);
            }

            SQLiteParameter[] parms = new SQLiteParameter[4];
            parms[0] = SQLite.InParam("@Subject", DbType.AnsiString, 100, value.Subject);
            // Content is bound as DbType.String with size 80000, unlike the AnsiString used for
            // the other text fields.
            parms[1] = SQLite.InParam("@Content", DbType.String, 80000, value.Content);
            parms[2] = SQLite.InParam("@Visible", DbType.Int32, 4, value.Visible);
            parms[3] = SQLite.InParam("@isTop", DbType.Int32, 4, value.Istop);

            return SQLite.ExecuteScalarInt(insertsql, parms);
        }
        #endregion
    }
}
