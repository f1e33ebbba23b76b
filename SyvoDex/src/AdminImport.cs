/*
 * Reads the signed-in administrator from a cookie. Instance fetches the cookie value, and every
 * property decrypts it through Confuse.DESDecrypt, splits it on '|' and picks one field by
 * position. A value counts as logged in only when it splits into exactly six fields; otherwise
 * each field getter returns 0 or "". Nothing is cached, so a single property read can decrypt the
 * cookie twice: once for Logined and once for the field.
 */
using System;
using SyvoDex.Common;

namespace SyvoDex
{
    public class AdminImport
    {
        /// <summary>
        /// Raw encrypted text handed to the constructor; only SplitValue reads it.
        /// </summary>
        private string _value;

        /// <summary>
        /// 当前
        /// </summary>
        public static AdminImport Instance
        {
            // A new instance is built on every access, so it reflects the request cookie at the
            // moment of reading.
            get
            {
                string adminCookie = WebCookie.GetCookie("hamAdmin_user");
                return new AdminImport(adminCookie);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AdminImport(string value)
        {
            _value = value;
        }

        private string[] SplitValue
        {
            get
            {
                // Any failure yields an empty array, so Logined is false. For null, DESDecrypt
                // returns null and the Split throws, which is caught here. An empty string splits
                // into one element, which also fails the length check.
                try
                {
                    string value = Confuse.DESDecrypt(_value);
                    return value.Split('|');
                }
                catch
                {
                    //无Cookie或Cookie无法解密时视为未登录
                    return new string[0];
                }
            }
        }

        /// <summary>
        /// 是否登录
        /// </summary>
        public bool Logined
        {
            get
            {
                // Field order is 0 id, 1 name, 2 role, 3 city, 4 town, 5 root level; five or seven
                // fields both count as not logged in.
                return SplitValue.Length == 6;
            }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int AdminID
        {
            get
            {
                if (!Logined)
                {
                    return 0;
                }
                // int.Parse throws FormatException when field 0 is not numeric, and the catch in
                // SplitValue does not cover this call.
                return int.Parse(SplitValue[0]);
            }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string AdminName
        {
            get
            {
                if (!Logined)
                {
                    return "";
                }
                return SplitValue[1];
            }
        }

        /// <summary>
        /// 用户角色
        /// </summary>
        public string Editor
        {
            get
            {
                if (!Logined)
                {
                    return "";
                }
                return SplitValue[2];
            }
        }

        /// <summary>
        /// 所属城市ID
        /// </summary>
        public int CityId
        {
            get
            {
                if (!Logined)
                {
                    return 0;
                }
                return int.Parse(SplitValue[3]);
            }
        }

        /// <summary>
        /// 所属乡镇ID
        /// </summary>
        public int TownId
        {
            get
            {
                if (!Logined)
                {
                    return 0;
                }
                return int.Parse(SplitValue[4]);
            }
        }

        /// <summary>
        /// 当前登录状态
        /// </summary>
        public int RootValue
        {
            get
            {
                if (!Logined)
                {
                    return 0;
                }
                // IsAdmin reads 1 and IsSuper reads 2; any other value makes both false.
                return int.Parse(SplitValue[5]);
            }
        }

        /// <summary>
        /// 是否是区县级管理员
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                // RootValue already returns 0 when not logged in, so the Logined test only
                // short-circuits the second decrypt.
                return Logined && RootValue == 1;
            }
        }

        /// <summary>
        /// 是否是超级管理员
        /// </summary>
        public bool IsSuper
        {
            get
            {
                return Logined && RootValue == 2;
            }
        }
    }
}
