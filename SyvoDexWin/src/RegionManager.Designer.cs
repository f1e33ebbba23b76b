namespace SyvoDex.Win
{
    partial class RegionManager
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.addBtm = new System.Windows.Forms.Button();
            this.renameBtm = new System.Windows.Forms.Button();
            this.deleteBtm = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(12, 12);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(220, 330);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "地区名称:";
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(248, 34);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(130, 21);
            this.nameBox.TabIndex = 2;
            // 
            // addBtm
            // 
            this.addBtm.Location = new System.Drawing.Point(248, 66);
            this.addBtm.Name = "addBtm";
            this.addBtm.Size = new System.Drawing.Size(130, 23);
            this.addBtm.TabIndex = 3;
            this.addBtm.Text = "添加为下级地区";
            this.addBtm.UseVisualStyleBackColor = true;
            this.addBtm.Click += new System.EventHandler(this.addBtm_Click);
            // 
            // renameBtm
            // 
            this.renameBtm.Location = new System.Drawing.Point(248, 95);
            this.renameBtm.Name = "renameBtm";
            this.renameBtm.Size = new System.Drawing.Size(130, 23);
            this.renameBtm.TabIndex = 4;
            this.renameBtm.Text = "修改名称";
            this.renameBtm.UseVisualStyleBackColor = true;
            this.renameBtm.Click += new System.EventHandler(this.renameBtm_Click);
            // 
            // deleteBtm
            // 
            this.deleteBtm.Location = new System.Drawing.Point(248, 124);
            this.deleteBtm.Name = "deleteBtm";
            this.deleteBtm.Size = new System.Drawing.Size(130, 23);
            this.deleteBtm.TabIndex = 5;
            this.deleteBtm.Text = "删除";
            this.deleteBtm.UseVisualStyleBackColor = true;
            this.deleteBtm.Click += new System.EventHandler(this.deleteBtm_Click);
            // 
            // label2
            // 
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(246, 160);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(134, 40);
            this.label2.TabIndex = 6;
            this.label2.Text = "未选择地区时添加为省份";
            // 
            // RegionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 356);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.deleteBtm);
            this.Controls.Add(this.renameBtm);
            this.Controls.Add(this.addBtm);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RegionManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "地区管理";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.Button addBtm;
        private System.Windows.Forms.Button renameBtm;
        private System.Windows.Forms.Button deleteBtm;
        private System.Windows.Forms.Label label2;
    }
}
