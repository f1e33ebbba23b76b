using System;
namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: MattersLog
    ///</summary>
    public class MattersLog 
    {
        private int _id;
        private int _userid;
        private string _content;
        /// <summary>
        /// SetMattersLog writes only UserID and Content, so Createtime is never written through it.
        /// </summary>
        private DateTime _createtime;


        public int Id
        {
            get{ return _id; }
            set{ _id = value;}
        }
        public int Userid
        {
            get{ return _userid; }
            set{ _userid = value;}
        }
        public string Content
        {
            get{ return _content; }
            set{ _content = value;}
        }
        public DateTime Createtime
        {
            get{ return _createtime; }
            set{ _createtime = value;}
        }
    }
}
