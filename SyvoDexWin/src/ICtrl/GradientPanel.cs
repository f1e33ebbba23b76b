/*
 * Paints the panel's background as a linear gradient from StartColor to OffsetColor, filling the
 * whole client area on every background paint. GradientLayout picks the gradient angle. The
 * constructor turns on double-buffered user painting so the gradient and child drawing reach the
 * screen in one pass.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;

namespace SyvoDex.Win.ICtrl
{
  /// <summary>
  /// 具有渐变色的面板(嵌套面板)
  /// </summary>
  public class GradientPanel : Panel
  {
    //渐变色起始颜色
    private Color _StartColor = Color.White;
    //渐变色结束颜色
    private Color _OffsetColor = Color.Gainsboro;
    //渐变色的方向
    private GradientLayout _GradientLayout = GradientLayout.Vertical;

    public GradientPanel()
    {
      // AllPaintingInWmPaint with OptimizedDoubleBuffer draws background and foreground into one
      // buffer, which avoids flicker on resize; UpdateStyles applies the new styles.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      this.UpdateStyles();
    }

    /// <summary>
    /// 渐变色开始
    /// </summary>
    [Category("外观"), Description("渐变色开始")]
    public Color StartColor
    {
      get { return _StartColor; }
      set { _StartColor = value; }
    }

    /// <summary>
    /// 渐变色结束
    /// </summary>
    [Category("外观"), Description("渐变色结束")]
    public Color OffsetColor
    {
      get { return _OffsetColor; }
      set { _OffsetColor = value; }
    }

    /// <summary>
    /// 渐变色的方向
    /// </summary>
    [Category("设计"), Description("渐变色的方向")]
    public GradientLayout GradientLayout
    {
      get { return _GradientLayout; }
      set { _GradientLayout = value; }
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
      Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
      // Vertical maps to angle 0, so colors change along the x axis; any other value maps to 90,
      // along the y axis.
      int layout = _GradientLayout == GradientLayout.Vertical ? 0 : 90;
      // A zero width or height gives an empty rectangle, which makes this constructor throw.
      LinearGradientBrush brush = new LinearGradientBrush(rect, _StartColor, _OffsetColor, layout, true);
      e.Graphics.FillRectangle(brush, 0, 0, this.Width, this.Height);
      // The brush holds a GDI+ handle and is created on every paint, so it is released here.
      brush.Dispose();
    }
  }
  /// <summary>
  /// 渐变色的方向
  /// </summary>
  public enum GradientLayout
  {
    Vertical = 0, //垂直
    Horizontal = 1//水平
  }
}
