/*
 * Drives a running bot against a test site through the Run helper, which exposes the form, its
 * browser, the site's recorded state and the bot's player list. Most tests wait for the players
 * list, then set a form field such as CurrentAction or CurrentTransfer and open a page. They wait
 * for the list again and compare what the site recorded. Other tests cover the stop and start
 * button, the timers that wake the bot, the browser buttons, the hooks run on each page, and a
 * page that throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReBot_helper.Tests
{
    public class RunTests
    {
        [Fact]
        public void StartBotSetsTheRunAndGoesToTheSite()
        {
            using (var run = new Run())
            {
                // A new Run starts the bot: the running flag is set, the stop button is tagged
                // dark red and the watchdog timer is on.
                Assert.True(Bot.Get<bool>(run.Form, "IsRunning"));
                Assert.Equal(Theme.W_DarkRed_clr, Bot.Find(run.Form, "StopBtn").Tag);
                Assert.True(Bot.Get<Timer>(run.Form, "GlobalTimer").Enabled);
                Assert.StartsWith(run.Url.Substring(7) + " - Actions : Nothing", run.Form.Text);
                Assert.Contains("Connecting to the site", Bot.LogText(run.Form));
                Bot.Pump(() => run.Page.StartsWith(run.Url));
            }
        }

        [Fact]
        public void LogsInAndReadsEveryPlayer()
        {
            using (var run = new Run())
            {
                // The checks below read what the form stored while logging in and reading the
                // list.
                run.WaitForPlayers();
                Assert.Contains("login=yes", run.Site.State());
                Assert.Equal("manager", Bot.Get<string>(run.Form, "Player"));
                Assert.Equal(5, Bot.Get<int>(run.Form, "Level"));
                Assert.Contains("Logging in to the game", Bot.LogText(run.Form));
                Assert.Contains("Players list read: 6 players", Bot.LogText(run.Form));
                // Players are taken as plain objects, and their fields are read by name through
                // Bot.Get.
                var players = run.Players.Cast<object>().ToList();
                Assert.Equal(6, players.Count);
                // The list keeps the site's order, so the third player has ID 1007.
                Assert.Equal("1007", Bot.Get<string>(players[2], "ID"));
                // Each flag is found through the player's number: 4 is on transfer, 9 on market,
                // 11 not available, and 1 has bonuses.
                Assert.True(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 4), "OnTransfer"));
                Assert.True(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 9), "OnMarket"));
                Assert.True(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 11), "NotAvailable"));
                Assert.False(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 1), "WithoutBonuses"));
            }
        }
    
        [Fact]
        public void ProfileActionsListTransferMarketAndBonuses()
        {
            using (var run = new Run())
            {
                run.WaitForPlayers();
                // The transfer is filled in directly on the form's CurrentTransfer. The site state
                // for player 7 must then show the 0.25 percent, and the re-read list must mark
                // that player as on transfer.
                Bot.Get<TransferDetails>(run.Form, "CurrentTransfer").Number = 1007;
                Bot.Get<TransferDetails>(run.Form, "CurrentTransfer").Percent = 0.25m;
                Act(run, "Transfer", "index.php?w=profile&id=1007");
                Assert.Contains("transfer=0.25", run.PlayerState(7));
                Assert.True(Bot.Get<bool>(run.PlayerInfo(7), "OnTransfer"));

                // The values are changed on the object the form itself holds, so the market action
                // uses them.
                var market = Bot.Get<MarketDetails>(run.Form, "CurrentMarket");
                market.Number = 1010;
                market.Sum = 1000;
                market.Days = 5;
                Act(run, "Market", "index.php?w=profile&id=1010");
                Assert.Contains("market=1000/5", run.PlayerState(10));
                Assert.True(Bot.Get<bool>(run.PlayerInfo(10), "OnMarket"));

                // Five bonus values are given. The site records them joined as 55555, and the
                // re-read list no longer marks the player as without bonuses.
                Bot.Get<BonusDetails>(run.Form, "CurrentBonus").Bonuses = new[] { "5", "5", "5", "5", "5" };
                Act(run, "Bonus", "index.php?w=profile&id=1007");
                Assert.Contains("bonus=55555", run.PlayerState(7));
                Assert.False(Bot.Get<bool>(run.PlayerInfo(7), "WithoutBonuses"));
            }
        }

        // sets the action as CheckPlayers does, opens the profile and waits for the next players list
        static void Act(Run run, string action, string page)
        {
            // The action is set before the page opens, so the profile page is handled with it.
            Bot.Set(run.Form, "CurrentAction", Bot.Action(action));
            run.Go(page);
            // Waiting for the profile page first makes sure the list awaited next is the one read
            // after the action.
            Bot.Pump(() => run.Page.Contains("w=profile"));
            run.WaitForPlayers();
            // Once the action is done, the form resets CurrentAction to None.
            Assert.Equal(Bot.Action("None"), Bot.Get<object>(run.Form, "CurrentAction"));
        }

        [Fact]
        public void BetsAreMadeOnePerPageForEnabledBetsOnly()
        {
            // Three bets in their stored form, matches separated by ';' and each as
            // switch:match:result:stake; the middle bet is switched off.
            using (var run = new Run(true, "opt_dgv_betting=True:Team C - Team D:HomeOrDraw:100;False:Team A - Team B:Home:10;True:Team E - Team F:Away:50"))
            {
                run.WaitForPlayers();
                run.Go("/index.php?w=pari");
                // Bets are made one per page, so the test waits for the last enabled bet before
                // checking the others.
                Bot.Pump(() => run.Site.State().Contains("Team E - Team F result=2 sum=50"));
                // The first enabled bet is recorded with its result as 1X and its stake of 100,
                // while the disabled bet never appears.
                Assert.Contains("bet match=2 Team C - Team D result=1X sum=100", run.Site.State());
                Assert.DoesNotContain("Team A - Team B result", run.Site.State());
            }
        }

        [Fact]
        public void TasksStopAtTheirLicenceCheck()
        {
            using (var run = new Run(false, "opt_task_enable=True", "opt_dgv_task=True:http<>3e//127.0.0.1/index.php?w=team_players:1"))
            {
                Assert.True(Bot.Get<BindingSource>(run.Form, "TaskDetailsList").Cast<TaskDetails>().Single().Enabled);
                // Even with task_list set in RemoteOptions and IsRunning forced on, UpdateTasks
                // must stop before any navigation.
                Bot.Get<System.Collections.Hashtable>(run.Form, "RemoteOptions")["task_list"] = "2";
                Bot.Set(run.Form, "IsRunning", true);
                int navigations = 0;
                run.Browser.Navigating += (s, e) => navigations++;
                Bot.Call(run.Form, "UpdateTasks");
                // Pump with a limit of 1 throws TimeoutException when the condition never holds,
                // which shows that no page was opened. The log also stays empty.
                Assert.Throws<TimeoutException>(() => Bot.Pump(() => navigations > 0, 1));
                Assert.Equal("", Bot.LogText(run.Form));
            }
        }

        [Fact]
        public void StopRestartAndTimersWakeTheBot()
        {
            using (var run = new Run())
            {
                run.WaitForPlayers();
                var stop = (Button)Bot.Find(run.Form, "StopBtn");
                var global = Bot.Get<Timer>(run.Form, "GlobalTimer");
                // Clicking while running stops the bot: the flag goes off, the tag turns dark
                // green, the text reads Start, the start button is enabled and the watchdog is
                // off.
                stop.PerformClick();
                Assert.False(Bot.Get<bool>(run.Form, "IsRunning"));
                Assert.Equal(Theme.W_DarkGreen_clr, stop.Tag);
                Assert.Equal("Start", stop.Text);
                Assert.True(Bot.Find(run.Form, "StartBtn").Enabled);
                Assert.False(global.Enabled);
                // stopped, the watchdog does nothing
                Bot.Call(run.Form, "GlobalTimer_Tick", null, EventArgs.Empty);
                Assert.DoesNotContain("Waking the bot up", Bot.LogText(run.Form));
                Assert.False(run.Browser.IsBusy);

                // A second click starts the bot again, and the browser is busy at once with a new
                // load.
                stop.PerformClick();
                Assert.True(Bot.Get<bool>(run.Form, "IsRunning"));
                Assert.Equal(Theme.W_DarkRed_clr, stop.Tag);
                Assert.Equal("Stop", stop.Text);
                Assert.True(global.Enabled);
                Assert.True(run.Browser.IsBusy);
                run.WaitForPlayers();

                run.Go("index.php?w=pari");
                // The bot is left idle on the betting page with the browser not busy. A tick in
                // that state wakes it, logs this and sends it back through the players list.
                Bot.Pump(() => run.Page.Contains("w=pari") && !run.Browser.IsBusy);
                Bot.Call(run.Form, "GlobalTimer_Tick", null, EventArgs.Empty);
                Assert.Contains("Waking the bot up", Bot.LogText(run.Form));
                run.WaitForPlayers();

                Bot.Set(run.Form, "CurrentURL", run.Url + "index.php?w=pari");
                // tmp_timer_Tick opens the page held in CurrentURL and clears the field to empty
                // text.
                Bot.Call(run.Form, "tmp_timer_Tick", null, EventArgs.Empty);
                Assert.Equal("", Bot.Get<string>(run.Form, "CurrentURL"));
                Bot.Pump(() => run.Page.Contains("w=pari"));

                var remain = Bot.Get<Timer>(run.Form, "TimeRemainTimer");
                remain.Enabled = true;
                // The tick turns its own timer off, keeps the watchdog on and sets
                // SendWithInterval.
                Bot.Call(run.Form, "TimeRemainTimer_Tick", null, EventArgs.Empty);
                Assert.False(remain.Enabled);
                Assert.True(global.Enabled);
                Assert.True(Bot.Get<bool>(run.Form, "SendWithInterval"));
            }
        }

        [Fact]
        public void BrowserButtonsGoBackForwardAndReload()
        {
            // The bot is not started here, so the tests alone decide which pages the browser
            // loads.
            using (var run = new Run(start: false))
            {
                int loads = 0;
                // Each finished load raises the count, and each step waits for the next number, so
                // the history holds a then b before Back is clicked.
                run.Browser.DocumentCompleted += (s, e) => loads++;
                run.Browser.Navigate(run.Url + "?w=a");
                Bot.Pump(() => loads == 1);
                run.Browser.Navigate(run.Url + "?w=b");
                Bot.Pump(() => loads == 2);
                ((Button)Bot.Find(run.Form, "BackBtn")).PerformClick();
                Bot.Pump(() => loads == 3);
                Assert.EndsWith("?w=a", run.Page);
                ((Button)Bot.Find(run.Form, "FwBtn")).PerformClick();
                Bot.Pump(() => loads == 4);
                Assert.EndsWith("?w=b", run.Page);
                ((Button)Bot.Find(run.Form, "RfrBtn")).PerformClick();
                Bot.Pump(() => loads == 5);
                Assert.EndsWith("?w=b", run.Page);
            }
        }

        [Fact]
        public void PageHooksRunOnEveryPageWithTheDocumentReady()
        {
            using (var run = new Run())
            {
                // Records whether a document exists at each Navigated event, and whether the
                // document already has images at each ProgressChanged event.
                var seen = new System.Collections.Generic.List<string>();
                run.Browser.Navigated += (s, e) => seen.Add("navigated " + (run.Browser.Document != null));
                run.Browser.ProgressChanged += (s, e) => seen.Add("progress " + (run.Browser.Document?.Images.Count > 0));
                // Errors is cleared first, so only errors from this run's pages are checked.
                Bot.Errors.Clear();
                run.WaitForPlayers();
                Assert.Empty(Bot.Errors);
                // At least three pages load while logging in and reading the list, and the
                // document exists at every Navigated event.
                Assert.True(seen.Count(x => x == "navigated True") >= 3);
                Assert.Contains("progress True", seen);
                Assert.DoesNotContain("navigated False", seen);
                // the confirm hijack went into the page's head
                HtmlElement head = run.Browser.Document.GetElementsByTagName("head")[0];
                Assert.Contains(head.Children.Cast<HtmlElement>(), e => e.TagName == "SCRIPT" && e.GetAttribute("text").Contains("confirm"));
            }
        }

        [Fact]
        public void APageThatFailsIsLoggedAndTheBotGoesBackToThePlayers()
        {
            using (var run = new Run())
            {
                run.WaitForPlayers();
                // The log file beside the program is removed first, so the check below reads only
                // this run's error.
                string log = Path.Combine(Application.StartupPath, "ReBot.log");
                if (File.Exists(log)) File.Delete(log);
                // Setting Bonuses to null makes the bonus action fail on the profile page with a
                // NullReferenceException.
                Bot.Get<BonusDetails>(run.Form, "CurrentBonus").Bonuses = null;
                Bot.Set(run.Form, "CurrentAction", Bot.Action("Bonus"));
                run.Go("index.php?w=profile&id=1007");
                Bot.Pump(() => run.Page.Contains("w=profile"));
                run.WaitForPlayers();
                // After the failure, the error is written to the file and the bot logs that it is
                // returning, then reads the list again. The player's bonuses stay at 12345.
                Assert.Contains("Error NullReferenceException", File.ReadAllText(log));
                Assert.Contains("Returning to the players list", Bot.LogText(run.Form));
                Assert.Contains("bonus=12345", run.PlayerState(7));
            }
        }
    }
}
