/*
 * Builds paged SQLite queries and HTML pager bars. Pagination appends LIMIT/OFFSET to a caller's
 * SELECT, runs it, then derives a count query from its FROM part to fill totalRows and pageCount.
 * The two pager methods take those numbers and render links: AjaxPageTurning calls a named
 * JavaScript function, and PageTurning uses ?page= links followed by extra query text.
 */
using System;
using System.Data;


namespace SyvoDex.DataWrap
{

    /// <summary>
    /// 数据分页
    /// </summary>
    public abstract class SQLitePaging
    {
        /// <summary>
        /// 执行SQL分页查询
        /// </summary>
        /// <param name="sqlText">查询语句</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="totalRows">总记录数</param>
        public static DataSet Pagination(string sqlText, int pageIndex, int pageSize, ref int pageCount, ref int totalRows)
        {

            // Every ';' is removed, including any inside string literals, so the limit clause is
            // appended to one statement.
            sqlText = sqlText.Replace(";", "");
            sqlText += " limit ";
            pageIndex = (pageIndex <= 0) ? 1 : pageIndex;
            pageSize = (pageSize <= 0) ? 1 : pageSize;

            // For pageIndex 3 and pageSize 20, offset is 40, which gives "... limit 20 offset
            // 40;".
            int offset = (pageSize * pageIndex) - pageSize;

            string strSql = sqlText + pageSize + " offset " + offset + ";";

            DataSet ds = SQLite.ExecuteDataSet(strSql);

            //sql统计语法
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"(from.*?)(limit|order)", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);

            // The lazy pattern takes text from the first "from" up to the nearest "limit" or
            // "order". sqlText already ends with " limit ", so any query containing "from"
            // matches; with ORDER BY, the part before ORDER is taken. Without a match, totalRows
            // and pageCount keep the caller's values.
            if (reg.IsMatch(sqlText))
            {
                strSql = reg.Match(sqlText).Groups[1].Value;

                // Example: "select * from t where a=1 order by id" gives "select count(*) from
                // (select 1 from t where a=1 )".
                strSql = string.Format("select count(*) from (select 1 {0})", strSql);
                totalRows = SQLite.ExecuteScalarInt(strSql);

                // With zero rows, totalRows becomes 0 while pageCount keeps the caller's value.
                if (totalRows > 0)
                {
                    pageCount = totalRows / pageSize;
                    // This is ceiling division: 45 rows at size 20 gives 2 with remainder 5, so
                    // the result is 3 pages.
                    pageCount = (totalRows % pageSize == 0) ? pageCount : pageCount + 1;
                }
            }

            reg = null;
            return ds;
        }
        /// <summary>
        /// Ajax分页(带页码)
        /// </summary>
        /// <param name="totalRows">总记录数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="pagaIndex">当前页数</param>
        /// <param name="fun">fun Js分页函数名</param>
        public static string AjaxPageTurning(int totalRows, int pageCount, int pagaIndex, string fun)
        {
            string result = "";

            // The index is clamped to the range 1..pageCount in this order, so when pageCount is 0
            // it ends at 0. With 0 pages, both arrows are plain text and the number loop adds
            // nothing.
            pagaIndex = (pagaIndex > 0) ? pagaIndex : 1;
            pagaIndex = (pagaIndex < pageCount) ? pagaIndex : pageCount;

            // The first-page link and an ellipsis appear once the current page is past 5.
            if (pagaIndex > 5)
            {
                result += "<span class=\"curr_link\"><a href=\"javascript:void(0);\" onclick=\"" + fun + "(1);return false;\">首页</a></span>";
                result += "... ";
            }
            if (pagaIndex > 1)
            {
                result += "<span class=\"curr_link\"><a href=\"javascript:void(0);\" onclick=\"" + fun + "(" + (pagaIndex - 1) + ");return false;\">上一页</a></span>";
            }
            else
            {
                result += "<span class=\"curr_nolink\">上一页</span>";
            }

            int n = 10;//导航滚动条个数  
            // The window holds up to 10 numbers, starting 5 before the current page and clipped at
            // 1 and at pageCount. Current 8 of 20 shows 3 to 12, and current 2 shows 1 to 10.
            int i = pagaIndex - (n / 2);
            int j = 1;
            i = (i < 1) ? 1 : i;
            while (j <= n)
            {
                if (i > pageCount)//大于总页数则退出.  
                {
                    break;
                }
                if (pagaIndex == i)
                {
                    result += "<span class=\"curr_nowlink\">" + i + "</span>";
                }
                else
                {
                    result += "<span class=\"curr_link\"><a href=\"javascript:void(0);\" onclick=\"" + fun + "(" + i + ");return false;\">" + i + "</a></span>";
                }
                j++;
                i++;
            }

            if (pagaIndex < pageCount)
            {
                result += "<span class=\"curr_link\"><a href=\"javascript:void(0);\" onclick=\"" + fun + "(" + (pagaIndex + 1) + ");return false;\">下一页</a></span>";
            }
            else
            {
                result += "<span class=\"curr_nolink\">下一页</span>";
            }

            // The last-page link appears only while more than 5 pages remain: current 14 of 20
            // shows it (14 < 15), but current 15 does not.
            if (pagaIndex < (pageCount - 5))
            {
                result += "... ";
                result += "<span class=\"curr_link\"><a href=\"javascript:void(0);\" onclick=\"" + fun + "(" + pageCount + ");return false;\">尾页</a></span>";
            }
            return result;
        }


