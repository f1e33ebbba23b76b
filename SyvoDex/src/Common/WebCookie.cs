using System.Web;

namespace SyvoDex.Common
{
    /// <summary>
    /// 当前请求的Cookie读写
    /// </summary>
    public class WebCookie
    {
        /// <summary>
        /// 读取当前请求的Cookie值,不存在时返回空字符串
        /// </summary>
        public static string GetCookie(string name)
        {
            // Needs HttpContext.Current, so this works only while a request is being handled. A
            // cookie with a null value also gives "".
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            if (cookie == null || cookie.Value == null)
            {
                return "";
            }
            return cookie.Value;
        }

        /// <summary>
        /// 在当前响应中写入Cookie
        /// </summary>
        public static void SetCookie(string name, string value)
        {
            // No expiry is set, so this is a session cookie with default path and domain.
            HttpContext.Current.Response.Cookies.Add(new HttpCookie(name, value));
        }
    }
}
