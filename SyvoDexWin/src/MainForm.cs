/*
 * Main window that hosts plugin views in a fill-docked panel and routes toolbar clicks either to
 * those views or to modal dialogs. The constructor builds the plugin list once. Load mounts the
 * first plugin, and the toolbar buttons switch between plugins by list index. The tools menu also
 * copies the SQLite database file to a path the user picks.
 */
using SyvoDex.Win.Common;
using SyvoDex.Win.ICtrl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyvoDex.Win
{
    public partial class MainForm : Form
    {
        List<IPlugin> Plugins = null;
        public MainForm()
        {
            InitializeComponent();
            // The order of this list fixes the indices that the button handlers pass to
            // ShowPlugin: 0 and then 1. Each entry must be a Control, or the `as` casts yield
            // null.
            Plugins = new List<IPlugin>();
            Plugins.Add(new memberForm());
            Plugins.Add(new PaymentLog());
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Plugin 0 is added here directly, so ShowPlugin(0) later finds it in the panel and
            // does not add it a second time.
            Control control = Plugins[0] as Control;
            control.Dock = DockStyle.Fill;
            this.panelEx1.Controls.Add(control);
            this.Text = Program.ProvinceName + this.Text;
        }

        private void tsbtm1_Click(object sender, EventArgs e)
        {
            ShowPlugin(0);
        }

        private void tsbtm2_Click(object sender, EventArgs e)
        {
            ShowPlugin(1);
        }

        private void tsbtm5_Click(object sender, EventArgs e)
        {
            Application.ExitThread();
            Application.Exit();
        }

        private void tsbtm4_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog();
            about.Dispose();
        }

        private void ShowPlugin(int index)
        {
            Control plugin = Plugins[index] as Control;
            // Each plugin is added only once. Later calls just bring it to the front, so the same
            // instance stays in the panel between switches.
            if (!panelEx1.Controls.Contains(plugin))
            {
                plugin.Dock = DockStyle.Fill;
                panelEx1.Controls.Add(plugin);
            }
            plugin.BringToFront();
            plugin.Focus();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            base.Dispose();
        }

        private void regionManage_Click(object sender, EventArgs e)
        {
            RegionManager region = new RegionManager();
            region.ShowDialog();
            region.Dispose();
        }

        private void tsbtm3_ButtonClick(object sender, EventArgs e)
        {
            tsbtm3.ShowDropDown();
        }

        private void copyDatabase_Click(object sender, EventArgs e)
        {
            string srcFileName = AppDomain.CurrentDomain.BaseDirectory + DataWrap.SQLite.DatabasePath;
            if (System.IO.File.Exists(srcFileName))
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Filter = "SQLite文件|*.db";
                save.AddExtension = true;
                save.DefaultExt = ".db";
                // The default name is the current time to the second, and DefaultExt appends .db
                // if the user omits it.
                save.FileName = DateTime.Now.ToString("yyyyMMddHHmmss");
                if (save.ShowDialog() == DialogResult.OK)
                {
                    // The copy overwrites any existing file at the chosen path.
                    System.IO.File.Copy(srcFileName, save.FileName, true);
                }
                save.Dispose();
            }
        }
    }
}
