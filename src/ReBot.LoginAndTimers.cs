/*
 * Drives a browser-hosted game session on a WinForms thread. It checks after login that the page
 * shows the configured player, fills and submits the login form, and pauses in small sleep steps
 * that keep the UI pumping and stop early when the bot stops. While pausing, it pushes out
 * GlobalTimer, a watchdog whose tick sends a running bot back to the players list. It also has
 * helpers for splitting option strings into numbers and ranges, and one for applying a proxy
 * setting through InternetSetOption.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ReBot_helper
{
    public partial class ReBot
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SuccessfulAuthorization()
        {
            string playerText;
            // Walks a fixed path in the DOM (fifth div, then child 0, child 1, child 0), so any
            // change to the page layout changes which element is read.
            HtmlElementCollection objs = html.GetElementsByTagName("div");

            if (objs == null || objs.Count <= 4 || objs[4] == null) return false;
            if (objs[4].Children[0] == null) return false;

            HtmlElement info = objs[4].Children[0].Children[1].Children[0];
            HtmlElementCollection items = info.Children;

            // The player name is the text of the first of the four child items whose InnerText is
            // not null.
            if (items[0].InnerText != null)
            {
                playerText = items[0].InnerText;
            }
            else if (items[1].InnerText != null)
            {
                playerText = items[1].InnerText;
            }
            else if (items[2].InnerText != null)
            {
                playerText = items[2].InnerText;
            }
            else
            {
                playerText = items[3].InnerText;
            }

            if (info.InnerHtml.Contains("premium"))
            {
                // VIP, GuildNum and Level take the number between the marker and the closing text;
                // a failed TryParse leaves them at 0.
                Int32.TryParse(GetStringBetween(info.InnerHtml, "premium", "</span>"), out VIP);
            }
            else
            {
                VIP = 0;
            }
            if (info.InnerHtml.Contains("guild"))
            {
                int.TryParse(GetStringBetween(info.InnerHtml, "guild", "</span>"), out GuildNum);
            }
            else
            {
                GuildNum = 0;
            }
            int.TryParse(GetStringBetween(info.InnerText, "Уровень: ", ")"), out Level);

            Player = playerText.Trim();
            // Success when the page name matches the configured login, ignoring surrounding
            // whitespace, or when the old-interface option contains "1".
            if (Player == opt.rs(rs.Логин).Trim()) return true;
            if (opt.rs(rs.Старый_интерфейс).Contains("1")) return true;
            return opt.rs(rs.Логин).ToLowerInvariant().Contains("");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginGame()
        {
            try
            {
                html.All["gamelogin"].InnerText = opt.rs(rs.Логин);
                RandomSleep();
                // A stored password with this prefix is passed through Lib.ReadSteganoString, with
                // 12 and the current URL, before being typed in.
                if (opt.rs(rs.Пароль).StartsWith("clpassw"))
                {
                    html.All["clpassw"].InnerText = Lib.ReadSteganoString(opt.rs(rs.Пароль), 12, GetCURL());
                }
                else
                {
                    html.All["clpassw"].InnerText = opt.rs(rs.Пароль);
                }
                if (!string.IsNullOrEmpty(opt.rs(rs.Автологин)))
                {
                    // The button is clicked only when the auto-login option is non-empty;
                    // otherwise the form is left filled for the user.
                    html.GetElementById("loginbtn").InvokeMember("click");
                }
                // The template element is clicked only if the bot is still running after the 2 to
                // 3 step pause.
                if (!RandomSleep(2, 3))
                {
                    html.All["template1"].Children[0].InvokeMember("click");
                }
            }
            catch (Exception e)
            {
                ErrorLog(Lib.Translate("Error in 'LoginGame'") + "\n" + e);
                // Rethrows after logging, so callers still see the failure.
                throw;
            }
        }

        /// <summary>
        /// Task random delay ( pause )
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RandomSleep()
        {
            int from;
            int to;
            int.TryParse(opt.rs(""), out from);
            int.TryParse(opt.rs(rs.Задержка_для_ответа), out to);
            if (from == 0 || to == 0)
            {
                from = 1;
                to = 2;
            }
            // The upper bound is inclusive because Next excludes its maximum. res*8 steps of 125
            // ms equal res seconds, so the default 1..2 gives a 1 or 2 second pause.
            int res = new Random().Next(from, to + 1);

            for (int ii = 0; ii < res * 8; ii++)
            {
                Thread.Sleep(125);
                Application.DoEvents();
                // Returns true when the bot was stopped during the pause and false when the full
                // pause ran.
                if (!IsRunning)
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RandomSleep(int from, int to)
        {
            int res;

            if (from == 0 || to == 0)
            {
                from = 1;
                to = 2;
            }

            int opt_delay;
            if (opt.rs(rs.Задержка_для_ответа) != null && opt.rs(rs.Задержка_для_ответа) != "")
            {
                // int.Parse throws on a non-empty value that is not a number.
                opt_delay = int.Parse(opt.rs(rs.Задержка_для_ответа));
            }
            else
            {
                opt_delay = 10;
            }
            // Values outside 1..20, and a missing value, become 10, which makes each step 250 ms.
            if (opt_delay > 20 || opt_delay < 1) opt_delay = 10;

            res = new Random().Next(from, to + 1);
            GlobalTimer.Stop();
            // For example, res = 3 gives 183000 ms, so the watchdog cannot fire before the pause
            // ends.
            GlobalTimer.Interval = 180000 + ((res) * 1000) ; //increase wait time start - 3 min plus x sec, where x is the delay
            GlobalTimer.Start();

            for (int ii = 0; ii < res * 4; ii++)
            {
                // Total pause is res*4 steps of 25*opt_delay ms, i.e. res*opt_delay/10 seconds.
                // For example, res = 3 and opt_delay = 5 gives 12 steps of 125 ms, which is 1.5 s.
                Thread.Sleep(25 * opt_delay);
                Application.DoEvents();
                if (!IsRunning)
                {
                    //If bot is not running - reset "Delay" timer
                    GlobalTimer.Stop();
                    GlobalTimer.Interval = 180000; //3 min
                    GlobalTimer.Start();
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ExactSleep(int from, int to)
        {
            if (from == 0 || to == 0)
            {
                from = 1;
                to = 2;
            }
            // Same as RandomSleep(from, to) but ignores the delay option: res*8 steps of 125 ms is
            // exactly res seconds.
            int res = new Random().Next(from, to + 1);
            GlobalTimer.Stop();
            GlobalTimer.Interval = 180000 + ((res) * 1000); //increase wait time start - 3 min plus x sec, where x is the delay
            GlobalTimer.Start();
            for (int ii = 0; ii < res * 8; ii++)
            {
                Thread.Sleep(125);
                Application.DoEvents();
                if (!IsRunning)
                {
                    GlobalTimer.Stop();
                    GlobalTimer.Interval = 180000; //3 min
                    GlobalTimer.Start();
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer_Tick(object sender, EventArgs e)
        {
            // One-shot timer: its tick only stops it.
            timer.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tmp_timer_Tick(object sender, EventArgs e)
        {
            tmp_timer.Enabled = false;
            tmp_timer.Stop();
            // Performs a navigation queued in CurrentURL once, then clears it so later ticks do
            // nothing.
            if (CurrentURL != "")
            {
                GoToURL(CurrentURL);
                CurrentURL = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GlobalTimer_Tick(object sender, EventArgs e)
        {
            // Restarting at 3 minutes keeps the watchdog repeating. While the bot is stopped,
            // ticks do nothing.
            if (IsRunning)
            {
                GlobalTimer.Stop();
                GlobalTimer.Interval = 180000;
                GlobalTimer.Start();
                AddLog(Lib.Translate("Пробуждение бота"));
                GoToPlayersList();
            }
        }

        #region Generating .Random()

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int RandomInt(int from, int to)
        {
            // The lock serializes access to the shared Random instance, which is not thread-safe.
            // Here `to` is exclusive, unlike in the sleep methods.
            lock (syncLock)
            {
                return random.Next(from, to);
            }
        }
        #endregion

        #region String methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] StringToInts(string myString)
        {
            List<int> ints = new List<int>();
            // Both '.' and ',' separate items. Items that are not integers are dropped, e.g. "1,
            // 2.x,3" gives [1, 3].
            string[] parts = myString.Split(new[] { '.', ',' });
            for (int i = 0; i < parts.Length; i++)
                if (int.TryParse(parts[i].Trim(), out int k))
                    ints.Add(k);
            return ints.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] StringToStrings(string myString)
        {
            List<string> strings = new List<string>();
            string[] parts = myString.Split(new[] { '.', ',' });
            for (int i = 0; i < parts.Length; i++)
            {
                string tmp = parts[i];
                // A "from/to" item is kept as text only when both of its first two parts parse to
                // non-zero values. For example, "5/10, 0, 3/0, 7" gives ["5/10", "7"].
                if (tmp.Contains("/"))
                {
                    string[] mas = tmp.Split(new[] { "/" }, StringSplitOptions.None);
                    int countFrom = 0, countTo = 0;
                    Int32.TryParse(mas[0], out countFrom);
                    Int32.TryParse(mas[1], out countTo);
                    if (countFrom == 0)
                        continue;
                    if (countTo == 0)
                        continue;
                    strings.Add(tmp.Trim());
                    continue;
                }

                if (Int32.TryParse(tmp.Trim(), out int k) && k != 0)
                    strings.Add(tmp.Trim());
            }
            return strings.ToArray();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshIESettings(string proxy_url)
        {
            InternetSetOptionStruct proxyInfo = default;
            // Both strings are copied to unmanaged ANSI memory, and the struct pointing at them is
            // copied to a separate CoTaskMem block for the native call.
            proxyInfo.lpszProxy = Marshal.StringToHGlobalAnsi(proxy_url);
            proxyInfo.lpszProxyBypass = Marshal.StringToHGlobalAnsi("");
            proxyInfo.INTERNET_OPEN_TYPE_PROXY = 3;

            IntPtr intPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(proxyInfo));
            Marshal.StructureToPtr(proxyInfo, intPtr, true);

            // A zero handle applies the option process-wide rather than to one connection.
            InternetSetOption(IntPtr.Zero, 38, intPtr, Marshal.SizeOf(proxyInfo));

            // Every unmanaged block allocated above is released after the call.
            Marshal.FreeHGlobal(proxyInfo.lpszProxy);
            Marshal.FreeHGlobal(proxyInfo.lpszProxyBypass);
            Marshal.DestroyStructure(intPtr, typeof(InternetSetOptionStruct));
            Marshal.FreeCoTaskMem(intPtr);
        }
    }
}
