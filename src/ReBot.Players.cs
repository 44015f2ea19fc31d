/*
 * Reads the team roster page into player records, then uses them to choose at most one automated
 * follow-up action and navigate to it. CheckPlayers locates the roster table, parses each row into
 * PlayerInfo entries in Players, and then checks bonus, transfer, market and betting settings in
 * that order. The first matching case sets CurrentAction and the matching Current* details, calls
 * GoToURL and returns, so later cases wait for another call. GoToPlayersList starts this cycle by
 * opening the roster page; GetStringBetween and TimeBetween are small text and time-of-day
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ReBot_helper
{
    public partial class ReBot : Form
    {
        private void CheckPlayers()
        {
            HtmlElementCollection players = html.GetElementsByTagName("table");

            // Scans tables 8 to 13 for the marker text and stops just past it, so the roster is
            // the table after the marker. If no marker is found, m ends at 14 and table 14 is
            // used.
            int m = 8;
            while (m != 14)
            {
                if (players[m] == null || players[m].InnerText == null)
                {
                    m++;
                    continue;
                }

                if (players[m].InnerText.IndexOf("НЕТ ИГРОВОГО ИМЕНИ") != -1)
                {
                    m++;
                    break;
                }

                m++;
            }

            players = html.GetElementsByTagName("table")[m].Children[0].Children;

            Players.Clear();
            PlayersByNumber.Clear();

            // Starting at 1 and stopping before Count - 1 skips the first and last rows of the
            // table.
            for (int j = 1; j < players.Count - 1; j++)
            {
                PlayerInfo oPlayer = new PlayerInfo();

                oPlayer.ID = players[j].Children[1].Children[0].Children[0].OuterHtml;
                // Cuts the ID out of the profile link, between the "id=" query text and the
                // closing quote-bracket. For example, a link ending in id=123"> yields "123".
                oPlayer.ID = oPlayer.ID.Remove(0, oPlayer.ID.IndexOf(@"index.php?w=profile&id=") + @"index.php?w=profile&id=".Length);
                oPlayer.ID = oPlayer.ID.Remove(oPlayer.ID.IndexOf(@""">"));
                oPlayer.Number = Convert.ToInt32(players[j].Children[0].InnerText);

                oPlayer.OnTransfer = players[j].Children[1].Children[0].OuterHtml.ToLowerInvariant().Contains(@"работа на трансферном рынке");
                oPlayer.OnMarket = players[j].Children[1].Children[0].OuterHtml.ToLowerInvariant().Contains(@">ставки</a>");

                string[] name = players[j].Children[1].Children[0].Children[0].InnerText.Split(' ');

                // The surname is the last space-separated word of the link text.
                oPlayer.Surname = name[name.Length - 1];

                if (players[j].Children[1].InnerHtml.IndexOf("Сообщения") != -1 || players[j].Children[1].InnerHtml.IndexOf("Самоучка") != -1)
                    oPlayer.NotAvailable = true;
                else
                    oPlayer.NotAvailable = false;

                string pos = players[j].Children[3].InnerText;
                // The first two characters are the position and anything from index 3 on is the
                // combination. For example, "AB-CD" gives "AB" and "CD", and "AB" gives an empty
                // combination. Text shorter than two characters makes Substring throw.
                oPlayer.Position = pos.Substring(0, 2);
                if (pos.Length == 2)
                    oPlayer.Combination = "";
                else
                    oPlayer.Combination = pos.Substring(3);

                oPlayer.Age = Convert.ToInt32(players[j].Children[4].InnerText);
                oPlayer.Skill = Convert.ToInt32(players[j].Children[5].InnerText);
                oPlayer.Hits = Convert.ToInt32(players[j].Children[6].InnerText);

                oPlayer.Power = DecimalParse(players[j].Children[7].InnerText);
                oPlayer.Morale = DecimalParse(players[j].Children[8].InnerText);

                oPlayer.Talent = Convert.ToInt32(players[j].Children[9].InnerText);

                // Split('5').Length - 1 counts the '5' characters in the cell. With five or more,
                // for example "5 5 5 5 5", WithoutBonuses is false; with fewer, or with null text,
                // it is true.
                oPlayer.WithoutBonuses = !(players[j].Children[10].InnerText != null && players[j].Children[10].InnerText.Split('5').Length - 1 >= 5);

                oPlayer.Prioritet = 0;
                oPlayer.Pos = oPlayer.Position;

                Players.Add(oPlayer);
            }

            // Each branch below navigates and returns on its first match, so the order is bonus,
            // then transfer, then market, then betting.
            if (CheckActivation() && GetRemoteOptions("bonus_auto_code") == "0")
            {
                string[] actions = new string[] { "o0", "div1", "center", "center6" };

                foreach (string action in actions)
                {
                    Control ctrl = GetControlByName("opt_" + action);
                    if (ctrl == null)
                        continue;

                    if ((ctrl as CheckBox).Checked)
                    {
                        // The player list is comma-separated numbers. An empty or non-numeric
                        // entry makes Convert.ToInt32 throw.
                        int[] numbers = GetControlValueByName("opt_" + action + "_players").Split(',').Select(x => Convert.ToInt32(x)).ToArray();

                        foreach (int p in numbers)
                        {
                            foreach (PlayerInfo pl in Players)
                            {
                                if (p != pl.Number)
                                    continue;

                                // Only players whose bonus cell failed the '5' count test are sent
                                // for bonuses.
                                if (!pl.WithoutBonuses)
                                    continue;

                                CurrentAction = Actions.Bonus;
                                CurrentBonus.Id = pl.ID;
                                CurrentBonus.Number = pl.Number.ToString();
                                // The five values are stored in a fixed order: sa up, ocm up, ocm
                                // down, reg up, reg down.
                                CurrentBonus.Bonuses = new string[] { GetControlValueByName("opt_" + action + "_sa_up"),
                                     GetControlValueByName("opt_" + action + "_ocm_up"), GetControlValueByName("opt_" + action + "_ocm_down"),
                                     GetControlValueByName("opt_" + action + "_reg_up"), GetControlValueByName("opt_" + action + "_reg_down")};

                                // The ID must be numeric text here, or Convert.ToInt32 throws.
                                GoToURL(URL + @"index.php?w=profile&id=" + Convert.ToInt32(pl.ID));
                                return;
                            }
                        }
                    }
                }
            }

            if (CheckActivation() && GetRemoteOptions("key_code") == @"0" && TransferDetailsList.Count > 0 && opt_trans_enable.Checked)
            {
                foreach (TransferDetails Transfer in TransferDetailsList.List)
                {
                    foreach (PlayerInfo player in Players)
                    {
                        // Players already marked OnTransfer are skipped, so a listed player is
                        // sent only while not yet on transfer.
                        if (Transfer.Number == player.Number && !player.OnTransfer)
                        {
                            CurrentTransfer.Number = Convert.ToInt32(player.ID);
                            CurrentTransfer.Percent = Transfer.Percent;
                            CurrentAction = Actions.Transfer;

                            GoToURL(URL + @"index.php?w=profile&id=" + CurrentTransfer.Number);
                            return;
                        }
                    }
                }
            }

            if (CheckActivation() && GetRemoteOptions("key_code") == @"0" && MarketDetailsList.Count > 0 && opt_market_enable.Checked)
            {
                foreach (MarketDetails Market in MarketDetailsList.List)
                {
                    foreach (PlayerInfo player in Players)
                    {
                        if (Market.Number != player.Number)
                            continue;

                        // Players already showing a bids link are skipped.
                        if (player.OnMarket)
                            continue;

                        CurrentMarket.Number = Convert.ToInt32(player.ID);
                        CurrentMarket.Sum = Market.Sum;
                        CurrentMarket.Days = Market.Days;
                        CurrentAction = Actions.Market;
                        GoToURL(URL + @"index.php?w=profile&id=" + CurrentMarket.Number);
                        return;
                    }
                }
            }

            if (CheckActivation() && GetRemoteOptions("key_code") == @"0" && BettingDetailsList.Count > 0 && opt_betting_enable.Checked)
            {
                foreach (BettingDetails bet in BettingDetailsList.List)
                {
                    // Any one enabled bet is enough to open the betting page once.
                    if (bet.Enabled)
                    {
                        GoToURL(URL + @"/index.php?w=pari");
                        return;
                    }
                }
            }
        }
        private void GoToPlayersList()
        {
            // Pending UI messages are processed before RefreshMainPage is cleared and navigation
            // starts.
            Application.DoEvents();

            RefreshMainPage = false;

            GoToURL(URL + @"index.php?w=team_players");
        }
        private string GetStringBetween(string input, string start, string end)
        {
            // Only end is escaped, so start is used as a regex pattern. The lazy group with '.'
            // stops at the first end and does not cross line breaks. For example, input "a[x]b"
            // with start "\[" and end "]" gives "x".
            Regex r = new Regex(start + "(.*?)" + Regex.Escape(end));
            string s = "";

            // Only the first match is used. With no match the result is an empty string.
            foreach (Match str in r.Matches(input))
            {
                s = str.Groups[1].Value;

                break;
            }

            return s.Trim();
        }
        private bool TimeBetween(TimeSpan start, TimeSpan end)
        {
            TimeSpan now = DateTime.Now.TimeOfDay;

            // Both bounds are inclusive, and start > end means the window wraps past midnight.
            if (start <= end)
            {
                if (start <= now)
                    return now <= end;

                return false;
            }

            // For a window from 22:00 to 06:00: at 23:00 end <= now holds and now >= start, so the
            // result is true. At 12:00 now < start, so the result is false. At 03:00 now < end, so
            // it falls through to true.
            if (end <= now)
                return !(now < start);

            return true;
        }
    }
}
