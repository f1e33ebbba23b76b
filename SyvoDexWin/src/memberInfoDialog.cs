/*
 * Adds a member record or edits a copy of an existing one in a Windows Forms dialog. The editing
 * constructor clones the passed Members object and fills each input from it; the parameterless
 * constructor starts from an empty Members with the first status selected. On save, the click
 * handler copies the inputs back into the held copy, trimming text, and passes it to
 * DataWriter.SetMembers, so the caller's object is never changed. A result of -2 shows a duplicate
 * message and keeps the dialog open; any other result closes it with DialogResult.OK. StatusValues
 * maps the status drop-down's item index to stored status values in both directions.
 */
using System;
using System.Windows.Forms;
using SyvoDex.Common;
using SyvoDex.DataWrap;
using SyvoDex.Win.ICtrl;

namespace SyvoDex.Win
{
    /// <summary>
    /// 会员资料的新增与修改
    /// </summary>
    public partial class memberInfoDialog : Form
    {
        //状态下拉框各项对应的状态值:正常,待用,封存
        private static readonly int[] StatusValues = new int[] { (int)Constants.CertificateStatus.Normal, (int)Constants.CertificateStatus.Appling, -1 };
        /// <summary>
        /// The record that saving writes. When editing it is a clone, so fields the form has no
        /// input for keep their cloned values on their way into SetMembers.
        /// </summary>
        private Members _member;

        /// <summary>
        /// 新增呼号
        /// </summary>
        public memberInfoDialog()
        {
            InitializeComponent();
            this.Text = "新增呼号";
            this._member = new Members();
            // Index 0 maps through StatusValues to the normal status, so a new member defaults to
            // it.
            this.status.SelectedIndex = 0;
        }

        /// <summary>
        /// 修改会员资料,保存成功前不改动传入的对象
        /// </summary>
        public memberInfoDialog(Members data)
        {
            InitializeComponent();
            this.Text = "修改会员资料";
            // Editing a clone means a refused or cancelled save leaves the caller's object as it
            // was. The inputs below read from data, which holds the same values as the clone.
            this._member = StackClone.Clone(data);
            this.callNumber.Text = data.Callnumber;
            this.serialNum.Value = data.Serialnum;
            this.trueName.Text = data.Truename;
            this.gender.Text = data.Gender;
            this.nation.Text = data.Nation;
            // A stored date below the picker's minimum, such as DateTime.MinValue for a date never
            // entered, leaves the picker unchecked.
            SetDate(this.birthDay, data.Birthday);
            this.birthplace.Text = data.Birthplace;
            this.cardId.Text = data.Cardid;
            this.education.Text = data.Education;
            this.position.Text = data.Position;
            this.jobTitle.Text = data.Jobtitle;
            this.company.Text = data.Company;
            this.conyAddress.Text = data.Conyaddress;
            this.conyZip.Text = data.Conyzip;
            this.officePhone.Text = data.Officephone;
            this.mobile.Text = data.Mobile;
            this.fmlyAddress.Text = data.Fmlyaddress;
            this.fmlyZip.Text = data.Fmlyzip;
            this.fmlyPhone.Text = data.Fmlyphone;
            this.oicq.Text = data.Oicq;
            this.address.Text = data.Address;
            this.zip.Text = data.Zip;
            this.email.Text = data.Email;
            this.journal.Text = data.Journal;
            this.levels.Text = data.Levels;
            // A status missing from StatusValues makes IndexOf return -1, which Math.Max turns
            // into index 0, so it shows as the first entry. A stored -1 is found and gives index
            // 2.
            this.status.SelectedIndex = Math.Max(0, Array.IndexOf(StatusValues, data.Status));
            SetDate(this.joinTime, data.Jointime);
            // Only the city and town IDs are given to the region control. On save, all three IDs,
            // province included, are read back from its Values.
            this.region.Values = new RegionValues() { CityID = data.Cityid, TownID = data.Townid };
            this.remarks.Text = data.Remarks;
        }

        /// <summary>
        /// 未填写的日期(早于控件下限)不勾选,保存时仍为未填写
        /// </summary>
        private static void SetDate(DateTimePicker picker, DateTime value)
        {
            // Assigning a value below MinDate throws ArgumentOutOfRangeException, so the value is
            // set only when it is in range. Otherwise the picker keeps its current value.
            if (value >= picker.MinDate)
            {
                picker.Value = value;
            }
            // An unchecked picker is what saveBtm_Click turns back into DateTime.MinValue, so a
            // missing date stays missing after a save.
            picker.Checked = value >= picker.MinDate;
        }

        /// <summary>
        /// Copies every input into _member, writes it through SetMembers, and closes the dialog
        /// unless the write is refused as a duplicate.
        /// </summary>
        private void saveBtm_Click(object sender, EventArgs e)
        {
            this._member.Callnumber = this.callNumber.Text.Trim();
            this._member.Serialnum = (int)this.serialNum.Value;
            this._member.Truename = this.trueName.Text.Trim();
            this._member.Gender = this.gender.Text.Trim();
            this._member.Nation = this.nation.Text.Trim();
            // Only the date part is stored. An unchecked picker stores DateTime.MinValue, which
            // the edit constructor reads back as not entered.
            this._member.Birthday = this.birthDay.Checked ? this.birthDay.Value.Date : DateTime.MinValue;
            this._member.Birthplace = this.birthplace.Text.Trim();
            this._member.Cardid = this.cardId.Text.Trim();
            this._member.Education = this.education.Text.Trim();
            this._member.Position = this.position.Text.Trim();
            this._member.Jobtitle = this.jobTitle.Text.Trim();
            this._member.Company = this.company.Text.Trim();
            this._member.Conyaddress = this.conyAddress.Text.Trim();
            this._member.Conyzip = this.conyZip.Text.Trim();
            this._member.Officephone = this.officePhone.Text.Trim();
            this._member.Mobile = this.mobile.Text.Trim();
            this._member.Fmlyaddress = this.fmlyAddress.Text.Trim();
            this._member.Fmlyzip = this.fmlyZip.Text.Trim();
            this._member.Fmlyphone = this.fmlyPhone.Text.Trim();
            this._member.Oicq = this.oicq.Text.Trim();
            this._member.Address = this.address.Text.Trim();
            this._member.Zip = this.zip.Text.Trim();
            this._member.Email = this.email.Text.Trim();
            this._member.Journal = this.journal.Text.Trim();
            // This is the inverse of the constructor's lookup: index 2 stores -1. Both
            // constructors set SelectedIndex to an index inside StatusValues.
            this._member.Status = StatusValues[this.status.SelectedIndex];
            this._member.Jointime = this.joinTime.Checked ? this.joinTime.Value.Date : DateTime.MinValue;
            // The province, city and town IDs all come from this single read of the region
            // control.
            RegionValues area = this.region.Values;
            this._member.Provid = area.ProvinceID;
            this._member.Cityid = area.CityID;
            this._member.Townid = area.TownID;
            this._member.Remarks = this.remarks.Text.Trim();
            // 留空则不修改密码;SetMembers 负责加密
            this._member.Password = this.password.Text;

            // -2 is the result for a call sign and member number pair that already exists, as the
            // message says. Returning here keeps the dialog open with the inputs intact for
            // correction.
            if (DataWriter.SetMembers(this._member) == -2)
            {
                MessageBox.Show(this, "呼号[" + this._member.Callnumber + "]和会员号[" + this._member.Serialnum + "]已经存在。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult on a form shown modally closes it. Only the clone was written,
            // so the caller decides what to do with its own object.
            this.DialogResult = DialogResult.OK;
        }
    }
}
