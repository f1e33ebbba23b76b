using System.Windows.Forms;
using System.Drawing;
using SyvoDex.DataWrap;

namespace SyvoDex.Win.ICtrl
{
  /// <summary>
  /// 地区选择(本省的城市和区县两级下拉框)
  /// </summary>
  public class RegionComboBox : UserControl
  {
    //所在省份,与 DataReader.GetRegionNiva 一致
    private const int ProvinceID = 1;
    private ComboBox city;
    private ComboBox town;

    public RegionComboBox()
    {
      this.city = new ComboBox();
      this.town = new ComboBox();
      this.city.DropDownStyle = this.town.DropDownStyle = ComboBoxStyle.DropDownList;
      this.city.DisplayMember = this.town.DisplayMember = "Name";
      this.city.Location = new Point(0, 3);
      this.city.Size = new Size(105, 20);
      this.town.Location = new Point(110, 3);
      this.town.Size = new Size(105, 20);
      this.Controls.Add(this.city);
      this.Controls.Add(this.town);
      // 区县列表跟随所选城市
      this.city.SelectedIndexChanged += delegate
      {
        // A city Id of 0, the "全部" item, leaves the town list holding only its own "全部" item.
        FillList(this.town, Selected(this.city).Id);
      };
      // 展开时重新读取城市,看得到之后新增的地区,并保留当前选择
      this.city.DropDown += delegate
      {
        // Read before refilling, since FillList moves the city back to "全部" and the choice would
        // be lost.
        RegionValues values = this.Values;
        FillList(this.city, ProvinceID);
        this.Values = values;
      };
      FillList(this.city, ProvinceID);
    }

    /// <summary>
    /// 当前选择,第一项"全部"的ID为0
    /// </summary>
    public RegionValues Values
    {
      get
      {
        Regions c = Selected(this.city);
        Regions t = Selected(this.town);
        RegionValues values = new RegionValues();
        values.ProvinceID = ProvinceID;
        values.ProvinceName = DataReader.GetProvinceName(ProvinceID);
        values.CityID = c.Id;
        // Placeholder items report a null name rather than the text "全部".
        values.CityName = c.Id == 0 ? null : c.Name;
        values.TownID = t.Id;
        values.TownName = t.Id == 0 ? null : t.Name;
        return values;
      }
      set
      {
        // City must be set before town, because selecting a city refills the town list and would
        // undo a town chosen earlier.
        Select(this.city, value.CityID);
        Select(this.town, value.TownID);
      }
    }

    /// <summary>
    /// 恢复为未选择
    /// </summary>
    public void Reset()
    {
      this.city.SelectedIndex = 0;
    }

    private static void FillList(ComboBox box, int pid)
    {
      box.Items.Clear();
      box.Items.Add(new Regions() { Id = 0, Name = "全部" });
      if (pid > 0)
      {
        foreach (Regions region in DataReader.GetRegionsList(pid))
        {
          box.Items.Add(region);
        }
      }
      // Index 0 always exists, so Selected never returns null once a list is filled.
      box.SelectedIndex = 0;
    }

    private static void Select(ComboBox box, int id)
    {
      // An Id not found in the list leaves "全部" selected.
      box.SelectedIndex = 0;
      for (int i = 0; i < box.Items.Count; i++)
      {
        if (((Regions)box.Items[i]).Id == id)
        {
          box.SelectedIndex = i;
        }
      }
    }

    private static Regions Selected(ComboBox box)
    {
      return (Regions)box.SelectedItem;
    }
  }

  /// <summary>
  /// 地区选择的值
  /// </summary>
  public class RegionValues
  {
    public int ProvinceID { get; set; }
    public string ProvinceName { get; set; }
    public int CityID { get; set; }
    public string CityName { get; set; }
    public int TownID { get; set; }
    public string TownName { get; set; }
  }
}
