namespace SyvoDex.Win
{
    partial class memberForm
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.modifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PaymentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.证件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressDisk1 = new SyvoDex.Win.ICtrl.ProgressDisk();
            this.listView1 = new SyvoDex.Win.ICtrl.DListView();
            this.SerialNum = new System.Windows.Forms.ColumnHeader();
            this.CallNumber = new System.Windows.Forms.ColumnHeader();
            this.TrueName = new System.Windows.Forms.ColumnHeader();
            this.Gender = new System.Windows.Forms.ColumnHeader();
            this.BirthDay = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.gradientPanel1 = new SyvoDex.Win.ICtrl.GradientPanel();
            this.pageUpDown = new System.Windows.Forms.NumericUpDown();
            this.Next = new System.Windows.Forms.LinkLabel();
            this.Up = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gradientPanel2 = new SyvoDex.Win.ICtrl.GradientPanel();
            this.errPro = new System.Windows.Forms.Label();
            this.quickFind = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.archiveList = new System.Windows.Forms.RadioButton();
            this.reserveList = new System.Windows.Forms.RadioButton();
            this.normalList = new System.Windows.Forms.RadioButton();
            this.contextMenuStrip1.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageUpDown)).BeginInit();
            this.gradientPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyMenuItem,
            this.updateMenuItem,
            this.PaymentMenuItem,
            this.证件ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(128, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // modifyMenuItem
            // 
            this.modifyMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.modifyMenuItem.Name = "modifyMenuItem";
            this.modifyMenuItem.Size = new System.Drawing.Size(127, 22);
            this.modifyMenuItem.Text = "修改";
            this.modifyMenuItem.Click += new System.EventHandler(this.modifyMenuItem_Click);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Name = "updateMenuItem";
            this.updateMenuItem.Size = new System.Drawing.Size(127, 22);
            this.updateMenuItem.Text = "升级";
            this.updateMenuItem.Click += new System.EventHandler(this.updateMenuItem_Click);
            // 
            // PaymentMenuItem
            // 
            this.PaymentMenuItem.Name = "PaymentMenuItem";
            this.PaymentMenuItem.Size = new System.Drawing.Size(127, 22);
            this.PaymentMenuItem.Text = "缴费";
            this.PaymentMenuItem.Click += new System.EventHandler(this.Payment_Click);
            // 
            // 证件ToolStripMenuItem
            // 
            this.证件ToolStripMenuItem.Name = "证件ToolStripMenuItem";
            this.证件ToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.证件ToolStripMenuItem.Text = "证件";
            this.证件ToolStripMenuItem.Click += new System.EventHandler(this.证件ToolStripMenuItem_Click);
            // 
            // progressDisk1
            // 
            this.progressDisk1.ActiveForeColor2 = System.Drawing.Color.Red;
            this.progressDisk1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressDisk1.BackColor = System.Drawing.Color.White;
            this.progressDisk1.BackGroundColor = System.Drawing.Color.Transparent;
            this.progressDisk1.InactiveForeColor1 = System.Drawing.Color.MediumBlue;
            this.progressDisk1.InactiveForeColor2 = System.Drawing.Color.CornflowerBlue;
            this.progressDisk1.Location = new System.Drawing.Point(418, 255);
            this.progressDisk1.Name = "progressDisk1";
            this.progressDisk1.Size = new System.Drawing.Size(50, 50);
            this.progressDisk1.TabIndex = 3;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SerialNum,
            this.CallNumber,
            this.TrueName,
            this.Gender,
            this.BirthDay,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 30);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(887, 505);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // SerialNum
            // 
            this.SerialNum.Name = "SerialNum";
            this.SerialNum.Text = "会员号";
            this.SerialNum.Width = 61;
            // 
            // CallNumber
            // 
            this.CallNumber.Name = "CallNumber";
            this.CallNumber.Text = "呼号";
            this.CallNumber.Width = 73;
            // 
            // TrueName
            // 
            this.TrueName.Name = "TrueName";
            this.TrueName.Text = "姓名";
            // 
            // Gender
            // 
            this.Gender.Name = "Gender";
            this.Gender.Text = "性别";
            // 
            // BirthDay
            // 
            this.BirthDay.Name = "BirthDay";
            this.BirthDay.Text = "出生日期";
            this.BirthDay.Width = 93;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "级别";
            this.columnHeader5.Width = 55;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "办公电话";
            this.columnHeader6.Width = 102;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "地址";
            this.columnHeader7.Width = 212;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "会费期限";
            this.columnHeader8.Width = 82;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "状态";
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.pageUpDown);
            this.gradientPanel1.Controls.Add(this.Next);
            this.gradientPanel1.Controls.Add(this.Up);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gradientPanel1.GradientLayout = SyvoDex.Win.ICtrl.GradientLayout.Vertical;
            this.gradientPanel1.Location = new System.Drawing.Point(0, 535);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.OffsetColor = System.Drawing.Color.Gainsboro;
            this.gradientPanel1.Size = new System.Drawing.Size(887, 25);
            this.gradientPanel1.StartColor = System.Drawing.Color.White;
            this.gradientPanel1.TabIndex = 2;
            // 
            // pageUpDown
            // 
            this.pageUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pageUpDown.Location = new System.Drawing.Point(813, 2);
            this.pageUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.pageUpDown.Name = "pageUpDown";
            this.pageUpDown.Size = new System.Drawing.Size(61, 21);
            this.pageUpDown.TabIndex = 4;
            // 
            // Next
            // 
            this.Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Next.AutoSize = true;
            this.Next.BackColor = System.Drawing.Color.Transparent;
            this.Next.Enabled = false;
            this.Next.Location = new System.Drawing.Point(737, 6);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(41, 12);
            this.Next.TabIndex = 3;
            this.Next.TabStop = true;
            this.Next.Text = "下一页";
            this.Next.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Next_LinkClicked);
            // 
            // Up
            // 
            this.Up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Up.AutoSize = true;
            this.Up.BackColor = System.Drawing.Color.Transparent;
            this.Up.Enabled = false;
            this.Up.Location = new System.Drawing.Point(673, 6);
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(41, 12);
            this.Up.TabIndex = 2;
            this.Up.TabStop = true;
            this.Up.Text = "上一页";
            this.Up.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Up_LinkClicked);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(473, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "    ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "    ";
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.Controls.Add(this.errPro);
            this.gradientPanel2.Controls.Add(this.quickFind);
            this.gradientPanel2.Controls.Add(this.label3);
            this.gradientPanel2.Controls.Add(this.button2);
            this.gradientPanel2.Controls.Add(this.button1);
            this.gradientPanel2.Controls.Add(this.archiveList);
            this.gradientPanel2.Controls.Add(this.reserveList);
            this.gradientPanel2.Controls.Add(this.normalList);
            this.gradientPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gradientPanel2.GradientLayout = SyvoDex.Win.ICtrl.GradientLayout.Vertical;
            this.gradientPanel2.Location = new System.Drawing.Point(0, 0);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.OffsetColor = System.Drawing.Color.Gainsboro;
            this.gradientPanel2.Size = new System.Drawing.Size(887, 30);
            this.gradientPanel2.StartColor = System.Drawing.Color.White;
            this.gradientPanel2.TabIndex = 4;
            // 
            // errPro
            // 
            this.errPro.AutoSize = true;
            this.errPro.BackColor = System.Drawing.Color.Transparent;
            this.errPro.ForeColor = System.Drawing.Color.Red;
            this.errPro.Location = new System.Drawing.Point(503, 9);
            this.errPro.Name = "errPro";
            this.errPro.Size = new System.Drawing.Size(41, 12);
            this.errPro.TabIndex = 7;
            this.errPro.Text = "label4";
            this.errPro.Visible = false;
            // 
            // quickFind
            // 
            this.quickFind.Location = new System.Drawing.Point(352, 5);
            this.quickFind.Name = "quickFind";
            this.quickFind.Size = new System.Drawing.Size(129, 21);
            this.quickFind.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(296, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "快速搜寻:";
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button2.Location = new System.Drawing.Point(705, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(76, 21);
            this.button2.TabIndex = 4;
            this.button2.Text = "新增呼号";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.addNew_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(798, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(76, 21);
            this.button1.TabIndex = 3;
            this.button1.Text = "呼号查询";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // archiveList
            // 
            this.archiveList.AutoSize = true;
            this.archiveList.BackColor = System.Drawing.Color.Transparent;
            this.archiveList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.archiveList.Location = new System.Drawing.Point(188, 7);
            this.archiveList.Name = "archiveList";
            this.archiveList.Size = new System.Drawing.Size(71, 16);
            this.archiveList.TabIndex = 2;
            this.archiveList.Text = "封存呼号";
            this.archiveList.UseVisualStyleBackColor = false;
            // 
            // reserveList
            // 
            this.reserveList.AutoSize = true;
            this.reserveList.BackColor = System.Drawing.Color.Transparent;
            this.reserveList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reserveList.Location = new System.Drawing.Point(100, 7);
            this.reserveList.Name = "reserveList";
            this.reserveList.Size = new System.Drawing.Size(71, 16);
            this.reserveList.TabIndex = 1;
            this.reserveList.Text = "待用呼号";
            this.reserveList.UseVisualStyleBackColor = false;
            // 
            // normalList
            // 
            this.normalList.AutoSize = true;
            this.normalList.BackColor = System.Drawing.Color.Transparent;
            this.normalList.Checked = true;
            this.normalList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.normalList.Location = new System.Drawing.Point(14, 7);
            this.normalList.Name = "normalList";
            this.normalList.Size = new System.Drawing.Size(71, 16);
            this.normalList.TabIndex = 0;
            this.normalList.TabStop = true;
            this.normalList.Text = "正常呼号";
            this.normalList.UseVisualStyleBackColor = false;
            // 
            // memberForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressDisk1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.gradientPanel1);
            this.Controls.Add(this.gradientPanel2);
            this.DoubleBuffered = true;
            this.Name = "memberForm";
            this.Size = new System.Drawing.Size(887, 560);
            this.Load += new System.EventHandler(this.memberForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageUpDown)).EndInit();
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SyvoDex.Win.ICtrl.DListView listView1;
        private System.Windows.Forms.ColumnHeader SerialNum;
        private System.Windows.Forms.ColumnHeader CallNumber;
        private System.Windows.Forms.ColumnHeader Gender;
        private System.Windows.Forms.ColumnHeader BirthDay;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader TrueName;
        private SyvoDex.Win.ICtrl.GradientPanel gradientPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel Next;
        private System.Windows.Forms.LinkLabel Up;
        private SyvoDex.Win.ICtrl.ProgressDisk progressDisk1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem modifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PaymentMenuItem;
        private SyvoDex.Win.ICtrl.GradientPanel gradientPanel2;
        private System.Windows.Forms.RadioButton archiveList;
        private System.Windows.Forms.RadioButton reserveList;
        private System.Windows.Forms.RadioButton normalList;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox quickFind;
        private System.Windows.Forms.ToolStripMenuItem 证件ToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown pageUpDown;
        private System.Windows.Forms.Label errPro;
    }
}
