/*
 * Checks the options tab of the ReBot form from end to end. The first test sets check boxes, text
 * boxes and combo boxes on a form from Bot.Open, adds a new row to each of four grids, and clicks
 * Save. It then reads every value back from a second form built by Bot.Start, so only the saved
 * settings carry the values across. TypeRow fills grid rows through the grid's own editors rather
 * than the bound lists, so the values pass through the same cell parsing as a user's typing. The
 * other tests open the form with a stored language and check the translated texts, and check that
 * minimizing moves the window to the tray icon and back.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ReBot_helper.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void SavedOptionsComeBackOnTheNextStart()
        {
            // This form only writes the settings. It is disposed before the second form is
            // created, so the checks below read what was saved and not this form's controls.
            using (ReBot form = Bot.Open())
            {
                ((CheckBox)Bot.Find(form, "opt_trans_enable")).Checked = true;
                ((CheckBox)Bot.Find(form, "opt_o0")).Checked = true;
                // The number is typed as text and is compared as text after the restart.
                Bot.Find(form, "opt_skill_m_num").Text = "7";
                Bot.Find(form, "opt_o0_players").Text = "1,7";
                ((ComboBox)Bot.Find(form, "opt_skill_m_spec_1")).SelectedIndex = 2;
                ((ComboBox)Bot.Find(form, "opt_skill_g_spec_4")).SelectedIndex = 3;
                ((ComboBox)Bot.Find(form, "opt_lang")).SelectedItem = Languages.Russian;
                // a new row in each grid, typed in as a user does
                ((TabControl)Bot.Find(form, "MainTab")).SelectedIndex = 1;
                // The percent is typed with a comma. It must come back as 0.25m and show again as
                // "0,25", so the grid both parses and formats with a comma.
                TypeRow(form, "OptionsTabTransfer", "opt_dgv_transfer", "7", "0,25");
                TypeRow(form, "OptionsTabMarket", "opt_dgv_market", "10", "1000", "5");
                // The first value goes to a check box cell and the third to a combo box cell,
                // which is why TypeRow takes objects and not only strings.
                TypeRow(form, "OptionsTabBetting", "opt_dgv_betting", true, "Team A - Team B", BettingDetails.Type.HomeOrDraw, "100");
                TypeRow(form, "OptionsTabTasks", "opt_dgv_task", true, "http://127.0.0.1:8080/index.php?w=team_players", "5");
                ((Button)Bot.Find(form, "SaveBtn")).PerformClick();
                Assert.Contains("配置保存成功！", Bot.LogText(form));
            }
            // The second form is expected to load the file that the first form saved.
            using (ReBot form = Bot.Start())
            {
                Assert.True(((CheckBox)Bot.Find(form, "opt_trans_enable")).Checked);
                Assert.True(((CheckBox)Bot.Find(form, "opt_o0")).Checked);
                // The market switch was never touched, so it must stay false; this shows that
                // saving sets only the switches it was given.
                Assert.False(((CheckBox)Bot.Find(form, "opt_market_enable")).Checked);
                Assert.Equal("7", Bot.Find(form, "opt_skill_m_num").Text);
                Assert.Equal("1,7", Bot.Find(form, "opt_o0_players").Text);
                Assert.Equal(2, ((ComboBox)Bot.Find(form, "opt_skill_m_spec_1")).SelectedIndex);
                Assert.Equal(3, ((ComboBox)Bot.Find(form, "opt_skill_g_spec_4")).SelectedIndex);
                Assert.Equal("Russian", Bot.Find(form, "opt_lang").Text);
                // Single checks that exactly one item was stored per grid, so the grid's empty new
                // row is not saved as a second item.
                var transfer = Bot.Get<BindingSource>(form, "TransferDetailsList").Cast<TransferDetails>().Single();
                Assert.Equal(7, transfer.Number);
                Assert.Equal(0.25m, transfer.Percent);
                var market = Bot.Get<BindingSource>(form, "MarketDetailsList").Cast<MarketDetails>().Single();
                Assert.Equal(new[] { 10, 1000, 5 }, new[] { market.Number, market.Sum, market.Days });
                var bet = Bot.Get<BindingSource>(form, "BettingDetailsList").Cast<BettingDetails>().Single();
                Assert.True(bet.Enabled);
                Assert.Equal("Team A - Team B", bet.Commands);
                Assert.Equal(BettingDetails.Type.HomeOrDraw, bet.Result);
                Assert.Equal(100m, bet.Bet);
                var task = Bot.Get<BindingSource>(form, "TaskDetailsList").Cast<TaskDetails>().Single();
                Assert.True(task.Enabled);
                Assert.Equal("http://127.0.0.1:8080/index.php?w=team_players", task.URL);
                Assert.Equal("5", task.SecUpdateDGV);
                // the grids show the rows back, the bound check box as a bool
                Assert.Equal(true, ((DataGridView)Bot.Find(form, "opt_dgv_betting")).Rows[0].Cells[0].Value);
                // Cell 1 of the transfer grid is the percent, formatted back with a comma.
                Assert.Equal("0,25", ((DataGridView)Bot.Find(form, "opt_dgv_transfer")).Rows[0].Cells[1].Value);
            }
        }

        // clicks the grid's new row and fills its cells one by one, as Tab and typing do
        static void TypeRow(ReBot form, string page, string name, params object[] values)
        {
            ((TabControl)Bot.Find(form, "OptionsTab")).SelectedTab = (TabPage)Bot.Find(form, page);
            // The grid is edited only after it becomes visible on the newly selected page.
            Bot.Pump(() => Bot.Find(form, name).Visible);
            var grid = (DataGridView)Bot.Find(form, name);
            // Every value goes into the grid's new row, whose index is read once before editing
            // starts.
            int row = grid.NewRowIndex;
            for (int c = 0; c < values.Length; c++)
            {
                // Making the cell current and calling BeginEdit(true) opens its editor with the
                // content selected, as tabbing into a cell does.
                grid.CurrentCell = grid[c, row];
                grid.BeginEdit(true);
                // A combo box cell gets the object itself, such as BettingDetails.Type.HomeOrDraw,
                // so it must match an item. A text editor gets the value cast to string. A cell
                // with no editing control, such as a check box, takes the value as its formatted
                // value.
                if (grid.EditingControl is ComboBox) ((ComboBox)grid.EditingControl).SelectedItem = values[c];
                else if (grid.EditingControl != null) grid.EditingControl.Text = (string)values[c];
                else ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = values[c];
                // Marking the cell dirty tells the grid it holds an uncommitted change, so the
                // value is kept when the next cell becomes current.
                grid.NotifyCurrentCellDirty(true);
            }
            // EndEdit commits the last cell, and DoEvents lets queued messages run before the
            // caller moves on.
            grid.EndEdit();
            Application.DoEvents();
        }

        [Fact]
        public void SavedLanguageSelectsItsTexts()
        {
            // The stored line opt_lang=Russian selects the language while the form loads, with no
            // user action.
            using (ReBot form = Bot.Open("opt_lang=Russian"))
            {
                Assert.Equal("Russian", Bot.Find(form, "opt_lang").Text);
                var transfer = (DataGridView)Bot.Find(form, "opt_dgv_transfer");
                // Headers are compared in column order: two for the transfer grid and four for the
                // betting grid.
                Assert.Equal(new[] { "Номер игрока", "Процент" }, transfer.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                var betting = (DataGridView)Bot.Find(form, "opt_dgv_betting");
                Assert.Equal(new[] { "Вкл.", "Матч", "Исход", "Ставка" }, betting.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // a stop sets the button's text through the table
                Bot.Find(form, "StopBtn").Tag = Theme.W_DarkRed_clr;
                Bot.Call(form, "StopBtn_Click", null, EventArgs.Empty);
                Assert.Equal("Старт", Bot.Find(form, "StopBtn").Text);
            }
        }

        [Fact]
        public void MinimizeHidesToTheTrayAndAClickBringsTheWindowBack()
        {
            using (ReBot form = Bot.Open())
            {
                var tray = Bot.Get<NotifyIcon>(form, "NotifyIcon");
                var tabs = (TabControl)Bot.Find(form, "MainTab");
                // A tab other than the first is selected, so the check below can show that
                // minimizing resets it to index 0.
                tabs.SelectedIndex = 2;
                form.WindowState = FormWindowState.Minimized;
                Bot.Pump(() => !form.Visible);
                Assert.True(tray.Visible);
                Assert.Equal(0, tabs.SelectedIndex);

                // The click handler is called directly with the tray icon as sender. The window
                // must come back visible and not minimized, and the tray icon must be hidden
                // again.
                Bot.Call(form, "NotifyIcon_Click", tray, EventArgs.Empty);
                Bot.Pump(() => form.Visible && !tray.Visible);
                Assert.NotEqual(FormWindowState.Minimized, form.WindowState);

                // the minimize command while minimizing is not allowed hides to the tray too
                form.AllowMinimize = false;
                // The message is built for the form's own handle and passed straight to WndProc,
                // so the check does not depend on how the system delivers the request.
                object[] args = { Message.Create(form.Handle, 0x0112, (IntPtr)0xF020, IntPtr.Zero) };
                Bot.Call(form, "WndProc", args);
                Assert.False(form.Visible);
                Assert.True(tray.Visible);
            }
        }
    }
}
