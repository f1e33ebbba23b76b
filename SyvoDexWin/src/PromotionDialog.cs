/*
 * Shows a member's name, current call sign and level as read-only fields and moves that member to
 * a new call sign typed by the user. The constructor keeps the member in _select and presets
 * DialogResult to Cancel. A confirmed attempt sets OK whether or not the update succeeded.
 */
using System;
using System.Windows.Forms;
using SyvoDex.DataWrap;
using SyvoDex.Common;

namespace SyvoDex.Win
{
    public partial class PromotionDialog : Form
    {
        public PromotionDialog( Members info )
        {
            InitializeComponent();
            this.trueName.Text = info.Truename;
            this.currCallSign.Text = info.Callnumber;
            this.currLevel.Text = info.Levels;
            this._select = info;
            this.DialogResult = DialogResult.Cancel;
        }

        private void enterBtm_Click(object sender, EventArgs e)
        {
            string callSign = tarCallSign.Text.Trim();
            // Blank or whitespace-only input returns silently and leaves the dialog open.
            if ( string.IsNullOrEmpty( callSign ) )
            {
                return;
            }

            Members member = DataReader.GetReserveMember(callSign);
            if (member!=null)
            {
                // An existing record with Normal status blocks the change; a record with any other
                // status is reused as is.
                if( member.Status == (int)DataWrap.Constants.CertificateStatus.Normal)
                {
                    MessageBox.Show(this, "呼号[" + callSign + "]已经存在。", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // With no record for the new call sign, a copy of the selected member with Id 0
                // and Appling status is written.
                member = StackClone.Clone(_select);
                member.Id = 0;
                member.Status = (int)DataWrap.Constants.CertificateStatus.Appling;
                DataWrap.DataWriter.SetMembers(member);
            }
            string showInfo = "真遗憾，升级失败了！";
            // A count above zero from the update on the original Id counts as success.
            if (DataWrap.DataWriter.UpdateCallsign(this._select.Id, callSign) > 0)
            {
                DataWrap.DataWriter.SetMattersLog(new DataWrap.MattersLog()
                {
                    Content = "恭喜，您已经在" + DateTime.Now + "由原来的[" + _select.Callnumber + "]成功升级为[" + callSign + "]!",
                    Userid = _select.Id
                });
                showInfo = "太棒了，升级成功了！";
                // On success, _select takes the target record's Id and Appling status and is saved
                // again.
                _select.Id = member.Id;
                _select.Status = (int)DataWrap.Constants.CertificateStatus.Appling;
                DataWrap.DataWriter.SetMembers(_select);                
            }
            MessageBox.Show(this, showInfo, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
    }
}
