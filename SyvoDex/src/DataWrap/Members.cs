using System;
namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: Members
    ///</summary>
    public class Members 
    {
        private int _id;
        private string _callnumber;
        /// <summary>
        /// Together with Callnumber, this must be unique across members. SetMembers returns -2 when
        /// another member already holds the pair.
        /// </summary>
        private int _serialnum;
        private string _truename;
        private string _gender;
        private string _education;
        private string _birthplace;
        private string _position;
        private string _jobtitle;
        private string _company;
        private string _conyaddress;
        private string _conyzip;
        private string _officephone;
        private string _cardid;
        private DateTime _birthday;
        private string _fmlyaddress;
        private string _fmlyzip;
        private string _fmlyphone;
        private string _address;
        private string _zip;
        private string _oicq;
        private string _email;
        private string _mobile;
        private string _nation;
        private string _journal;
        /// <summary>
        /// SetCertificates and CertificateDelete overwrite this with the member's lowest
        /// certificate Level. A value saved through SetMembers can therefore be replaced later.
        /// </summary>
        private string _levels;
        private string _remarks;
        private int _provid;
        /// <summary>
        /// While any member's Cityid or Townid points at a region, DeleteRegions refuses to delete
        /// that region and returns -1.
        /// </summary>
        private int _cityid;
        private int _townid;
        private int _status;
        /// <summary>
        /// SetMembers and UserModify set this from the clock; the value on the object is ignored.
        /// </summary>
        private DateTime _jointime;
        private DateTime _updatetime;
        /// <summary>
        /// Neither SetMembers nor UserModify writes Createtime or Intview.
        /// </summary>
        private DateTime _createtime;
        private int _intview;
        /// <summary>
        /// This is never part of the main insert or update. SetMembers writes it separately through
        /// Confuse.HexToMD5, and only when it is non-empty.
        /// </summary>
        private string _password;
        /// <summary>
        /// SetMembers has no column for AreaInfo, so it is not saved through it.
        /// </summary>
        private string _areainfo;


        public int Id
        {
            get{ return _id; }
            set{ _id = value;}
        }
        public string Callnumber
        {
            get{ return _callnumber; }
            set{ _callnumber = value;}
        }
        public int Serialnum
        {
            get{ return _serialnum; }
            set{ _serialnum = value;}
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
        public string Education
        {
            get{ return _education; }
            set{ _education = value;}
        }
        public string Birthplace
        {
            get{ return _birthplace; }
            set{ _birthplace = value;}
        }
        public string Position
        {
            get{ return _position; }
            set{ _position = value;}
        }
        public string Jobtitle
        {
            get{ return _jobtitle; }
            set{ _jobtitle = value;}
        }
        public string Company
        {
            get{ return _company; }
            set{ _company = value;}
        }
        public string Conyaddress
        {
            get{ return _conyaddress; }
            set{ _conyaddress = value;}
        }
        public string Conyzip
        {
            get{ return _conyzip; }
            set{ _conyzip = value;}
        }
        public string Officephone
        {
            get{ return _officephone; }
            set{ _officephone = value;}
        }
        public string Cardid
        {
            get{ return _cardid; }
            set{ _cardid = value;}
        }
        public DateTime Birthday
        {
            get{ return _birthday; }
            set{ _birthday = value;}
        }
        public string Fmlyaddress
        {
            get{ return _fmlyaddress; }
            set{ _fmlyaddress = value;}
        }
        public string Fmlyzip
        {
            get{ return _fmlyzip; }
            set{ _fmlyzip = value;}
        }
        public string Fmlyphone
        {
            get{ return _fmlyphone; }
            set{ _fmlyphone = value;}
        }
        public string Address
        {
            get{ return _address; }
            set{ _address = value;}
        }
        public string Zip
        {
            get{ return _zip; }
            set{ _zip = value;}
        }
        public string Oicq
        {
            get{ return _oicq; }
            set{ _oicq = value;}
        }
        public string Email
        {
            get{ return _email; }
            set{ _email = value;}
        }
        public string Mobile
        {
            get{ return _mobile; }
            set{ _mobile = value;}
        }
        public string Nation
        {
            get{ return _nation; }
            set{ _nation = value;}
        }
        public string Journal
        {
            get{ return _journal; }
            set{ _journal = value;}
        }
        public string Levels
        {
            get{ return _levels; }
            set{ _levels = value;}
        }
        public string Remarks
        {
            get{ return _remarks; }
            set{ _remarks = value;}
        }
        public int Provid
        {
            get{ return _provid; }
            set{ _provid = value;}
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
        public int Status
        {
            get{ return _status; }
            set{ _status = value;}
        }
        public DateTime Jointime
        {
            get{ return _jointime; }
            set{ _jointime = value;}
        }
        public DateTime Updatetime
        {
            get{ return _updatetime; }
            set{ _updatetime = value;}
        }
        public DateTime Createtime
        {
            get{ return _createtime; }
            set{ _createtime = value;}
        }
        public int Intview
        {
            get{ return _intview; }
            set{ _intview = value;}
        }
        public string Password
        {
            get{ return _password; }
            set{ _password = value;}
        }
        public string AreaInfo
        {
            get{ return _areainfo; }
            set{ _areainfo = value;}
        }
    }
}
