namespace ReBot_helper
{
    partial class ReBot
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the form's controls and components. Browser is not created here: the
        /// constructor creates it before this call and adds it to wbPanel after it.
        /// </summary>
        private void InitializeComponent()
        {
            // Controls without a field: the code finds them by name (Controls.Find).
            System.Windows.Forms.CheckBox opt_remote_settings;
            System.Windows.Forms.TabPage OptionsTabBonuses;

            this.components = new System.ComponentModel.Container();
            this.NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.MainTab = new System.Windows.Forms.TabControl();
            this.MainTabWB = new System.Windows.Forms.TabPage();
            this.MainTabOptions = new System.Windows.Forms.TabPage();
            this.OptionsTab = new System.Windows.Forms.TabControl();
            this.OptionsTabSpecial = new System.Windows.Forms.TabPage();
            this.MainTabLogs = new System.Windows.Forms.TabPage();
            this.Log = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.StartBtn = new System.Windows.Forms.Button();
            this.StopBtn = new System.Windows.Forms.Button();
            this.CheckIPBtn = new System.Windows.Forms.Button();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.InfoLog = new System.Windows.Forms.TextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.GlobalTimer = new System.Windows.Forms.Timer(this.components);
            this.tmp_timer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.Ptimers = new System.Windows.Forms.Timer(this.components);
            this.wbPanel = new System.Windows.Forms.Panel();
            this.FwBtn = new System.Windows.Forms.Button();
            this.BackBtn = new System.Windows.Forms.Button();
            this.RTimer = new System.Windows.Forms.Timer(this.components);
            this.RefreshWorker = new System.ComponentModel.BackgroundWorker();
            this.ValidateWorker = new System.ComponentModel.BackgroundWorker();
            this.LoadWorker = new System.ComponentModel.BackgroundWorker();
            this.TimeRemainTimer = new System.Windows.Forms.Timer(this.components);
            this.BuilderTimer = new System.Windows.Forms.Timer(this.components);
            this.RfrBtn = new System.Windows.Forms.Button();
            this.SpecialTrainGbx = new System.Windows.Forms.GroupBox();
            this.opt_skill_d_spec_4 = new System.Windows.Forms.ComboBox();
            this.opt_skill_d_spec_3 = new System.Windows.Forms.ComboBox();
            this.opt_skill_d_spec_2 = new System.Windows.Forms.ComboBox();
            this.opt_skill_d_spec_1 = new System.Windows.Forms.ComboBox();
            this.opt_skill_d_num = new System.Windows.Forms.TextBox();
            this.opt_skill_g = new System.Windows.Forms.CheckBox();
            this.opt_skill_d_spec_0 = new System.Windows.Forms.ComboBox();
            this.opt_skill_d = new System.Windows.Forms.CheckBox();
            this.opt_skill_f_spec_4 = new System.Windows.Forms.ComboBox();
            this.opt_skill_f_spec_3 = new System.Windows.Forms.ComboBox();
            this.opt_skill_f_spec_2 = new System.Windows.Forms.ComboBox();
            this.opt_skill_f_spec_1 = new System.Windows.Forms.ComboBox();
            this.opt_skill_f_num = new System.Windows.Forms.TextBox();
            this.opt_skill_f_spec_0 = new System.Windows.Forms.ComboBox();
            this.opt_skill_f = new System.Windows.Forms.CheckBox();
            this.opt_skill_m_spec_4 = new System.Windows.Forms.ComboBox();
            this.opt_skill_m_spec_3 = new System.Windows.Forms.ComboBox();
            this.opt_skill_m_spec_2 = new System.Windows.Forms.ComboBox();
            this.opt_skill_m_spec_1 = new System.Windows.Forms.ComboBox();
            this.opt_skill_m_num = new System.Windows.Forms.TextBox();
            this.opt_skill_m_spec_0 = new System.Windows.Forms.ComboBox();
            this.opt_skill_m = new System.Windows.Forms.CheckBox();
            this.opt_skill_g_spec_4 = new System.Windows.Forms.ComboBox();
            this.opt_skill_g_num = new System.Windows.Forms.TextBox();
            this.opt_skill_g_spec_0 = new System.Windows.Forms.ComboBox();
            this.opt_skill_g_spec_1 = new System.Windows.Forms.ComboBox();
            this.opt_skill_g_spec_2 = new System.Windows.Forms.ComboBox();
            this.opt_skill_g_spec_3 = new System.Windows.Forms.ComboBox();
            this.OptionsTabTransfer = new System.Windows.Forms.TabPage();
            this.TransferGbx = new System.Windows.Forms.GroupBox();
            this.opt_dgv_transfer = new System.Windows.Forms.DataGridView();
            this.TransferLbl = new System.Windows.Forms.Label();
            this.opt_trans_enable = new System.Windows.Forms.CheckBox();
            this.OptionsTabMarket = new System.Windows.Forms.TabPage();
            this.MarketGbx = new System.Windows.Forms.GroupBox();
            this.opt_dgv_market = new System.Windows.Forms.DataGridView();
            this.MarketLbl = new System.Windows.Forms.Label();
            this.opt_market_enable = new System.Windows.Forms.CheckBox();
            this.OptionsTabBetting = new System.Windows.Forms.TabPage();
            this.BettingGbx = new System.Windows.Forms.GroupBox();
            this.opt_dgv_betting = new System.Windows.Forms.DataGridView();
            this.BettingLbl = new System.Windows.Forms.Label();
            this.opt_betting_enable = new System.Windows.Forms.CheckBox();
            this.OptionsTabTasks = new System.Windows.Forms.TabPage();
            this.TasksGbx = new System.Windows.Forms.GroupBox();
            this.opt_dgv_task = new System.Windows.Forms.DataGridView();
            this.TasksLbl = new System.Windows.Forms.Label();
            this.opt_task_enable = new System.Windows.Forms.CheckBox();
            this.OptionsTabSettings = new System.Windows.Forms.TabPage();
            this.label109 = new System.Windows.Forms.Label();
            this.opt_lang = new System.Windows.Forms.ComboBox();
            opt_remote_settings = new System.Windows.Forms.CheckBox();
            OptionsTabBonuses = new System.Windows.Forms.TabPage();
            this.TopPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.MainTab.SuspendLayout();
            this.MainTabWB.SuspendLayout();
            this.MainTabOptions.SuspendLayout();
            this.OptionsTab.SuspendLayout();
            this.OptionsTabSpecial.SuspendLayout();
            this.SpecialTrainGbx.SuspendLayout();
            this.OptionsTabTransfer.SuspendLayout();
            this.TransferGbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_transfer)).BeginInit();
            this.OptionsTabMarket.SuspendLayout();
            this.MarketGbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_market)).BeginInit();
            this.OptionsTabBetting.SuspendLayout();
            this.BettingGbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_betting)).BeginInit();
            this.OptionsTabTasks.SuspendLayout();
            this.TasksGbx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_task)).BeginInit();
            this.OptionsTabSettings.SuspendLayout();
            OptionsTabBonuses.SuspendLayout();
            this.MainTabLogs.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // NotifyIcon
            // 
            this.NotifyIcon.Text = "ReBot";
            this.NotifyIcon.Visible = false;
            this.NotifyIcon.Click += new System.EventHandler(this.NotifyIcon_Click);
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.panel2);
            this.TopPanel.Controls.Add(this.CheckIPBtn);
            this.TopPanel.Controls.Add(this.SaveBtn);
            this.TopPanel.Controls.Add(this.StopBtn);
            this.TopPanel.Controls.Add(this.StartBtn);
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(1000, 40);
            this.TopPanel.TabIndex = 0;
            // 
            // StartBtn
            // 
            this.StartBtn.Location = new System.Drawing.Point(8, 8);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new System.Drawing.Size(85, 25);
            this.StartBtn.TabIndex = 0;
            this.StartBtn.Text = "Start";
            this.StartBtn.UseVisualStyleBackColor = true;
            this.StartBtn.Click += new System.EventHandler(this.StartBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.Location = new System.Drawing.Point(99, 8);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(85, 25);
            this.StopBtn.TabIndex = 1;
            this.StopBtn.Tag = Theme.W_DarkGreen_clr;
            this.StopBtn.Text = "Stop";
            this.StopBtn.UseVisualStyleBackColor = true;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Location = new System.Drawing.Point(190, 8);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(85, 25);
            this.SaveBtn.TabIndex = 2;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // CheckIPBtn
            // 
            this.CheckIPBtn.Location = new System.Drawing.Point(281, 8);
            this.CheckIPBtn.Name = "CheckIPBtn";
            this.CheckIPBtn.Size = new System.Drawing.Size(85, 25);
            this.CheckIPBtn.TabIndex = 3;
            this.CheckIPBtn.Text = "Check IP";
            this.CheckIPBtn.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.RfrBtn);
            this.panel2.Controls.Add(this.FwBtn);
            this.panel2.Controls.Add(this.BackBtn);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(720, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 40);
            this.panel2.TabIndex = 4;
            // 
            // BackBtn
            // 
            this.BackBtn.Location = new System.Drawing.Point(3, 8);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(85, 25);
            this.BackBtn.TabIndex = 0;
            this.BackBtn.Text = "Back";
            this.BackBtn.UseVisualStyleBackColor = true;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // FwBtn
            // 
            this.FwBtn.Location = new System.Drawing.Point(94, 8);
            this.FwBtn.Name = "FwBtn";
            this.FwBtn.Size = new System.Drawing.Size(85, 25);
            this.FwBtn.TabIndex = 1;
            this.FwBtn.Text = "Forward";
            this.FwBtn.UseVisualStyleBackColor = true;
            this.FwBtn.Click += new System.EventHandler(this.FwBtn_Click);
            // 
            // RfrBtn
            // 
            this.RfrBtn.Location = new System.Drawing.Point(185, 8);
            this.RfrBtn.Name = "RfrBtn";
            this.RfrBtn.Size = new System.Drawing.Size(85, 25);
            this.RfrBtn.TabIndex = 2;
            this.RfrBtn.Text = "Refresh";
            this.RfrBtn.UseVisualStyleBackColor = true;
            this.RfrBtn.Click += new System.EventHandler(this.RfrBtn_Click);
            // 
            // MainTab
            // 
            this.MainTab.Controls.Add(this.MainTabWB);
            this.MainTab.Controls.Add(this.MainTabOptions);
            this.MainTab.Controls.Add(this.MainTabLogs);
            this.MainTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MainTab.Location = new System.Drawing.Point(0, 40);
            this.MainTab.Name = "MainTab";
            this.MainTab.SelectedIndex = 0;
            this.MainTab.Size = new System.Drawing.Size(1000, 660);
            this.MainTab.TabIndex = 1;
            // 
            // MainTabWB
            // 
            this.MainTabWB.Controls.Add(this.wbPanel);
            this.MainTabWB.Location = new System.Drawing.Point(4, 22);
            this.MainTabWB.Name = "MainTabWB";
            this.MainTabWB.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabWB.Size = new System.Drawing.Size(992, 634);
            this.MainTabWB.TabIndex = 0;
            this.MainTabWB.Text = "Browser";
            this.MainTabWB.UseVisualStyleBackColor = true;
            // 
            // wbPanel
            // 
            this.wbPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbPanel.Location = new System.Drawing.Point(3, 3);
            this.wbPanel.Name = "wbPanel";
            this.wbPanel.Size = new System.Drawing.Size(986, 628);
            this.wbPanel.TabIndex = 0;
            // 
            // MainTabOptions
            // 
            this.MainTabOptions.Controls.Add(this.OptionsTab);
            this.MainTabOptions.Location = new System.Drawing.Point(4, 22);
            this.MainTabOptions.Name = "MainTabOptions";
            this.MainTabOptions.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabOptions.Size = new System.Drawing.Size(992, 634);
            this.MainTabOptions.TabIndex = 1;
            this.MainTabOptions.Text = "Options";
            this.MainTabOptions.UseVisualStyleBackColor = true;
            // 
            // OptionsTab
            // 
            this.OptionsTab.Controls.Add(this.OptionsTabSpecial);
            this.OptionsTab.Controls.Add(OptionsTabBonuses);
            this.OptionsTab.Controls.Add(this.OptionsTabTransfer);
            this.OptionsTab.Controls.Add(this.OptionsTabMarket);
            this.OptionsTab.Controls.Add(this.OptionsTabBetting);
            this.OptionsTab.Controls.Add(this.OptionsTabTasks);
            this.OptionsTab.Controls.Add(this.OptionsTabSettings);
            this.OptionsTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionsTab.Location = new System.Drawing.Point(3, 3);
            this.OptionsTab.Name = "OptionsTab";
            this.OptionsTab.SelectedIndex = 0;
            this.OptionsTab.Size = new System.Drawing.Size(986, 628);
            this.OptionsTab.TabIndex = 0;
            // 
            // OptionsTabSpecial
            // 
            this.OptionsTabSpecial.Controls.Add(this.SpecialTrainGbx);
            this.OptionsTabSpecial.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabSpecial.Name = "OptionsTabSpecial";
            this.OptionsTabSpecial.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabSpecial.Size = new System.Drawing.Size(978, 602);
            this.OptionsTabSpecial.TabIndex = 0;
            this.OptionsTabSpecial.Text = "Special training";
            this.OptionsTabSpecial.UseVisualStyleBackColor = true;
            // 
            // SpecialTrainGbx
            // 
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m_num);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m_spec_0);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m_spec_1);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m_spec_2);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m_spec_3);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_m_spec_4);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f_num);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f_spec_0);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f_spec_1);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f_spec_2);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f_spec_3);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_f_spec_4);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d_num);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d_spec_0);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d_spec_1);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d_spec_2);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d_spec_3);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_d_spec_4);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g_num);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g_spec_0);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g_spec_1);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g_spec_2);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g_spec_3);
            this.SpecialTrainGbx.Controls.Add(this.opt_skill_g_spec_4);
            this.SpecialTrainGbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpecialTrainGbx.Location = new System.Drawing.Point(3, 3);
            this.SpecialTrainGbx.Name = "SpecialTrainGbx";
            this.SpecialTrainGbx.Size = new System.Drawing.Size(972, 596);
            this.SpecialTrainGbx.TabIndex = 0;
            this.SpecialTrainGbx.TabStop = false;
            this.SpecialTrainGbx.Text = "Special training: number of players and specialisations";
            // 
            // opt_skill_m
            // 
            this.opt_skill_m.AutoSize = true;
            this.opt_skill_m.Location = new System.Drawing.Point(15, 32);
            this.opt_skill_m.Name = "opt_skill_m";
            this.opt_skill_m.Size = new System.Drawing.Size(80, 17);
            this.opt_skill_m.TabIndex = 0;
            this.opt_skill_m.Tag = "S";
            this.opt_skill_m.Text = "Midfielders";
            this.opt_skill_m.UseVisualStyleBackColor = true;
            // 
            // opt_skill_m_num
            // 
            this.opt_skill_m_num.Location = new System.Drawing.Point(130, 30);
            this.opt_skill_m_num.Name = "opt_skill_m_num";
            this.opt_skill_m_num.Size = new System.Drawing.Size(50, 20);
            this.opt_skill_m_num.TabIndex = 1;
            this.opt_skill_m_num.Tag = "S";
            // 
            // opt_skill_m_spec_0
            // 
            this.opt_skill_m_spec_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_m_spec_0.FormattingEnabled = true;
            this.opt_skill_m_spec_0.Location = new System.Drawing.Point(195, 30);
            this.opt_skill_m_spec_0.Name = "opt_skill_m_spec_0";
            this.opt_skill_m_spec_0.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_m_spec_0.TabIndex = 2;
            this.opt_skill_m_spec_0.Tag = "S";
            // 
            // opt_skill_m_spec_1
            // 
            this.opt_skill_m_spec_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_m_spec_1.FormattingEnabled = true;
            this.opt_skill_m_spec_1.Location = new System.Drawing.Point(335, 30);
            this.opt_skill_m_spec_1.Name = "opt_skill_m_spec_1";
            this.opt_skill_m_spec_1.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_m_spec_1.TabIndex = 3;
            this.opt_skill_m_spec_1.Tag = "S";
            // 
            // opt_skill_m_spec_2
            // 
            this.opt_skill_m_spec_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_m_spec_2.FormattingEnabled = true;
            this.opt_skill_m_spec_2.Location = new System.Drawing.Point(475, 30);
            this.opt_skill_m_spec_2.Name = "opt_skill_m_spec_2";
            this.opt_skill_m_spec_2.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_m_spec_2.TabIndex = 4;
            this.opt_skill_m_spec_2.Tag = "S";
            // 
            // opt_skill_m_spec_3
            // 
            this.opt_skill_m_spec_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_m_spec_3.FormattingEnabled = true;
            this.opt_skill_m_spec_3.Location = new System.Drawing.Point(615, 30);
            this.opt_skill_m_spec_3.Name = "opt_skill_m_spec_3";
            this.opt_skill_m_spec_3.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_m_spec_3.TabIndex = 5;
            this.opt_skill_m_spec_3.Tag = "S";
            // 
            // opt_skill_m_spec_4
            // 
            this.opt_skill_m_spec_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_m_spec_4.FormattingEnabled = true;
            this.opt_skill_m_spec_4.Location = new System.Drawing.Point(755, 30);
            this.opt_skill_m_spec_4.Name = "opt_skill_m_spec_4";
            this.opt_skill_m_spec_4.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_m_spec_4.TabIndex = 6;
            this.opt_skill_m_spec_4.Tag = "S";
            // 
            // opt_skill_f
            // 
            this.opt_skill_f.AutoSize = true;
            this.opt_skill_f.Location = new System.Drawing.Point(15, 67);
            this.opt_skill_f.Name = "opt_skill_f";
            this.opt_skill_f.Size = new System.Drawing.Size(70, 17);
            this.opt_skill_f.TabIndex = 7;
            this.opt_skill_f.Tag = "S";
            this.opt_skill_f.Text = "Forwards";
            this.opt_skill_f.UseVisualStyleBackColor = true;
            // 
            // opt_skill_f_num
            // 
            this.opt_skill_f_num.Location = new System.Drawing.Point(130, 65);
            this.opt_skill_f_num.Name = "opt_skill_f_num";
            this.opt_skill_f_num.Size = new System.Drawing.Size(50, 20);
            this.opt_skill_f_num.TabIndex = 8;
            this.opt_skill_f_num.Tag = "S";
            // 
            // opt_skill_f_spec_0
            // 
            this.opt_skill_f_spec_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_f_spec_0.FormattingEnabled = true;
            this.opt_skill_f_spec_0.Location = new System.Drawing.Point(195, 65);
            this.opt_skill_f_spec_0.Name = "opt_skill_f_spec_0";
            this.opt_skill_f_spec_0.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_f_spec_0.TabIndex = 9;
            this.opt_skill_f_spec_0.Tag = "S";
            // 
            // opt_skill_f_spec_1
            // 
            this.opt_skill_f_spec_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_f_spec_1.FormattingEnabled = true;
            this.opt_skill_f_spec_1.Location = new System.Drawing.Point(335, 65);
            this.opt_skill_f_spec_1.Name = "opt_skill_f_spec_1";
            this.opt_skill_f_spec_1.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_f_spec_1.TabIndex = 10;
            this.opt_skill_f_spec_1.Tag = "S";
            // 
            // opt_skill_f_spec_2
            // 
            this.opt_skill_f_spec_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_f_spec_2.FormattingEnabled = true;
            this.opt_skill_f_spec_2.Location = new System.Drawing.Point(475, 65);
            this.opt_skill_f_spec_2.Name = "opt_skill_f_spec_2";
            this.opt_skill_f_spec_2.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_f_spec_2.TabIndex = 11;
            this.opt_skill_f_spec_2.Tag = "S";
            // 
            // opt_skill_f_spec_3
            // 
            this.opt_skill_f_spec_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_f_spec_3.FormattingEnabled = true;
            this.opt_skill_f_spec_3.Location = new System.Drawing.Point(615, 65);
            this.opt_skill_f_spec_3.Name = "opt_skill_f_spec_3";
            this.opt_skill_f_spec_3.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_f_spec_3.TabIndex = 12;
            this.opt_skill_f_spec_3.Tag = "S";
            // 
            // opt_skill_f_spec_4
            // 
            this.opt_skill_f_spec_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_f_spec_4.FormattingEnabled = true;
            this.opt_skill_f_spec_4.Location = new System.Drawing.Point(755, 65);
            this.opt_skill_f_spec_4.Name = "opt_skill_f_spec_4";
            this.opt_skill_f_spec_4.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_f_spec_4.TabIndex = 13;
            this.opt_skill_f_spec_4.Tag = "S";
            // 
            // opt_skill_d
            // 
            this.opt_skill_d.AutoSize = true;
            this.opt_skill_d.Location = new System.Drawing.Point(15, 102);
            this.opt_skill_d.Name = "opt_skill_d";
            this.opt_skill_d.Size = new System.Drawing.Size(75, 17);
            this.opt_skill_d.TabIndex = 14;
            this.opt_skill_d.Tag = "S";
            this.opt_skill_d.Text = "Defenders";
            this.opt_skill_d.UseVisualStyleBackColor = true;
            // 
            // opt_skill_d_num
            // 
            this.opt_skill_d_num.Location = new System.Drawing.Point(130, 100);
            this.opt_skill_d_num.Name = "opt_skill_d_num";
            this.opt_skill_d_num.Size = new System.Drawing.Size(50, 20);
            this.opt_skill_d_num.TabIndex = 15;
            this.opt_skill_d_num.Tag = "S";
            // 
            // opt_skill_d_spec_0
            // 
            this.opt_skill_d_spec_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_d_spec_0.FormattingEnabled = true;
            this.opt_skill_d_spec_0.Location = new System.Drawing.Point(195, 100);
            this.opt_skill_d_spec_0.Name = "opt_skill_d_spec_0";
            this.opt_skill_d_spec_0.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_d_spec_0.TabIndex = 16;
            this.opt_skill_d_spec_0.Tag = "S";
            // 
            // opt_skill_d_spec_1
            // 
            this.opt_skill_d_spec_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_d_spec_1.FormattingEnabled = true;
            this.opt_skill_d_spec_1.Location = new System.Drawing.Point(335, 100);
            this.opt_skill_d_spec_1.Name = "opt_skill_d_spec_1";
            this.opt_skill_d_spec_1.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_d_spec_1.TabIndex = 17;
            this.opt_skill_d_spec_1.Tag = "S";
            // 
            // opt_skill_d_spec_2
            // 
            this.opt_skill_d_spec_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_d_spec_2.FormattingEnabled = true;
            this.opt_skill_d_spec_2.Location = new System.Drawing.Point(475, 100);
            this.opt_skill_d_spec_2.Name = "opt_skill_d_spec_2";
            this.opt_skill_d_spec_2.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_d_spec_2.TabIndex = 18;
            this.opt_skill_d_spec_2.Tag = "S";
            // 
            // opt_skill_d_spec_3
            // 
            this.opt_skill_d_spec_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_d_spec_3.FormattingEnabled = true;
            this.opt_skill_d_spec_3.Location = new System.Drawing.Point(615, 100);
            this.opt_skill_d_spec_3.Name = "opt_skill_d_spec_3";
            this.opt_skill_d_spec_3.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_d_spec_3.TabIndex = 19;
            this.opt_skill_d_spec_3.Tag = "S";
            // 
            // opt_skill_d_spec_4
            // 
            this.opt_skill_d_spec_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_d_spec_4.FormattingEnabled = true;
            this.opt_skill_d_spec_4.Location = new System.Drawing.Point(755, 100);
            this.opt_skill_d_spec_4.Name = "opt_skill_d_spec_4";
            this.opt_skill_d_spec_4.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_d_spec_4.TabIndex = 20;
            this.opt_skill_d_spec_4.Tag = "S";
            // 
            // opt_skill_g
            // 
            this.opt_skill_g.AutoSize = true;
            this.opt_skill_g.Location = new System.Drawing.Point(15, 137);
            this.opt_skill_g.Name = "opt_skill_g";
            this.opt_skill_g.Size = new System.Drawing.Size(85, 17);
            this.opt_skill_g.TabIndex = 21;
            this.opt_skill_g.Tag = "S";
            this.opt_skill_g.Text = "Goalkeepers";
            this.opt_skill_g.UseVisualStyleBackColor = true;
            // 
            // opt_skill_g_num
            // 
            this.opt_skill_g_num.Location = new System.Drawing.Point(130, 135);
            this.opt_skill_g_num.Name = "opt_skill_g_num";
            this.opt_skill_g_num.Size = new System.Drawing.Size(50, 20);
            this.opt_skill_g_num.TabIndex = 22;
            this.opt_skill_g_num.Tag = "S";
            // 
            // opt_skill_g_spec_0
            // 
            this.opt_skill_g_spec_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_g_spec_0.FormattingEnabled = true;
            this.opt_skill_g_spec_0.Location = new System.Drawing.Point(195, 135);
            this.opt_skill_g_spec_0.Name = "opt_skill_g_spec_0";
            this.opt_skill_g_spec_0.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_g_spec_0.TabIndex = 23;
            this.opt_skill_g_spec_0.Tag = "S";
            // 
            // opt_skill_g_spec_1
            // 
            this.opt_skill_g_spec_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_g_spec_1.FormattingEnabled = true;
            this.opt_skill_g_spec_1.Location = new System.Drawing.Point(335, 135);
            this.opt_skill_g_spec_1.Name = "opt_skill_g_spec_1";
            this.opt_skill_g_spec_1.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_g_spec_1.TabIndex = 24;
            this.opt_skill_g_spec_1.Tag = "S";
            // 
            // opt_skill_g_spec_2
            // 
            this.opt_skill_g_spec_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_g_spec_2.FormattingEnabled = true;
            this.opt_skill_g_spec_2.Location = new System.Drawing.Point(475, 135);
            this.opt_skill_g_spec_2.Name = "opt_skill_g_spec_2";
            this.opt_skill_g_spec_2.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_g_spec_2.TabIndex = 25;
            this.opt_skill_g_spec_2.Tag = "S";
            // 
            // opt_skill_g_spec_3
            // 
            this.opt_skill_g_spec_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_g_spec_3.FormattingEnabled = true;
            this.opt_skill_g_spec_3.Location = new System.Drawing.Point(615, 135);
            this.opt_skill_g_spec_3.Name = "opt_skill_g_spec_3";
            this.opt_skill_g_spec_3.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_g_spec_3.TabIndex = 26;
            this.opt_skill_g_spec_3.Tag = "S";
            // 
            // opt_skill_g_spec_4
            // 
            this.opt_skill_g_spec_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_skill_g_spec_4.FormattingEnabled = true;
            this.opt_skill_g_spec_4.Location = new System.Drawing.Point(755, 135);
            this.opt_skill_g_spec_4.Name = "opt_skill_g_spec_4";
            this.opt_skill_g_spec_4.Size = new System.Drawing.Size(130, 21);
            this.opt_skill_g_spec_4.TabIndex = 27;
            this.opt_skill_g_spec_4.Tag = "S";
            // 
            // OptionsTabBonuses
            // 
            OptionsTabBonuses.Location = new System.Drawing.Point(4, 22);
            OptionsTabBonuses.Name = "OptionsTabBonuses";
            OptionsTabBonuses.Padding = new System.Windows.Forms.Padding(3);
            OptionsTabBonuses.Size = new System.Drawing.Size(978, 602);
            OptionsTabBonuses.TabIndex = 1;
            OptionsTabBonuses.Text = "Bonuses";
            OptionsTabBonuses.UseVisualStyleBackColor = true;
            // 
            // Bonus groups: for each X a GroupBox with the check box opt_X and the text boxes
            // opt_X_players, opt_X_sa_up, opt_X_ocm_up, opt_X_ocm_down, opt_X_reg_up and
            // opt_X_reg_down (CheckPlayers reads them by name), laid out two by two.
            // 
            string[] bonusGroups = new string[] { "o0", "div1", "center", "center6" };
            string[] bonusFields = new string[] { "players", "sa_up", "ocm_up", "ocm_down", "reg_up", "reg_down" };
            for (int i = 0; i < bonusGroups.Length; i++)
            {
                System.Windows.Forms.GroupBox bonusGbx = new System.Windows.Forms.GroupBox();
                System.Windows.Forms.CheckBox bonusEnable = new System.Windows.Forms.CheckBox();
                bonusGbx.SuspendLayout();
                // 
                // opt_X
                // 
                bonusEnable.AutoSize = true;
                bonusEnable.Location = new System.Drawing.Point(15, 22);
                bonusEnable.Name = "opt_" + bonusGroups[i];
                bonusEnable.Size = new System.Drawing.Size(59, 17);
                bonusEnable.TabIndex = 0;
                bonusEnable.Tag = "S";
                bonusEnable.Text = "Enable";
                bonusEnable.UseVisualStyleBackColor = true;
                bonusGbx.Controls.Add(bonusEnable);
                for (int j = 0; j < bonusFields.Length; j++)
                {
                    System.Windows.Forms.Label bonusLbl = new System.Windows.Forms.Label();
                    System.Windows.Forms.TextBox bonusTxt = new System.Windows.Forms.TextBox();
                    // 
                    // label for opt_X_field
                    // 
                    bonusLbl.AutoSize = true;
                    bonusLbl.Location = new System.Drawing.Point(15, 53 + j * 27);
                    bonusLbl.Name = "lbl_" + bonusGroups[i] + "_" + bonusFields[j];
                    bonusLbl.Size = new System.Drawing.Size(60, 13);
                    bonusLbl.TabIndex = 1 + j * 2;
                    bonusLbl.Text = bonusFields[j];
                    // 
                    // opt_X_field
                    // 
                    bonusTxt.Location = new System.Drawing.Point(100, 50 + j * 27);
                    bonusTxt.Name = "opt_" + bonusGroups[i] + "_" + bonusFields[j];
                    bonusTxt.Size = new System.Drawing.Size(j == 0 ? 340 : 80, 20);
                    bonusTxt.TabIndex = 2 + j * 2;
                    bonusTxt.Tag = "S";
                    bonusGbx.Controls.Add(bonusLbl);
                    bonusGbx.Controls.Add(bonusTxt);
                }
                // 
                // bonus group X
                // 
                bonusGbx.Location = new System.Drawing.Point(8 + (i % 2) * 482, 8 + (i / 2) * 222);
                bonusGbx.Name = "gbx_" + bonusGroups[i];
                bonusGbx.Size = new System.Drawing.Size(470, 212);
                bonusGbx.TabIndex = i;
                bonusGbx.TabStop = false;
                bonusGbx.Text = bonusGroups[i];
                OptionsTabBonuses.Controls.Add(bonusGbx);
                bonusGbx.ResumeLayout(false);
                bonusGbx.PerformLayout();
            }
            // 
            // OptionsTabTransfer
            // 
            this.OptionsTabTransfer.Controls.Add(this.TransferGbx);
            this.OptionsTabTransfer.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabTransfer.Name = "OptionsTabTransfer";
            this.OptionsTabTransfer.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabTransfer.Size = new System.Drawing.Size(978, 602);
            this.OptionsTabTransfer.TabIndex = 2;
            this.OptionsTabTransfer.Text = "Transfer";
            this.OptionsTabTransfer.UseVisualStyleBackColor = true;
            // 
            // TransferGbx
            // 
            this.TransferGbx.Controls.Add(this.TransferLbl);
            this.TransferGbx.Controls.Add(this.opt_trans_enable);
            this.TransferGbx.Controls.Add(this.opt_dgv_transfer);
            this.TransferGbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TransferGbx.Location = new System.Drawing.Point(3, 3);
            this.TransferGbx.Name = "TransferGbx";
            this.TransferGbx.Size = new System.Drawing.Size(972, 596);
            this.TransferGbx.TabIndex = 0;
            this.TransferGbx.TabStop = false;
            this.TransferGbx.Text = "Transfer";
            // 
            // TransferLbl
            // 
            this.TransferLbl.AutoSize = true;
            this.TransferLbl.Location = new System.Drawing.Point(15, 22);
            this.TransferLbl.Name = "TransferLbl";
            this.TransferLbl.Size = new System.Drawing.Size(300, 13);
            this.TransferLbl.TabIndex = 0;
            this.TransferLbl.Text = "Put players on the transfer list: player number and percent (0 to 1).";
            // 
            // opt_trans_enable
            // 
            this.opt_trans_enable.AutoSize = true;
            this.opt_trans_enable.Location = new System.Drawing.Point(18, 45);
            this.opt_trans_enable.Name = "opt_trans_enable";
            this.opt_trans_enable.Size = new System.Drawing.Size(59, 17);
            this.opt_trans_enable.TabIndex = 1;
            this.opt_trans_enable.Tag = "S";
            this.opt_trans_enable.Text = "Enable";
            this.opt_trans_enable.UseVisualStyleBackColor = true;
            // 
            // opt_dgv_transfer
            // 
            this.opt_dgv_transfer.AllowUserToAddRows = true;
            this.opt_dgv_transfer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opt_dgv_transfer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.opt_dgv_transfer.ColumnHeadersVisible = true;
            this.opt_dgv_transfer.Location = new System.Drawing.Point(15, 72);
            this.opt_dgv_transfer.Name = "opt_dgv_transfer";
            this.opt_dgv_transfer.Size = new System.Drawing.Size(942, 508);
            this.opt_dgv_transfer.TabIndex = 2;
            this.opt_dgv_transfer.Tag = "S";
            this.opt_dgv_transfer.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.opt_dgv_transfer_CellContentClick);
            this.opt_dgv_transfer.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.opt_dgv_transfer_DataError);
            // 
            // OptionsTabMarket
            // 
            this.OptionsTabMarket.Controls.Add(this.MarketGbx);
            this.OptionsTabMarket.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabMarket.Name = "OptionsTabMarket";
            this.OptionsTabMarket.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabMarket.Size = new System.Drawing.Size(978, 602);
            this.OptionsTabMarket.TabIndex = 3;
            this.OptionsTabMarket.Text = "Market";
            this.OptionsTabMarket.UseVisualStyleBackColor = true;
            // 
            // MarketGbx
            // 
            this.MarketGbx.Controls.Add(this.MarketLbl);
            this.MarketGbx.Controls.Add(this.opt_market_enable);
            this.MarketGbx.Controls.Add(this.opt_dgv_market);
            this.MarketGbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MarketGbx.Location = new System.Drawing.Point(3, 3);
            this.MarketGbx.Name = "MarketGbx";
            this.MarketGbx.Size = new System.Drawing.Size(972, 596);
            this.MarketGbx.TabIndex = 0;
            this.MarketGbx.TabStop = false;
            this.MarketGbx.Text = "Market";
            // 
            // MarketLbl
            // 
            this.MarketLbl.AutoSize = true;
            this.MarketLbl.Location = new System.Drawing.Point(15, 22);
            this.MarketLbl.Name = "MarketLbl";
            this.MarketLbl.Size = new System.Drawing.Size(300, 13);
            this.MarketLbl.TabIndex = 0;
            this.MarketLbl.Text = "Put players on the market: player number, price per day, term in days.";
            // 
            // opt_market_enable
            // 
            this.opt_market_enable.AutoSize = true;
            this.opt_market_enable.Location = new System.Drawing.Point(18, 45);
            this.opt_market_enable.Name = "opt_market_enable";
            this.opt_market_enable.Size = new System.Drawing.Size(59, 17);
            this.opt_market_enable.TabIndex = 1;
            this.opt_market_enable.Tag = "S";
            this.opt_market_enable.Text = "Enable";
            this.opt_market_enable.UseVisualStyleBackColor = true;
            // 
            // opt_dgv_market
            // 
            this.opt_dgv_market.AllowUserToAddRows = true;
            this.opt_dgv_market.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opt_dgv_market.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.opt_dgv_market.ColumnHeadersVisible = true;
            this.opt_dgv_market.Location = new System.Drawing.Point(15, 72);
            this.opt_dgv_market.Name = "opt_dgv_market";
            this.opt_dgv_market.Size = new System.Drawing.Size(942, 508);
            this.opt_dgv_market.TabIndex = 2;
            this.opt_dgv_market.Tag = "S";
            // 
            // OptionsTabBetting
            // 
            this.OptionsTabBetting.Controls.Add(this.BettingGbx);
            this.OptionsTabBetting.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabBetting.Name = "OptionsTabBetting";
            this.OptionsTabBetting.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabBetting.Size = new System.Drawing.Size(978, 602);
            this.OptionsTabBetting.TabIndex = 4;
            this.OptionsTabBetting.Text = "Betting";
            this.OptionsTabBetting.UseVisualStyleBackColor = true;
            // 
            // BettingGbx
            // 
            this.BettingGbx.Controls.Add(this.BettingLbl);
            this.BettingGbx.Controls.Add(this.opt_betting_enable);
            this.BettingGbx.Controls.Add(this.opt_dgv_betting);
            this.BettingGbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BettingGbx.Location = new System.Drawing.Point(3, 3);
            this.BettingGbx.Name = "BettingGbx";
            this.BettingGbx.Size = new System.Drawing.Size(972, 596);
            this.BettingGbx.TabIndex = 0;
            this.BettingGbx.TabStop = false;
            this.BettingGbx.Text = "Betting";
            // 
            // BettingLbl
            // 
            this.BettingLbl.AutoSize = true;
            this.BettingLbl.Location = new System.Drawing.Point(15, 22);
            this.BettingLbl.Name = "BettingLbl";
            this.BettingLbl.Size = new System.Drawing.Size(300, 13);
            this.BettingLbl.TabIndex = 0;
            this.BettingLbl.Text = "Place bets on matches: teams, expected result and bet.";
            // 
            // opt_betting_enable
            // 
            this.opt_betting_enable.AutoSize = true;
            this.opt_betting_enable.Location = new System.Drawing.Point(18, 45);
            this.opt_betting_enable.Name = "opt_betting_enable";
            this.opt_betting_enable.Size = new System.Drawing.Size(59, 17);
            this.opt_betting_enable.TabIndex = 1;
            this.opt_betting_enable.Tag = "S";
            this.opt_betting_enable.Text = "Enable";
            this.opt_betting_enable.UseVisualStyleBackColor = true;
            // 
            // opt_dgv_betting
            // 
            this.opt_dgv_betting.AllowUserToAddRows = true;
            this.opt_dgv_betting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opt_dgv_betting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.opt_dgv_betting.ColumnHeadersVisible = true;
            this.opt_dgv_betting.Location = new System.Drawing.Point(15, 72);
            this.opt_dgv_betting.Name = "opt_dgv_betting";
            this.opt_dgv_betting.Size = new System.Drawing.Size(942, 508);
            this.opt_dgv_betting.TabIndex = 2;
            this.opt_dgv_betting.Tag = "S";
            // 
            // OptionsTabTasks
            // 
            this.OptionsTabTasks.Controls.Add(this.TasksGbx);
            this.OptionsTabTasks.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabTasks.Name = "OptionsTabTasks";
            this.OptionsTabTasks.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabTasks.Size = new System.Drawing.Size(978, 602);
            this.OptionsTabTasks.TabIndex = 5;
            this.OptionsTabTasks.Text = "Tasks";
            this.OptionsTabTasks.UseVisualStyleBackColor = true;
            // 
            // TasksGbx
            // 
            this.TasksGbx.Controls.Add(this.TasksLbl);
            this.TasksGbx.Controls.Add(this.opt_task_enable);
            this.TasksGbx.Controls.Add(this.opt_dgv_task);
            this.TasksGbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TasksGbx.Location = new System.Drawing.Point(3, 3);
            this.TasksGbx.Name = "TasksGbx";
            this.TasksGbx.Size = new System.Drawing.Size(972, 596);
            this.TasksGbx.TabIndex = 0;
            this.TasksGbx.TabStop = false;
            this.TasksGbx.Text = "Tasks";
            // 
            // TasksLbl
            // 
            this.TasksLbl.AutoSize = true;
            this.TasksLbl.Location = new System.Drawing.Point(15, 22);
            this.TasksLbl.Name = "TasksLbl";
            this.TasksLbl.Size = new System.Drawing.Size(300, 13);
            this.TasksLbl.TabIndex = 0;
            this.TasksLbl.Text = "Open the given pages after a wait: enabled, page address, seconds.";
            // 
            // opt_task_enable
            // 
            this.opt_task_enable.AutoSize = true;
            this.opt_task_enable.Location = new System.Drawing.Point(18, 45);
            this.opt_task_enable.Name = "opt_task_enable";
            this.opt_task_enable.Size = new System.Drawing.Size(59, 17);
            this.opt_task_enable.TabIndex = 1;
            this.opt_task_enable.Tag = "S";
            this.opt_task_enable.Text = "Enable";
            this.opt_task_enable.UseVisualStyleBackColor = true;
            // 
            // opt_dgv_task
            // 
            this.opt_dgv_task.AllowUserToAddRows = true;
            this.opt_dgv_task.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.opt_dgv_task.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.opt_dgv_task.ColumnHeadersVisible = true;
            this.opt_dgv_task.Location = new System.Drawing.Point(15, 72);
            this.opt_dgv_task.Name = "opt_dgv_task";
            this.opt_dgv_task.Size = new System.Drawing.Size(942, 508);
            this.opt_dgv_task.TabIndex = 2;
            this.opt_dgv_task.Tag = "S";
            // 
            // OptionsTabSettings
            // 
            this.OptionsTabSettings.Controls.Add(this.label109);
            this.OptionsTabSettings.Controls.Add(this.opt_lang);
            this.OptionsTabSettings.Controls.Add(opt_remote_settings);
            this.OptionsTabSettings.Location = new System.Drawing.Point(4, 22);
            this.OptionsTabSettings.Name = "OptionsTabSettings";
            this.OptionsTabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.OptionsTabSettings.Size = new System.Drawing.Size(978, 602);
            this.OptionsTabSettings.TabIndex = 6;
            this.OptionsTabSettings.Text = "Settings";
            this.OptionsTabSettings.UseVisualStyleBackColor = true;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(15, 21);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(55, 13);
            this.label109.TabIndex = 0;
            this.label109.Text = "Language";
            // 
            // opt_lang
            // 
            this.opt_lang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.opt_lang.FormattingEnabled = true;
            this.opt_lang.Location = new System.Drawing.Point(120, 18);
            this.opt_lang.Name = "opt_lang";
            this.opt_lang.Size = new System.Drawing.Size(200, 21);
            this.opt_lang.TabIndex = 1;
            this.opt_lang.Tag = "S";
            // 
            // opt_remote_settings
            // 
            opt_remote_settings.AutoSize = true;
            opt_remote_settings.Location = new System.Drawing.Point(18, 55);
            opt_remote_settings.Name = "opt_remote_settings";
            opt_remote_settings.Size = new System.Drawing.Size(110, 17);
            opt_remote_settings.TabIndex = 2;
            opt_remote_settings.Tag = "S";
            opt_remote_settings.Text = "Remote settings";
            opt_remote_settings.UseVisualStyleBackColor = true;
            opt_remote_settings.CheckedChanged += new System.EventHandler(this.opt_remote_settings_CheckedChanged);
            // 
            // MainTabLogs
            // 
            this.MainTabLogs.Controls.Add(this.panel1);
            this.MainTabLogs.Location = new System.Drawing.Point(4, 22);
            this.MainTabLogs.Name = "MainTabLogs";
            this.MainTabLogs.Padding = new System.Windows.Forms.Padding(3);
            this.MainTabLogs.Size = new System.Drawing.Size(992, 634);
            this.MainTabLogs.TabIndex = 2;
            this.MainTabLogs.Text = "Logs";
            this.MainTabLogs.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Log);
            this.panel1.Controls.Add(this.InfoLog);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(986, 628);
            this.panel1.TabIndex = 0;
            // 
            // Log
            // 
            this.Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Log.Location = new System.Drawing.Point(0, 0);
            this.Log.Multiline = true;
            this.Log.Name = "Log";
            this.Log.ReadOnly = true;
            this.Log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Log.Size = new System.Drawing.Size(986, 528);
            this.Log.TabIndex = 0;
            // 
            // InfoLog
            // 
            this.InfoLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InfoLog.Location = new System.Drawing.Point(0, 528);
            this.InfoLog.Multiline = true;
            this.InfoLog.Name = "InfoLog";
            this.InfoLog.ReadOnly = true;
            this.InfoLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InfoLog.Size = new System.Drawing.Size(986, 100);
            this.InfoLog.TabIndex = 1;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // GlobalTimer
            // 
            this.GlobalTimer.Interval = 180000;
            this.GlobalTimer.Tick += new System.EventHandler(this.GlobalTimer_Tick);
            // 
            // tmp_timer
            // 
            this.tmp_timer.Tick += new System.EventHandler(this.tmp_timer_Tick);
            // 
            // TimeRemainTimer
            // 
            this.TimeRemainTimer.Tick += new System.EventHandler(this.TimeRemainTimer_Tick);
            // 
            // ReBot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.MainTab);
            this.Controls.Add(this.TopPanel);
            this.Name = "ReBot";
            this.Text = "ReBot";
            this.Load += new System.EventHandler(this.ReBot_Load);
            this.TopPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.MainTab.ResumeLayout(false);
            this.MainTabWB.ResumeLayout(false);
            this.MainTabOptions.ResumeLayout(false);
            this.OptionsTab.ResumeLayout(false);
            this.OptionsTabSpecial.ResumeLayout(false);
            this.SpecialTrainGbx.ResumeLayout(false);
            this.SpecialTrainGbx.PerformLayout();
            OptionsTabBonuses.ResumeLayout(false);
            this.OptionsTabTransfer.ResumeLayout(false);
            this.TransferGbx.ResumeLayout(false);
            this.TransferGbx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_transfer)).EndInit();
            this.OptionsTabMarket.ResumeLayout(false);
            this.MarketGbx.ResumeLayout(false);
            this.MarketGbx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_market)).EndInit();
            this.OptionsTabBetting.ResumeLayout(false);
            this.BettingGbx.ResumeLayout(false);
            this.BettingGbx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_betting)).EndInit();
            this.OptionsTabTasks.ResumeLayout(false);
            this.TasksGbx.ResumeLayout(false);
            this.TasksGbx.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opt_dgv_task)).EndInit();
            this.OptionsTabSettings.ResumeLayout(false);
            this.OptionsTabSettings.PerformLayout();
            this.MainTabLogs.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
