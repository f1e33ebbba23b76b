/*
 * Carries one certificate row's values between pages and the data layer as a plain object, with
 * each property reading and writing its own backing field and no checks.
 * DataWriter.SetCertificates reads Id, Userid, Number, Issuetime, Cutoffday and Level from it to
 * build its insert or update.
 */
using System;

using SyvoDex.Common;

namespace SyvoDex.DataWrap
{
    #region 终端证书用于添加和修改页面模型定义

    public class Certificates
    {
        #region 字段
        /// <summary>
        /// An Id of zero or less makes DataWriter.SetCertificates insert a new row; a positive Id
        /// makes it update the row with that ID.
        /// </summary>
        private int _id;
        private int _userid;
        private string _number;
        private DateTime _issuetime;
        private DateTime _cutoffday;
        private int _level;
        /// <summary>
        /// Createtime is not among the values SetCertificates writes, so setting it does not change
        /// what that method stores.
        /// </summary>
        private DateTime _createtime;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        public string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        public DateTime Issuetime
        {
            get { return _issuetime; }
            set { _issuetime = value; }
        }

        public DateTime Cutoffday
        {
            get { return _cutoffday; }
            set { _cutoffday = value; }
        }

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public DateTime Createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        #endregion
    }
    #endregion
}
