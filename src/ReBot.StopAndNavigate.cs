/*
 * Lets the form's single button switch the bot between running and stopped, using the button's Tag
 * colour string as the record of which state it is in. Starting restarts the timers, disables
 * manual browsing and opens the players list. Page loads go through GoToURL, which restarts
 * GlobalTimer on each call. It also applies the stored proxy, user agent and proxy credentials
 * when activation allows them.
 */
namespace ReBot_helper
{
    using System;
    using System.Drawing;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;

    using System.Management;

    public partial class ReBot : Form
    {

        private void StopBtn_Click(object sender, System.EventArgs e)
        {
            // Calls from worker threads are re-run on the UI thread, because the body changes
            // controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new StopBtn_Click_Delegate(StopBtn_Click), new object[] { sender, e });
                return;
            }

            MainTabOptions.Enabled = true;
            CurrentTournamentCategory = -2;

            // A dark-red Tag means the bot is running, so this branch stops it and re-enables
            // manual browsing.
            if (StopBtn.Tag.ToString() == Theme.W_DarkRed_clr)
            {
                Browser.Enabled = true;
                StopAllTimers();
                StartBtn.Enabled = true;
                LoadIcon(1);
                StopBtn.Text = Lib.Translate(W.MAIN_START);
                StopBtn.Tag = Theme.W_DarkGreen_clr;
                StopBtn.ForeColor = System.Drawing.Color.Green;
                IsRunning = false;
                CheckIPBtn.Enabled = true;
                BackBtn.Enabled = true;
                FwBtn.Enabled = true;
                RfrBtn.Enabled = true;
                return;
            }

            Browser.Enabled = false;

            // Every timer is stopped first so that starting twice never leaves an earlier timer
            // running.
            StopAllTimers();
            timer.Start();
            // 180000 ms is three minutes.
            this.GlobalTimer.Interval = 180000;
            this.GlobalTimer.Start();
            this.StartBtn.Enabled = false;
            LoadIcon(2);

            StopBtn.Text = Lib.Translate(W.MAIN_STOP);
            StopBtn.Tag = Theme.W_DarkRed_clr;
            StopBtn.ForeColor = System.Drawing.Color.Red;

            this.IsRunning = true;

            this.GoToPlayersList();


            CheckIPBtn.Enabled = false;

            this.BackBtn.Enabled = false;

            FwBtn.Enabled = false;
            this.RfrBtn.Enabled = false;
        }


        /// <summary>
        /// Each of the five timers is stopped, whatever state it is in.
        /// </summary>
        private void StopAllTimers()
        {
            tmp_timer.Stop();
            timer.Stop();
            GlobalTimer.Stop();
            BuilderTimer.Stop();

            TimeRemainTimer.Stop();
        }




        private void GoToURL(string url)
        {
            _GoToURL(url);
        }


        private void _GoToURL(string url)
        {
            // Stopping and starting again resets GlobalTimer's countdown, so it measures time
            // since the last navigation.
            this.GlobalTimer.Stop();
            this.GlobalTimer.Start();
            // UsedProxy makes the proxy settings apply only once per session.
            if (CheckActivation() && Convert.ToBoolean((string)opt.get(O.ENABLE_PROXY)) && !this.UsedProxy)
            {
                RefreshIESettings((string)opt.get(O.PROXY_ADDR));
                this.UsedProxy = true;
            }

            Application.DoEvents();

            Uri u = null;
            if (!Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out u))
                throw new ArgumentException(W.MAIN_CAN_NOT_PARSE_URL);

            // The first option call is made before the agent string is set.
            if ((string)opt.get(O.USER_AGENT) != "" && CheckActivation())
            {
                string user_agent = (string)opt.get(O.USER_AGENT);
                UrlMkSetSessionOption(0x10000002, null, 0, 0);
                
                UrlMkSetSessionOption(0x10000001, user_agent, user_agent.Length, 0);
            }

            if (CheckActivation() && Convert.ToBoolean((string)opt.get(O.ENABLE_PROXY))
                && (string)opt.get(O.HTTP_PROXY_LOGIN) != "" && (string)opt.get(O.HTTP_PROXY_PASSW) != "")
            {
                // The stored login and password are joined as "login:password", encoded as ASCII,
                // then passed to Base64Encode.
                string plainText = string.Format("{0}:{1}", opt.rs(O.HTTP_PROXY_LOGIN), opt.rs(O.HTTP_PROXY_PASSW));
                string ba = Base64Encode(Encoding.ASCII.GetBytes(plainText));
                // The header ends with CRLF, as each line of HTTP headers must.
                string hdrs = string.Format("Proxy-Authorization: Basic {0}\r\n", ba);

                this.Browser.Navigate(u, String.Empty, null, hdrs);
            }
            else
            {
                this.Browser.Navigate(u);
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        public static object GetPropValue(object src, string propName)
        {
            // Throws if src is null or has no public property with that name.
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }

    }
}
