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
    public class WinTests : DbTest
    {
        private static void Loaded(object view)
        {
            Ui.Pump(() => !Ui.Get<bool>(view, "isLoading"));
        }

        private static ListView List(object view)
        {
            return Ui.Get<ListView>(view, "listView1");
        }

        private static string Cell(object view, int row, int column)
        {
            return List(view).Items[row].SubItems[column].Text;
        }

        private static void Select(object view, string firstCell)
        {
            foreach (ListViewItem item in List(view).Items)
            {
                item.Selected = item.Text == firstCell || item.SubItems[1].Text == firstCell;
            }
        }

        private static memberForm ShowMembers()
        {
            memberForm view = new memberForm();
            Ui.Host(view);
            Ui.Pump(() => List(view).Items.Count > 0 || Ui.Get<Label>(view, "label1").Text.StartsWith("总共"));
            Loaded(view);
            return view;
        }

        [Fact]
        public void ProgramStartsOnTheMemberViewOpensAboutAndExits()
        {
            AddRegion(0, "某省");
            AddMember("BA1AA", 1, "张三", 1);
            string title = null;
            int rows = 0;
            List<string> modals = null;
            Ui.Run(() =>
            {
                Timer timer = new Timer() { Interval = 100 };
                timer.Tick += delegate
                {
                    MainForm main = null;
                    foreach (Form form in Ui.OpenForms())
                    {
                        main = form as MainForm ?? main;
                    }
                    memberForm view = main == null ? null : (memberForm)Ui.Get<List<IPlugin>>(main, "Plugins")[0];
                    if (view == null || List(view).Items.Count == 0)
                    {
                        return;
                    }
                    timer.Stop();
                    title = main.Text;
                    rows = List(view).Items.Count;
                    modals = Ui.AnswerModals(form => form.Close());
                    Ui.Click(main, "toolStripLabel4_Click");
                    Ui.Click(main, "toolStripLabel3_Click");
                };
                timer.Start();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            Assert.Equal("某省业余无线电会员管理平台", title);
            Assert.Equal(1, rows);
            Assert.Equal(new[] { "AboutForm" }, modals.ToArray());
        }

        [Fact]
        public void MemberListsSwitchByStatusPageAndSort()
        {
            AddMember("BA1AA", 1, "张三", 1);
            AddMember("BA1AB", 2, "李四", 0);
            for (int i = 0; i < 105; i++)
            {
                AddMember("BA2" + i.ToString("000"), 100 + i, "封存" + i, -1);
            }
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                Assert.Equal(1, List(view).Items.Count);
                Assert.Equal("正常", Cell(view, 0, 9));

                Ui.Get<RadioButton>(view, "reserveList").Checked = true;
                Loaded(view);
                Assert.Equal("BA1AB", Cell(view, 0, 1));

                Ui.Get<RadioButton>(view, "archiveList").Checked = true;
                Loaded(view);
                Assert.Equal(100, List(view).Items.Count);
                Assert.Equal("【每页100条，第1/2页 】", Ui.Get<Label>(view, "label2").Text);
                Assert.Equal("总共有105条记录", Ui.Get<Label>(view, "label1").Text);
                Assert.False(Ui.Get<LinkLabel>(view, "Up").Enabled);

                Ui.Call(view, "Next_LinkClicked", null, null);
                Loaded(view);
                Assert.Equal(5, List(view).Items.Count);
                Assert.False(Ui.Get<LinkLabel>(view, "Next").Enabled);
                Ui.Get<NumericUpDown>(view, "pageUpDown").Value = 1;
                Loaded(view);
                Assert.Equal(100, List(view).Items.Count);

                // the first click on a column sorts it ascending, the second descending
                ColumnClickEventArgs serial = new ColumnClickEventArgs(0);
                Ui.Call(view, "listView1_ColumnClick", List(view), serial);
                Loaded(view);
                Assert.Equal("100", Cell(view, 0, 0));
                Assert.Equal("会员号▲", List(view).Columns[0].Text);
                Ui.Call(view, "listView1_ColumnClick", List(view), serial);
                Loaded(view);
                Assert.Equal("204", Cell(view, 0, 0));
                Assert.Equal("会员号▼", List(view).Columns[0].Text);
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
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);
                Func<string, int> search = key =>
                {
                    find.Text = key;
                    Ui.Call(view, "quickFind_KeyDown", find, enter);
                    Loaded(view);
                    return List(view).Items.Count;
                };

                Assert.Equal(1, search("李四"));
                Assert.Equal("BA1AB", Cell(view, 0, 1));
                Assert.Equal(1, search("1001"));
                Assert.Equal("张三", Cell(view, 0, 2));
                Assert.Equal(2, search("ba1a"));

                search("ab");
                Assert.True(Ui.Get<Label>(view, "errPro").Visible);
                Assert.Equal("请再输入多个字符", Ui.Get<Label>(view, "errPro").Text);
                Assert.Equal(2, List(view).Items.Count);

                Assert.Equal(1, search(""));
                Assert.True(Ui.Get<RadioButton>(view, "normalList").Checked);
            });
        }

        [Fact]
        public void AddAndEditMembersRefusingADuplicate()
        {
            AddRegion(0, "某省");
            Regions city = AddRegion(1, "某市");
            Regions town = AddRegion(city.Id, "某区");
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                List<string> modals = Ui.AnswerModals(form =>
                {
                    Ui.Get<TextBox>(form, "callNumber").Text = "BA1AA";
                    Ui.Get<NumericUpDown>(form, "serialNum").Value = 7;
                    Ui.Get<TextBox>(form, "trueName").Text = "张三";
                    Ui.Get<TextBox>(form, "password").Text = "pw";
                    Ui.Get<RegionComboBox>(form, "region").Values = new RegionValues() { CityID = city.Id, TownID = town.Id };
                    Ui.Click(form, "saveBtm_Click");
                    if (form.DialogResult != DialogResult.OK)
                    {
                        form.Close();
                    }
                });
                Ui.Click(view, "addNew_Click");
                Loaded(view);
                Assert.Equal("BA1AA", Cell(view, 0, 1));
                Members saved = DataReader.GetMemberAllInfo(1);
                Assert.Equal(town.Id, saved.Townid);
                Assert.Equal("某省-某市-某区", saved.AreaInfo);
                Assert.Equal(Confuse.HexToMD5("pw"), SQLite.ExecuteScalarString("SELECT Password FROM Members WHERE ID=1"));

                // the same call sign and member number again is refused and the dialog stays open
                Ui.Click(view, "addNew_Click");
                Assert.Equal("memberInfoDialog", modals[1]);
                Assert.Equal("呼号[BA1AA]和会员号[7]已经存在。", modals[2]);
                Assert.Equal(1, DataReader.GetSignCount("BA1AA"));
            });
            Ui.Run(() =>
            {
                memberForm view = ShowMembers();
                string shown = null;
                Ui.AnswerModals(form =>
                {
                    shown = Ui.Get<TextBox>(form, "callNumber").Text + Ui.Get<RegionComboBox>(form, "region").Values.TownName;
                    Ui.Get<TextBox>(form, "trueName").Text = "张小三";
                    Ui.Click(form, "saveBtm_Click");
                });
                System.Drawing.Rectangle row = List(view).Items[0].Bounds;
                Ui.Call(view, "listView1_MouseDoubleClick", List(view), new MouseEventArgs(MouseButtons.Left, 2, row.X + 5, row.Y + 5, 0));
                Loaded(view);
                Assert.Equal("BA1AA某区", shown);
                Assert.Equal("张小三", Cell(view, 0, 2));
                // an empty password field leaves the password as it was
                Assert.Equal(Confuse.HexToMD5("pw"), SQLite.ExecuteScalarString("SELECT Password FROM Members WHERE ID=1"));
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
                Ui.Call(view, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                Assert.Equal("启用", update.Text);
                Ui.Click(view, "updateMenuItem_Click");
                Loaded(view);
                Assert.True(Ui.Get<RadioButton>(view, "normalList").Checked);
                Assert.Equal(2, List(view).Items.Count);

                Select(view, "BA1AA");
                Ui.Call(view, "contextMenuStrip1_Opening", null, new CancelEventArgs());
                Assert.Equal("升级", update.Text);
                List<string> modals = Ui.AnswerModals(form =>
                {
                    Ui.Get<TextBox>(form, "tarCallSign").Text = "BA1ZZ";
                    Ui.Click(form, "enterBtm_Click");
                });
                Ui.Click(view, "updateMenuItem_Click");
                Loaded(view);
                Assert.Equal(new[] { "PromotionDialog", "太棒了，升级成功了！" }, modals.ToArray());
            });
            Assert.Equal("BA1ZZ", DataReader.GetMemberCalling(id));
            Members old = DataReader.GetReserveMember("BA1AA");
            Assert.Equal(0, old.Status);
            Assert.NotEqual(id, old.Id);
            Assert.Contains("[BA1AA]成功升级为[BA1ZZ]", DataReader.GetMattersLogByUid(id).Rows[0]["Content"].ToString());
        }
    }
}
