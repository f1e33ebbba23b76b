namespace SyvoDex.Win
{
    partial class PaymentDialog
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
            this.listView1 = new SyvoDex.Win.ICtrl.DListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.amount = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.paymentDay = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.cutoffDay = new System.Windows.Forms.DateTimePicker();
            this.addBtm = new System.Windows.Forms.Button();
            this.deleteBtm = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.amount)).BeginInit();
            this.SuspendLayout();
            // 
            // memberLabel
            // 
            this.memberLabel.AutoSize = true;
            this.memberLabel.Location = new System.Drawing.Point(12, 12);
            this.memberLabel.Name = "memberLabel";
            this.memberLabel.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 34);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(496, 220);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "缴费日期";
            this.columnHeader1.Width = 110;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "会费期限";
            this.columnHeader2.Width = 110;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "金额";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "登记时间";
            this.columnHeader4.Width = 140;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 269);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Text = "金额:";
            // 
            // amount
            // 
            this.amount.Location = new System.Drawing.Point(50, 265);
            this.amount.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.amount.Name = "amount";
            this.amount.Size = new System.Drawing.Size(70, 21);
            this.amount.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 269);
            this.label2.Name = "label2";
            this.label2.TabIndex = 4;
            this.label2.Text = "缴费日期:";
            // 
            // paymentDay
            // 
            this.paymentDay.CustomFormat = "yyyy-MM-dd";
            this.paymentDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.paymentDay.Location = new System.Drawing.Point(192, 265);
            this.paymentDay.Name = "paymentDay";
            this.paymentDay.Size = new System.Drawing.Size(100, 21);
            this.paymentDay.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(300, 269);
            this.label3.Name = "label3";
            this.label3.TabIndex = 6;
            this.label3.Text = "会费期限:";
            // 
            // cutoffDay
            // 
            this.cutoffDay.CustomFormat = "yyyy-MM-dd";
            this.cutoffDay.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cutoffDay.Location = new System.Drawing.Point(362, 265);
            this.cutoffDay.Name = "cutoffDay";
            this.cutoffDay.Size = new System.Drawing.Size(100, 21);
            this.cutoffDay.TabIndex = 7;
            // 
            // addBtm
            // 
            this.addBtm.Location = new System.Drawing.Point(362, 296);
            this.addBtm.Name = "addBtm";
            this.addBtm.Size = new System.Drawing.Size(70, 23);
            this.addBtm.TabIndex = 8;
            this.addBtm.Text = "添加缴费";
            this.addBtm.UseVisualStyleBackColor = true;
            this.addBtm.Click += new System.EventHandler(this.addBtm_Click);
            // 
            // deleteBtm
            // 
            this.deleteBtm.Location = new System.Drawing.Point(438, 296);
            this.deleteBtm.Name = "deleteBtm";
            this.deleteBtm.Size = new System.Drawing.Size(70, 23);
            this.deleteBtm.TabIndex = 9;
            this.deleteBtm.Text = "删除所选";
            this.deleteBtm.UseVisualStyleBackColor = true;
            this.deleteBtm.Click += new System.EventHandler(this.deleteBtm_Click);
            // 
            // PaymentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 331);
            this.Controls.Add(this.deleteBtm);
            this.Controls.Add(this.addBtm);
            this.Controls.Add(this.cutoffDay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.paymentDay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.amount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.memberLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PaymentDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "缴费记录";
            ((System.ComponentModel.ISupportInitialize)(this.amount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label memberLabel;
        private SyvoDex.Win.ICtrl.DListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown amount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker paymentDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker cutoffDay;
        private System.Windows.Forms.Button addBtm;
        private System.Windows.Forms.Button deleteBtm;
    }
}
