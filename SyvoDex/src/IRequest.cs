/*
 * Reads values from the current HTTP request's query string, form or combined collections, falling
 * back to a string default when a value is missing or empty. Typed reads go through that string
 * lookup and then ITryParse.TryParse. The escape helpers quote values for SQL text, and other
 * helpers wrap URL and HTML encoding. Each instance is bound to the one HttpContext given at
 * construction, and Http builds a fresh instance from HttpContext.Current on every access.
 */
using System;
using System.Web;
namespace SyvoDex
{
    public class IRequest
    {
        /// <summary>
        /// 获取请求的上下文
        /// </summary>
        public static IRequest Http
        {
            // A new wrapper is created on each access, so outside a request, where
            // HttpContext.Current is null, the constructor's read of Request throws.
            get { return new IRequest(HttpContext.Current); }
        }
        HttpContext _context;
        String _RequestType;

        public IRequest(HttpContext context)
        {
            _context = context;
            _RequestType = _context.Request.RequestType;
        }

        public string Get(string key)
        {
            return Get(key, Method.All);
        }

        public string Get(string key, Method method)
        {
            return Get(key, method, "");
        }

        public string Get(string key, Method method, string defaultValue)
        {
            return GetValue(key, method, defaultValue);
        }

        public string UrlEncode(string str){
            return _context.Server.UrlEncode(str);
         }
        public string UrlDecode(string str)
        {
            return _context.Server.UrlDecode(str);
        }
        public string Password(string key)
        {
            // Reads only the posted form, not the query string, and hands the raw value to
            // Confuse.HexToMD5; that value is null when the field is absent.
            return Confuse.HexToMD5(GetForm(key));
        }
        /// <summary>
        /// 获取替换特殊符号[单引号/'/']后的值
        /// </summary>
        /// <param name="key">从form请求数据中查找此key对应的值</param>
        /// <param name="value">如果key为空,则默认返回该值替换后的结果</param>
        /// <returns>返回用户输入的值，并更改了单引号/'/]为[''']</returns>
        public string GetSafeValue(string key, string value)
        {
            // A non-empty key replaces the passed value with the combined request lookup, so the
            // passed value is used only when key is null or empty. Null or empty results come back
            // unchanged; otherwise each quote is doubled, e.g. O'Neil becomes O''Neil.
            if (!string.IsNullOrEmpty(key))
            {
                value = GetAll(key);
            }
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return value.Replace("'", "''");
        }
        /// <summary>
        /// 获取转义后的Sql参数值用于模糊查询
        /// </summary>
        /// <param name="key">从form请求数据中查找此key对应的值</param>
        public string GetSqlEscape(string key)
        {
            string[] keywords = { "%", "_", "'" };
            string value = GetAll(key);

            if (string.IsNullOrEmpty(value))
            {
                return "";
            }

            // Each special character is wrapped in brackets so a LIKE pattern matches it
            // literally, e.g. 50%_a'b becomes 50[%][_]a['']b. The inserted brackets and quotes are
            // not among the later keywords, so no replacement rewrites the output of an earlier
            // one.
            foreach (var keyword in keywords)
            {
                switch (keyword)
                {
                    case "%":
                        value = value.Replace(keyword, "[%]");
                        break;

                    case "_":
                        value = value.Replace(keyword, "[_]");
                        break;

                    case "'":
                        value = value.Replace(keyword, "['']");
                        break;

                    default:
                        break;
                }
            }

            return value;
        }
        /// <summary>
        /// 获取经过 HTML 编码的指定的请求数据
        /// </summary>
        public string GetHtmlEncode(string key, Method method)
        {
            // Get already turns a missing or empty value into an empty string, so the encoder
            // never sees null.
            return HttpUtility.HtmlEncode(Get(key, method));
        }
        public T GetValue<T>(string key)
        {
            return this.GetValue<T>(key, Method.All);
        }
        public T GetValue<T>(string key, Method method)
        {
            return this.GetValue<T>(key, method, default(T));
        }
        public T GetValue<T>(string key, Method method, T defaultValue)
        {
            // The default doubles as the string fallback. A missing value therefore becomes
            // defaultValue.ToString(), or an empty string when the default is null, and
            // defaultValue is passed again to TryParse. For example, GetValue<int>("page") with no
            // page field parses "0".
            return ITryParse.TryParse<T>(Get(key, method, defaultValue == null ? "" : defaultValue.ToString()), defaultValue);
        }

        private string GetValue(string key, Method method, string defaultValue)
        {
            string str = string.Empty;
            // Method.All uses Request[key], which ASP.NET looks up across the query string, form,
            // cookies and server variables; any unlisted Method value falls back to the same
            // lookup.
            switch (method)
            {
                case Method.All:
                    str = GetAll(key);
                    break;
                case Method.Get:
                    str = GetQuery(key);
                    break;
                case Method.Post:
                    str = GetForm(key);
                    break;
                default:
                    str = GetAll(key);
                    break;
            }
            // An empty string counts as missing, so a field posted blank yields defaultValue
            // rather than "".
            if (!string.IsNullOrEmpty(str))
            {
                return str;
            }
            else
            {
                return defaultValue;
            }
        }

        private string GetQuery(string key)
        {
            // The QueryString and Form indexers return null for an absent key.
            return _context.Request.QueryString[key];
        }
        private string GetForm(string key)
        {
            return _context.Request.Form[key];
        }
        private string GetAll(string key)
        {
            return _context.Request[key];
        }
        
    }

}
