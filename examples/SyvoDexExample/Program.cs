/*
 * Plays the web host's part to drive the library from a console. It creates the database and
 * registers one member, then logs that member in during a first simulated request. A second
 * request replays the login cookie, and the identity is read back from it. Finally it fetches the
 * first page of members and prints the paging HTML. BeginRequest must run before any call that
 * reads or writes cookies, because it installs HttpContext.Current.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using SyvoDex;
using SyvoDex.DataWrap;

namespace SyvoDexExample
{
    /// <summary>
    /// 以网页的方式使用SyvoDex库:注册会员,登录,下一次请求读取登录身份,输出会员列表的分页导航。
    /// </summary>
    class Program
    {
        static void Main()
        {
            SQLite.CreateDatabase();

            // 网站宿主的职责:HttpCookie需要站点目录与虚拟路径
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");

            Members member = new Members() { Callnumber = "BA1ABC", Serialnum = 1001, Truename = "张三", Status = (int)Constants.CertificateStatus.Normal, Password = "73" };
            // -2 means this call sign and number pair is already stored; the login below works
            // either way.
            if (DataWriter.SetMembers(member) == -2)
            {
                Console.WriteLine("会员 BA1ABC 已经注册过");
            }

            // 第一次请求:登录页提交的密码经 MD5 后与库中比较,成功后写入 Cookie
            HttpResponse login = BeginRequest(null);
            bool logined = DataReader.MemberLogin("BA1ABC", Confuse.HexToMD5("73"));
            Console.WriteLine("登录: " + (logined ? "成功" : "失败"));

            // 第二次请求:浏览器带回 Cookie
            BeginRequest(login.Cookies["hamradio_user"]);
            // Instance reflects the request that is current now, so it decodes the cookie passed
            // into the second BeginRequest.
            UserImport user = UserImport.Instance;
            Console.WriteLine("当前会员: {0} {1} (ID {2})", user.CallName, user.UserName, user.UserID);

            int pageCount = 0, totalRows = 0;
            // Page 1 with 10 rows per page. pageCount and totalRows come back through ref and feed
            // PageTurning below.
            DataTable page = DataReader.GetMembersDataSet(1, 10, ref pageCount, ref totalRows).Tables[0];
            Console.WriteLine("第1页 {0} 条", page.Rows.Count);
            Console.WriteLine(SQLitePaging.PageTurning(totalRows, pageCount, 1, ""));
        }

        static HttpResponse BeginRequest(HttpCookie cookie)
        {
            // Each call builds a fresh request with an empty query, so the cookie is the only
            // state carried between the two.
            HttpRequest request = new HttpRequest("default.aspx", "http://localhost/default.aspx", "");
            if (cookie != null)
            {
                request.Cookies.Add(cookie);
            }
            HttpResponse response = new HttpResponse(new StringWriter());
            // Replacing HttpContext.Current makes the library's cookie reads and writes use this
            // request and response.
            HttpContext.Current = new HttpContext(request, response);
            // The response is returned so the caller can take the cookie that the login writes to
            // it.
            return response;
        }
    }
}
