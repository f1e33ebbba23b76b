using System;
using System.Windows.Forms;
using SyvoDex.DataWrap;

namespace SyvoDex.Win
{
    /// <summary>
    /// 地区管理(省 → 市 → 区县)
    /// </summary>
    public partial class RegionManager : Form
    {
        public RegionManager()
        {
            InitializeComponent();
            LoadNodes(this.treeView1.Nodes, 0);
            this.treeView1.ExpandAll();
        }

        /// <summary>
        /// 逐级加载下级地区
        /// </summary>
        private void LoadNodes(TreeNodeCollection nodes, int pid)
        {
            foreach (Regions region in DataReader.GetRegionsList(pid))
            {
                LoadNodes(AddNode(nodes, region).Nodes, region.Id);
            }
        }

        private TreeNode AddNode(TreeNodeCollection nodes, Regions region)
        {
            TreeNode node = nodes.Add(region.Name);
            node.Tag = region;
            return node;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.nameBox.Text = e.Node.Text;
        }

        /// <summary>
        /// 添加为所选地区的下级,未选择时添加为省份
        /// </summary>
        private void addBtm_Click(object sender, EventArgs e)
        {
            string name = this.nameBox.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            TreeNode parent = this.treeView1.SelectedNode;
            Regions region = new Regions();
            region.Pid = parent == null ? 0 : ((Regions)parent.Tag).Id;
            region.Name = name;
            TreeNode node = AddNode(parent == null ? this.treeView1.Nodes : parent.Nodes, DataWriter.SaveChinaArea(region));
            this.treeView1.SelectedNode = node;
        }

        private void renameBtm_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            string name = this.nameBox.Text.Trim();
            if (node == null || string.IsNullOrEmpty(name))
            {
                return;
            }
            Regions region = (Regions)node.Tag;
            region.Name = name;
            DataWriter.SaveChinaArea(region);
            node.Text = name;
        }

        private void deleteBtm_Click(object sender, EventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (DataWriter.DeleteRegions(((Regions)node.Tag).Id) == -1)
            {
                MessageBox.Show(this, "[" + node.Text + "]还有会员或下级地区，不能删除。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            node.Remove();
        }
    }
}
