/*
 * Tests admin and member accounts, each on a fresh database from DbTest. Logging in writes a
 * cookie that AdminImport or UserImport reads back on a later request. The tests also cover
 * inserts and updates by the admin and member writers, member self-service lookups and changes,
 * and SetMembers refusing duplicates and hashing passwords. Web.Request replaces the current
 * HttpContext, so a cookie taken from one response has to be passed into the next request
 * explicitly.
 */
using System;
using System.Data;
using System.Web;
using SyvoDex.DataWrap;
using Xunit;

namespace SyvoDex.Tests
{
    public class AccountTests : DbTest
    {
        [Fact]
        public void AdminLoginSetsTheCookieThatAdminImportReads()
        {
            // Root 2 is expected below to read back as super but not as plain admin. The town is
            // stored as text and read back as the number 7.
            DataWriter.SetAdminInfo(new Admin() { Adminname = "root", Password = "secret", Truename = "管理员", Cityid = 3, Townid = "7", Root = 2 });

            // The login needs a current request whose response it can write its cookie to. That
            // response is kept so its cookie can be carried forward.
            HttpResponse response = Web.Request("", null);
            // A wrong password fails first; only the successful login's cookie is checked
            // afterwards.
            Assert.False(DataReader.AdminLogin("root", "wrong"));
            Assert.True(DataReader.AdminLogin("root", "secret"));

            // A new request carrying only the admin cookie; every AdminImport value below must
            // come from that cookie.
            Web.Request("", response.Cookies["hamAdmin_user"]);
            AdminImport admin = AdminImport.Instance;
            Assert.True(admin.Logined);
            Assert.Equal("root", admin.AdminName);
            Assert.Equal("管理员", admin.Editor);
            Assert.Equal(3, admin.CityId);
            Assert.Equal(7, admin.TownId);
            Assert.True(admin.IsSuper);
            Assert.False(admin.IsAdmin);

            // A request without the cookie: Instance reflects the new context, so it shows no
            // login and ID 0.
            Web.Request("", null);
            Assert.False(AdminImport.Instance.Logined);
            Assert.Equal(0, AdminImport.Instance.AdminID);
            // a cookie that is not the site's own is no login, and no error
            Web.Request("", new HttpCookie("hamAdmin_user", "bad"));
            Assert.False(AdminImport.Instance.IsSuper);
            Assert.Equal(0, AdminImport.Instance.RootValue);
            // Constructing from null gives an instance that is not logged in, and no exception.
            Assert.False(new AdminImport(null).Logined);
        }

        [Fact]
        public void SetAdminInfoInsertsAndUpdatesKeepingAnEmptyPassword()
        {
            // An Admin without an ID is inserted and its new positive ID returned, while the
            // update below returns 1.
            int id = DataWriter.SetAdminInfo(new Admin() { Adminname = "li", Password = "p1", Truename = "李", Cityid = 2, Townid = "5", Root = 1 });
            Assert.True(id > 0);

            Admin admin = DataReader.GetAdminInfo(id);
            admin.Truename = "李四";
            // An empty password on update leaves the stored password as it was, so the check below
            // still finds the value given at insert.
            admin.Password = "";
            Assert.Equal(1, DataWriter.SetAdminInfo(admin));

            Admin saved = DataReader.GetAdminInfo(id);
            Assert.Equal("李四", saved.Truename);
            Assert.Equal("p1", saved.Password);
            Assert.Equal("5", saved.Townid);
            // Only one admin exists in the fresh database, so ID + 1 finds nothing and null comes
            // back.
            Assert.Null(DataReader.GetAdminInfo(id + 1));
            Assert.Equal("li", DataReader.GetAdminDataTable.Rows[0]["AdminName"]);
        }

        [Fact]
        public void MemberLoginSetsTheCookieThatUserImportReads()
        {
            DataWriter.SetMembers(new Members() { Callnumber = "BA1AA", Serialnum = 1, Truename = "张三", Status = 1, Password = "pw" });
            DataWriter.SetMembers(new Members() { Callnumber = "BA1AB", Serialnum = 2, Truename = "李四", Status = 0, Password = "pw" });

            HttpResponse response = Web.Request("", null);
            // MemberLogin compares MD5 hex strings, so the test hashes the password with HexToMD5
            // as a login page would.
            Assert.False(DataReader.MemberLogin("BA1AA", Confuse.HexToMD5("bad")));
            // only members with status 1 may log in
            Assert.False(DataReader.MemberLogin("BA1AB", Confuse.HexToMD5("pw")));
            Assert.True(DataReader.MemberLogin("BA1AA", Confuse.HexToMD5("pw")));

            Web.Request("", response.Cookies["hamradio_user"]);
            UserImport user = UserImport.Instance;
            Assert.True(user.Logined);
            // UserID 1 is the first member row in the fresh database.
            Assert.Equal(1, user.UserID);
            Assert.Equal("张三", user.UserName);
            Assert.Equal("BA1AA", user.CallName);
            // A cookie value that the login did not produce is read as no login rather than
            // throwing.
            Web.Request("", new HttpCookie("hamradio_user", "YmFk"));
            Assert.False(UserImport.Instance.Logined);
        }

