using System;
using System.Globalization;
using System.Windows.Forms;

namespace ReBot_helper
{
    public partial class ReBot : Form
    {
        //Коды исходов по BettingDetails.Type
        private static readonly string[] BetResultCodes = { "", "1", "X", "2", "1X", "12", "X2" };

        /// <summary>
        /// Handles every loaded page while the bot runs; an exception goes to ProcessingError.
        /// </summary>
        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The field is refreshed on every completed page, even while stopped, because
            // ProfileAction and PlaceBet read the field rather than Browser.Document.
            html = Browser.Document;
            if (!IsRunning || html == null)
                return;
            string url = GetCURL();
            try
            {
                // The login form is tested before the address, so a login page served under any w=
                // address still leads to LoginGame.
                if (html.GetElementById("gamelogin") != null)
                {
                    AddLog(Lib.Translate("login_game"));
                    LoginGame();
                }
                else if (url.Contains("w=team_players"))
                {
                    CheckPlayers();
                    AddLog(Lib.Translate("players_x", new string[] { Players.Count.ToString() }));
                    // Tasks run only when CheckPlayers started no navigation.
                    if (!Browser.IsBusy)
                        UpdateTasks();
                }
                else if (url.Contains("w=profile"))
                {
                    ProfileAction();
                }
                else if (url.Contains("w=pari"))
                {
                    PlaceBet();
                }
                else if (SuccessfulAuthorization())
                {
                    GoToPlayersList();
                }
            }
            catch (Exception ex)
            {
                // An element missing from a page, such as an empty collection indexed with [0],
                // throws and ends up here instead of leaving the event handler.
                ProcessingError(ex.GetType().Name, ex.Message);
            }
        }

        /// <summary>
        /// Fills and submits the profile form of CurrentAction; with no action, back to the list.
        /// </summary>
        private void ProfileAction()
        {
            string submit;
            if (CurrentAction == Actions.Transfer)
            {
                HTMLSetField("percent", CurrentTransfer.Percent.ToString(CultureInfo.InvariantCulture));
                submit = "transfer";
            }
            else if (CurrentAction == Actions.Market)
            {
                HTMLSetField("price", CurrentMarket.Sum.ToString());
                HTMLSetField("days", CurrentMarket.Days.ToString());
                submit = "market";
            }
            else if (CurrentAction == Actions.Bonus)
            {
                // The order of these names matches the indexes of CurrentBonus.Bonuses, which must
                // hold at least five entries.
                string[] fields = { "sa_up", "ocm_up", "ocm_down", "reg_up", "reg_down" };
                for (int i = 0; i < fields.Length; i++)
                    HTMLSetField(fields[i], CurrentBonus.Bonuses[i]);
                submit = "bonus";
            }
            else
            {
                GoToPlayersList();
                return;
            }
            // Cleared before the click, so the page the submit loads, again a profile address,
            // sends the bot back to the list instead of submitting twice.
            CurrentAction = Actions.None;
            html.GetElementsByTagName("input").GetElementsByName(submit)[0].InvokeMember("click");
        }

        /// <summary>
        /// Places the first enabled bet whose match table still has its form; one bet per page.
        /// </summary>
        private void PlaceBet()
        {
            foreach (BettingDetails bet in BettingDetailsList.List)
            {
                if (!bet.Enabled)
                    continue;
                foreach (HtmlElement table in GetBetTables(html.GetElementsByTagName("table"), bet.Commands))
                {
                    HtmlElementCollection inputs = table.GetElementsByTagName("input");
                    if (inputs.GetElementsByName("bet").Count == 0)
                        continue;
                    // (int)bet.Result indexes BetResultCodes: 0 sends an empty result, and a value
                    // above 6 throws.
                    inputs.GetElementsByName("result")[0].SetAttribute("value", BetResultCodes[(int)bet.Result]);
                    inputs.GetElementsByName("sum")[0].SetAttribute("value", bet.Bet.ToString(CultureInfo.InvariantCulture));
                    inputs.GetElementsByName("bet")[0].InvokeMember("click");
                    // One click per page: the click starts a navigation, and the next completed
                    // pari page runs this method again for the next bet.
                    return;
                }
            }
            // Every bet is placed: the page stays until the watchdog wakes the bot.
        }

        public void AddLog(string Action)
        {
            if (Log.InvokeRequired)
            {
                Log.Invoke(new AddLogDelegate(AddLog), Action);
                return;
            }
            Log.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + Action + Environment.NewLine);
        }

        public void SetControlValue(Control control, string value)
        {
            control.Text = value;
        }

        public void SetSettingsValue(Control control, string value)
        {
            ComboBox combo = control as ComboBox;
            int index = combo == null ? -1 : combo.FindStringExact(value ?? "");
            if (index >= 0)
                combo.SelectedIndex = index;
            else
                control.Text = value ?? "";
        }

        public void SetSettingsValue(DateTimePicker control, DateTime value)
        {
            control.Value = value;
        }

        public static string GetReadableValue(object tag)
        {
            return tag == null ? "" : tag.ToString();
        }

        /// <summary>
        /// A decimal written with a dot or a comma, rounded to a whole number.
        /// </summary>
        public static int DecimalParse(string text)
        {
            // "12,5" becomes "12.5"; Convert.ToInt32 rounds half to even, so 12.5 gives 12 and
            // 13.5 gives 14. A value with both a comma and a dot, such as "1,234.5", throws
            // FormatException.
            return Convert.ToInt32(decimal.Parse(text.Replace(",", NumberFormatInfo.InvariantInfo.NumberDecimalSeparator), CultureInfo.InvariantCulture));
        }

        public static string Base64Encode(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        public string GetCURL()
        {
            // Before the first navigation Url is null; the empty string keeps the Contains checks
            // in wb_DocumentCompleted from throwing.
            return Browser.Url == null ? "" : Browser.Url.ToString();
        }

        private void BackBtn_Click(object sender, EventArgs e)
        {
            NavigateBack(Browser);
        }

        private void FwBtn_Click(object sender, EventArgs e)
        {
            NavigateForward(Browser);
        }
    }
}
