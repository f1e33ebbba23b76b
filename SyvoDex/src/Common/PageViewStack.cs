namespace SyvoDex.Common
{
    /// <summary>
    /// 一页数据及其分页信息
    /// </summary>
    public class PageViewStack<T>
    {
        /// <summary>
        /// Plain holder with no checks. PageCount and Total are stored as given, so the caller
        /// keeps them consistent with PageSize and PageIndex.
        /// </summary>
        private T _data;
        private int _pagesize;
        private int _pageindex;
        private int _pagecount;
        private int _total;

        public T Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public int PageSize
        {
            get { return _pagesize; }
            set { _pagesize = value; }
        }
        public int PageIndex
        {
            get { return _pageindex; }
            set { _pageindex = value; }
        }
        public int PageCount
        {
            get { return _pagecount; }
            set { _pagecount = value; }
        }
        public int Total
        {
            get { return _total; }
            set { _total = value; }
        }
    }
}