        [Fact]
        public void MemberSelfService()
        {
            int id = AddMember("BA1AA", 1, "张三", 1);
            AddMember("BA1AB", 2, "张四", 0);
            AddRegion(0, "某省");
            // Pid 0 makes a province. The city's Pid of 1 relies on the province taking ID 1 in
            // the fresh database.
            int city = AddRegion(1, "某市").Id;

            Members info = DataReader.GetMemberAllInfo(id);
            info.Company = "电台";
            info.Email = "a@b.c";
            // UserModify, UpdateEmail and ChangePassword each return 1 for the one row they
            // change.
            Assert.Equal(1, DataWriter.UserModify(info));
            Assert.Equal(1, DataWriter.UpdateEmail(id, "x@y.z"));
            // ChangePassword stores its argument as given, unlike SetMembers, which hashes it; the
            // raw query below reads back the same text.
            Assert.Equal(1, DataWriter.ChangePassword(id, "hash"));

            Members pub = DataReader.GetMemberPubInfo(id);
            Assert.Equal("x@y.z", pub.Email);
            Assert.Equal("电台", DataReader.GetMemberAllInfo(id).Company);
            Assert.Equal("hash", SQLite.ExecuteScalarString("SELECT Password FROM Members WHERE ID=" + id));

            // the public search lists normal members only, by name or by call sign
            Assert.Single(DataReader.GetMemberPubList("张", null));
            Assert.Equal("BA1AA", DataReader.GetMemberPubList(null, "BA1")[0].Callnumber);

            Assert.Equal(id, DataReader.GetMemberFindResult("张三", null));
            Assert.Equal(id, DataReader.GetMemberFindResult(null, "BA1AA"));
            // With one argument the lookup is by email. It returns the member ID, or 0 when no
            // email matches.
            Assert.Equal(id, DataReader.GetMemberFindResult("x@y.z"));
            Assert.Equal(0, DataReader.GetMemberFindResult("nobody@y.z"));

            // reserve call signs (status 0) are offered for a prefix
            Assert.Equal(new[] { "BA1AB" }, DataReader.LoadCallsign("BA1").ToArray());
            // The member's own call sign gives "true" for its ID, while a call sign held by
            // another member gives "false".
            Assert.Equal("true", DataReader.CheckMemberInfo("CallNumber", "BA1AA", id));
            Assert.Equal("false", DataReader.CheckMemberInfo("CallNumber", "BA1AB", id));
            // GetSignCount counts the members holding that call sign: 1 for an existing one, 0 for
            // one never used.
            Assert.Equal(1, DataReader.GetSignCount("BA1AB"));
            Assert.Equal(0, DataReader.GetSignCount("BA9ZZ"));
            Assert.Equal("某省", DataReader.GetProvinceName(1));
            // GetRegionsList(1) lists the regions whose parent is region 1, here only the city.
            Assert.Equal(city, DataReader.GetRegionsList(1)[0].Id);
        }

        [Fact]
        public void SetMembersRefusesADuplicateAndHashesThePassword()
        {
            int id = AddMember("BA1AA", 1, "张三", 1);
            // The same call sign and member number as an existing row gives -2, even with a
            // different name and status.
            Assert.Equal(-2, AddMember("BA1AA", 1, "重复", 0));
            // the same call sign under another member number is another record
            Assert.True(AddMember("BA1AA", 2, "另一个", 0) > id);

            Members member = DataReader.GetMemberAllInfo(id);
            member.Password = "pw";
            // Saving a loaded member returns its own ID instead of inserting a new row. The
            // plain-text password is stored as its MD5 hex.
            Assert.Equal(id, DataWriter.SetMembers(member));
            Assert.Equal(Confuse.HexToMD5("pw"), SQLite.ExecuteScalarString("SELECT Password FROM Members WHERE ID=" + id));
        }
    }
}
