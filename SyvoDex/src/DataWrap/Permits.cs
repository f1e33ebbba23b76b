/*
 * A plain data holder for the Permits table, with one private field and one get/set property per
 * column and no logic. Number is kept as a string, and the dates default to DateTime.MinValue
 * until assigned.
 */
using System;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: Permits
    ///</summary>
    public class Permits 
    {
        private int _id;
        private int _userid;
        private string _number;
        private DateTime _issuetime;
        private DateTime _cutoffday;
        private DateTime _updatetime;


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
        public string Number
        {
            get{ return _number; }
            set{ _number = value;}
        }
        public DateTime Issuetime
        {
            get{ return _issuetime; }
            set{ _issuetime = value;}
        }
        public DateTime Cutoffday
        {
            get{ return _cutoffday; }
            set{ _cutoffday = value;}
        }
        public DateTime Updatetime
        {
            get{ return _updatetime; }
            set{ _updatetime = value;}
        }
    }
}
