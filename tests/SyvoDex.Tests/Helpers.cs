using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Windows.Forms;
using SyvoDex.DataWrap;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyvoDex.Tests
{
    /// <summary>
    /// Each test starts from a new database file, made by the library's own creation code.
    /// </summary>
    public abstract class DbTest
    {
        protected DbTest()
        {
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + SQLite.DatabasePath);
            SQLite.CreateDatabase();
        }

        protected static int AddMember(string callsign, int serial, string name, int status)
        {
            Members m = new Members() { Callnumber = callsign, Serialnum = serial, Truename = name, Status = status, Gender = "男", Officephone = "", Address = "", Birthday = new DateTime(1980, 1, 2), Jointime = DateTime.Today };
            return DataWriter.SetMembers(m);
        }

        protected static Regions AddRegion(int pid, string name)
        {
            return DataWriter.SaveChinaArea(new Regions() { Pid = pid, Name = name });
        }
    }

    /// <summary>
    /// The host's part of a web request: a context for the library's cookie and request code.
    /// </summary>
    public static class Web
    {
        // Once System.Web starts, Mono hands ConfigurationManager to its web configuration system,
        // which outside a web server reads machine.config alone (no entry assembly, so not this
        // test assembly's config). The host keeps the client configuration, as a site's web.config would.
        private static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly object ClientConfig = ConfigSystem.GetValue(null);

        public static HttpResponse Request(string query, HttpCookie cookie)
        {
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpRequest request = new HttpRequest("default.aspx", "http://localhost/default.aspx?" + query, query);
            if (cookie != null)
            {
                request.Cookies.Add(cookie);
            }
            HttpResponse response = new HttpResponse(new StringWriter());
            HttpContext.Current = new HttpContext(request, response);
            ConfigSystem.SetValue(null, ClientConfig);
            return response;
        }

        /// <summary>
        /// A request to the server "localhost" sent from the page at the given address.
        /// </summary>
        public static void Referred(string referrer)
        {
            Request("", null);
            HttpContext.Current = new HttpContext(new ReferredRequest(referrer));
        }

        private class ReferredRequest : SimpleWorkerRequest
        {
            private readonly string referrer;

            public ReferredRequest(string referrer) : base("default.aspx", "", new StringWriter())
            {
                this.referrer = referrer;
            }

            public override string GetKnownRequestHeader(int index)
            {
                return index == HeaderReferer ? referrer : null;
            }

            public override string GetServerName()
            {
                return "localhost";
            }
        }
    }

    /// <summary>
    /// Runs form code on an STA thread, pumps its messages and answers its modal dialogs.
    /// </summary>
    public static class Ui
    {
        private static readonly List<IDisposable> Leftovers = new List<IDisposable>();

        public static void Run(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                // closed dialogs are only hidden: dispose them here, not in Mono's finalizers at unload
                Leftovers.AddRange(OpenForms());
                foreach (IDisposable leftover in Leftovers)
                {
                    leftover.Dispose();
                }
                Leftovers.Clear();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception("UI thread failed", error);
            }
        }

        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out pumping messages");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Hands each modal form that opens to the handler (which must close it) and returns
        /// the names of their types; message boxes are closed and recorded by their text.
        /// </summary>
        public static List<string> AnswerModals(Action<Form> handler)
        {
            List<string> seen = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 50 };
            Leftovers.Add(timer);
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (!form.Modal || !handled.Add(form))
                    {
                        continue;
                    }
                    Leftovers.Add(form);
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        seen.Add((string)text.GetValue(form));
                        form.Close();
                        continue;
                    }
                    seen.Add(form.GetType().Name);
                    // run outside this tick, so that the timer still fires for a message box it opens
                    form.BeginInvoke((Action)(() => handler(form)));
                }
            };
            timer.Start();
            return seen;
        }

        public static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                {
                    yield return inner;
                }
            }
        }

        public static Form Host(Control view)
        {
            Form form = new Form() { Width = 1000, Height = 700 };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Clicks the owner's button or menu item of that name, so its handler runs only if it is joined.
        /// </summary>
        public static void Click(object owner, string control)
        {
            object item = Get<object>(owner, control);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        /// <summary>
        /// Raises an event of the control through its own OnXxx method, as the user's action does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }
    }
}
