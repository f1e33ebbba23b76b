using System;
using System.Windows.Forms;
using SyvoDex.DataWrap;

namespace SyvoDex.Win.Common
{
    public static class Program
    {
        /// <summary>
        /// 本省名称(主窗体标题前缀),即 GetRegionNiva 所用的省份
        /// </summary>
        public static string ProvinceName
        {
            get { return DataReader.GetProvinceName(1); }
        }

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            SQLite.CreateDatabase();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
