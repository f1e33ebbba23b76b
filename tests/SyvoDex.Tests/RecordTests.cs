/*
 * Tests the library's record writers and readers, each test on a fresh database. The records
 * covered are password-recovery tokens and the mail that carries them, news, member queries with
 * paging, payments, certificates, permits, the matters log and regions. The mail test runs a
 * minimal SMTP server on a second thread at loopback port 25. The server switches to TLS on
 * STARTTLS and records every line it receives, so assertions can check the order of the client's
 * commands. The other tests write through DataWriter and check what DataReader gives back,
 * including page and row counts returned through ref parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using SyvoDex.Common;
using SyvoDex.DataWrap;
using Xunit;

namespace SyvoDex.Tests
{
    public class RecordTests : DbTest
    {
        [Fact]
        public void PasswordRecoveryTokenAndMail()
        {
            // AddShortcut returns the new row's ID, and GetShortcut finds the same row again by
            // its random key.
            int id = DataWriter.AddShortcut(new Shortcut() { Userid = 9, Random = "abc123", Email = "a@b.c" });
            Shortcut token = DataReader.GetShortcut("abc123");
            Assert.Equal(id, token.Id);
            Assert.Equal(9, token.Userid);
            Assert.Equal("a@b.c", token.Email);
            // The delete returns 1 for the row removed, after which the key finds nothing.
            Assert.Equal(1, DataWriter.DeleteShortcut(id));
            Assert.Null(DataReader.GetShortcut("abc123"));

            // SendMail always speaks to port 25 of the configured server: a listener here takes it
            TcpListener listener = new TcpListener(IPAddress.Loopback, 25);
            // Start throws a SocketException if something else already holds the port.
            listener.Start();
            string received = null;
            // The server thread writes its transcript into received. The Join below makes sure
            // that write has finished before the assertions read it.
            Thread server = new Thread(() => received = Smtp(listener));
            server.Start();
            // Credentials are given so the client sends AUTH, which the server accepts.
            SendMail mail = new SendMail() { Smtp = new SmtpServer("127.0.0.1", "user", "pass"), From = new MailAddress("club@localhost"), To = new MailAddress("member@localhost") };
            // the listener's certificate is a self-signed one of the test's own
            ServicePointManager.ServerCertificateValidationCallback = delegate { return true; };
            // The validation callback is process-wide, so it is reset in finally even when Send
            // throws.
            try
            {
                mail.Send("找回密码", "<a href=\"?key=abc123\">重设</a>");
            }
            finally
            {
                ServicePointManager.ServerCertificateValidationCallback = null;
            }
            // The server thread ends after QUIT or when the client closes the connection.
            server.Join();
            listener.Stop();
            // the login and the mail go over TLS, started before anything else is sent
            Assert.Matches("^EHLO [^\n]*\nSTARTTLS\n", received);
            // The recipient and the header lines inside DATA are recorded along with the commands.
            Assert.Contains("RCPT TO:<member@localhost>", received);
            Assert.Contains("Subject:", received);
        }

        /// <summary>
        /// Serves one connection. It greets with 220, answers each command line, and records every
        /// line, DATA body included, followed by a newline. The transcript is returned on QUIT or
        /// when the stream ends.
        /// </summary>
        private static string Smtp(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                Stream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream);
                // SMTP lines end in CRLF, and AutoFlush sends each reply at once because the
                // client waits for it.
                StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                string all = "";
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Lines are joined with \n, so the test's pattern can match EHLO and STARTTLS
                    // as consecutive lines.
                    all += line + "\n";
                    // Only the first word chooses the reply, in upper case; for example, "mail
                    // FROM:<x>" gives MAIL.
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "DATA")
                    {
                        writer.WriteLine("354 go on");
                        // The body ends at a line holding a single dot, which is not recorded. The
                        // null check stops the loop if the client hangs up.
                        while ((line = reader.ReadLine()) != "." && line != null)
                        {
                            all += line + "\n";
                        }
                        writer.WriteLine("250 queued");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else if (verb == "EHLO")
                    {
                        writer.WriteLine(stream is SslStream ? "250 localhost" : "250-localhost\r\n250 STARTTLS");
                    }
                    else if (verb == "STARTTLS")
                    {
                        writer.WriteLine("220 ready");
                        // The 220 reply goes out in the clear before the handshake. After it, the
                        // reader and writer are rebuilt over the TLS stream.
                        SslStream tls = new SslStream(stream);
                        // No client certificate is required and revocation is not checked. The
                        // certificate file must sit in the test's base directory.
                        tls.AuthenticateAsServer(new X509Certificate2(AppDomain.CurrentDomain.BaseDirectory + "/localhost.pfx", "test"), false, SslProtocols.Tls | SslProtocols.Tls12, false);
                        stream = tls;
                        reader = new StreamReader(stream);
                        writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                    }
                    else if (verb == "AUTH")
                    {
                        // Any AUTH is accepted with 235.
                        writer.WriteLine("235 ok");
                    }
                    else
                    {
                        // Every other command, such as MAIL or RCPT, gets 250.
                        writer.WriteLine("250 ok");
                    }
                }
                return all;
            }
        }

        [Fact]
        public void NewsAreWrittenListedCountedAndDeleted()
        {
            // Without an ID, SetNewsData inserts and returns the new ID. With an ID it updates
            // that row and returns the same ID.
            int id = DataWriter.SetNewsData(new News() { Subject = "通知", Content = "内容", Visible = 1, Istop = 0 });
            Assert.Equal(id, DataWriter.SetNewsData(new News() { Id = id, Subject = "新通知", Content = "新内容", Visible = 1, Istop = 1 }));
            // The listing below counts this hidden item too, giving 2 items and 2 pages at one row
            // per page. Page 1 shows this later insert, even though the other item is marked top.
            DataWriter.SetNewsData(new News() { Subject = "其它", Content = "", Visible = 0 });

            int pages = 0, total = 0;
            DataTable page = DataReader.GetNewsDataSet(1, 1, ref pages, ref total).Tables[0];
            Assert.Equal(2, total);
            Assert.Equal(2, pages);
            Assert.Equal("其它", page.Rows[0]["Subject"]);

            // The false read still sees 1, so reading with false adds no view.
            Assert.Equal(1, DataReader.GetNewsByID(id, true).Intview);
            News news = DataReader.GetNewsByID(id, false);
            Assert.Equal(1, news.Intview);
            Assert.Equal("新通知", news.Subject);
            Assert.Equal(1, news.Istop);
            Assert.Equal(1, DataWriter.DeleteNewsByID(id));
        }

        [Fact]
        public void MemberQueriesAndPaging()
        {
            // Member numbers 30, 10 and 20 are inserted out of order so that the sorts below show.
            AddMember("BA1AA", 30, "张三", 1);
            AddMember("BA1AB", 10, "李四", 1);
            int reserve = AddMember("BA1AC", 20, "王五", 0);
            int pages = 0, total = 0;

            // All three members, of both statuses, at 2 rows per page make 2 pages.
            DataReader.GetMembersDataSet(2, 2, ref pages, ref total);
            Assert.Equal(3, total);
            Assert.Equal(2, pages);

            // Status 1 leaves two of the three members, since the reserve member is excluded.
            IList<Members> normal = DataReader.GetMembersList(1, 1, 10, ref pages, ref total);
            Assert.Equal(2, total);
            Assert.Equal("BA1AB", normal[0].Callnumber);

            // the search keeps to members of the given status
            DataTable found = DataReader.GetMembersFindDataSet(0, 0, 1, 0, 0, "BA1A", "SerialNum", 1, 1, 10, ref pages, ref total).Tables[0];
            Assert.Equal(2, total);
            Assert.Equal(10, Convert.ToInt32(found.Rows[0]["SerialNum"]));
            DataReader.GetMembersFindDataSet(0, 0, 0, 1, 1, "王五", "ID", 0, 1, 10, ref pages, ref total);
            Assert.Equal(1, total);
            DataReader.GetMembersFindDataSet(0, 0, 1, 1, 1, "王五", "ID", 0, 1, 10, ref pages, ref total);
            Assert.Equal(0, total);

            // the count is of the rows the query gives: groups for a grouped query, over several lines
            SQLitePaging.Pagination("SELECT [Status], count(*) FROM [Members]\nGROUP BY [Status]\nORDER BY [Status]", 1, 1, ref pages, ref total);
            // The query gives two status groups, so at 1 row per page the total is 2 and there are
            // 2 pages; counting member rows would give 3.
            Assert.Equal(2, total);
            Assert.Equal(2, pages);

            DataTable sorted = DataReader.GetMembersSortKeyDataSet(1, "SerialNum", 0, 1, 10, ref pages, ref total).Tables[0];
            // With these arguments the highest member number, 30, comes first.
            Assert.Equal(30, Convert.ToInt32(sorted.Rows[0]["SerialNum"]));

            // quick find picks its column from the key: digits a member number, letters a call sign, Chinese a name
            Assert.Equal("BA1AB", DataReader.GetMembersQuickFind("10", "ID", 0, 1, 10, ref pages, ref total)[0].Callnumber);
            // Letters match regardless of case, so "ba1" finds all three members, the reserve one
            // included.
            Assert.Equal(3, DataReader.GetMembersQuickFind("ba1", "ID", 0, 1, 10, ref pages, ref total).Count);
            Assert.Equal("王五", DataReader.GetMembersQuickFind("王", "ID", 0, 1, 10, ref pages, ref total)[0].Truename);
            // A sort column containing a bracket is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => DataReader.GetMembersQuickFind("王", "ID]", 0, 1, 10, ref pages, ref total));

            // With the reserve member deleted, its call sign finds nothing, while a normal
            // member's call sign still returns that member.
            DataWriter.Delete(reserve);
            Assert.Null(DataReader.GetReserveMember("BA1AC"));
            Assert.Equal("BA1AA", DataReader.GetReserveMember("BA1AA").Callnumber);
        }

        [Fact]
        public void PaymentsCertificatesPermitsAndMattersLog()
        {
            int uid = AddMember("BA1AA", 1, "张三", 1);
            // With no payment yet, DateTime.MinValue comes back.
            Assert.Equal(DateTime.MinValue, DataReader.GetLastPaymentByUid(uid));

            DataWriter.SetPaymentLogs(new PaymentLogs() { Userid = uid, Amount = 100, Paymentday = new DateTime(2025, 1, 5), Cutoffday = new DateTime(2026, 1, 5) });
            DataWriter.SetPaymentLogs(new PaymentLogs() { Userid = uid, Amount = 120, Paymentday = new DateTime(2026, 1, 5), Cutoffday = new DateTime(2027, 1, 5) });
            // The latest cut-off day is returned, which is the second payment's.
            Assert.Equal(new DateTime(2027, 1, 5), DataReader.GetLastPaymentByUid(uid));
            List<PaymentLogs> payments = DataReader.GetPaymentByUid(uid);
            Assert.Equal(2, payments.Count);
            // The second entry of the list is the payment of 120.
            Assert.Equal(120, DataReader.GetPaymentInfo(payments[1].Id).Amount);
            Assert.Equal(2, DataReader.GetPaymentPrecise("BA1AA").Rows.Count);
            // The table puts the later payment first, unlike the list above.
            Assert.Equal(new DateTime(2026, 1, 5), DataReader.GetPaymentTableByUid(uid).Rows[0]["PaymentDay"]);
            int pages = 0, total = 0;
            // The window holds only the second payment's day, so one of the two rows comes back.
            Assert.Single(DataReader.GetPaymentDataTable(0, 0, new DateTime(2025, 12, 1), new DateTime(2026, 2, 1), 1, 10, ref pages, ref total).Rows);
            Assert.Equal(1, DataWriter.DeletePaymentByid(payments[1].Id));
            // After the later payment is deleted, the earlier one's cut-off day is the latest
            // again.
            Assert.Equal(new DateTime(2026, 1, 5), DataReader.GetLastPaymentByUid(uid));

            // a member's level is the best (lowest) level of its certificates
            DataWriter.SetCertificates(new Certificates() { Userid = uid, Number = "C-1", Level = 3, Issuetime = new DateTime(2020, 1, 1), Cutoffday = new DateTime(2030, 1, 1) });
            DataWriter.SetCertificates(new Certificates() { Userid = uid, Number = "C-2", Level = 2, Issuetime = new DateTime(2021, 1, 1), Cutoffday = new DateTime(2031, 1, 1) });
            // Levels is text, here "2" from the level 2 certificate.
            Assert.Equal("2", DataReader.GetMemberAllInfo(uid).Levels);
            List<Certificates> certs = DataReader.GetCertificateByUid(uid);
            Assert.Equal("C-2", certs[0].Number);
            Assert.Equal(3, DataReader.GetCertificateInfo(certs[1].Id).Level);
            Assert.Equal(2, DataReader.GetCertiTableByUid(uid).Rows.Count);
            // certs[0] is C-2, so deleting it leaves only the level 3 certificate, and Levels
            // reads "3".
            DataWriter.CertificateDelete(certs[0].Id, uid);
            Assert.Equal("3", DataReader.GetMemberAllInfo(uid).Levels);

            DataWriter.SetPermits(new Permits() { Userid = uid, Number = "P-1", Issuetime = new DateTime(2022, 1, 1), Cutoffday = new DateTime(2032, 1, 1) });
            Permits permit = DataReader.GetPermitByUid(uid)[0];
            permit.Number = "P-2";
            // Saving a permit that has an ID updates it rather than adding another, as the single
            // row below shows.
            DataWriter.SetPermits(permit);
            Assert.Equal("P-2", DataReader.GetPermitInfo(permit.Id).Number);
            Assert.Single(DataReader.GetPermitTableByUid(uid).Rows);
            DataWriter.PermitsDelete(permit.Id);
            Assert.Empty(DataReader.GetPermitByUid(uid));

            DataWriter.SetMattersLog(new MattersLog() { Userid = uid, Content = "升级" });
            DataTable logs = DataReader.GetMattersLogByUid(uid);
            // The ID is read from the log row, then used to look the entry up on its own.
            int logId = Convert.ToInt32(logs.Rows[0]["ID"]);
            Assert.Equal("升级", DataReader.GetMattersLogInfo(logId).Content);
            DataWriter.DeleteMattersLog(logId);
            Assert.Empty(DataReader.GetMattersLogByUid(uid).Rows);
        }

        [Fact]
        public void RegionsAreNamedAndRefuseDeletionWhileInUse()
        {
            // Each region's Pid is its parent's ID, which gives a province, city and town chain.
            Regions province = AddRegion(0, "某省");
            Regions city = AddRegion(province.Id, "某市");
            Regions town = AddRegion(city.Id, "某区");
            town.Name = "新区";
            // Saving an existing region returns it with the same ID.
            Assert.Equal(town.Id, DataWriter.SaveChinaArea(town).Id);

            // Names are joined from the top down with '-', and for a city the chain stops at the
            // city.
            Assert.Equal("某省-某市-新区", DataReader.GetRegionNiva(town.Id));
            Assert.Equal("某省-某市", DataReader.GetRegionNiva(city.Id));
            Assert.Equal("某省-某市", DataReader.GetProAndCity(city.Id));
            Assert.Equal("新区", DataReader.GetRegionName(town.Id));
            // IDs are split on commas with spaces tolerated, a non-number entry is skipped, and
            // the names are joined with ';'.
            Assert.Equal("某市;新区", DataReader.GetRegionNames(city.Id + ", " + town.Id + ",x"));
            Assert.Equal(province.Id, DataReader.GetRegionsInfo(city.Id).Pid);

            // Provid 1 relies on the province taking ID 1 in the fresh database.
            DataWriter.SetMembers(new Members() { Callnumber = "BA1AA", Serialnum = 1, Provid = 1, Cityid = city.Id, Townid = town.Id, Status = 1 });
            // While the member points at them, both the town and the province are refused with -1.
            Assert.Equal(-1, DataWriter.DeleteRegions(town.Id));
            Assert.Equal(-1, DataWriter.DeleteRegions(province.Id));
            // ID 1 is the only member inserted.
            DataWriter.Delete(1);
            // With no member left, the town deletes with 1 and the city has no child regions.
            Assert.Equal(1, DataWriter.DeleteRegions(town.Id));
            Assert.Empty(DataReader.GetRegionsList(city.Id));
        }
    }
}
