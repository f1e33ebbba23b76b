/*
 * Tests the library's helpers and request readers. These cover the HTML pagers, and the string,
 * hash and HTML-cleaning functions of Confuse. They also cover typed reading of query values,
 * referer checks, page ending and the verification-code image. The class does not derive from
 * DbTest, so no database is created. Tests that read the request first install one through
 * Web.Request or Web.Referred.
 */
using System;
using System.Drawing;
using System.Web;
using SyvoDex.DataWrap;
using Xunit;

namespace SyvoDex.Tests
{
    public class HelperTests
    {
        [Fact]
        public void PagersLinkTheNeighbouringPagesAndClampTheIndex()
        {
            // 95 rows over 10 pages, showing page 7, with the extra query text appended to every
            // link.
            string html = SQLitePaging.PageTurning(95, 10, 7, "&s=1");
            Assert.Contains("总数: 95", html);
            Assert.Contains("<a href=\"?page=1&s=1\">首页</a>", html);
            Assert.Contains("<a href=\"?page=6&s=1\">上一页</a>", html);
            Assert.Contains("<span class=\"curr_nowlink\">7</span>", html);
            Assert.Contains("<a href=\"?page=8&s=1\">下一页</a>", html);
            // Page 7 of 10 shows no last-page link, while page 1 of 30 below does.
            Assert.DoesNotContain("尾页", html);

            // an index past the last page shows the last page, with no next link
            string last = SQLitePaging.AjaxPageTurning(30, 3, 9, "go");
            Assert.Contains("<span class=\"curr_nowlink\">3</span>", last);
            Assert.Contains("onclick=\"go(2);return false;\">上一页", last);
            Assert.Contains("<span class=\"curr_nolink\">下一页</span>", last);
            // With 30 pages from page 1, numbered links reach page 10 and the last-page link calls
            // go(30).
            Assert.Contains("go(10);return false;\">10<", SQLitePaging.AjaxPageTurning(300, 30, 1, "go"));
            Assert.Contains("go(30);return false;\">尾页", SQLitePaging.AjaxPageTurning(300, 30, 1, "go"));
        }

        [Fact]
        public void ConfuseHelpers()
        {
            // DES round trip: the cipher text differs from the input and decrypts back to it.
            string secret = Confuse.DESEncrypt("12|张三|BA1AA");
            Assert.NotEqual("12|张三|BA1AA", secret);
            Assert.Equal("12|张三|BA1AA", Confuse.DESDecrypt(secret));
            Assert.Equal("", Confuse.DESDecrypt(""));

            // HexToMD5 gives lower-case hex, and with 16 it gives the 16 characters starting at
            // index 8 of the full string. GetFileMd5Hash's expected value is the upper-case form
            // of the full string.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Confuse.HexToMD5("abc"));
            Assert.Equal("3cd24fb0d6963f7d", Confuse.HexToMD5("abc", 16));
            Assert.Equal("", Confuse.HexToMD5(""));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Confuse.GetFileMd5Hash(new byte[] { 97, 98, 99 }));

            // Tags are removed before counting, and "..." is added only when text is cut. A length
            // of 6 keeps three Chinese characters, so each counts as two.
            Assert.Equal("abcd...", Confuse.CutString("<b>abcdefgh</b>", 4));
            Assert.Equal("abc", Confuse.CutString("abc", 4));
            Assert.Equal("业余无...", Confuse.CutString("业余无线电俱乐部", 6));
            // Script and iframe elements are removed whole, and the rest of the markup is kept.
            Assert.Equal("<p>x</p>", Confuse.safeHtml("<p>x</p><script>alert(1)</script><iframe src=a>"));
            Assert.DoesNotContain("onclick", Confuse.safeHtml("<a onclick=\"x()\">y</a>"));
            // any event attribute, an empty script element and the tags that load other content go too
            Assert.Equal("<p >x</p><b>y</b>", Confuse.safeHtml("<p onpointerenter=\"x(1, 2)\">x</p><script src=a.js></script><embed src=a.swf><b>y</b>"));
            // A script start tag with no end tag is removed as well.
            Assert.Equal("<p>z</p>", Confuse.safeHtml("<p>z</p><script src=a.js>"));
            // Single quotes are doubled, as inside an SQL string literal.
            Assert.Equal("it''s", Confuse.safeValue("it's"));
            Assert.Equal("a&lt;b&gt;", Confuse.HtmlEncode("a<b>"));
            // Both CRLF and a lone LF become <br />.
            Assert.Equal("a<br />b<br />c", Confuse.FormatToHtml("a\r\nb\nc"));
            Assert.Equal("it&#39;s", Confuse.Special("it's"));
            // the escaped text is well-formed XML, its space a non-breaking one
            Assert.Equal("<&\u00A0\"#", new System.Xml.XmlDocument() { InnerXml = "<a>" + Confuse.XmlEscape("<& \"#") + "</a>" }.DocumentElement.InnerText);
            Assert.Equal("a\\'b", Confuse.JavaFormat("a'b"));
            Assert.Equal("√", Confuse.StatusSymbol(1));
            Assert.Contains("×", Confuse.StatusSymbol(0));
            Assert.Contains("id=\"panel_1\"", Confuse.SplitContent("a<hr />b"));
            Assert.Equal("Z", Confuse.LetterList[25].Letter);
            // The pattern matches regardless of letter case.
            Assert.True(Confuse.IsMatch("^ba", "BA1AA"));
        }

