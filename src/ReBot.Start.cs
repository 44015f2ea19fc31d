/*
 * Fills the form's controls from saved values and starts a bot session. ReadControls walks the
 * control tree recursively. Each control tagged "S" is filled from opt.rs, keyed by the control's
 * Name: text, combo, check and date controls get a value, and four named grids turn a ';' and ':'
 * separated string into their bound detail lists and build their columns. StartBtn_Click calls
 * StartBot only when CheckActivation passes. StartBot checks options, stops timers, puts the UI
 * into its running state, sets the window and tray text, deletes cookie text files through
 * DeleteCookies and navigates to the site.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Management;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

namespace ReBot_helper
{
    public partial class ReBot : Form
    {
        /// <summary>
        /// Depth-first pass over ctl and all its descendants, so calling it with the form reaches
        /// every tagged control. The detail lists and grid columns are added to and never cleared,
        /// so a second call on the same grids appends their saved rows and columns again.
        /// </summary>
        public void ReadControls(Control ctl)
        {
            foreach (Control UI_Control in ctl.Controls)
            {
                // Only controls whose Tag reads as "S" are filled. Untagged controls are skipped,
                // but their children are still visited by the recursive call at the end of the
                // loop.
                if (ReBot.GetReadableValue(UI_Control.Tag) == "S")
                {
                    // This is an exact type comparison, so a control of a class derived from
                    // TextBox or ComboBox does not match and is left unfilled.
                    if (UI_Control.GetType() == typeof(TextBox) || UI_Control.GetType() == typeof(ComboBox))
                    {
                        SetSettingsValue(UI_Control, opt.rs(UI_Control.Name));
                        // A TextBox may have a second value stored under its Name plus "_color".
                        // When that value is present and non-empty it goes to Color.FromName, so a
                        // control "x" with "x_color" set to "Red" gets a red background.
                        if (UI_Control.GetType() == typeof(TextBox) && opt.rs(UI_Control.Name + "_color") != null && opt.rs(UI_Control.Name + "_color") != "")
                        {
                            UI_Control.BackColor = Color.FromName(opt.rs(UI_Control.Name + "_color"));
                        }
                    }
                    // Convert.ToBoolean turns null into false and accepts "True" or "False" in any
                    // case. Any other text throws, and nothing in this method catches it.
                    if (UI_Control.GetType() == typeof(CheckBox))
                    {
                        (UI_Control as CheckBox).Checked = Convert.ToBoolean(opt.rs(UI_Control.Name));
                    }
                    if (UI_Control.GetType() == typeof(DataGridView))
                    {
                        // Under Mono a user-added row needs these (see opt_dgv_RowEnter).
                        if (Type.GetType("Mono.Runtime") != null)
                        {
                            (UI_Control as DataGridView).RowEnter += opt_dgv_RowEnter;
                            (UI_Control as DataGridView).CellBeginEdit += opt_dgv_CellBeginEdit;
                            (UI_Control as DataGridView).UserDeletedRow += opt_dgv_UserDeletedRow;
                        }
                        // Each grid below reads its saved string as ';' separated rows of ':'
                        // separated fields. For example, "100:50;200:75" gives two
                        // TransferDetails, ("100","50") and ("200","75"). Every row needs at least
                        // as many fields as its constructor reads, or indexing Values throws. A
                        // blank or null saved value leaves the list empty.
                        if (UI_Control.Name == "opt_dgv_transfer")
                        {
                            DataGridViewTextBoxColumn tmpTextColumn;

                            if (opt.rs(UI_Control.Name) != null && opt.rs(UI_Control.Name).Trim() != "")
                            {
                                foreach (string Transfer in opt.rs(UI_Control.Name).Split(';'))
                                {
                                    string[] Values = Transfer.Split(':');
                                    TransferDetailsList.Add(new TransferDetails(Values[0], Values[1]));
                                }
                            }
                            (UI_Control as DataGridView).AutoGenerateColumns = false;

                            // Columns are built by hand because AutoGenerateColumns is off. Each
                            // DataPropertyName must match a property of the bound details type,
                            // and the columns appear in the order they are added.
                            tmpTextColumn = new DataGridViewTextBoxColumn();
                            tmpTextColumn.DataPropertyName = "NumberDGV";
                            tmpTextColumn.HeaderText = Lib.Translate("Le solde dépasse");
                            tmpTextColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                            tmpTextColumn = new DataGridViewTextBoxColumn();
                            tmpTextColumn.DataPropertyName = "PercentDGV";
                            tmpTextColumn.HeaderText = Lib.Translate("Transférer");
                            (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                            (UI_Control as DataGridView).DataSource = TransferDetailsList;
                        }
                        else if (UI_Control.Name == "opt_dgv_market")
                        {
                            DataGridViewTextBoxColumn tmpTextColumn;

                            if (opt.rs(UI_Control.Name) != null && opt.rs(UI_Control.Name).Trim() != "")
                            {
                                foreach (string Market in opt.rs(UI_Control.Name).Split(';'))
                                {
                                    string[] Values = Market.Split(':');
                                    // Each market row must supply at least three fields. Note that
                                    // the bound names do not follow the headers: NumberDGV shows
                                    // under "Nom", PriceDayDGV under "Rechercher" and TermDaysDGV
                                    // under "URL".
                                    MarketDetailsList.Add(new MarketDetails(Values[0], Values[1], Values[2]));
                                }
                            }
                            (UI_Control as DataGridView).AutoGenerateColumns = false;

                            tmpTextColumn = new DataGridViewTextBoxColumn();
                            tmpTextColumn.DataPropertyName = "NumberDGV";
                            tmpTextColumn.HeaderText = Lib.Translate("Nom");
                            (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                            tmpTextColumn = new DataGridViewTextBoxColumn();
                            tmpTextColumn.DataPropertyName = "PriceDayDGV";
                            tmpTextColumn.HeaderText = Lib.Translate("Rechercher");
                            (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                            tmpTextColumn = new DataGridViewTextBoxColumn();
                            tmpTextColumn.DataPropertyName = "TermDaysDGV";
                            tmpTextColumn.HeaderText = Lib.Translate("URL");
                            (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                            (UI_Control as DataGridView).DataSource = MarketDetailsList;
                        }
                        else if (UI_Control.Name == "opt_dgv_betting")
                        {
                            DataGridViewTextBoxColumn tmpTextColumn;
                            DataGridViewCheckBoxColumn tmpCheckColumn;
                            DataGridViewComboBoxColumn tmpComboColumn;

                            if (opt.rs(UI_Control.Name) != null && opt.rs(UI_Control.Name).Trim() != "")
                            {
                                foreach (string Betting in opt.rs(UI_Control.Name).Split(';'))
                                {
                                    string[] Values = Betting.Split(':');
                                    // Each betting row must supply at least four fields, one for
                                    // each of the four columns added below.
                                    BettingDetailsList.Add(new BettingDetails(Values[0], Values[1], Values[2], Values[3]));
                                }
                            }
                            (UI_Control as DataGridView).AutoGenerateColumns = false;

                            {
                                tmpTextColumn = new DataGridViewTextBoxColumn();
                                tmpCheckColumn = new DataGridViewCheckBoxColumn();
                                tmpCheckColumn.DataPropertyName = "EnableDGV";
                                tmpCheckColumn.HeaderText = Lib.Translate("Activé");
                                // Cells hold the bound bool as it is.
                                (UI_Control as DataGridView).Columns.Add(tmpCheckColumn);

                                tmpTextColumn = new DataGridViewTextBoxColumn();
                                tmpTextColumn.DataPropertyName = "CommandsDGV";
                                tmpTextColumn.HeaderText = Lib.Translate("Nom du jeu");
                                tmpTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                                tmpComboColumn = new DataGridViewComboBoxColumn();
                                tmpComboColumn.DataPropertyName = "ResultDGV";
                                tmpComboColumn.HeaderText = Lib.Translate("Position");
                                // Cells hold BettingDetails.Type values, so the bound result must be
                                // one of them.
                                tmpComboColumn.DataSource = Enum.GetValues(typeof(BettingDetails.Type));
                                tmpComboColumn.ValueType = typeof(BettingDetails.Type);
                                (UI_Control as DataGridView).Columns.Add(tmpComboColumn);

                                tmpTextColumn = new DataGridViewTextBoxColumn();
                                tmpTextColumn.DataPropertyName = "BetDGV";
                                tmpTextColumn.HeaderText = Lib.Translate("Hist. G/P");
                                (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                                (UI_Control as DataGridView).DataSource = BettingDetailsList;
                            }
                        }
                        else if (UI_Control.Name == "opt_dgv_task")
                        {
                            DataGridViewTextBoxColumn tmpTextColumn;
                            DataGridViewCheckBoxColumn tmpCheckColumn;

                            if (opt.rs(UI_Control.Name) != null && opt.rs(UI_Control.Name).Trim() != "")
                            {
                                foreach (string Tasks in opt.rs(UI_Control.Name).Split(';'))
                                {
                                    // A colon inside the URL is saved as "<>3e" and restored after
                                    // the split.
                                    string[] Values = Tasks.Split(':');
                                    TaskDetailsList.Add(new TaskDetails(Values[0], Values[1].Replace("<>3e", ":"), Values[2]));
                                }
                            }
                            (UI_Control as DataGridView).AutoGenerateColumns = false;

                            {
                                tmpCheckColumn = new DataGridViewCheckBoxColumn();
                                tmpCheckColumn.DataPropertyName = "EnabledDGV";
                                tmpCheckColumn.HeaderText = Lib.Translate("Activé");
                                (UI_Control as DataGridView).Columns.Add(tmpCheckColumn);

                                tmpTextColumn = new DataGridViewTextBoxColumn();
                                tmpTextColumn.DataPropertyName = "URLAddressDGV";
                                tmpTextColumn.HeaderText = Lib.Translate("Nom de la tâche");
                                tmpTextColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                                tmpTextColumn = new DataGridViewTextBoxColumn();
                                tmpTextColumn.DataPropertyName = "SecUpdateDGV";
                                tmpTextColumn.HeaderText = Lib.Translate("Durée de la tâche");
                                (UI_Control as DataGridView).Columns.Add(tmpTextColumn);

                                (UI_Control as DataGridView).DataSource = TaskDetailsList;
                            }
                        }
                    }
                    // A saved value that starts with "U+" checks the picker, and one without it
                    // leaves the picker unchecked. The prefix is removed and the rest is parsed as
                    // a date using the current culture.
                    if (UI_Control.GetType() == typeof(DateTimePicker))
                    {
                        // Any exception in these steps, such as unparsable text or a null value
                        // (StartsWith on null throws), falls back to DateTime.Now. Checked may
                        // already have been set before the parse fails.
                        try
                        {
                            (UI_Control as DateTimePicker).Checked = opt.rs(UI_Control.Name).StartsWith("U+");
                            DateTime tm = DateTime.Parse(opt.rs(UI_Control.Name).Replace("U+", ""));
                            SetSettingsValue(UI_Control as DateTimePicker, tm);
                        }
                        catch (Exception)
                        {
                            (UI_Control as DateTimePicker).Value = DateTime.Now;
                        }
                    }
                }
                // Recurses into every child whether or not it was tagged, so a panel or tab page
                // needs no tag for its contents to be loaded.
                ReadControls(UI_Control);
            }
        }

        /// <summary>
        /// Deletes the cookie text files before a session starts, retrying locked files. It blocks
        /// the caller until the folder is empty or the pass limit is reached.
        /// </summary>
        public void DeleteCookies()
        {
            // Mono has no cookies folder: the path is empty and there is nothing to delete.
            if (Environment.GetFolderPath(Environment.SpecialFolder.Cookies) == "")
                return;
            // Directory.GetFiles lists only *.txt files directly in the cookies folder, not those
            // in subfolders.
            string[] files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Cookies), "*.txt");
            // Exits once no *.txt file is left in the cookies folder, or after 50 passes, so a file
            // that stays locked is retried for about 5 s, pausing 100 ms per failed delete.
            for (int pass = 0; pass < 50; pass++)
            {
                if (files.Length == 0)
                    break;

                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        // DoEvents lets the form keep painting and handling input while the
                        // deletes and sleeps block the UI thread.
                        Application.DoEvents();
                        File.Delete(files[i]);
                    }
                    catch
                    {
                        Thread.Sleep(100);
                    }
                }

                // Listing the folder again each pass drops the files already removed and keeps any
                // still present, so the exit test sees the folder's real state.
                files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Cookies), "*.txt");
            }
        }

        /// <summary>
        /// A session begins only when CheckActivation returns true. Otherwise an error box appears
        /// and the form is left as it was.
        /// </summary>
        private void StartBtn_Click(object sender, EventArgs e)
        {
            if (CheckActivation())
            {
                StartBot();
                return;
            }
            MessageBox.Show(Lib.Translate("Clé d'activation incorrecte. Contactez le fournisseur pour l'obtenir."), Lib.Translate("ReBot"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            return;
        }

        /// <summary>
        /// Order matters here. Options are checked and old timers stopped before the UI is switched
        /// to running, and options stay locked until navigation has been requested.
        /// </summary>
        private void StartBot()
        {
            string onStartActions;
            // StopAllTimers clears any timers left from a previous run before GlobalTimer is
            // configured and started below.
            CheckOptions();
            StopAllTimers();

            // While running, only Stop stays usable; Start and the browser's back, forward and
            // refresh buttons are disabled.
            StartBtn.Enabled = false;
            StopBtn.Enabled = true;
            BackBtn.Enabled = false;
            FwBtn.Enabled = false;
            RfrBtn.Enabled = false;

            // 180000 ms sets GlobalTimer to fire every 3 minutes.
            GlobalTimer.Interval = 180000;
            GlobalTimer.Start();

            LoadIcon(2);
            SetControlValue(StartBtn, Lib.Translate("Démarrage"));
            StartBtn.Tag = "U";

            IsRunning = true;

            SetControlValue(StopBtn, Lib.Translate("Arrêt"));
            StopBtn.Tag = Theme.W_DarkRed_clr;
            // MainTabOptions stays disabled during cookie deletion and navigation and is enabled
            // again at the end of this method. Browser stays disabled.
            MainTabOptions.Enabled = false;
            Browser.Enabled = false;
            StopBtn.ForeColor = Color.Red;
            CheckIPBtn.Enabled = false;

            // A blank or whitespace-only onStartActions value is shown as the translated "Rien".
            onStartActions = (opt.rs("onStartActions").Trim() == "") ? Lib.Translate("Rien") : opt.rs("onStartActions");
            // With no player name and a casinoURL of "site.test", the title reads "site.test -
            // Actions : " plus the actions, then BallonHeader. With a name, the name and " - "
            // come first. The tray text uses line breaks instead of " - " and omits BallonHeader.
            if (opt.rs("playerName").Trim() == "")
            {
                this.Text = opt.rs("casinoURL") + " - " + Lib.Translate("Actions") + " : " + onStartActions + " " + BallonHeader;
                Fixes.SetNotifyIconText(NotifyIcon, opt.rs("casinoURL") + Environment.NewLine + Lib.Translate("Actions") + " : " + onStartActions);
            }
            else
            {
                this.Text = opt.rs("playerName") + " - " + opt.rs("casinoURL") + " - " + Lib.Translate("Actions") + " : " + onStartActions + " " + BallonHeader;
                Fixes.SetNotifyIconText(NotifyIcon, opt.rs("playerName") + Environment.NewLine + opt.rs("casinoURL") + Environment.NewLine + Lib.Translate("Actions") + " : " + onStartActions);
            }

            AddLog(Lib.Translate("Effacement du cache de navigation"));
            // Cookie files are deleted before the site is loaded, so the navigation does not reuse
            // the cookie text files of an earlier session.
            DeleteCookies();
            AddLog(Lib.Translate("Connexion au site"));
            URL = "http://" + opt.rs("casinoURL");

            GoToURL(URL);

            MainTabOptions.Enabled = true;
        }
    }
}
