/*
 * Checks the first start with no ini file, and a start attempted without an activation key. The
 * second test clicks Start and uses a timer to close the message box this raises, reading the
 * box's text from its string fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ReBot_helper.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesTheIniAndOpensTheWindow()
        {
            // Passing null gives no ini content, so the form writes the default ini from its
            // resources and reads casinoURL from that file.
            using (ReBot form = Bot.Open(null))
            {
                Assert.Equal(Properties.Resources.ReBotIni, File.ReadAllText(Bot.IniPath));
                Assert.Equal("127.0.0.1:8080/", Bot.Get<Settings>(form, "opt").rs("casinoURL"));
                // the version, joined by a hidden separator, and no activation text (hidden too)
                Assert.Equal("399", form.Text);
                Assert.NotNull(form.Icon);
                // A fresh window has three main tabs, English selected and the stop button
                // disabled.
                Assert.Equal(3, ((TabControl)Bot.Find(form, "MainTab")).TabPages.Count);
                Assert.Equal("English", Bot.Find(form, "opt_lang").Text);
                Assert.False(Bot.Find(form, "StopBtn").Enabled);
            }
        }

        [Fact]
        public void StartWithoutLicenceShowsTheErrorAndStaysStopped()
        {
            using (ReBot form = Bot.Open())
            {
                string shown = null;
                // The click stays inside the handler while the message box is open, so a timer on
                // the same thread finds the box, reads it and closes it.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    // Any open form other than the main one is taken as the box. Until one
                    // appears, the tick returns without doing anything.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (box == null) return;
                    // Mono's message box draws its text: it is read from the box's fields
                    shown = box.Text + ": " + string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Select(f => f.GetValue(box)).OfType<string>());
                    box.Close();
                };
                closer.Start();
                ((Button)Bot.Find(form, "StartBtn")).PerformClick();
                closer.Stop();
                Assert.StartsWith("ReBot: ", shown);
                Assert.Contains("Wrong activation key. Contact the supplier to get one.", shown);
                // Refused without a key, the bot stays stopped: the flag is off, the watchdog is
                // off, and the browser never gets a URL.
                Assert.False(Bot.Get<bool>(form, "IsRunning"));
                Assert.False(Bot.Get<Timer>(form, "GlobalTimer").Enabled);
                Assert.Null(Bot.Get<ExWebBrowser>(form, "Browser").Url);
            }
        }
    }
}
