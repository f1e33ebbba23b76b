namespace SyvoDex
{
    /// <summary>
    /// 请求数据的来源
    /// </summary>
    public enum Method
    {
        All, //Form与QueryString
        Get, //QueryString
        Post //Form
    }
}
