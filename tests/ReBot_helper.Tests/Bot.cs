using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReBot_helper;

namespace ReBot_helper.Tests
{
    /// <summary>
    /// Opens the real form with an INI of the test's own, reaches its members by reflection and
    /// pumps messages until a condition holds.
    /// </summary>
    static class Bot
    {
        public static string IniPath => Application.ExecutablePath + ".ini";

        /// <summary>
        /// The default INI with the given key=value lines changed; null leaves no INI, as on a
        /// first start.
        /// </summary>
        public static ReBot Open(params string[] settings)
        {
            WriteIni(settings);
            return Start();
        }

        /// <summary>
        /// Exceptions that reached the message loop.
        /// </summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        static Bot()
        {
            Application.ThreadException += (s, e) => Errors.Add(e.Exception);
        }

        static void WriteIni(string[] settings)
        {
            if (File.Exists(IniPath)) File.Delete(IniPath);
            if (settings != null)
            {
                var lines = new List<string>(Properties.Resources.ReBotIni.Split('\n'));
                foreach (string s in settings)
                {
                    lines.RemoveAll(l => l.StartsWith(s.Split('=')[0] + "="));
                    lines.Add(s);
                }
                File.WriteAllText(IniPath, string.Join("\n", lines));
            }
        }

        /// <summary>
        /// Starts the form on the INI as it is.
        /// </summary>
        public static ReBot Start()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var form = new ReBot();
            form.Show();
            Pump(() => Get<Settings>(form, "opt") != null);
            return form;
        }

        public static object Action(string name) => Enum.Parse(typeof(ReBot).GetNestedType("Actions", BindingFlags.NonPublic), name);

        public static T Get<T>(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];

        public static string LogText(ReBot form) => Get<TextBox>(form, "Log").Text;

        public static void Pump(Func<bool> until, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met in " + seconds + " s");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }

    /// <summary>
    /// The game-site stand-in in this process and the form pointed at it, started behind the
    /// licence check (StartBot is called directly), then logged in with the players read.
    /// </summary>
    sealed class Run : IDisposable
    {
        public readonly GameSite.Site Site;
        public readonly ReBot Form;
        public readonly string Url;

        public Run(bool start = true, params string[] settings)
        {
            int port = Bot.FreePort();
            Site = new GameSite.Site(port);
            Site.Start();
            Url = "http://127.0.0.1:" + port + "/";
            Form = Bot.Open(settings.Concat(new[] { "casinoURL=127.0.0.1:" + port + "/", "responseDelay=1" }).ToArray());
            if (start)
                Bot.Call(Form, "StartBot");
        }

        public ExWebBrowser Browser => Bot.Get<ExWebBrowser>(Form, "Browser");

        public string Page => Browser.Url == null ? "" : Browser.Url.ToString();

        /// <summary>
        /// Waits until the bot has read the players list (it then waits for its watchdog).
        /// </summary>
        public void WaitForPlayers()
        {
            Bot.Pump(() => Page.Contains("w=team_players") && !Browser.IsBusy && Players.Count > 0);
        }

        public void Go(string page) => Bot.Call(Form, "GoToURL", Url + page);

        public string PlayerState(int number) => Site.State().Split('\n').Single(l => l.StartsWith("player " + number + " "));

        public object PlayerInfo(int number) => Players.Cast<object>().Single(p => Bot.Get<int>(p, "Number") == number);

        public System.Collections.IList Players => Bot.Get<System.Collections.IList>(Form, "Players");

        public void Dispose()
        {
            Bot.Set(Form, "IsRunning", false);
            Form.Dispose();
            Site.Stop();
        }
    }
}
