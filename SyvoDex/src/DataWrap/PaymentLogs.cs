/*
 * A plain data holder for the PaymentLogs table, with one private field and one get/set property
 * per column and no logic. Amount is an int, and the three dates default to DateTime.MinValue
 * until assigned.
 */
using System;

namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: PaymentLogs
    ///</summary>
    public class PaymentLogs 
    {
        private int _id;
        private int _userid;
        private int _amount;
        private DateTime _paymentday;
        private DateTime _cutoffday;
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
        public int Amount
        {
            get{ return _amount; }
            set{ _amount = value;}
        }
        public DateTime Paymentday
        {
            get{ return _paymentday; }
            set{ _paymentday = value;}
        }
        public DateTime Cutoffday
        {
            get{ return _cutoffday; }
            set{ _cutoffday = value;}
        }
        public DateTime Createtime
        {
            get{ return _createtime; }
            set{ _createtime = value;}
        }
    }
}
