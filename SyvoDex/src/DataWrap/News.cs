using System;
namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: News
    ///</summary>
    public class News 
    {
        private int _id;
        private string _subject;
        private string _content;
        /// <summary>
        /// SetNewsData does not write Intview. It changes only through UpdateNewsView, which adds
        /// to the stored count.
        /// </summary>
        private int _intview;
        private int _visible;
        private int _istop;
        /// <summary>
        /// SetNewsData does not write Createtime.
        /// </summary>
        private DateTime _createtime;


        public int Id
        {
            get{ return _id; }
            set{ _id = value;}
        }
        public string Subject
        {
            get{ return _subject; }
            set{ _subject = value;}
        }
        public string Content
        {
            get{ return _content; }
            set{ _content = value;}
        }
        public int Intview
        {
            get{ return _intview; }
            set{ _intview = value;}
        }
        public int Visible
        {
            get{ return _visible; }
            set{ _visible = value;}
        }
        public int Istop
        {
            get{ return _istop; }
            set{ _istop = value;}
        }
        public DateTime Createtime
        {
            get{ return _createtime; }
            set{ _createtime = value;}
        }
    }
}
