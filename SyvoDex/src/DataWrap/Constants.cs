namespace SyvoDex.DataWrap
{
    /// <summary>
    /// 常量定义
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// 会员呼号状态
        /// </summary>
        public enum CertificateStatus
        {
            Appling = 0, //待用,未审核
            Normal = 1   //正常,已审核
        }
    }
}
