/*
 * Shows and edits one member's payment records. The constructor fixes the member id, fills the
 * header label and the date defaults, then lists the stored rows. Add and delete each write
 * through DataWriter and then rebuild the whole list from the database. Each list item's Tag holds
 * the row ID that delete relies on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SyvoDex.DataWrap;

namespace SyvoDex.Win
{
    /// <summary>
    /// 会员的缴费记录
    /// </summary>
    public partial class PaymentDialog : Form
    {
        /// <summary>
        /// Set once in the constructor; every query and write in this dialog uses this member id.
        /// </summary>
        private int _uid;

        public PaymentDialog(int uid)
        {
            InitializeComponent();
            this._uid = uid;
            Members member = DataReader.GetMemberAllInfo(uid);
            this.memberLabel.Text = string.Format("会员号: {0}    呼号: {1}    姓名: {2}    地区: {3}", member.Serialnum, member.Callnumber, member.Truename, member.AreaInfo);
            // 默认今天缴费,会费期限一年
            this.paymentDay.Value = DateTime.Today;
            this.cutoffDay.Value = DateTime.Today.AddYears(1);
            LoadPayments();
        }

        private void LoadPayments()
        {
            this.listView1.Items.Clear();
            foreach (DataRow row in DataReader.GetPaymentTableByUid(this._uid).Rows)
            {
                ListViewItem item = new ListViewItem(((DateTime)row["PaymentDay"]).ToString("yyyy-MM-dd"));
                // Delete casts this Tag back with (int), so it must stay a boxed int holding the
                // row ID.
                item.Tag = Convert.ToInt32(row["ID"]);
                item.SubItems.Add(((DateTime)row["CutoffDay"]).ToString("yyyy-MM-dd"));
                item.SubItems.Add(row["Amount"].ToString());
                item.SubItems.Add(((DateTime)row["CreateTime"]).ToString("yyyy-MM-dd HH:mm"));
                this.listView1.Items.Add(item);
            }
        }

        private void addBtm_Click(object sender, EventArgs e)
        {
            PaymentLogs log = new PaymentLogs();
            log.Userid = this._uid;
            log.Amount = (int)this.amount.Value;
            // .Date drops the picker's time of day, so only the day part is stored.
            log.Paymentday = this.paymentDay.Value.Date;
            log.Cutoffday = this.cutoffDay.Value.Date;
            DataWriter.SetPaymentLogs(log);
            LoadPayments();
        }

        private void deleteBtm_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0)
            {
                // With no row selected the click does nothing.
                return;
            }
            DataWriter.DeletePaymentByid((int)this.listView1.SelectedItems[0].Tag);
            LoadPayments();
        }
    }
}
