/*
 * Shows members in a paged, sortable list and loads each page off the UI thread. The radio
 * buttons, column clicks, quick search, page links and page spinner each change shared state
 * (Status, sortKey, sortMode, quickFindKey, pageIndex) and then call BeginLoadList. BeginLoadList
 * runs LoadPage through an async delegate, builds the rows on that worker thread, and hands them
 * back to the UI thread to fill the list, labels and paging controls. loadCount lets only the
 * newest load apply its result. Double-click and the context menu open dialogs for the member
 * stored in the selected row's Tag, and most of them reload the current page after OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SyvoDex.Win.ICtrl;
using SyvoDex.DataWrap;

namespace SyvoDex.Win
{
    public partial class memberForm : UserControl, IPlugin
    {
        public memberForm()
        {
            InitializeComponent();

            // quickFind shows HintText in gray as a placeholder. GotFocus clears it only while the
            // text still equals the hint, and LostFocus puts it back when nothing but whitespace
            // is left, so a real search key is never replaced.
            this.quickFind.Text = HintText;
            this.quickFind.ForeColor = Color.Gray;
            this.quickFind.GotFocus += delegate
                {
                    if (HintText == this.quickFind.Text)
                    {
                        this.quickFind.Text = string.Empty;
                        this.quickFind.ForeColor = Color.Black;
                    }
                };
            this.quickFind.LostFocus += delegate
            {
                if (string.IsNullOrEmpty(this.quickFind.Text.Trim()))
                {
                    this.quickFind.ForeColor = Color.Gray;
                    this.quickFind.Text = HintText;
                }
            };

            quickFind.KeyDown += new KeyEventHandler(quickFind_KeyDown);
            listView1.MouseDoubleClick += new MouseEventHandler(listView1_MouseDoubleClick);
            listView1.ColumnClick += new ColumnClickEventHandler(listView1_ColumnClick);
            // CheckedChanged fires on both the button being checked and the one being unchecked,
            // so each handler acts only when its own button becomes checked; one switch therefore
            // starts exactly one load. Archive mode uses -1, which StatusText maps to 封存.
            reserveList.CheckedChanged += delegate
            {
                if (reserveList.Checked)
                    SwitchListMode((int)Constants.CertificateStatus.Appling);
            };
            archiveList.CheckedChanged += delegate
            {
                if (archiveList.Checked)
                    SwitchListMode(-1);
            };
            normalList.CheckedChanged += delegate
            {
                if (normalList.Checked)
                    SwitchListMode((int)Constants.CertificateStatus.Normal);
            };
            pageUpDown.ValueChanged += new EventHandler(pageUpDown_ValueChanged);
        }

        /// <summary>
        /// UnSortText runs first so the old header loses its arrow before sortKey is reset. Page 1
        /// is loaded because the page count of the new filter is unknown.
        /// </summary>
        private void SwitchListMode(int state)
        {
            UnSortText(lastColumn);

            //清空状态.
            sortKey = "ID";//最初由ID降序排列.
            sortMode = 0;
            quickFindKey = string.Empty;//清除之前输入的搜索关键字.
            Status = state;

            BeginLoadList(1);
        }

     

        #region 分页控件...

        /// <summary>
        /// The guard stops a reload loop. The load callback sets pageIndex before writing
        /// pageUpDown.Value, so the ValueChanged that write raises finds them equal and does
        /// nothing.
        /// </summary>
        void pageUpDown_ValueChanged(object sender, EventArgs e)
        {
            int page = (int)pageUpDown.Value;
            if (pageIndex != page)
            {
                BeginLoadList(page);
            }
        }
        #endregion

        #region 列头升序排列

        /// <summary>
        /// Only columns with a Name can sort, because the name becomes sortKey for the data reader;
        /// the unnamed columns ignore clicks. A new column starts at sortMode 1 and a repeated
        /// click toggles it. Example: the first click on 呼号 gives sortMode 1 and "呼号▲", and the
        /// second gives 0 and "呼号▼". quickFindKey is left alone, so an active search is re-sorted,
        /// not dropped.
        /// </summary>
        void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ColumnHeader col = listView1.Columns[e.Column];
            if (!string.IsNullOrEmpty(col.Name))
            {
                UnSortText(lastColumn);
                UnSortText(col);
                if (sortKey == col.Name)
                {
                    sortMode = (sortMode == 0 ? 1 : 0);
                }
                else
                {
                    sortMode = 1;
                }
                sortKey = col.Name;
                lastColumn = col;
                col.Text = col.Text + sortText[sortMode];

                BeginLoadList(1);//重新排序....
            }
        }

        /// <summary>
        /// Both arrows are stripped, so it works whichever one is present. A null column, as before
        /// any sort, is ignored.
        /// </summary>
        void UnSortText(ColumnHeader col)
        {
            if (col != null)
            {
                col.Text = col.Text.Replace(sortText[0], "").Replace(sortText[1], "");
            }
            
        }

        /// <summary>
        /// sortMode is 0 or 1, indexes sortText and is passed to the reader. The initial "ID"
        /// matches no header name, so no arrow shows until a column is clicked.
        /// </summary>
        private int sortMode = 0;
        private string sortKey = "ID";
        private ColumnHeader lastColumn = null;
        //列头文字排序箭头
        private string[] sortText = new string[] { "▼", "▲" };
        #endregion

        private int pageIndex = 1;

        #region 搜索数据
        /// <summary>
        /// Enter resets the sort to ID with sortMode 0 before searching. The empty-key path removes
        /// the header arrow through SwitchListMode, and the search path removes it at UnSortText
        /// below.
        /// </summary>
        void quickFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //清空状态.
                sortKey = "ID";//最初由ID降序排列.
                sortMode = 0;

                errPro.Visible = false;
                ep.Clear();

                quickFindKey = quickFind.Text.Trim();
                if (string.IsNullOrEmpty(quickFindKey))
                {
                    // An empty search falls back to the normal list through its CheckedChanged
                    // handler. If normalList is already checked, no event fires, so the list is
                    // switched to directly.
                    if (normalList.Checked)
                        SwitchListMode((int)Constants.CertificateStatus.Normal);
                    else
                        normalList.Checked = true;
                    return;
                }

                // The length is measured in bytes of the system default encoding, and 2 bytes or
                // fewer is rejected. "ab" is 2 bytes and fails. Under a double-byte code page one
                // Chinese character is also 2 bytes and fails, while two characters pass.
                if (System.Text.Encoding.Default.GetByteCount(quickFindKey) <= 2)
                {
                    ep.SetError(quickFind, "请再输入多个字符");
                    errPro.Visible = true;
                    errPro.Text = "请再输入多个字符";
                    return;
                }

                // Unchecking all three buttons starts no load, since the handlers act only on
                // becoming checked. It does mean a later click on any button, even the previous
                // one, fires CheckedChanged and leaves search mode.
                normalList.Checked = archiveList.Checked = reserveList.Checked = false;
                UnSortText(lastColumn);
                BeginLoadList(1);


            }
        }
        #endregion

        /// <summary>
        /// Status holds Normal, Appling or -1 for archived. A non-empty quickFindKey makes LoadPage
        /// search instead of filtering by Status.
        /// </summary>
        ErrorProvider ep = new ErrorProvider();
        private int Status = (int)Constants.CertificateStatus.Normal;
        private string quickFindKey = string.Empty;
        private string HintText = "会员号/呼号/姓名";

        #region 双击打开该会员的修改界面.
        /// <summary>
        /// Archived members are read-only here, the same rule the context menu keeps.
        /// </summary>
        void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Status == -1)
                return;

            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            OpenModifyDialog(item.Tag as Members);
        }
        #endregion

        /// <summary>
        /// A null member makes OpenModifyDialog use the parameterless dialog constructor, for a new
        /// entry.
        /// </summary>
        private void addNew_Click(object sender, EventArgs e)
        {
            OpenModifyDialog(null);
        }

        private void memberForm_Load(object sender, EventArgs e)
        {
            BeginLoadList(pageIndex);
        }

        //异步加载会员列表.
        private delegate SyvoDex.Common.PageViewStack<IList<Members>> AsynLoader(int pageIndex);

        /// <summary>
        /// Only the paging controls are disabled, so radios, column clicks and search can still
        /// start overlapping loads; loadCount decides which one wins. LoadPage reads the form's
        /// fields when it runs on the worker thread. The callback also runs on that thread, so it
        /// builds rows there and touches controls only through listView1.BeginInvoke.
        /// </summary>
        private void BeginLoadList(int index)
        {
            errPro.Visible = false;
            ep.Clear();
            Up.Enabled = false;
            Next.Enabled = false;
            pageUpDown.Enabled = false;

            isLoading = true;
            int load = ++loadCount;
            progressDisk1.Visible = true;
            progressDisk1.ProgressFlash();
            AsynLoader hander = LoadPage;
            hander.BeginInvoke(index, delegate(IAsyncResult ar)
            {
                SyvoDex.Common.PageViewStack<IList<Members>> data = null;
                List<ListViewItem> dataList = new List<ListViewItem>();
                Exception error = null;
                try
                {
                    data = hander.EndInvoke(ar);
                    foreach (Members d in data.Data)
                    {
                        dataList.Add(CreateViewItem(d));
                    }
                }
                catch (Exception e)
                {
                    // A failed query is reported on the UI thread instead of ending the program.
                    error = e;
                }

                listView1.BeginInvoke((Action)(() =>
                {
                    // A load started later has the newer sort, filter and page: this one is stale.
                    if (load != loadCount)
                        return;
                    // On failure the old rows stay in place and only the spinner is re-enabled; Up
                    // and Next stay disabled until a later load succeeds.
                    if (error != null)
                    {
                        progressDisk1.ProgressStop();
                        progressDisk1.Visible = false;
                        isLoading = false;
                        pageUpDown.Enabled = true;
                        MessageBox.Show(this, "加载会员列表失败: " + error.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    listView1.Items.Clear();//加载数据前，请先清空列表视图.
                    listView1.Items.AddRange(dataList.ToArray());
                    label1.Text = string.Format("总共有{0}条记录", data.Total);
                    label2.Text = string.Format("【每页{0}条，第{1}/{2}页 】", data.PageSize, data.PageIndex, data.PageCount);
                    this.pageIndex = data.PageIndex;
                    Up.Enabled = data.PageIndex > 1;
                    Next.Enabled = data.PageIndex < data.PageCount;

                    // This matches the clamp in LoadPage. If a request asked for page 7 and only 3
                    // exist, the control is set back to 3; with no pages it stays at 1.
                    if (index > data.PageCount && data.PageCount > 0)
                        pageIndex = data.PageCount;

                    progressDisk1.ProgressStop();
                    progressDisk1.Visible = false;
                    isLoading = false;

                    pageUpDown.Value = this.pageIndex;
                    pageUpDown.Enabled = true;
                }));
                hander = null;
            }, hander);
        }

        /// <summary>
        /// Tag keeps the Members record that selection, double-click and the menu read back. An
        /// empty Levels shows 无, otherwise the level gets 级 appended. DuesDeadline makes one
        /// GetLastPaymentByUid call per row on the loader thread.
        /// </summary>
        ListViewItem CreateViewItem(Members item)
        {
            ListViewItem itemView = new ListViewItem(item.Serialnum.ToString());
            itemView.Tag = item;
            itemView.UseItemStyleForSubItems = false;
            itemView.SubItems.AddRange(new string[] { item.Callnumber, item.Truename, item.Gender, item.Birthday.ToString("yyyy-MM-dd"), string.IsNullOrEmpty(item.Levels)? "无" : item.Levels + "级", item.Officephone, item.Address, DuesDeadline(item.Id), StatusText(item.Status) });

            return itemView;
        }

        /// <summary>
        /// PageSize is fixed at 100. The reader returns the page count and total through ref.
        /// Without a key, the Status-filtered dataset is converted by ViewConvert. With a key,
        /// GetMembersQuickFind is used and Status is not passed.
        /// </summary>
        SyvoDex.Common.PageViewStack<IList<Members>> LoadPage(int index)
        {
            SyvoDex.Common.PageViewStack<IList<Members>> stack = new SyvoDex.Common.PageViewStack<IList<Members>>();
            stack.PageSize = 100;//every page container.

            int page = 0;
            int total = 0;

            if (string.IsNullOrEmpty(quickFindKey))
            {
                 stack.Data = ViewConvert<Members>.ToList(
                    DataReader.GetMembersSortKeyDataSet(Status, sortKey, sortMode, index, stack.PageSize, ref page, ref total));
               
            }
            else //快速搜寻
            {
                stack.Data = SyvoDex.DataWrap.DataReader.GetMembersQuickFind(quickFindKey, sortKey, sortMode, index, stack.PageSize, ref page, ref total);
            }
            // These must be set before the clamp below, which depends on PageCount. The recursive
            // call asks for PageCount itself, so it does not clamp again unless the count changes
            // between queries.
            stack.PageCount = page;
            stack.Total = total;

            // Clamp the requested page into 1..PageCount. For example, 5 with PageCount 3 fetches
            // page 3 instead. With no results PageCount is 0, so it becomes 0 and then 1.
            if (index > stack.PageCount && stack.PageCount > 0)
                return LoadPage(stack.PageCount);
            if (index > stack.PageCount)
                index = stack.PageCount;
            if (index < 1)
                index = 1;

            stack.PageIndex = index;

            return stack;
        }

        /// <summary>
        /// Up and Next are enabled only when a neighbor page exists, so pageIndex stays within
        /// 1..PageCount here.
        /// </summary>
        void Up_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pageIndex--;
            BeginLoadList(pageIndex);
        }
        void Next_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.pageIndex++;
            BeginLoadList(pageIndex);
        }

        /// <summary>
        /// Only the last dialog is kept in infoDia; it is disposed when the next one opens. OK
        /// reloads the current page so edits appear.
        /// </summary>
        void OpenModifyDialog(SyvoDex.DataWrap.Members data)
        {
            if (infoDia != null)
            {
                infoDia.Dispose();
            }
            infoDia = data != null ? new memberInfoDialog(data) : new memberInfoDialog();
            DialogResult result = infoDia.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                BeginLoadList(pageIndex);
            }
        }

        private memberInfoDialog infoDia;

        /// <summary>
        /// Formats the member's last payment date as yyyy-MM-dd for the 会费期限 column.
        /// </summary>
        private string DuesDeadline(int uid)
        {
            DateTime date = DataReader.GetLastPaymentByUid(uid);
            return date.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Values other than the three listed give an empty cell.
        /// </summary>
        private string StatusText(int value)
        {
            string result = "";
            switch (value)
            {
                case -1:
                    result = "封存";
                    break;
                case (int)Constants.CertificateStatus.Appling:
                    result = "待用";
                    break;
                case (int)Constants.CertificateStatus.Normal:
                    result = "正常";
                    break;
            }
            return result;
        }

        /// <summary>
        /// The menu cannot open without a selection, so this always edits an existing member and
        /// never falls into add mode.
        /// </summary>
        private void modifyMenuItem_Click(object sender, EventArgs e)
        {
            OpenModifyDialog(GetSelected);
        }

        /// <summary>
        /// The menu is blocked with no selection, for an archived member, in archive view, or while
        /// a load runs. The update item reads 启用 for pending members and 升级 otherwise, matching the
        /// branch in updateMenuItem_Click.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            Members tag = this.GetSelected;
            if (tag == null || tag.Status == -1 || this.Status == -1 || this.isLoading)
            {
                e.Cancel = true;
                return;
            }
            this.updateMenuItem.Text = tag.Status == (int)Constants.CertificateStatus.Appling ? "启用" : "升级";
        }

        /// <summary>
        /// MultiSelect is off, so at most one item is selected.
        /// </summary>
        Members GetSelected
        {
            get
            {
                if (listView1.SelectedItems.Count == 0)
                    return null;

                return listView1.SelectedItems[0].Tag as Members;
            }
        }

        private bool isLoading = false;
        // Counts the loads started, so only the newest one fills the list.
        private int loadCount = 0;
        /// <summary>
        /// A pending member is set to Normal, and checking normalList then reloads through its
        /// handler. Other members go through PromotionDialog, and OK reloads the current page.
        /// </summary>
        private void updateMenuItem_Click(object sender, EventArgs arg)
        {
            Members data = this.GetSelected;
            if (data != null)
            {
                if (data.Status == (int)Constants.CertificateStatus.Appling)
                {
                    DataWriter.UpdateMemberStatus(data.Id, (int)Constants.CertificateStatus.Normal);
                    normalList.Checked = true;
                }
                else
                {
                    PromotionDialog dia = new PromotionDialog(data);
                    if (dia.ShowDialog() == DialogResult.OK)
                    {
                        BeginLoadList(pageIndex);
                    }
                    dia.Dispose();
                }
            }
        }

        /// <summary>
        /// The list is not reloaded here, so the 会费期限 column keeps the value from the last load.
        /// </summary>
        private void Payment_Click(object sender, EventArgs e)
        {
            Members data = this.GetSelected;

            if(data!=null)
            {
                PaymentDialog dia=new PaymentDialog(data.Id);
                dia.ShowDialog();
                dia.Dispose();
            }
        }

        /// <summary>
        /// Opens PermitManage for the selected member modally and disposes it when closed; the list
        /// is not reloaded.
        /// </summary>
        private void 证件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Members data = this.GetSelected;

            if (data != null)
            {
                PermitManage pm = new PermitManage(data);
                pm.ShowDialog();
                pm.Dispose();
            }
        }
    }
}
