namespace SyvoDex.Win
{
    partial class PromotionDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox trueName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox currCallSign;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox currLevel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button enterBtm;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tarCallSign;
        private DataWrap.Members _select;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.trueName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.currCallSign = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.currLevel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.enterBtm = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tarCallSign = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓    名: ";
            // 
            // trueName
            // 
            this.trueName.Location = new System.Drawing.Point(77, 19);
            this.trueName.Name = "trueName";
            this.trueName.ReadOnly = true;
            this.trueName.Size = new System.Drawing.Size(100, 21);
            this.trueName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "现用呼号: ";
            // 
            // currCallSign
            // 
            this.currCallSign.Location = new System.Drawing.Point(77, 53);
            this.currCallSign.Name = "currCallSign";
            this.currCallSign.ReadOnly = true;
            this.currCallSign.Size = new System.Drawing.Size(100, 21);
            this.currCallSign.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "当前级别: ";
            // 
            // currLevel
            // 
            this.currLevel.Location = new System.Drawing.Point(77, 86);
            this.currLevel.Name = "currLevel";
            this.currLevel.ReadOnly = true;
            this.currLevel.Size = new System.Drawing.Size(100, 21);
            this.currLevel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "晋升呼号: ";
            // 
            // enterBtm
            // 
            this.enterBtm.Location = new System.Drawing.Point(226, 154);
            this.enterBtm.Name = "enterBtm";
            this.enterBtm.Size = new System.Drawing.Size(51, 23);
            this.enterBtm.TabIndex = 8;
            this.enterBtm.Text = "确定";
            this.enterBtm.UseVisualStyleBackColor = true;
            this.enterBtm.Click += new System.EventHandler(this.enterBtm_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Enabled = false;
            this.label6.Location = new System.Drawing.Point(183, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "添加证书后自动更新";
            // 
            // tarCallSign
            // 
            this.tarCallSign.Location = new System.Drawing.Point(77, 117);
            this.tarCallSign.Name = "tarCallSign";
            this.tarCallSign.Size = new System.Drawing.Size(100, 21);
            this.tarCallSign.TabIndex = 11;
            // 
            // PromotionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 203);
            this.Controls.Add(this.tarCallSign);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.enterBtm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.currLevel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.currCallSign);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.trueName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PromotionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "呼号晋升";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
