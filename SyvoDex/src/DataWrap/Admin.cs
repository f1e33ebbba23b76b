/*
 * A plain data holder for the Admin table, with one private field and one get/set property per
 * column and no validation or logic. Townid is held as a string while Cityid is an int, and
 * Password is stored exactly as assigned.
 */
using System;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: Admin
    ///</summary>
    public class Admin 
    {
        private int _id;
        private string _truename;
        private string _adminname;
        private string _password;
        private int _cityid;
        private string _townid;
        private int _root;
        private string _loginip;
        /// <summary>
        /// Until it is set, this stays at DateTime.MinValue, as do the other DateTime fields in
        /// these table classes.
        /// </summary>
        private DateTime _lasttime;


        public int Id
        {
            get{ return _id; }
            set{ _id = value;}
        }
        public string Truename
        {
            get{ return _truename; }
            set{ _truename = value;}
        }
        public string Adminname
        {
            get{ return _adminname; }
            set{ _adminname = value;}
        }
        public string Password
        {
            get{ return _password; }
            set{ _password = value;}
        }
        public int Cityid
        {
            get{ return _cityid; }
            set{ _cityid = value;}
        }
        public string Townid
        {
            get{ return _townid; }
            set{ _townid = value;}
        }
        public int Root
        {
            get{ return _root; }
            set{ _root = value;}
        }
        public string Loginip
        {
            get{ return _loginip; }
            set{ _loginip = value;}
        }
        public DateTime Lasttime
        {
            get{ return _lasttime; }
            set{ _lasttime = value;}
        }
    }
}
