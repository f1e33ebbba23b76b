using System.Windows.Forms;

namespace SyvoDex.Win.ICtrl
{
  /// <summary>
  /// 双缓冲列表视图,刷新时不闪烁
  /// </summary>
  public class DListView : ListView
  {
    public DListView()
    {
      this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.UpdateStyles();
    }
  }
}
