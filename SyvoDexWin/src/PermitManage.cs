/*
 * Manages one member's certificates and permits in two parallel lists backed by DataReader and
 * DataWriter. The constructor stores the member, defaults both expiry pickers to one year ahead,
 * then shows the header and loads both lists. Rows from both tables pass through CreateViewItem,
 * which puts the row ID in each item's Tag; SelectedId reads it back for deletion. Certificate
 * changes also refresh the header through ShowMember, because the level shown there is re-read
 * from the database. Permit changes reload only the permit list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SyvoDex.DataWrap;

namespace SyvoDex.Win
{
    /// <summary>
    /// 会员的证书与许可证
    /// </summary>
    public partial class PermitManage : Form
    {
        /// <summary>
        /// Held for the form's lifetime; its Id keys every query and write. The header's call
        /// number and name come from this object, not from the database.
        /// </summary>
        private Members _member;

        public PermitManage(Members member)
        {
            InitializeComponent();
            this._member = member;
            this.certCutoff.Value = this.permitCutoff.Value = DateTime.Today.AddYears(1);
            ShowMember();
            LoadCertificates();
            LoadPermits();
        }

        /// <summary>
        /// 级别由证书决定,每次从数据库读取
        /// </summary>
        private void ShowMember()
        {
            string levels = DataReader.GetMemberAllInfo(this._member.Id).Levels;
            // Example: levels "3" shows as "3级"; a null or empty value shows "无".
            this.memberLabel.Text = string.Format("呼号: {0}    姓名: {1}    级别: {2}", this._member.Callnumber, this._member.Truename, string.IsNullOrEmpty(levels) ? "无" : levels + "级");
        }

        private void LoadCertificates()
        {
            this.certList.Items.Clear();
            foreach (DataRow row in DataReader.GetCertiTableByUid(this._member.Id).Rows)
            {
                ListViewItem item = CreateViewItem(row);
                // Only certificates get this fourth, level column, matching certColumn4.
                item.SubItems.Add(row["Level"] + "级");
                this.certList.Items.Add(item);
            }
        }

        private void LoadPermits()
        {
            this.permitList.Items.Clear();
            foreach (DataRow row in DataReader.GetPermitTableByUid(this._member.Id).Rows)
            {
                this.permitList.Items.Add(CreateViewItem(row));
            }
        }

        /// <summary>
        /// 证书与许可证共有的列:号码,发证日期,有效期至
        /// </summary>
        private static ListViewItem CreateViewItem(DataRow row)
        {
            ListViewItem item = new ListViewItem(row["Number"].ToString());
            item.Tag = Convert.ToInt32(row["ID"]);
            item.SubItems.Add(((DateTime)row["IssueTime"]).ToString("yyyy-MM-dd"));
            item.SubItems.Add(((DateTime)row["CutoffDay"]).ToString("yyyy-MM-dd"));
            return item;
        }

        private static int SelectedId(ListView list)
        {
            // Returns 0 when nothing is selected; callers treat an id not above 0 as no selection.
            return list.SelectedItems.Count == 0 ? 0 : (int)list.SelectedItems[0].Tag;
        }

        private void certAdd_Click(object sender, EventArgs e)
        {
            // A blank or all-space number adds nothing; the trimmed text is what gets stored.
            if (string.IsNullOrEmpty(this.certNumber.Text.Trim()))
            {
                return;
            }
            Certificates cert = new Certificates();
            cert.Userid = this._member.Id;
            cert.Number = this.certNumber.Text.Trim();
            cert.Level = (int)this.certLevel.Value;
            cert.Issuetime = this.certIssue.Value.Date;
            cert.Cutoffday = this.certCutoff.Value.Date;
            DataWriter.SetCertificates(cert);
            LoadCertificates();
            ShowMember();
        }

        private void certDelete_Click(object sender, EventArgs e)
        {
            int id = SelectedId(this.certList);
            if (id > 0)
            {
                // Unlike the permit delete, this call is also given the member id.
                DataWriter.CertificateDelete(id, this._member.Id);
                LoadCertificates();
                ShowMember();
            }
        }

        private void permitAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.permitNumber.Text.Trim()))
            {
                return;
            }
            Permits permit = new Permits();
            permit.Userid = this._member.Id;
            permit.Number = this.permitNumber.Text.Trim();
            permit.Issuetime = this.permitIssue.Value.Date;
            permit.Cutoffday = this.permitCutoff.Value.Date;
            DataWriter.SetPermits(permit);
            LoadPermits();
        }

        private void permitDelete_Click(object sender, EventArgs e)
        {
            int id = SelectedId(this.permitList);
            if (id > 0)
            {
                DataWriter.PermitsDelete(id);
                LoadPermits();
            }
        }
    }
}
