/*
 * End-to-end checks of the member, payment and region screens against a test database: each test
 * seeds rows through the base class, opens a view, acts on its controls by field name, then reads
 * back both the list cells and the stored rows. Lists load in the background, so every action that
 * starts a load is followed by Loaded before any cell is read. Dialogs are handled by a callback
 * passed to Ui.AnswerModals before the action that opens them. The list that call returns is
 * asserted to hold dialog names and message texts in the order they appeared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SyvoDex.DataWrap;
using SyvoDex.Win;
using SyvoDex.Win.Common;
using SyvoDex.Win.ICtrl;
using Xunit;

namespace SyvoDex.Tests
{
    /// <summary>
    /// Each test seeds its rows through the DbTest helpers before opening a view, so the view's
    /// first load already sees them.
    /// </summary>
    public class WinTests : DbTest
    {
        /// <summary>
        /// Called after every action that starts a list load and before any cell is read; the
        /// condition holds once the view's isLoading field is false, so assertions run against the
        /// finished load.
        /// </summary>
        private static void Loaded(object view)
        {
            Ui.Pump(() => !Ui.Get<bool>(view, "isLoading"));
        }

        /// <summary>
        /// Both memberForm and PaymentLog keep their rows in a field named listView1, so these cell
        /// helpers serve either view.
        /// </summary>
        private static ListView List(object view)
        {
            return Ui.Get<ListView>(view, "listView1");
        }

        /// <summary>
        /// Column 0 is the item's own text and later columns are subitems; in the member list the
        /// assertions read serial number at 0, call sign at 1, name at 2, the dues cutoff date at 8
        /// and the status text at 9.
        /// </summary>
        private static string Cell(object view, int row, int column)
        {
            return List(view).Items[row].SubItems[column].Text;
        }

        /// <summary>
        /// Sets the selection on every row, matching the text against column 0 or the call-sign
        /// column, so rows that do not match are deselected and a later menu action applies only to
        /// the matches.
        /// </summary>
        private static void Select(object view, string firstCell)
        {
            foreach (ListViewItem item in List(view).Items)
            {
                item.Selected = item.Text == firstCell || item.SubItems[1].Text == firstCell;
            }
        }

        /// <summary>
        /// Waits in two stages: first until the list has rows or label1 carries the prefix of the
        /// record-count text asserted below, which also covers a result with no rows, then until
        /// loading has finished.
        /// </summary>
        private static memberForm ShowMembers()
        {
            memberForm view = new memberForm();
            Ui.Host(view);
            Ui.Pump(() => List(view).Items.Count > 0 || Ui.Get<Label>(view, "label1").Text.StartsWith("总共"));
            Loaded(view);
            return view;
        }

        /// <summary>
        /// Runs the real program through its non-public static Main; every check happens in a
        /// timer's Tick handler, and values are copied to locals so they can be asserted after Main
        /// returns.
        /// </summary>
        [Fact]
        public void ProgramStartsOnTheMemberViewOpensAboutAndExits()
        {
            // The province name is expected at the start of the window title asserted below.
            AddRegion(0, "某省");
            AddMember("BA1AA", 1, "张三", 1);
            string title = null;
            int rows = 0;
            bool payments = false;
            // A unique temp file receives the database copy, so repeated runs do not collide; it
            // is deleted at the end.
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            List<string> modals = null;
            Ui.Run(() =>
            {
                // Polls every 100 ms because the main window and its member list exist only some
                // time after Main starts.
                Timer timer = new Timer() { Interval = 100 };
                timer.Tick += delegate
                {
                    MainForm main = null;
                    foreach (Form form in Ui.OpenForms())
                    {
                        // The as-cast skips every open form that is not a MainForm.
                        main = form as MainForm ?? main;
                    }
                    // The first plugin is cast to memberForm, so the test requires the member view
                    // to be the starting plugin.
                    memberForm view = main == null ? null : (memberForm)Ui.Get<List<IPlugin>>(main, "Plugins")[0];
                    // Returning without stopping the timer retries on the next tick until the
                    // member list shows its one row.
                    if (view == null || List(view).Items.Count == 0)
                    {
                        return;
                    }
                    // Stopped before the clicks below, whose modal dialogs would otherwise let
                    // further ticks re-enter this handler.
                    timer.Stop();
                    title = main.Text;
                    rows = List(view).Items.Count;
                    Ui.Click(main, "tsbtm2");
                    // Clicking tsbtm2 replaces the content of panelEx1; a PaymentLog as its first
                    // control shows the payment view was opened.
                    payments = Ui.Get<PanelEx>(main, "panelEx1").Controls[0] is PaymentLog;
                    modals = Ui.AnswerModals(form =>
                    {
                        // the save dialog: type the target into its file name box and press its accept button
                        foreach (Control box in Ui.Descendants(form))
                        {
                            // The file-name box is taken to be a combo box whose text starts with
                            // the current year; its text is replaced with the temp path.
                            if (box is ComboBox && box.Text.StartsWith(DateTime.Now.ToString("yyyy")))
                            {
                                box.Text = copy;
                            }
                        }
                        if (form.AcceptButton != null)
                        {
                            form.AcceptButton.PerformClick();
                        }
                        // The same callback also answers the about dialog, so every step here must
                        // do no harm on a dialog without these controls.
                        form.Close();
                    });
                    // Copy first, then the about box, then exit; the last entry of modals is
                    // therefore the about form.
                    Ui.Click(main, "copyDatabase");
                    Ui.Click(main, "tsbtm4");
                    Ui.Click(main, "tsbtm5");
                };
                // Started before Main is invoked, so the ticks reach the handler while Main runs
                // on this thread.
                timer.Start();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            Assert.Equal("某省业余无线电会员管理平台", title);
            Assert.Equal(1, rows);
            Assert.True(payments);
            Assert.Equal("AboutForm", modals[modals.Count - 1]);
            // the copy is the program's database, holding its member
            Assert.Equal(File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + SQLite.DatabasePath), File.ReadAllBytes(copy));
            File.Delete(copy);
        }

        /// <summary>
        /// The last AddMember argument picks the list: 1 for the normal list, 0 for reserve and -1
        /// for archive, as the first assertions in each list show.
        /// </summary>
        [Fact]
        public void MemberListsSwitchByStatusPageAndSort()
        {
            AddMember("BA1AA", 1, "张三", 1);
            AddMember("BA1AB", 2, "李四", 0);
            for (int i = 0; i < 105; i++)
            {
                // Serial numbers run from 100 to 204 (100 + 104), so 100 leads the ascending sort
                // and 204 the descending one.
                AddMember("BA2" + i.ToString("000"), 100 + i, "封存" + i, -1);
            }
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                // The view opens on the normal list, which holds only BA1AA.
                Assert.Equal(1, List(view).Items.Count);
                Assert.Equal("正常", Cell(view, 0, 9));

                // Checking a radio button starts a reload, hence Loaded before reading.
                Ui.Get<RadioButton>(view, "reserveList").Checked = true;
                Loaded(view);
                Assert.Equal("BA1AB", Cell(view, 0, 1));

                Ui.Get<RadioButton>(view, "archiveList").Checked = true;
                Loaded(view);
                // 105 archived rows at 100 per page: page 1 shows 100, page 2 the remaining 5, and
                // Up is disabled on the first page.
                Assert.Equal(100, List(view).Items.Count);
                Assert.Equal("【每页100条，第1/2页 】", Ui.Get<Label>(view, "label2").Text);
                Assert.Equal("总共有105条记录", Ui.Get<Label>(view, "label1").Text);
                Assert.False(Ui.Get<LinkLabel>(view, "Up").Enabled);

                // OnLinkClicked is raised on Next with no link, as a user click would do, moving
                // to page 2.
                Ui.Raise(Ui.Get<LinkLabel>(view, "Next"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Loaded(view);
                Assert.Equal(5, List(view).Items.Count);
                Assert.False(Ui.Get<LinkLabel>(view, "Next").Enabled);
                // Setting pageUpDown back to 1 reloads page 1, so the spinner drives paging as
                // well as the links.
                Ui.Get<NumericUpDown>(view, "pageUpDown").Value = 1;
                Loaded(view);
                Assert.Equal(100, List(view).Items.Count);

                // the first click on a column sorts it ascending, the second descending
                ColumnClickEventArgs serial = new ColumnClickEventArgs(0);
                Ui.Raise(List(view), "OnColumnClick", serial);
                Loaded(view);
                // The first click sorts serial numbers ascending and adds an up arrow to the
                // header.
                Assert.Equal("100", Cell(view, 0, 0));
                Assert.Equal("会员号▲", List(view).Columns[0].Text);
                Ui.Raise(List(view), "OnColumnClick", serial);
                Loaded(view);
                // The second click on the same column reverses the order and turns the arrow down.
                Assert.Equal("204", Cell(view, 0, 0));
                Assert.Equal("会员号▼", List(view).Columns[0].Text);

                // a list chosen while another still loads is the one shown, even when the older load ends last:
                // payments of no member make each row's dues look-up slow, so the longer list takes longer
                SQLite.ExecuteNonQuery("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 50000) INSERT INTO [PaymentLogs]([UserID]) SELECT 0 FROM n");
                // Starting from the normal list means the archive click below begins a fresh load.
                Ui.Get<RadioButton>(view, "normalList").Checked = true;
                Loaded(view);
                Ui.Get<RadioButton>(view, "archiveList").Checked = true;
                // The pause lets the slow archive load get under way before the reserve list is
                // chosen.
                System.Threading.Thread.Sleep(100);
                Ui.Get<RadioButton>(view, "reserveList").Checked = true;
                Loaded(view);
                // Keeps pumping for two more seconds so the older archive load can end; the single
                // reserve row must still be the one shown.
                DateTime settled = DateTime.Now.AddSeconds(2);
                Ui.Pump(() => DateTime.Now > settled);
                Assert.Equal("BA1AB", Cell(view, 0, 1));
                Assert.Single(List(view).Items);

                // a load whose query fails is reported and leaves the view usable
                SQLite.ExecuteNonQuery("ALTER TABLE [Members] RENAME TO [Gone]");
                // Registered before the reload so the error box is closed and its text collected.
                List<string> errors = Ui.AnswerModals(form => form.Close());
                Ui.Get<RadioButton>(view, "normalList").Checked = true;
                Loaded(view);
                // Waits for the message separately, since it may appear after isLoading is already
                // false.
                Ui.Pump(() => errors.Count > 0);
                Assert.StartsWith("加载会员列表失败", errors[0]);
                // An enabled pageUpDown shows the failed load gave control back to the user.
                Assert.True(Ui.Get<NumericUpDown>(view, "pageUpDown").Enabled);
            });
        }

        [Fact]
        public void QuickSearchFindsByNumberCallSignOrName()
        {
            AddMember("BA1AA", 1001, "张三", 1);
            AddMember("BA1AB", 1002, "李四", 0);
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                TextBox find = Ui.Get<TextBox>(view, "quickFind");
                // Return in the box's KeyDown starts the search; the same args object is reused
                // for each search.
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);
                // Each search sets the key, presses Return, waits for the load and returns the row
                // count.
                Func<string, int> search = key =>
                {
                    find.Text = key;
                    Ui.Raise(find, "OnKeyDown", enter);
                    Loaded(view);
                    return List(view).Items.Count;
                };

                Assert.Equal(1, search("李四"));
                Assert.Equal("BA1AB", Cell(view, 0, 1));
                Assert.Equal(1, search("1001"));
                Assert.Equal("张三", Cell(view, 0, 2));
                // A lower-case partial call sign matches both members, so call-sign matching
                // ignores case and accepts part of a sign.
                Assert.Equal(2, search("ba1a"));

                // A two-character key is refused: errPro becomes visible with its prompt, and the
                // two rows of the previous search remain.
                search("ab");
                Assert.True(Ui.Get<Label>(view, "errPro").Visible);
                Assert.Equal("请再输入多个字符", Ui.Get<Label>(view, "errPro").Text);
                Assert.Equal(2, List(view).Items.Count);

                // An empty key goes back to the normal list, which holds the one member with
                // status 1.
                Assert.Equal(1, search(""));
                Assert.True(Ui.Get<RadioButton>(view, "normalList").Checked);
            });
        }

        [Fact]
        public void AMemberWithoutPhoneOrAddressKeepsEachValueInItsColumn()
        {
            // Written directly with no phone, address or payment, so the empty values must not
            // shift later columns.
            DataWriter.SetMembers(new Members() { Callnumber = "BA1AA", Serialnum = 1, Truename = "张三", Status = 1 });
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                // Columns 6 and 7 stay empty, column 8 shows DateTime.MinValue as a date, and
                // column 9 still holds the status.
                Assert.Equal(new[] { "", "", "0001-01-01", "正常" }, new[] { Cell(view, 0, 6), Cell(view, 0, 7), Cell(view, 0, 8), Cell(view, 0, 9) });
            });
        }

        [Fact]
        public void AddAndEditMembersRefusingADuplicate()
        {
            AddRegion(0, "某省");
            // The city hangs under region 1, the province, and the town under the city; the saved
            // AreaInfo joins all three.
            Regions city = AddRegion(1, "某市");
            Regions town = AddRegion(city.Id, "某区");
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                // The same callback answers the add dialog both times: it fills the form and
                // saves, closing the dialog itself only when saving left DialogResult other than
                // OK, which is the duplicate case.
                List<string> modals = Ui.AnswerModals(form =>
                {
                    Ui.Get<TextBox>(form, "callNumber").Text = "BA1AA";
                    Ui.Get<NumericUpDown>(form, "serialNum").Value = 7;
                    Ui.Get<TextBox>(form, "trueName").Text = "张三";
                    Ui.Get<TextBox>(form, "password").Text = "pw";
                    // the birthday is left unknown
                    Ui.Get<DateTimePicker>(form, "birthDay").Checked = false;
                    // Only city and town are set on the combo box, yet AreaInfo includes the
                    // province, so the full path comes from the chosen regions.
                    Ui.Get<RegionComboBox>(form, "region").Values = new RegionValues() { CityID = city.Id, TownID = town.Id };
                    Ui.Click(form, "saveBtm");
                    if (form.DialogResult != DialogResult.OK)
                    {
                        form.Close();
                    }
                });
                // button2 opens memberInfoDialog, as modals[1] confirms for the second click.
                Ui.Click(view, "button2");
                Loaded(view);
                Assert.Equal("BA1AA", Cell(view, 0, 1));
                Members saved = DataReader.GetMemberAllInfo(1);
                Assert.Equal(town.Id, saved.Townid);
                Assert.Equal("某省-某市-某区", saved.AreaInfo);
                // The stored password is Confuse.HexToMD5 of the typed text, not the text itself.
                Assert.Equal(Confuse.HexToMD5("pw"), SQLite.ExecuteScalarString("SELECT Password FROM Members WHERE ID=1"));

                // the same call sign and member number again is refused and the dialog stays open
                Ui.Click(view, "button2");
                // modals[1] is the second add dialog and modals[2] the refusal message shown over
                // it.
                Assert.Equal("memberInfoDialog", modals[1]);
                Assert.Equal("呼号[BA1AA]和会员号[7]已经存在。", modals[2]);
                // The refused save leaves a single member with this call sign.
                Assert.Equal(1, DataReader.GetSignCount("BA1AA"));
            });
            Ui.Run(() =>
            {
                // A fresh view edits the member saved above.
                memberForm view = ShowMembers();
                string shown = null;
                Ui.AnswerModals(form =>
                {
                    // Captures the call sign and town name the edit dialog opened with, before any
                    // change.
                    shown = Ui.Get<TextBox>(form, "callNumber").Text + Ui.Get<RegionComboBox>(form, "region").Values.TownName;
                    Ui.Get<TextBox>(form, "trueName").Text = "张小三";
                    Ui.Click(form, "saveBtm");
                });
                // The double-click lands 5 pixels inside the first row's bounds, so a hit test
                // finds that row.
                System.Drawing.Rectangle row = List(view).Items[0].Bounds;
                Ui.Raise(List(view), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, row.X + 5, row.Y + 5, 0));
                Loaded(view);
                Assert.Equal("BA1AA某区", shown);
                Assert.Equal("张小三", Cell(view, 0, 2));
                // an empty password field leaves the password as it was, and an unknown birthday stays unknown
                Assert.Equal(Confuse.HexToMD5("pw"), SQLite.ExecuteScalarString("SELECT Password FROM Members WHERE ID=1"));
                Assert.Equal(DateTime.MinValue, DataReader.GetMemberAllInfo(1).Birthday);
            });
        }

        [Fact]
        public void EnableAReserveMemberAndPromoteACallSign()
        {
            int id = AddMember("BA1AA", 1, "张三", 1);
            AddMember("BA1AB", 2, "李四", 0);
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                ToolStripMenuItem update = Ui.Get<ToolStripMenuItem>(view, "updateMenuItem");
                Ui.Get<RadioButton>(view, "reserveList").Checked = true;
                Loaded(view);
                Select(view, "BA1AB");
                // Raising Opening sets updateMenuItem's text from the selected row, with one label
                // for a reserve member and another for a normal member.
                Ui.Raise(Ui.Get<ContextMenuStrip>(view, "contextMenuStrip1"), "OnOpening", new CancelEventArgs());
                Assert.Equal("启用", update.Text);
                Ui.Click(view, "updateMenuItem");
                Loaded(view);
                // Enabling the reserve member switches the view to the normal list, which now
                // holds both members.
                Assert.True(Ui.Get<RadioButton>(view, "normalList").Checked);
                Assert.Equal(2, List(view).Items.Count);

                Select(view, "BA1AA");
                Ui.Raise(Ui.Get<ContextMenuStrip>(view, "contextMenuStrip1"), "OnOpening", new CancelEventArgs());
                Assert.Equal("升级", update.Text);
                string target = "BA1ZZ";
                // The callback reads target when the dialog opens, so reassigning it later
                // redirects the second promotion.
                List<string> modals = Ui.AnswerModals(form =>
                {
                    Ui.Get<TextBox>(form, "tarCallSign").Text = target;
                    Ui.Click(form, "enterBtm");
                });
                Ui.Click(view, "updateMenuItem");
                Loaded(view);
                // The promotion dialog comes first, then the success message.
                Assert.Equal(new[] { "PromotionDialog", "太棒了，升级成功了！" }, modals.ToArray());
                Assert.Equal("BA1ZZ", DataReader.GetMemberCalling(id));
                // The old sign survives as a separate reserve record with status 0 and a new id,
                // while member id keeps its row under the new sign.
                Members old = DataReader.GetReserveMember("BA1AA");
                Assert.Equal(0, old.Status);
                Assert.NotEqual(id, old.Id);
                // Row 0 of the matters log is the newest entry, as the second promotion below also
                // relies on.
                Assert.Contains("[BA1AA]成功升级为[BA1ZZ]", DataReader.GetMattersLogByUid(id).Rows[0]["Content"].ToString());

                // promoting to an existing reserve sign reuses that record; the log still names the old sign
                target = "BA1AA";
                // The promoted member is now listed under BA1ZZ, so it is selected by that sign.
                Select(view, "BA1ZZ");
                Ui.Raise(Ui.Get<ContextMenuStrip>(view, "contextMenuStrip1"), "OnOpening", new CancelEventArgs());
                Ui.Click(view, "updateMenuItem");
                Loaded(view);
                Assert.Equal("BA1AA", DataReader.GetMemberCalling(id));
                Assert.Contains("[BA1ZZ]成功升级为[BA1AA]", DataReader.GetMattersLogByUid(id).Rows[0]["Content"].ToString());
            });
        }
    
        [Fact]
        public void PaymentsOfAMemberAreListedAddedAndDeleted()
        {
            AddMember("BA1AA", 1, "张三", 1);
            string member = null;
            int left = -1;
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                // With no payment yet, column 8 shows DateTime.MinValue.
                Assert.Equal("0001-01-01", Cell(view, 0, 8));
                Select(view, "BA1AA");
                Ui.AnswerModals(form =>
                {
                    member = Ui.Get<Label>(form, "memberLabel").Text;
                    // Two payments with the same amount, the second running a year after the
                    // first; the dialog lists the later cutoff at row 0, and that one is deleted.
                    Ui.Get<NumericUpDown>(form, "amount").Value = 100;
                    Ui.Get<DateTimePicker>(form, "paymentDay").Value = new DateTime(2026, 5, 1);
                    Ui.Get<DateTimePicker>(form, "cutoffDay").Value = new DateTime(2027, 5, 1);
                    Ui.Click(form, "addBtm");
                    Ui.Get<DateTimePicker>(form, "paymentDay").Value = new DateTime(2027, 5, 1);
                    Ui.Get<DateTimePicker>(form, "cutoffDay").Value = new DateTime(2028, 5, 1);
                    Ui.Click(form, "addBtm");
                    ListView list = Ui.Get<ListView>(form, "listView1");
                    Assert.Equal("2028-05-01", list.Items[0].SubItems[1].Text);
                    list.Items[0].Selected = true;
                    Ui.Click(form, "deleteBtm");
                    left = list.Items.Count;
                    form.Close();
                });
                Ui.Click(view, "PaymentMenuItem");
                // BeginLoadList with page 1 reloads the member list so column 8 shows the cutoff
                // of the remaining payment.
                Ui.Call(view, "BeginLoadList", 1);
                Loaded(view);
                Assert.Equal("2027-05-01", Cell(view, 0, 8));
            });
            Assert.StartsWith("会员号: 1    呼号: BA1AA    姓名: 张三", member);
            Assert.Equal(1, left);
            // The surviving payment keeps the amount entered in the dialog.
            Assert.Equal(100, DataReader.GetPaymentByUid(1)[0].Amount);
        }

        [Fact]
        public void CertificatesSetTheLevelAndPermitsAreKept()
        {
            AddMember("BA1AA", 1, "张三", 1);
            // Collects the member label and list texts at each step for one ordered assertion
            // after the run.
            List<string> seen = new List<string>();
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                Select(view, "BA1AA");
                Ui.AnswerModals(form =>
                {
                    Label member = Ui.Get<Label>(form, "memberLabel");
                    ListView certs = Ui.Get<ListView>(form, "certList");
                    ListView permits = Ui.Get<ListView>(form, "permitList");
                    seen.Add(member.Text);
                    Ui.Get<TextBox>(form, "certNumber").Text = "C-001";
                    // Adding a level 2 certificate changes the level in the member label; deleting
                    // it restores the first label text, as the last entry of seen shows.
                    Ui.Get<NumericUpDown>(form, "certLevel").Value = 2;
                    Ui.Click(form, "certAdd");
                    seen.Add(member.Text);
                    // The certificate number joined with its fourth column, the level text.
                    seen.Add(certs.Items[0].Text + certs.Items[0].SubItems[3].Text);
                    Ui.Get<TextBox>(form, "permitNumber").Text = "P-001";
                    Ui.Click(form, "permitAdd");
                    seen.Add(permits.Items[0].Text);
                    permits.Items[0].Selected = true;
                    Ui.Click(form, "permitDelete");
                    // Deleting the only permit leaves a count of 0.
                    seen.Add(permits.Items.Count.ToString());
                    certs.Items[0].Selected = true;
                    Ui.Click(form, "certDelete");
                    seen.Add(member.Text);
                    form.Close();
                });
                Ui.Click(view, "证件ToolStripMenuItem");
            });
            Assert.Equal(new[] { "呼号: BA1AA    姓名: 张三    级别: 无", "呼号: BA1AA    姓名: 张三    级别: 2级", "C-0012级", "P-001", "0", "呼号: BA1AA    姓名: 张三    级别: 无" }, seen.ToArray());
        }

        [Fact]
        public void PaymentViewFiltersResetsPagesAndOpensTheMember()
        {
            AddRegion(0, "某省");
            Regions city = AddRegion(1, "甲市");
            Regions town = AddRegion(city.Id, "甲区");
            Regions other = AddRegion(1, "乙市");
            // far's city has no town and near has city and town, giving area texts with two and
            // three parts.
            int far = DataWriter.SetMembers(new Members() { Callnumber = "BA1AB", Serialnum = 2, Truename = "李四", Provid = 1, Cityid = other.Id, Status = 1 });
            int near = DataWriter.SetMembers(new Members() { Callnumber = "BA1AA", Serialnum = 1, Truename = "张三", Provid = 1, Cityid = city.Id, Townid = town.Id, Status = 1 });
            // far's 100 older payments plus near's one newer payment make 101 rows; near's sorts
            // first on page 1, and page 2 holds a single far row.
            for (int i = 0; i < 100; i++)
            {
                DataWriter.SetPaymentLogs(new PaymentLogs() { Userid = far, Amount = i, Paymentday = new DateTime(2025, 6, 1), Cutoffday = new DateTime(2026, 6, 1) });
            }
            DataWriter.SetPaymentLogs(new PaymentLogs() { Userid = near, Amount = 50, Paymentday = new DateTime(2026, 1, 10), Cutoffday = new DateTime(2027, 1, 10) });
            string opened = null;
            Ui.Run(() =>
            {
                PaymentLog view = new PaymentLog();
                Ui.Host(view);
                Ui.Pump(() => List(view).Items.Count > 0);
                Loaded(view);
                Assert.Equal(100, List(view).Items.Count);
                Assert.Equal("【每页100条，第1/2页 】", Ui.Get<Label>(view, "label2").Text);
                // Whole first row: serial, call sign, name, an empty column, area path, payment
                // day, cutoff day and amount.
                Assert.Equal(new[] { "1", "BA1AA", "张三", "", "某省-甲市-甲区", "2026-01-10", "2027-01-10", "50" }, Cells(List(view).Items[0]));
                Ui.Raise(Ui.Get<LinkLabel>(view, "Next"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
                Loaded(view);
                Assert.Equal("某省-乙市", Cell(view, 0, 4));

                RegionComboBox region = Ui.Get<RegionComboBox>(view, "region");
                region.Values = new RegionValues() { CityID = city.Id, TownID = town.Id };
                // a city added after the view exists is in the filter when it drops down, and the choice is kept
                AddRegion(1, "丙市");
                // OnDropDown on the inner city combo refills its items; the new city must appear
                // at an index above 0.
                Ui.Raise(Ui.Get<ComboBox>(region, "city"), "OnDropDown", EventArgs.Empty);
                Assert.True(Ui.Get<ComboBox>(region, "city").FindStringExact("丙市") > 0);
                // The date range holds only near's payment, so a single record remains.
                Ui.Get<DateTimePicker>(view, "startDate").Value = new DateTime(2026, 1, 1);
                Ui.Get<DateTimePicker>(view, "offsetDate").Value = new DateTime(2026, 1, 31);
                Ui.Click(view, "enterBtm");
                Loaded(view);
                Assert.Equal("BA1AA", Cell(view, 0, 1));
                Assert.Equal("总共有1条记录", Ui.Get<Label>(view, "label1").Text);

                // listBtm clears the filters: all 101 records return and the city choice resets to
                // 0.
                Ui.Click(view, "listBtm");
                Loaded(view);
                Assert.Equal("总共有101条记录", Ui.Get<Label>(view, "label1").Text);
                Assert.Equal(0, Ui.Get<RegionComboBox>(view, "region").Values.CityID);

                // Double-clicking the selected first row opens near's member dialog, whose label
                // is captured.
                List(view).Items[0].Selected = true;
                List<string> modals = Ui.AnswerModals(form =>
                {
                    opened = Ui.Get<Label>(form, "memberLabel").Text;
                    form.Close();
                });
                Ui.Raise(List(view), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));

                // a load whose query fails is reported and leaves the view usable
                SQLite.ExecuteNonQuery("ALTER TABLE [PaymentLogs] RENAME TO [Gone]");
                // After the table rename this reload fails; modals[1] is its error, following the
                // member dialog at modals[0].
                Ui.Click(view, "listBtm");
                Loaded(view);
                Ui.Pump(() => modals.Count > 1);
                Assert.StartsWith("加载缴费记录失败", modals[1]);
            });
            Assert.Contains("呼号: BA1AA", opened);
        }

        /// <summary>
        /// Returns every column of a row, item text first, for a whole-row comparison.
        /// </summary>
        private static string[] Cells(ListViewItem item)
        {
            List<string> cells = new List<string>();
            foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
            {
                cells.Add(cell.Text);
            }
            return cells.ToArray();
        }

        [Fact]
        public void RegionManagerAddsRenamesAndRefusesToDeleteARegionInUse()
        {
            List<string> modals = null;
            Ui.Run(() =>
            {
                RegionManager form = new RegionManager();
                // Shown modelessly so the test can click its buttons directly.
                form.Show();
                TextBox name = Ui.Get<TextBox>(form, "nameBox");
                TreeView tree = Ui.Get<TreeView>(form, "treeView1");
                name.Text = "某省";
                Ui.Click(form, "addBtm");
                name.Text = "某市";
                // The second add lands under the first, as the path read back for region 2 shows.
                Ui.Click(form, "addBtm");
                name.Text = "新市";
                // The rename applies to the region just added, id 2.
                Ui.Click(form, "renameBtm");
                Assert.Equal("某省-新市", DataReader.GetRegionNiva(2));

                // A member in city 2 keeps the region in use, so the delete below is refused with
                // one message and the node stays.
                DataWriter.SetMembers(new Members() { Callnumber = "BA1AA", Serialnum = 1, Provid = 1, Cityid = 2, Status = 1 });
                modals = Ui.AnswerModals(dialog => dialog.Close());
                Ui.Click(form, "deleteBtm");
                Assert.Single(tree.Nodes[0].Nodes);

                // Once member 1 is gone the same click removes the city from the tree and from the
                // regions under 1.
                DataWriter.Delete(1);
                Ui.Click(form, "deleteBtm");
                Assert.Empty(tree.Nodes[0].Nodes);
                Assert.Empty(DataReader.GetRegionsList(1));
                // A new RegionManager builds its tree from the database again, proving the
                // province persists; using disposes it.
                using (RegionManager again = new RegionManager())
                {
                    Assert.Equal("某省", Ui.Get<TreeView>(again, "treeView1").Nodes[0].Text);
                }
            });
            Assert.Equal(new[] { "[新市]还有会员或下级地区，不能删除。" }, modals.ToArray());
        }
    }
}
