/*
 * Shows payment records in a paged list of 100 rows per page, filtered by region and a date range.
 * Every load goes through BeginLoadList, which disables the paging controls and runs the query on
 * a worker through a delegate's BeginInvoke. The completion callback then builds list items and
 * marshals the display update back to the UI thread. The filter fields cid, tid, start and offset
 * are set by the two buttons and read by the worker. pageIndex holds the page on screen and is
 * kept in step with pageUpDown, and double-clicking a row opens a payment dialog for that row's
 * member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyvoDex.DataWrap;
using SyvoDex.Common;
using SyvoDex.Win.ICtrl;

namespace SyvoDex.Win
{
    /// <summary>
    /// 缴费记录界面
    /// </summary>
    public class PaymentLog : UserControl, IPlugin
    {
        private bool isLoading;
        // Counts the loads started, so only the newest one fills the list.
        private int loadCount;
        //条件
        private int tid;
        private int cid;
        private DateTime start;
        private DateTime offset;
        /// <summary>
        /// The page currently shown, starting at 1; Up and Next step it before loading, and each
        /// finished load overwrites it with the clamped page.
        /// </summary>
        private int pageIndex = 1;

        private IContainer components;
        private ColumnHeader SerialNum;
        private ColumnHeader CallNumber;
        private ColumnHeader TrueName;
        private ColumnHeader Gender;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private DListView listView1;
        private ProgressDisk progressDisk1;
        private Label label1;
        private Label label2;
        private LinkLabel Up;
        private LinkLabel Next;
        private NumericUpDown pageUpDown;
        private GradientPanel gradientPanel1;
        private GradientPanel gradientPanel2;
        private ColumnHeader columnHeader1;
        private RegionComboBox region;
        private DateTimePicker offsetDate;
        private DateTimePicker startDate;
        private Label label3;
        private Button enterBtm;
        private Button listBtm;

        /// <summary>
        /// 初始化
        /// </summary>
        public PaymentLog()
        {
            InitializeComponent();
            // DateInit runs after InitializeComponent because it writes to the pickers created
            // there.
            DateInit();
            this.pageUpDown.ValueChanged += new EventHandler(pageUpDown_ValueChanged);
            this.listView1.MouseDoubleClick += new MouseEventHandler(listView1_MouseDoubleClick);
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MultiSelect is off and a double-click on a row selects it, so index 0 is the clicked
            // row; Tag holds the PaymentLogView set in CreateViewItem.
            PaymentLogView plv = this.listView1.SelectedItems[0].Tag as PaymentLogView;
            if (plv != null)
            {
                // ShowDialog blocks until the dialog closes, and a form shown modally is not
                // disposed on close, hence the explicit Dispose.
                PaymentDialog pd = new PaymentDialog(plv.MemberId);
                pd.ShowDialog();
                pd.Dispose();
            }
        }

        /// <summary>
        /// Ignores changes that match the current page, which filters out the programmatic update
        /// made when a load finishes.
        /// </summary>
        void pageUpDown_ValueChanged(object sender, EventArgs e)
        {
            int index = (int)this.pageUpDown.Value;
            if (pageIndex != index)
            {
                BeginLoadList(index);
            }
        }

        private void PaymentLog_Load(object sender, EventArgs e)
        {
            // The first load uses page 1 and the unset filters.
            BeginLoadList(pageIndex);

        }

        /// <summary>
        /// The index may be out of range on entry; the worker clamps it after querying.
        /// </summary>
        private void BeginLoadList(int index)
        {
            // Paging controls stay disabled until the load completes, so only one load runs at a
            // time from these inputs.
            Up.Enabled = Next.Enabled = false;
            pageUpDown.Enabled = false;
            isLoading = true;
            // The enter and list buttons stay enabled during a load, so loads can overlap; two
            // quick clicks get numbers 1 and 2, and only load 2 fills the list.
            int load = ++loadCount;
            progressDisk1.Visible = true;
            progressDisk1.ProgressFlash();
            // Runs on a thread-pool thread through BeginInvoke, so it must not touch controls; it
            // reads the filter fields as they are when the worker runs, not when the load was
            // requested.
            AsynLoader hander = delegate
            {
                PageViewStack<IList<PaymentLogView>> viewStack = new PageViewStack<IList<PaymentLogView>>();
                // This page size goes into the query and is shown in label2.
                viewStack.PageSize = 100;

                int total = 0;
                int pagecount = 0;
                // The query returns the rows of one page and also fills pagecount and total
                // through the ref parameters.
                viewStack.Data = ViewConvert<PaymentLogView>.ToList(DataReader.GetPaymentDataSet(cid, tid, start, offset, index, viewStack.PageSize, ref pagecount, ref total));
                // For example, asking for page 7 when the filter now yields 3 pages fetches page 3
                // again; a pagecount of 0 means no rows, and the empty first result is kept.
                if (index > pagecount && pagecount > 0)
                {
                    viewStack.Data = ViewConvert<PaymentLogView>.ToList(DataReader.GetPaymentDataSet(cid, tid, start, offset, pagecount, viewStack.PageSize, ref pagecount, ref total));
                }
                viewStack.PageCount = pagecount;
                viewStack.Total = total;

                // The page is clamped after the query; an out-of-range request has been fetched
                // again as the last page just above. When PageCount is 0 the index ends at 1.
                if (index > viewStack.PageCount)
                {
                    index = viewStack.PageCount;
                }
                if (index < 1)
                {
                    index = 1;
                }
                viewStack.PageIndex = index;
                return viewStack;
            };

            // The completion callback also runs off the UI thread, so list items are built here
            // and only the control update is marshalled back.
            hander.BeginInvoke(index, (p) =>
            {
                PageViewStack<IList<PaymentLogView>> data = null;

                List<ListViewItem> dataList = new List<ListViewItem>();
                Exception error = null;
                try
                {
                    // EndInvoke returns the worker's result or rethrows what the worker threw, so
                    // query errors land in the catch below.
                    data = hander.EndInvoke(p);
                    // Items are created here before they are attached to the control, and each row
                    // costs one region lookup through GetAreaInfo.
                    foreach (PaymentLogView value in data.Data)
                    {
                        dataList.Add(CreateViewItem(value));
                    }
                }
                catch (Exception e)
                {
                    // A failed query is reported on the UI thread instead of ending the program.
                    error = e;
                }
                // Control changes must happen on the UI thread; BeginInvoke queues them without
                // blocking the worker.
                this.listView1.BeginInvoke((Action)(() =>
                {
                    // A load started later has the newer filter and page: this one is stale.
                    if (load != loadCount)
                    {
                        return;
                    }
                    if (error != null)
                    {
                        // On failure the list keeps its previous rows and pageIndex keeps its old
                        // value.
                        progressDisk1.ProgressStop();
                        progressDisk1.Visible = false;
                        isLoading = false;
                        pageUpDown.Enabled = true;
                        MessageBox.Show(this, "加载缴费记录失败: " + error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Clear followed by a single AddRange swaps the whole page in one step.
                    this.listView1.Items.Clear();
                    this.listView1.Items.AddRange(dataList.ToArray());

                    this.label1.Text = string.Format("总共有{0}条记录", data.Total);
                    // For example, a query reporting 250 records and 3 pages shows 第3/3页 on the
                    // last page.
                    this.label2.Text = string.Format("【每页{0}条，第{1}/{2}页 】", data.PageSize, data.PageIndex, data.PageCount);
                    // pageIndex is updated before pageUpDown.Value so the ValueChanged handler
                    // sees equal values and does not start a second load.
                    this.pageIndex = data.PageIndex;
                    // With 3 pages, page 1 enables only Next and page 3 only Up; a PageCount of 0
                    // with index 1 disables both.
                    Up.Enabled = data.PageIndex > 1;
                    Next.Enabled = data.PageIndex < data.PageCount;
                    progressDisk1.ProgressStop();
                    progressDisk1.Visible = false;
                    isLoading = false;
                    pageUpDown.Value = pageIndex;
                    pageUpDown.Enabled = true;
                }));
                hander = null;
            }, hander);
        }

        /// <summary>
        /// The delegate type exists for its BeginInvoke and EndInvoke pair; the argument is the
        /// requested page.
        /// </summary>
        private delegate PageViewStack<IList<PaymentLogView>> AsynLoader(int pageIndex);

        /// <summary>
        /// Builds one row whose subitems follow the column order set in InitializeComponent, with
        /// the record in Tag for the double-click handler.
        /// </summary>
        private ListViewItem CreateViewItem(PaymentLogView item)
        {
            ListViewItem li = new ListViewItem(item.Serialnum.ToString());
            li.Tag = item;

            li.UseItemStyleForSubItems = false;
            li.SubItems.Add(item.Callnumber);
            li.SubItems.Add(item.Truename);
            li.SubItems.Add(item.Gender);
            li.SubItems.Add(GetAreaInfo(item.Townid, item.Cityid));
            // Dates use the same yyyy-MM-dd format as the pickers.
            li.SubItems.Add(item.Paymentday.ToString("yyyy-MM-dd"));
            li.SubItems.Add(item.Cutoffday.ToString("yyyy-MM-dd"));
            li.SubItems.Add(item.Amount.ToString());
            return li;
        }

        /// <summary>
        /// Up and Next are enabled only when a neighbouring page exists, so the index stays within
        /// 1..PageCount.
        /// </summary>
        private void Up_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pageIndex--;
            BeginLoadList(pageIndex);
        }

        private void Next_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pageIndex++;
            BeginLoadList(pageIndex);
        }

        private string GetAreaInfo(int townid, int cityid)
        {
            // A town id of 0 means no town was chosen, so the city id names the area instead.
            int id = townid == 0 ? cityid : townid;
            // This lookup runs once per row, on the worker thread.
            return DataReader.GetRegionNiva(id);
        }

        private void listBtm_Click(object sender, EventArgs e)
        {
            // The region box and pickers are reset first, so the visible filter matches the
            // unfiltered list that follows.
            region.Reset();
            DateInit();

            // Zero ids and DateTime.MinValue dates are passed to the query as "no filter".
            cid = tid = 0;
            start = offset = DateTime.MinValue;
            BeginLoadList(1);
        }

        /// <summary>
        /// Filters apply only when this button is pressed; changing the pickers alone does not
        /// reload. Any filter restarts at page 1.
        /// </summary>
        private void enterBtm_Click(object sender, EventArgs e)
        {
            cid = region.Values.CityID;
            tid = region.Values.TownID;
            // The pickers show only the date, but Value keeps a time of day, so start and offset
            // carry whatever time the pickers hold, such as the current time set by DateInit.
            start = startDate.Value;
            offset = offsetDate.Value;
            BeginLoadList(1);
        }

        /// <summary>
        /// Defaults the range to the month ending now, e.g. now 2024-03-15 gives a start of
        /// 2024-02-15.
        /// </summary>
        private void DateInit()
        {
            // offsetDate is set first because the start is derived from it; AddMonths clamps the
            // day, so 2024-03-31 gives 2024-02-29.
            offsetDate.Value = DateTime.Now;
            startDate.Value = offsetDate.Value.AddMonths(-1);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is laid out from the last control added to the first, so both panels take the
        /// top and bottom strips before listView1 fills the rest; progressDisk1 is added first,
        /// putting it in front of the list.
        /// </summary>
        private void InitializeComponent()
        {
            RegionValues regionValues1 = new RegionValues();
            this.progressDisk1 = new ProgressDisk();
            this.listView1 = new DListView();
            this.SerialNum = new ColumnHeader();
            this.CallNumber = new ColumnHeader();
            this.TrueName = new ColumnHeader();
            this.Gender = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.gradientPanel2 = new GradientPanel();
            this.listBtm = new Button();
            this.enterBtm = new Button();
            this.label3 = new Label();
            this.offsetDate = new DateTimePicker();
            this.startDate = new DateTimePicker();
            this.region = new RegionComboBox();
            this.gradientPanel1 = new GradientPanel();
            this.pageUpDown = new NumericUpDown();
            this.Next = new LinkLabel();
            this.Up = new LinkLabel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.gradientPanel2.SuspendLayout();
            this.gradientPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pageUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // progressDisk1
            // 
            this.progressDisk1.ActiveForeColor2 = Color.Red;
            this.progressDisk1.Anchor = AnchorStyles.None;
            this.progressDisk1.BackColor = Color.White;
            this.progressDisk1.BackGroundColor = Color.Transparent;
            this.progressDisk1.InactiveForeColor1 = Color.MediumBlue;
            this.progressDisk1.InactiveForeColor2 = Color.CornflowerBlue;
            this.progressDisk1.Location = new Point(418, 255);
            this.progressDisk1.Name = "progressDisk1";
            this.progressDisk1.Size = new Size(50, 50);
            this.progressDisk1.TabIndex = 7;
            this.progressDisk1.Visible = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.SerialNum,
            this.CallNumber,
            this.TrueName,
            this.Gender,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader1});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(0, 30);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(910, 526);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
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
            // columnHeader7
            // 
            this.columnHeader7.Text = "地区";
            this.columnHeader7.Width = 212;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "缴费日期";
            this.columnHeader8.Width = 170;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "会费期限";
            this.columnHeader9.Width = 144;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "余额";
            // 
            // gradientPanel2
            // 
            this.gradientPanel2.Controls.Add(this.listBtm);
            this.gradientPanel2.Controls.Add(this.enterBtm);
            this.gradientPanel2.Controls.Add(this.label3);
            this.gradientPanel2.Controls.Add(this.offsetDate);
            this.gradientPanel2.Controls.Add(this.startDate);
            this.gradientPanel2.Controls.Add(this.region);
            this.gradientPanel2.Dock = DockStyle.Top;
            this.gradientPanel2.GradientLayout = GradientLayout.Vertical;
            this.gradientPanel2.Location = new Point(0, 0);
            this.gradientPanel2.Name = "gradientPanel2";
            this.gradientPanel2.OffsetColor = Color.Gainsboro;
            this.gradientPanel2.Size = new Size(910, 30);
            this.gradientPanel2.StartColor = Color.White;
            this.gradientPanel2.TabIndex = 8;
            // 
            // listBtm
            // 
            this.listBtm.Location = new Point(586, 4);
            this.listBtm.Name = "listBtm";
            this.listBtm.Size = new Size(38, 23);
            this.listBtm.TabIndex = 5;
            this.listBtm.Text = "列表";
            this.listBtm.UseVisualStyleBackColor = true;
            this.listBtm.Click += new EventHandler(this.listBtm_Click);
            // 
            // enterBtm
            // 
            this.enterBtm.Location = new Point(511, 4);
            this.enterBtm.Name = "enterBtm";
            this.enterBtm.Size = new Size(38, 23);
            this.enterBtm.TabIndex = 4;
            this.enterBtm.Text = "筛选";
            this.enterBtm.UseVisualStyleBackColor = true;
            this.enterBtm.Click += new EventHandler(this.enterBtm_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(364, 9);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "至";
            // 
            // offsetDate
            // 
            this.offsetDate.CustomFormat = "yyyy-MM-dd";
            this.offsetDate.Format = DateTimePickerFormat.Custom;
            this.offsetDate.Location = new Point(387, 5);
            this.offsetDate.Name = "offsetDate";
            this.offsetDate.Size = new Size(109, 21);
            this.offsetDate.TabIndex = 2;
            // 
            // startDate
            // 
            this.startDate.CustomFormat = "yyyy-MM-dd";
            this.startDate.Format = DateTimePickerFormat.Custom;
            this.startDate.Location = new Point(249, 5);
            this.startDate.Name = "startDate";
            this.startDate.Size = new Size(109, 21);
            this.startDate.TabIndex = 1;
            // 
            // region
            // 
            this.region.BackColor = Color.Transparent;
            this.region.Location = new Point(27, 2);
            this.region.Name = "region";
            this.region.Size = new Size(216, 26);
            this.region.TabIndex = 0;
            regionValues1.CityID = 0;
            regionValues1.CityName = null;
            regionValues1.ProvinceID = 0;
            regionValues1.ProvinceName = null;
            regionValues1.TownID = 0;
            regionValues1.TownName = null;
            this.region.Values = regionValues1;
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.Controls.Add(this.pageUpDown);
            this.gradientPanel1.Controls.Add(this.Next);
            this.gradientPanel1.Controls.Add(this.Up);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Dock = DockStyle.Bottom;
            this.gradientPanel1.GradientLayout = GradientLayout.Vertical;
            this.gradientPanel1.Location = new Point(0, 556);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.OffsetColor = Color.Gainsboro;
            this.gradientPanel1.Size = new Size(910, 25);
            this.gradientPanel1.StartColor = Color.White;
            this.gradientPanel1.TabIndex = 6;
            // 
            // pageUpDown
            // 
            this.pageUpDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pageUpDown.Location = new Point(836, 2);
            this.pageUpDown.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.pageUpDown.Name = "pageUpDown";
            this.pageUpDown.Size = new Size(61, 21);
            this.pageUpDown.TabIndex = 4;
            // 
            // Next
            // 
            this.Next.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Next.AutoSize = true;
            this.Next.BackColor = Color.Transparent;
            this.Next.Enabled = false;
            this.Next.Location = new Point(760, 6);
            this.Next.Name = "Next";
            this.Next.Size = new Size(41, 12);
            this.Next.TabIndex = 3;
            this.Next.TabStop = true;
            this.Next.Text = "下一页";
            this.Next.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Next_LinkClicked);
            // 
            // Up
            // 
            this.Up.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Up.AutoSize = true;
            this.Up.BackColor = Color.Transparent;
            this.Up.Enabled = false;
            this.Up.Location = new Point(696, 6);
            this.Up.Name = "Up";
            this.Up.Size = new Size(41, 12);
            this.Up.TabIndex = 2;
            this.Up.TabStop = true;
            this.Up.Text = "上一页";
            this.Up.LinkClicked += new LinkLabelLinkClickedEventHandler(this.Up_LinkClicked);
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(496, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "    ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(12, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "    ";
            // 
            // PaymentLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.progressDisk1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.gradientPanel2);
            this.Controls.Add(this.gradientPanel1);
            this.DoubleBuffered = true;
            this.Name = "PaymentLog";
            this.Size = new Size(910, 581);
            this.Load += new EventHandler(this.PaymentLog_Load);
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            ((ISupportInitialize)(this.pageUpDown)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
