namespace SyvoDex.Win
{
    partial class PermitManage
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
            this.memberLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.certList = new SyvoDex.Win.ICtrl.DListView();
            this.certColumn1 = new System.Windows.Forms.ColumnHeader();
            this.certColumn2 = new System.Windows.Forms.ColumnHeader();
            this.certColumn3 = new System.Windows.Forms.ColumnHeader();
            this.certColumn4 = new System.Windows.Forms.ColumnHeader();
            this.certLabel1 = new System.Windows.Forms.Label();
            this.certNumber = new System.Windows.Forms.TextBox();
            this.certLabel2 = new System.Windows.Forms.Label();
            this.certIssue = new System.Windows.Forms.DateTimePicker();
            this.certLabel3 = new System.Windows.Forms.Label();
            this.certCutoff = new System.Windows.Forms.DateTimePicker();
            this.certLabel4 = new System.Windows.Forms.Label();
            this.certLevel = new System.Windows.Forms.NumericUpDown();
            this.certAdd = new System.Windows.Forms.Button();
            this.certDelete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.permitList = new SyvoDex.Win.ICtrl.DListView();
            this.permitColumn1 = new System.Windows.Forms.ColumnHeader();
            this.permitColumn2 = new System.Windows.Forms.ColumnHeader();
            this.permitColumn3 = new System.Windows.Forms.ColumnHeader();
            this.permitLabel1 = new System.Windows.Forms.Label();
            this.permitNumber = new System.Windows.Forms.TextBox();
            this.permitLabel2 = new System.Windows.Forms.Label();
            this.permitIssue = new System.Windows.Forms.DateTimePicker();
            this.permitLabel3 = new System.Windows.Forms.Label();
            this.permitCutoff = new System.Windows.Forms.DateTimePicker();
            this.permitAdd = new System.Windows.Forms.Button();
            this.permitDelete = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certLevel)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // memberLabel
            // 
            this.memberLabel.AutoSize = true;
            this.memberLabel.Location = new System.Drawing.Point(12, 12);
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.certDelete);
            this.groupBox1.Controls.Add(this.certAdd);
            this.groupBox1.Controls.Add(this.certLevel);
            this.groupBox1.Controls.Add(this.certLabel4);
            this.groupBox1.Controls.Add(this.certCutoff);
            this.groupBox1.Controls.Add(this.certLabel3);
            this.groupBox1.Controls.Add(this.certIssue);
            this.groupBox1.Controls.Add(this.certLabel2);
            this.groupBox1.Controls.Add(this.certNumber);
            this.groupBox1.Controls.Add(this.certLabel1);
            this.groupBox1.Controls.Add(this.certList);
            this.groupBox1.Location = new System.Drawing.Point(12, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 215);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "证书";
            // 
            // certList
            // 
            this.certList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.certColumn1,
            this.certColumn2,
            this.certColumn3,
            this.certColumn4});
            this.certList.FullRowSelect = true;
            this.certList.GridLines = true;
            this.certList.HideSelection = false;
            this.certList.Location = new System.Drawing.Point(10, 20);
            this.certList.MultiSelect = false;
            this.certList.Name = "certList";
            this.certList.Size = new System.Drawing.Size(496, 120);
            this.certList.TabIndex = 0;
            this.certList.UseCompatibleStateImageBehavior = false;
            this.certList.View = System.Windows.Forms.View.Details;
            // 
            // certColumn1
            // 
            this.certColumn1.Text = "证书号";
            this.certColumn1.Width = 120;
            // 
            // certColumn2
            // 
            this.certColumn2.Text = "发证日期";
            this.certColumn2.Width = 100;
            // 
            // certColumn3
            // 
            this.certColumn3.Text = "有效期至";
            this.certColumn3.Width = 100;
            // 
            // certColumn4
            // 
            this.certColumn4.Text = "级别";
            this.certColumn4.Width = 60;
            // 
            // certLabel1
            // 
            this.certLabel1.AutoSize = true;
            this.certLabel1.Location = new System.Drawing.Point(10, 156);
            this.certLabel1.Name = "certLabel1";
            this.certLabel1.TabIndex = 1;
            this.certLabel1.Text = "证书号:";
            // 
            // certNumber
            // 
            this.certNumber.Location = new System.Drawing.Point(70, 152);
            this.certNumber.Name = "certNumber";
            this.certNumber.Size = new System.Drawing.Size(120, 21);
            this.certNumber.TabIndex = 2;
            // 
            // certLabel2
            // 
            this.certLabel2.AutoSize = true;
            this.certLabel2.Location = new System.Drawing.Point(10, 184);
            this.certLabel2.Name = "certLabel2";
            this.certLabel2.TabIndex = 3;
            this.certLabel2.Text = "发证日期:";
            // 
            // certIssue
            // 
            this.certIssue.CustomFormat = "yyyy-MM-dd";
            this.certIssue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.certIssue.Location = new System.Drawing.Point(70, 180);
            this.certIssue.Name = "certIssue";
            this.certIssue.Size = new System.Drawing.Size(100, 21);
            this.certIssue.TabIndex = 4;
            // 
            // certLabel3
            // 
            this.certLabel3.AutoSize = true;
            this.certLabel3.Location = new System.Drawing.Point(180, 184);
            this.certLabel3.Name = "certLabel3";
            this.certLabel3.TabIndex = 5;
            this.certLabel3.Text = "有效期至:";
            // 
            // certCutoff
            // 
            this.certCutoff.CustomFormat = "yyyy-MM-dd";
            this.certCutoff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.certCutoff.Location = new System.Drawing.Point(240, 180);
            this.certCutoff.Name = "certCutoff";
            this.certCutoff.Size = new System.Drawing.Size(100, 21);
            this.certCutoff.TabIndex = 6;
            // 
            // certLabel4
            // 
            this.certLabel4.AutoSize = true;
            this.certLabel4.Location = new System.Drawing.Point(210, 156);
            this.certLabel4.Name = "certLabel4";
            this.certLabel4.TabIndex = 7;
            this.certLabel4.Text = "级别:";
            // 
            // certLevel
            // 
            this.certLevel.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.certLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.certLevel.Location = new System.Drawing.Point(250, 152);
            this.certLevel.Name = "certLevel";
            this.certLevel.Size = new System.Drawing.Size(50, 21);
            this.certLevel.TabIndex = 8;
            this.certLevel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // certAdd
            // 
            this.certAdd.Location = new System.Drawing.Point(360, 179);
            this.certAdd.Name = "certAdd";
            this.certAdd.Size = new System.Drawing.Size(70, 23);
            this.certAdd.TabIndex = 9;
            this.certAdd.Text = "添加";
            this.certAdd.UseVisualStyleBackColor = true;
            this.certAdd.Click += new System.EventHandler(this.certAdd_Click);
            // 
            // certDelete
            // 
            this.certDelete.Location = new System.Drawing.Point(436, 179);
            this.certDelete.Name = "certDelete";
            this.certDelete.Size = new System.Drawing.Size(70, 23);
            this.certDelete.TabIndex = 10;
            this.certDelete.Text = "删除所选";
            this.certDelete.UseVisualStyleBackColor = true;
            this.certDelete.Click += new System.EventHandler(this.certDelete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.permitDelete);
            this.groupBox2.Controls.Add(this.permitAdd);
            this.groupBox2.Controls.Add(this.permitCutoff);
            this.groupBox2.Controls.Add(this.permitLabel3);
            this.groupBox2.Controls.Add(this.permitIssue);
            this.groupBox2.Controls.Add(this.permitLabel2);
            this.groupBox2.Controls.Add(this.permitNumber);
            this.groupBox2.Controls.Add(this.permitLabel1);
            this.groupBox2.Controls.Add(this.permitList);
            this.groupBox2.Location = new System.Drawing.Point(12, 255);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(516, 215);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "许可证";
            // 
            // permitList
            // 
            this.permitList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.permitColumn1,
            this.permitColumn2,
            this.permitColumn3});
            this.permitList.FullRowSelect = true;
            this.permitList.GridLines = true;
            this.permitList.HideSelection = false;
            this.permitList.Location = new System.Drawing.Point(10, 20);
            this.permitList.MultiSelect = false;
            this.permitList.Name = "permitList";
            this.permitList.Size = new System.Drawing.Size(496, 120);
            this.permitList.TabIndex = 0;
            this.permitList.UseCompatibleStateImageBehavior = false;
            this.permitList.View = System.Windows.Forms.View.Details;
            // 
            // permitColumn1
            // 
            this.permitColumn1.Text = "许可证号";
            this.permitColumn1.Width = 120;
            // 
            // permitColumn2
            // 
            this.permitColumn2.Text = "发证日期";
            this.permitColumn2.Width = 100;
            // 
            // permitColumn3
            // 
            this.permitColumn3.Text = "有效期至";
            this.permitColumn3.Width = 100;
            // 
            // permitLabel1
            // 
            this.permitLabel1.AutoSize = true;
            this.permitLabel1.Location = new System.Drawing.Point(10, 156);
            this.permitLabel1.Name = "permitLabel1";
            this.permitLabel1.TabIndex = 1;
            this.permitLabel1.Text = "许可证号:";
            // 
            // permitNumber
            // 
            this.permitNumber.Location = new System.Drawing.Point(70, 152);
            this.permitNumber.Name = "permitNumber";
            this.permitNumber.Size = new System.Drawing.Size(120, 21);
            this.permitNumber.TabIndex = 2;
            // 
            // permitLabel2
            // 
            this.permitLabel2.AutoSize = true;
            this.permitLabel2.Location = new System.Drawing.Point(10, 184);
            this.permitLabel2.Name = "permitLabel2";
            this.permitLabel2.TabIndex = 3;
            this.permitLabel2.Text = "发证日期:";
            // 
            // permitIssue
            // 
            this.permitIssue.CustomFormat = "yyyy-MM-dd";
            this.permitIssue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.permitIssue.Location = new System.Drawing.Point(70, 180);
            this.permitIssue.Name = "permitIssue";
            this.permitIssue.Size = new System.Drawing.Size(100, 21);
            this.permitIssue.TabIndex = 4;
            // 
            // permitLabel3
            // 
            this.permitLabel3.AutoSize = true;
            this.permitLabel3.Location = new System.Drawing.Point(180, 184);
            this.permitLabel3.Name = "permitLabel3";
            this.permitLabel3.TabIndex = 5;
            this.permitLabel3.Text = "有效期至:";
            // 
            // permitCutoff
            // 
            this.permitCutoff.CustomFormat = "yyyy-MM-dd";
            this.permitCutoff.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.permitCutoff.Location = new System.Drawing.Point(240, 180);
            this.permitCutoff.Name = "permitCutoff";
            this.permitCutoff.Size = new System.Drawing.Size(100, 21);
            this.permitCutoff.TabIndex = 6;
            // 
            // permitAdd
            // 
            this.permitAdd.Location = new System.Drawing.Point(360, 179);
            this.permitAdd.Name = "permitAdd";
            this.permitAdd.Size = new System.Drawing.Size(70, 23);
            this.permitAdd.TabIndex = 7;
            this.permitAdd.Text = "添加";
            this.permitAdd.UseVisualStyleBackColor = true;
            this.permitAdd.Click += new System.EventHandler(this.permitAdd_Click);
            // 
            // permitDelete
            // 
            this.permitDelete.Location = new System.Drawing.Point(436, 179);
            this.permitDelete.Name = "permitDelete";
            this.permitDelete.Size = new System.Drawing.Size(70, 23);
            this.permitDelete.TabIndex = 8;
            this.permitDelete.Text = "删除所选";
            this.permitDelete.UseVisualStyleBackColor = true;
            this.permitDelete.Click += new System.EventHandler(this.permitDelete_Click);
            // 
            // PermitManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 482);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.memberLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PermitManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "证件管理";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certLevel)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label memberLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private SyvoDex.Win.ICtrl.DListView certList;
        private System.Windows.Forms.ColumnHeader certColumn1;
        private System.Windows.Forms.ColumnHeader certColumn2;
        private System.Windows.Forms.ColumnHeader certColumn3;
        private System.Windows.Forms.ColumnHeader certColumn4;
        private System.Windows.Forms.Label certLabel1;
        private System.Windows.Forms.TextBox certNumber;
        private System.Windows.Forms.Label certLabel2;
        private System.Windows.Forms.DateTimePicker certIssue;
        private System.Windows.Forms.Label certLabel3;
        private System.Windows.Forms.DateTimePicker certCutoff;
        private System.Windows.Forms.Label certLabel4;
        private System.Windows.Forms.NumericUpDown certLevel;
        private System.Windows.Forms.Button certAdd;
        private System.Windows.Forms.Button certDelete;
        private System.Windows.Forms.GroupBox groupBox2;
        private SyvoDex.Win.ICtrl.DListView permitList;
        private System.Windows.Forms.ColumnHeader permitColumn1;
        private System.Windows.Forms.ColumnHeader permitColumn2;
        private System.Windows.Forms.ColumnHeader permitColumn3;
        private System.Windows.Forms.Label permitLabel1;
        private System.Windows.Forms.TextBox permitNumber;
        private System.Windows.Forms.Label permitLabel2;
        private System.Windows.Forms.DateTimePicker permitIssue;
        private System.Windows.Forms.Label permitLabel3;
        private System.Windows.Forms.DateTimePicker permitCutoff;
        private System.Windows.Forms.Button permitAdd;
        private System.Windows.Forms.Button permitDelete;
    }
}
