namespace SyvoDex.DataWrap
{
    /// <summary>
    /// View: 缴费记录及其会员(DataReader.GetPaymentDataSet 的一行)
    ///</summary>
    public class PaymentLogView : PaymentLogs
    {
        /// <summary>
        /// SetPaymentLogs writes only the PaymentLogs columns. These member fields are never saved
        /// when a PaymentLogView is passed to it.
        /// </summary>
        private int _memberid;
        private int _serialnum;
        private string _callnumber;
        private string _truename;
        private string _gender;
        private int _cityid;
        private int _townid;


        public int MemberId
        {
            get{ return _memberid; }
            set{ _memberid = value;}
        }
        public int Serialnum
        {
            get{ return _serialnum; }
            set{ _serialnum = value;}
        }
        public string Callnumber
        {
            get{ return _callnumber; }
            set{ _callnumber = value;}
        }
        public string Truename
        {
            get{ return _truename; }
            set{ _truename = value;}
        }
        public string Gender
        {
            get{ return _gender; }
            set{ _gender = value;}
        }
        public int Cityid
        {
            get{ return _cityid; }
            set{ _cityid = value;}
        }
        public int Townid
        {
            get{ return _townid; }
            set{ _townid = value;}
        }
    }
}