        [Fact]
        public void RequestValuesAreReadAndParsedByType()
        {
            // The query holds a number, a date, an apostrophe, the LIKE wildcards % and _ (with %
            // sent as %25), and a value that parses as neither int nor bool.
            Web.Request("id=42&day=2024-03-15&name=it's&key=50%25_off&flag=bad", null);
            IRequest request = IRequest.Http;
            Assert.Equal("42", request.Get("id"));
            Assert.Equal("42", request.Get("id", Method.Get));
            // A missing key returns the given default.
            Assert.Equal("none", request.Get("missing", Method.All, "none"));
            Assert.Equal(42, request.GetValue<int>("id"));
            Assert.Equal(new DateTime(2024, 3, 15), request.GetValue<DateTime>("day"));
            Assert.Equal(7, request.GetValue<int>("missing", Method.All, 7));
            // An unparseable value falls back to the given default of 7, or to false for bool when
            // no default is given.
            Assert.Equal(7, request.GetValue<int>("flag", Method.All, 7));
            Assert.False(request.GetValue<bool>("flag"));
            Assert.Equal("it''s", request.GetSafeValue("name", null));
            // % and _ are wrapped in brackets so that a LIKE pattern matches them literally.
            Assert.Equal("50[%][_]off", request.GetSqlEscape("key"));
            Assert.Equal("it&#39;s", request.GetHtmlEncode("name", Method.Get));

            int? parsed;
            // On failure the out value is set to null.
            Assert.False(ITryParse.TryParse("x1", out parsed));
            Assert.Null(parsed);
            // Enum names are parsed regardless of case.
            Assert.Equal(DayOfWeek.Friday, ITryParse.TryParse<DayOfWeek>("friday"));
            Assert.Equal(3L, ITryParse.TryParse("oops", 3L));
            Assert.Equal(Guid.Empty, ITryParse.TryParse<Guid>("00000000-0000-0000-0000-000000000000"));
        }

        [Fact]
        public void TheRefererDecidesRemoteSubmitsAndWhereAnEndedPageGoes()
        {
            // A referer on the same host is local over either scheme, while any other host, even
            // one beginning with localhost, is remote.
            Web.Referred("http://localhost/list.aspx");
            Assert.False(Confuse.IsRemote());
            Web.Referred("https://localhost/list.aspx");
            Assert.False(Confuse.IsRemote());
            Web.Referred("http://x/");
            Assert.True(Confuse.IsRemote());
            Web.Referred("http://localhost.example/list.aspx");
            Assert.True(Confuse.IsRemote());

            // with no referer an ended page goes to the site's root
            HttpResponse response = Web.Request("", null);
            Confuse.PageEnd("");
            // PageEnd writes a script redirect into the response output.
            Assert.Contains("location.href='/';", response.Output.ToString());
        }

        [Fact]
        public void VerifyCodeDrawsItsCodeIntoAGif()
        {
            string code = null;
            // The generated code comes back through ref, and the returned bytes load as a 117 by
            // 28 image.
            byte[] gif = VerifyCode.Instance.CreateCheckCodeImage(9, ref code);
            Assert.Matches("^[0-9A-Z]{6}$", code);
            using (Image image = Confuse.ByteToImage(gif))
            {
                Assert.Equal(117, image.Width);
                Assert.Equal(28, image.Height);
            }
        }
    }
}
