/*
 * A static toolbox for the web pages. It builds HTML and script fragments, escapes or strips text
 * for HTML, JavaScript and SQL string literals, reads request data through HttpContext.Current,
 * hashes with MD5, and encrypts or decrypts short strings. DESEncrypt and DESDecrypt form a pair
 * that derive the same key through HexToMD5, and AdminImport reads its cookie through DESDecrypt.
 * Members that touch HttpContext.Current work only while a request is being handled.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Web.UI;
using System.Web;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Collections.Generic;


namespace SyvoDex
{
    /// <summary>
    /// 辅助类
    /// </summary>
    public class Confuse
    {
        /// <summary>
        /// 字节转图片
        /// </summary>
        /// <param name="bytes">bytes</param>
        public static Image ByteToImage(byte[] bytes)
        {
            // The stream is left open because Image.FromStream needs it to stay open for as long
            // as the image is used.
            MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
            Image img = Image.FromStream(ms);
            return img;
        }

        /// <summary>
        /// 是否匹配
        /// </summary>
        public static bool IsMatch(string p, string input)
        {
            // p is treated as a regular expression, not literal text; matching ignores case and
            // lets '.' match newlines.
            Regex r = new Regex(p, RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
            bool result = r.IsMatch(input);
            r = null;
            return result;
        }
        /// <summary>
        /// 添加body之前执行的js代码
        /// </summary>
        /// <param name="jsText">js文本</param>
        /// <param name="page">当前页面</param>
        public static void BodyBeforeScript(string jsText, Page page)
        {
            // The block is keyed by page type plus "Before", so ClientScript ignores a second call
            // with the same page type in one request; the true flag makes it add the script tags
            // itself.
            page.ClientScript.RegisterClientScriptBlock(page.GetType(), "Before", jsText, true);
        }

        /// <summary>
        /// 添加body之后执行的js代码
        /// </summary>
        /// <param name="jsText">js文本</param>
        /// <param name="page">当前页面</param>
        public static void BodyAfterScript(string jsText, Page page)
        {
            // Startup scripts are emitted at the end of the form, so they run after the page
            // elements exist; the key "After" follows the same one-per-request rule.
            page.ClientScript.RegisterStartupScript(page.GetType(), "After", jsText, true);
        }


        #region PageEnd结束页面
        /// <summary>
        /// 结束页面
        /// </summary>
        /// <param name="url">跳转链接地址</param>
        public static void PageEnd(string url)
        {
            // An empty message means no alert, only the redirect.
            PageEnd("", url);
        }
        /// <summary>
        /// 结束页面
        /// </summary>
        /// <param name="msg">弹出消息</param>
        /// <param name="url">跳转链接地址</param>
        public static void PageEnd(string msg, string url)
        {
            // The redirect is done with a script instead of an HTTP redirect, so an alert can be
            // shown before leaving.
            HttpResponse response = HttpContext.Current.Response;
            // 设置编码格式
            response.AddHeader("Content-Type", "text/html; charset=UTF-8");

            StringBuilder scriptBuilder = new StringBuilder();

            scriptBuilder.Append("<script type=\"text/javascript\">\r\n");

            if (!String.IsNullOrEmpty(msg))
            {
                // msg is inserted unchanged into a single-quoted JavaScript literal; JavaFormat
                // below produces text that fits that position.
                scriptBuilder.Append("alert('" + msg + "');");
            }

            // The target is url if given, otherwise the Referer, otherwise "/". For example,
            // PageEnd("", "") with no Referer goes to "/".
            scriptBuilder.Append("location.href='" + (string.IsNullOrEmpty(url) ? string.IsNullOrEmpty(Referrer) ? "/" : Referrer : url) + "';");
            scriptBuilder.Append("</script>");
            response.Write(scriptBuilder.ToString());
            // Response.End stops the page here by throwing ThreadAbortException, so no code after
            // the call runs.
            response.End();
        }
        #endregion

        #region Referrer获得Url来源远程
        /// <summary>
        /// Url来源
        /// </summary>
        public static string Referrer
        {
            get
            {
                Uri ur = HttpContext.Current.Request.UrlReferrer;
                // This returns "" when there is no Referer, whereas UrlReferrer below returns "/"
                // in that case.
                string strResult = (ur == null) ? "" : ur.ToString();
                return strResult;
            }
        }
        #endregion

        #region XmlEscape
        public static string XmlEscape(string str)
        {
            // '&' must be replaced first; doing it later would turn the &lt; and other entities
            // produced below into &amp;lt;.
            str = str.Replace("&", "&amp;");
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            // Spaces become the non-breaking space character itself, not an entity.
            str = str.Replace(" ", "\u00A0");
            str = str.Replace("'", "&apos;");
            str = str.Replace("\"", "&quot;");
            // This runs last, and none of the earlier entities contains '#', so only '#'
            // characters from the input are replaced.
            str = str.Replace("#", "&#35;");

            return str;
        }
        #endregion

        #region  UrlReferrer 从URL获得来源
        /// <summary>
        /// 从Url获得来源
        /// </summary>
        public static string UrlReferrer
        {
            get
            {
                try
                {
                    // A missing Referer makes UrlReferrer null and the ToString call throw; that
                    // case, and any other failure, falls back to "/".
                    return System.Web.HttpContext.Current.Request.UrlReferrer.ToString();
                }
                catch
                {
                    return "/";
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取文件MD5
        /// </summary>
        public static string GetFileMd5Hash(byte[] data)
        {
            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] byteHash = md5.ComputeHash(data, 0, data.Length);

                // BitConverter gives dash-separated pairs such as "AB-CD-..."; removing the dashes
                // leaves 32 uppercase hex digits.
                string strResult = BitConverter.ToString(byteHash);
                strResult = strResult.Replace("-", "");

                return strResult;
            }
            catch
            {
                // HexToMD5 returns "" for empty input, so a failure here, for example null data,
                // yields an empty string.
                return HexToMD5("");
            }
        }

        #region IPAddress获得用户Ip

        /// <summary>
        /// 获得用户IP
        /// </summary>
        public static string IPAddress
        {
            get
            {
                return System.Web.HttpContext.Current.Request.UserHostAddress;
            }
        }
        #endregion

        #region safeValue过滤危险字符
        /// <summary>
        /// 过滤危险字符
        /// </summary>
        public static string safeValue(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            // Doubles each apostrophe, which is how a quote is written inside a single-quoted SQL
            // literal: O'Neil becomes O''Neil.
            s = s.Replace("\'", "\'\'");
            return s;
        }
        #endregion

        #region Special特定字符编码
        /// <summary>
        /// 特定字符编码
        /// </summary>
        public static string Special(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            // Only apostrophes become the numeric entity &#39;; every other character stays as it
            // is.
            return s.Replace("'", "&#39;");
        }
        #endregion

        #region JavaFormat将字符串转化为Js标记
        /// <summary>
        /// 将字符串转化为Js标记
        /// </summary>
        public static string JavaFormat(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            // Quotes are backslash-escaped and CR and LF removed, so the text fits on one line
            // inside a quoted JavaScript literal.
            s = s.Replace("\'", "\\\'");
            s = s.Replace("\"", "\\\"");
            s = s.Replace("\r", "");
            s = s.Replace("\n", "");
            return s;
        }
        #endregion

        #region DESEncrypt 加密
        /// <summary>
        /// 加密
        /// </summary>
        public static string DESEncrypt(string toEncrypt)
        {
            // The key is the UTF-8 bytes of a 32-character hex MD5 string, which is 32 bytes and
            // so a 256-bit Rijndael key. ECB uses no IV, so equal input always gives equal output.
            byte[] key = System.Text.Encoding.UTF8.GetBytes(HexToMD5("YOUR_ENCRYPTION_KEY"));
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = key;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rDel.CreateEncryptor();
            byte[] bytes = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            // The output is Base64, which is the form DESDecrypt expects.
            return Convert.ToBase64String(bytes, 0, bytes.Length);
        }
        #endregion

        #region DESDecrypt 解密
        /// <summary>
        /// 解密
        /// </summary>
        public static string DESDecrypt(string toDecrypt)
        {
            if (string.IsNullOrEmpty(toDecrypt))
            {
                // Null or empty input is returned unchanged without decrypting.
                return toDecrypt;
            }

            byte[] key = System.Text.Encoding.UTF8.GetBytes(HexToMD5("YOUR_ENCRYPTION_KEY"));
            // Non-Base64 text throws FormatException here, and a wrong key or damaged data throws
            // CryptographicException below; AdminImport.SplitValue catches both.
            byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);
            RijndaelManaged rDel = new RijndaelManaged();
            rDel.Key = key;
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;
            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] bytes = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        #endregion

        #region HexToMD5 字符串 转换 MD5密码
        /// <summary>
        /// 字符串 转换 MD5密码
        /// </summary>
        public static string HexToMD5(string s)
        {
            // Mode 32 gives the full 32-digit lowercase hex string.
            return HexToMD5(s, 32);
        }
        /// <summary>
        /// 字符串 转换 MD5密码
        /// </summary>
        /// <param name="mode">32或16位</param>
        public static string HexToMD5(string s, int mode)
        {
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }
            //开始加密
            string str = "";
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Encoding.Default is the machine's ANSI code page, so non-ASCII input can hash
            // differently on servers with other regional settings.
            byte[] hash = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(s));
            for (int i = 0; i < 16; i++)
            {
                // Each byte becomes two lowercase hex digits, so the 16 bytes give 32 characters.
                str += string.Format("{0:x2}", hash[i]);
            }

            if (mode == 16)
            {
                // Keeps characters 8 to 23, dropping the first and last eight of the 32 digits.
                str = str.Substring(8, 16);//取中间16
            }
            return str;
        }

        /// <summary>
        /// html解码
        /// </summary>
        public static String HtmlDecode(string html)
        {
            return HttpUtility.HtmlDecode(html);
        }
        /// <summary>
        /// html编码
        /// </summary>
        public static string HtmlEncode(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }
            // Only angle brackets are encoded; '&' and quotes pass through.
            html = html.Replace("<", "&lt;");
            html = html.Replace(">", "&gt;");
            return html;
        }

        /// <summary>
        /// 是否远程提交
        /// </summary>
        public static bool IsRemote()
        {
            // The Referer's host is compared with SERVER_NAME. A missing Referer stays null and so
            // counts as remote, and a Referer that does not parse as an absolute URI is compared
            // whole.
            string prevpage = HttpContext.Current.Request.ServerVariables["HTTP_REFERER"];
            string servname = HttpContext.Current.Request.ServerVariables["SERVER_NAME"];
            Uri uri;
            if (prevpage != null && Uri.TryCreate(prevpage, UriKind.Absolute, out uri))
            {
                prevpage = uri.Host;
            }
            return prevpage != servname;
        }

        /// <summary>
        /// 过滤不安全的html标签
        /// </summary>
        public static string safeHtml(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }

            //去除meta、iframe、frame、object、embed、applet、base、link标签
            Regex regex = null;
            // Opening tags of the listed elements are removed together with their attributes; only
            // the closing tags named in the second alternative are removed.
            regex = new Regex(@"<(meta|iframe|frame|object|embed|applet|base|link)[^>]*>|</(iframe|frame|meta|object|embed|applet)>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            html = regex.Replace(html, "");

            //javascript脚本
            regex = new Regex(@"javascript", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            // Every occurrence of the word is rewritten, not only in URLs: its first letter
            // becomes the entity &#106 and the result is wrapped in <I> tags. jscript: and js: are
            // handled the same way below.
            html = regex.Replace(html, "<I>&#106avascript</I>");
            regex = new Regex(@"jscript:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            html = regex.Replace(html, "<I>&#106script:</I>");
            regex = new Regex(@"js:", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            html = regex.Replace(html, "<I>&#106s:</I>");
            //去除所有script代码块(含空的和未闭合的)
            regex = new Regex(@"<script[\s\S]*?(</script>|$)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            html = regex.Replace(html, "");

            //去除所有js事件
            regex = new Regex(@"\bon\w+\s*=\s*(""[^""]*""|'[^']*'|[^\s>]*)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            html = regex.Replace(html, "");
            return html;
        }

        /// <summary>
        /// 去HTML
        /// </summary>
        public static string RemoveHtml(string html)
        {
            // Without Singleline, '.' does not cross line breaks, so a tag split over lines is
            // kept. The steps below then drop &nbsp; entities and ideographic spaces (U+3000).
            Regex regex = new Regex("<.*?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            html = regex.Replace(html, "");
            //20110812 去掉搜索出来的空格
            html = html.Replace("&nbsp;", "");
            return html.Replace("\u3000", "");
        }

        /// <summary>
        /// 将普通文本转换为Html
        /// </summary>
        public static string FormatToHtml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            // Brackets are escaped before the <br /> tags are inserted, so the inserted tags
            // survive.
            text = text.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");
            // "\r\n" is replaced before "\n" so a CRLF becomes one <br /> without a leftover '\r'.
            text = text.Replace("\r\n", "<br />");
            text = text.Replace("\n", "<br />");
            // Each run of three spaces becomes a single &nbsp;.
            text = text.Replace("   ", "&nbsp;");
            return text;
        }
        /// <summary>
        /// 截取字符串
        /// </summary>
        public static string CutString(string s, int length)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }
            // Length is measured in GB2312 bytes after stripping HTML, with characters above 255
            // counted as 2 and others as 1.
            s = RemoveHtml(s);
            byte[] bytes = System.Text.Encoding.GetEncoding("gb2312").GetBytes(s);
            if (length >= bytes.Length)
            {
                return s;
            }
            int n = 0;
            // The loop stops once n reaches length, so a two-byte character can overshoot by one.
            // Example: length 5 and "ab中文c" (7 bytes) give counts 1, 2, 4, 6, so the loop stops at
            // n = 6 and the result is "ab中文...".
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] > 255)
                {
                    n += 2;
                }
                else
                {
                    n++;
                }
                if (n >= length)
                {
                    break;
                }
            }

            // The cut falls on a character boundary as long as each character above 255 encodes to
            // exactly two GB2312 bytes.
            return System.Text.Encoding.GetEncoding("gb2312").GetString(bytes, 0, n) + "...";
        }

        /// <summary>
        /// 是或否
        /// </summary>
        public static string StatusSymbol(int value)
        {
            // Zero or a negative value gives a red ×; a positive value gives √.
            if (value <= 0)
            {
                return "<span style=\"color:red\">×</span>";
            }
            return "√";
        }

        /// <summary>
        /// 分割内容
        /// </summary>
        public static string SplitContent(string cont)
        {
            // Only the exact text "<hr />" splits. Empty pieces are dropped, so the panel ids run
            // panel_0, panel_1 and so on without gaps. A null cont throws.
            string[] text = cont.Split(new string[] { "<hr />" }, StringSplitOptions.RemoveEmptyEntries);
            string result = "";
            for (int i = 0; i < text.Length; i++)
            {

                result += "<div style=\"display:none;\" id=\"panel_" + i + "\">";
                result += text[i] + "</div>\r\n";
            }
            // Filtering runs on the assembled markup, wrapper divs included.
            return safeHtml(result);
        }

        /// <summary>
        /// 获得拼音索引表
        /// </summary>
        public static List<LetterIndex> LetterList
        {
            get
            {
                List<LetterIndex> letters = new List<LetterIndex>();

                for (int i = 0; i < 26; i++)
                {
                    // For i = 0, index is 1 and the letter is (char)65, 'A'; the loop gives 26
                    // entries, A through Z.
                    letters.Add(new LetterIndex() { index = (i + 1), Letter = ((char)(65 + i)).ToString() });
                }


                return letters;
            }
        }
        #endregion

    }
}
