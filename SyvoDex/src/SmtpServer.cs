/*
 * Sends an HTML e-mail through an SMTP server described by a small settings object. SmtpServer
 * only holds the server host, user and password. SendMail combines it with sender and recipient
 * addresses, and Send builds a MailMessage, connects on port 25 with SSL and those credentials,
 * and disposes both message and client afterwards. Smtp, From and To must all be set before Send
 * is called.
 */
using System;
using System.Text;
using System.Web;

using System.Net;
using System.Net.Mail;

namespace SyvoDex
{
    /// <summary>
    /// SMTP服务器
    /// </summary>
    public class SmtpServer
    {
        private string _username;
        public string User
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _server;
        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public SmtpServer()
        {

        }

        /// <summary>
        /// ip is stored as Server and later passed to SmtpClient as its host name.
        /// </summary>
        public SmtpServer(string ip, string user, string password)
        {
            this._server = ip;
            this._username = user;
            this._password = password;
        }
    }

    /// <summary>
    /// 邮件发送类
    /// </summary>
    public class SendMail
    {
        private SmtpServer _smtp;
        public SmtpServer Smtp
        {
            get { return _smtp; }
            set { _smtp = value; }
        }

        private MailAddress _from;
        public MailAddress From
        {
            get { return _from; }
            set { _from = value; }
        }

        private MailAddress _to;
        public MailAddress To
        {
            get { return _to; }
            set { _to = value; }
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="subject">主题</param>
        /// <param name="body">内容</param>
        public void Send(string subject, string body)
        {
            // The MailMessage constructor runs before the try block, so a null From or To throws
            // here without reaching finally.
            MailMessage message = new MailMessage(_from, _to);
            SmtpClient client = null;
            try
            {
                message.Priority = MailPriority.High;
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = true;
                // The body is encoded as GB2312 rather than UTF-8.
                message.BodyEncoding = System.Text.Encoding.GetEncoding("gb2312");
                client = new SmtpClient(_smtp.Server);
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                // With port 25 and EnableSsl true, SmtpClient upgrades the plain connection
                // through STARTTLS, so the server must offer it or Send throws.
                client.Port = 25;
                client.Credentials = new NetworkCredential(_smtp.User, _smtp.Password);//登录凭据
                client.EnableSsl = true;
                client.Send(message);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // finally runs on success and failure alike; client stays null if constructing
                // SmtpClient threw, hence the check.
                message.Dispose();
                if (client != null)
                {
                    client.Dispose();
                }
            }
        }
    }
}
