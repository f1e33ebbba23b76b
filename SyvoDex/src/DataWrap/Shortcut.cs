/*
 * Holds the values of one record as a plain entity: an auto-increment id, a user id, a check code,
 * an email address and a creation time. Each value has a get/set property over a private backing
 * field, with no validation or database access of its own.
 */
using System;
using System.Data.SqlClient;
using SyvoDex.Common;
using SyvoDex.DataWrap;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Shortcut:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class Shortcut
    {
        public Shortcut() { }
        #region Model
        private int _id;
        private int _userid;
        private string _random;
        private string _email;
        /// <summary>
        /// Until assigned, Createtime stays DateTime.MinValue and the string fields stay null.
        /// Callers reading a freshly constructed instance must not treat those values as real data.
        /// </summary>
        private DateTime _createtime;
        /// <summary>
        /// 自增ID
        /// </summary>
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int Userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 查验码
        /// </summary>
        public string Random
        {
            set { _random = value; }
            get { return _random; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email
        {
            set { _email = value; }
            get { return _email; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime Createtime
        {
            set { _createtime = value; }
            get { return _createtime; }
        }
        #endregion Model

    }
}
