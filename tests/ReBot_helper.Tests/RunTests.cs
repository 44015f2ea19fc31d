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
                run.WaitForPlayers();
                Assert.Contains("login=yes", run.Site.State());
                Assert.Equal("manager", Bot.Get<string>(run.Form, "Player"));
                Assert.Equal(5, Bot.Get<int>(run.Form, "Level"));
                var players = run.Players.Cast<object>().ToList();
                Assert.Equal(6, players.Count);
                Assert.Equal("1007", Bot.Get<string>(players[2], "ID"));
                Assert.True(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 4), "OnTransfer"));
                Assert.True(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 9), "OnMarket"));
                Assert.True(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 11), "NotAvailable"));
                Assert.False(Bot.Get<bool>(players.Single(p => Bot.Get<int>(p, "Number") == 1), "WithoutBonuses"));
            }
        }
    }
}
