namespace SyvoDex.DataWrap
{
    /// <summary>
    /// Table: Regions
    ///</summary>
    public class Regions 
    {
        private int _id;
        /// <summary>
        /// DeleteRegions refuses to delete a region while another region has it as Pid.
        /// </summary>
        private int _pid;
        private string _name;
        /// <summary>
        /// SaveChinaArea writes only Pid and Name, so Zip is not saved through it.
        /// </summary>
        private string _zip;


        public int Id
        {
            get{ return _id; }
            set{ _id = value;}
        }
        public int Pid
        {
            get{ return _pid; }
            set{ _pid = value;}
        }
        public string Name
        {
            get{ return _name; }
            set{ _name = value;}
        }
        public string Zip
        {
            get{ return _zip; }
            set{ _zip = value;}
        }
    }
}
