/*
 * Reads the logged-in user's identity from an encrypted cookie. Instance builds a new UserImport
 * from the hamradio_user cookie on each access. SplitValue decrypts the value with
 * Confuse.DESDecrypt and splits it on '|', and the user counts as logged in only when exactly
 * three parts result: user id, user name and call name. UserInfo is a separate plain holder for
 * the same three values.
 */
using System;

using System.Web;
using System.Web.SessionState;

namespace SyvoDex
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        private int _userid;
        public int Userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private string _userName = String.Empty;
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _callName = String.Empty;
        public string CallName
        {
            get { return _callName; }
            set { _callName = value; }
        }
    }

    /// <summary>
    /// 导入用户资料
    /// </summary>
    public class UserImport
    {
        private string _value;
        public static UserImport Instance
        {
            get
            {
                string cookie = Common.WebCookie.GetCookie("hamradio_user");
                return new UserImport(cookie);
            }
        }

        public UserImport(string value)
        {
            this._value = value;
        }

        /// <summary>
        /// The value is recomputed on every access, so UserID, UserName and CallName each decrypt
        /// and split twice: once inside Logined and once to pick their part.
        /// </summary>
        private string[] SplitValue
        {
            get
            {
                try
                {
                    string sValue = Confuse.DESDecrypt(_value);
                    return sValue.Split('|');
                }
                catch
                {
                    //无Cookie或Cookie无法解密时视为未登录
                    return new string[0];
                }
            }
        }

        public bool Logined
        {
            get
            {
                // Two or four parts fail as well as zero; only exactly three count as logged in.
                return SplitValue.Length == 3;
            }
        }

        public int UserID
        {
            get
            {
                if (!Logined)
                    return 0;
                // int.Parse throws FormatException if the first part is not an integer, even when
                // Logined is true.
                return int.Parse(SplitValue[0]);
            }
        }

        public string UserName
        {
            get
            {
                if (!Logined)
                    return "";
                return SplitValue[1];
            }
        }

        public string CallName
        {
            get
            {
                if (!Logined)
                    return "";
                return SplitValue[2];
            }
        }
    }
}
