namespace SyvoDex.Win.ICtrl
{
  /// <summary>
  /// 主窗体中可切换显示的视图(插件)
  /// </summary>
  public interface IPlugin
  {
  }
}