        /// <summary>
        /// 分页导航
        /// </summary>
        /// <param name="totalRows">总记录数</param>
        /// <param name="pageCount">总页数</param>
        /// <param name="pagaIndex">当前页数</param>
        /// <param name="anyLink">手动跳转</param>
        public static string PageTurning(int totalRows, int pageCount, int pagaIndex, string anyLink)
        {
            string result = "";

            // The jump box shows the index before clamping. On Enter it navigates to ?page= plus
            // the typed value plus anyLink, so "&type=2" yields ?page=3&type=2.
            result = "跳转：<input type=\"text\" id=\"gopager\" value=\"" + pagaIndex + "\" size=\"6\" style=\"color:red;\" maxlength=\"8\" onkeypress=\"if(event.keyCode==13){window.location.href='?page='+this.value+'" + anyLink + "';}\" />页&nbsp;&nbsp;";

            // The clamping is the same as in AjaxPageTurning, with pageCount 0 giving an index of
            // 0.
            pagaIndex = (pagaIndex > 0) ? pagaIndex : 1;
            pagaIndex = (pagaIndex < pageCount) ? pagaIndex : pageCount;

            result += "<span class=\"total\">总数: " + totalRows + "</span> | ";
            result += "<span class=\"currnum\">页码:<font style=\"color:red;\">" + pagaIndex + "</font>/" + pageCount + "</span> | ";

            // The links follow the same thresholds as AjaxPageTurning; only the form differs,
            // using ?page=N plus anyLink instead of a function call.
            if (pagaIndex > 5)
            {
                result += "<span class=\"curr_link\"><a href=\"?page=1" + anyLink + "\">首页</a></span>";
                result += "... ";
            }
            if (pagaIndex > 1)
            {
                result += "<span class=\"curr_link\"><a href=\"?page=" + (pagaIndex - 1) + "" + anyLink + "\">上一页</a></span>";
            }
            else
            {
                result += "<span class=\"curr_nolink\">上一页</span>";
            }

            int n = 10;//导航滚动条个数  
            // The window is the same as in AjaxPageTurning: up to 10 numbers from 5 before the
            // current page, clipped at 1 and pageCount.
            int i = pagaIndex - (n / 2);
            int j = 1;
            i = (i < 1) ? 1 : i;
            while (j <= n)
            {
                if (i > pageCount)//大于总页数则退出.  
                {
                    break;
                }
                if (pagaIndex == i)
                {
                    result += "<span class=\"curr_nowlink\">" + i + "</span>";
                }
                else
                {
                    result += "<span class=\"curr_link\"><a href=\"?page=" + i + "" + anyLink + "\">" + i + "</a></span>";
                }
                j++;
                i++;
            }

            if (pagaIndex < pageCount)
            {
                result += "<span class=\"curr_link\"><a href=\"?page=" + (pagaIndex + 1) + "" + anyLink + "\">下一页</a></span>";
            }
            else
            {
                result += "<span class=\"curr_nolink\">下一页</span>";
            }

            // The last-page link appears only while more than 5 pages remain after the current
            // one.
            if (pagaIndex < (pageCount - 5))
            {
                result += "... ";
                result += "<span class=\"curr_link\"><a href=\"?page=" + pageCount + "" + anyLink + "\">尾页</a></span>";
            }
            return result;
        }
    }
}
