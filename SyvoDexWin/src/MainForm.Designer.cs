namespace SyvoDex.Win
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtm1 = new System.Windows.Forms.ToolStripButton();
            this.tsbtm2 = new System.Windows.Forms.ToolStripButton();
            this.tsbtm3 = new System.Windows.Forms.ToolStripSplitButton();
            this.regionManage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtm4 = new System.Windows.Forms.ToolStripButton();
            this.tsbtm5 = new System.Windows.Forms.ToolStripButton();
            this.panelEx1 = new SyvoDex.Win.ICtrl.PanelEx();
            this.copyDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(252)))), ((int)(((byte)(250)))));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtm1,
            this.tsbtm2,
            this.tsbtm3,
            this.tsbtm4,
            this.tsbtm5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(907, 62);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtm1
            // 
            this.tsbtm1.AutoSize = false;
            this.tsbtm1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtm1.Image = global::SyvoDex.Win.Properties.Resources.ICON1;
            this.tsbtm1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbtm1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtm1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 10);
            this.tsbtm1.Name = "tsbtm1";
            this.tsbtm1.Size = new System.Drawing.Size(48, 52);
            this.tsbtm1.Text = "会 员";
            this.tsbtm1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtm1.Click += new System.EventHandler(this.tsbtm1_Click);
            // 
            // tsbtm2
            // 
            this.tsbtm2.AutoSize = false;
            this.tsbtm2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtm2.Image = global::SyvoDex.Win.Properties.Resources.ICON2;
            this.tsbtm2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbtm2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtm2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 10);
            this.tsbtm2.Name = "tsbtm2";
            this.tsbtm2.Size = new System.Drawing.Size(48, 52);
            this.tsbtm2.Text = "缴 费";
            this.tsbtm2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtm2.Click += new System.EventHandler(this.tsbtm2_Click);
            // 
            // tsbtm3
            // 
            this.tsbtm3.AutoSize = false;
            this.tsbtm3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regionManage,
            this.copyDatabase});
            this.tsbtm3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtm3.Image = global::SyvoDex.Win.Properties.Resources.ICON4;
            this.tsbtm3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbtm3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtm3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 10);
            this.tsbtm3.Name = "tsbtm3";
            this.tsbtm3.Size = new System.Drawing.Size(48, 52);
            this.tsbtm3.Text = "工 具";
            this.tsbtm3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtm3.ButtonClick += new System.EventHandler(this.tsbtm3_ButtonClick);
            // 
            // regionManage
            // 
            this.regionManage.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.regionManage.Name = "regionManage";
            this.regionManage.Size = new System.Drawing.Size(160, 22);
            this.regionManage.Text = "地区管理";
            this.regionManage.Click += new System.EventHandler(this.regionManage_Click);
            // 
            // tsbtm4
            // 
            this.tsbtm4.AutoSize = false;
            this.tsbtm4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtm4.Image = global::SyvoDex.Win.Properties.Resources.ICON3;
            this.tsbtm4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbtm4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtm4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 10);
            this.tsbtm4.Name = "tsbtm4";
            this.tsbtm4.Size = new System.Drawing.Size(48, 52);
            this.tsbtm4.Text = "关 于";
            this.tsbtm4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtm4.Click += new System.EventHandler(this.tsbtm4_Click);
            // 
            // tsbtm5
            // 
            this.tsbtm5.AutoSize = false;
            this.tsbtm5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsbtm5.Image = global::SyvoDex.Win.Properties.Resources.ICON5;
            this.tsbtm5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbtm5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtm5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 10);
            this.tsbtm5.Name = "tsbtm5";
            this.tsbtm5.Size = new System.Drawing.Size(48, 52);
            this.tsbtm5.Text = "退 出";
            this.tsbtm5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbtm5.Click += new System.EventHandler(this.tsbtm5_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 62);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(907, 598);
            this.panelEx1.TabIndex = 0;
            // 
            // copyDatabase
            // 
            this.copyDatabase.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.copyDatabase.Name = "copyDatabase";
            this.copyDatabase.Size = new System.Drawing.Size(160, 22);
            this.copyDatabase.Text = "复制数据库到...";
            this.copyDatabase.Click += new System.EventHandler(this.copyDatabase_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 660);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "业余无线电会员管理平台";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SyvoDex.Win.ICtrl.PanelEx panelEx1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbtm1;
        private System.Windows.Forms.ToolStripButton tsbtm2;
        private System.Windows.Forms.ToolStripButton tsbtm4;
        private System.Windows.Forms.ToolStripButton tsbtm5;
        private System.Windows.Forms.ToolStripSplitButton tsbtm3;
        private System.Windows.Forms.ToolStripMenuItem regionManage;
        private System.Windows.Forms.ToolStripMenuItem copyDatabase;
    }
}
