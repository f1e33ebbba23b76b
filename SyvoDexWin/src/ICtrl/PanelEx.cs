using System.Windows.Forms;

namespace SyvoDex.Win.ICtrl
{
  /// <summary>
  /// 双缓冲面板(主窗体中承载视图)
  /// </summary>
  public class PanelEx : Panel
  {
    public PanelEx()
    {
      this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.UpdateStyles();
    }
  }
}
