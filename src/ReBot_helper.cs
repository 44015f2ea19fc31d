/*
 * Main window of a WinForms helper: it hosts an embedded web browser, holds the running state in
 * fields, and manages the tray icon and how the window minimizes. The constructor creates and
 * wires the browser and seeds the state fields. ReBot_Load then sets a process-wide WinINet cookie
 * option, reads the configuration, applies the language, builds the versioned title, draws the
 * icon and starts the validation worker. Browser progress events rewrite matching images on the
 * page, and navigation events call InjectConfirmHijack. Minimizing, through the system menu when
 * AllowMinimize is false or through a Resize into the minimized state, hides the window behind the
 * tray icon, and clicking that icon brings it back maximized.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace ReBot_helper
{
    public partial class ReBot : Form
    {
        // WebBrowser window
        #region WebBrowser
        private ExWebBrowser Browser;
        #endregion
        // Options
        #region Options
        private Settings opt;
        /// <summary>
        /// Holds the custom icon loaded from the configured path; LoadIcon disposes the previous
        /// one before loading a new one, so each call keeps only one such icon alive.
        /// </summary>
        public Icon ico;
        private string ConfigFile;
        #endregion
        // Core
        #region Core
        private Engine Engine;
        /// <summary>
        /// Created empty in the constructor, so code that reads it never has to check for null.
        /// </summary>
        private List<string> NextURL;
        internal bool IsRunning;
        private bool UsedProxy;
        private bool IsPlayersReady;
        private bool IniErr;
        private bool BuilderEmergencyStatus;
        /// <summary>
        /// Set in the constructor and cleared as the last step of ReBot_Load, so it is true only
        /// while the first load is still in progress.
        /// </summary>
        private bool FirstLoad;
        private string BallonHeader, BallonText;
        private string CurrentURL;
        private string LastTrainHour;
        /// <summary>
        /// The constructor sets this and the other Last*Hour fields to an empty string before any
        /// of them is read.
        /// </summary>
        private string LastRecoveryHour;
        private string LastDRecoveryHour;
        private string LastMRecoveryHour;
        private string LastFreeRecoveryHour;
        private HtmlDocument html;
        private string Date;
        private string Player;
        private int Level, VIP, GuildNum;
        private string URL;
        #endregion
        // FullScreen
        #region Fullscreen
        private FormWindowState WinState;
        /// <summary>
        /// Both lists start empty in the constructor.
        /// </summary>
        private List<PlayerInfo> Players, PlayersByNumber;
        #endregion
        private string Version;
        private string CurTime;
        public DateTime CurrentDateTime;
        private bool wbComplete;
        private List<int> TrCol;
        private string CurrentTournamentID;
        /// <summary>
        /// The constructor gives this -2 as its starting value.
        /// </summary>
        private Int32 CurrentTournamentCategory;
        public Hashtable RemoteSetting;
        public Hashtable RemoteOptions;
        private bool SendWithInterval;
        private int NotReadyCnt;
        private bool RefreshMainPage;
        /// <summary>
        /// Each source is built with the item type only and no data yet, so a grid bound to it
        /// knows its columns before any rows exist.
        /// </summary>
        private BindingSource TransferDetailsList, MarketDetailsList, BettingDetailsList, TaskDetailsList;
        private TaskDetails CurrentTask;
        private BettingDetails CurrentBetting;
        private TransferDetails CurrentTransfer;
        private MarketDetails CurrentMarket;
        private BonusDetails CurrentBonus;

        private ReBot.Actions CurrentAction;
        private ReBot.Stage CurrentStage;

        private bool minimizeAllowed;
        private static readonly Random random;
        private static readonly object syncLock;

        private IContainer components;
        private NotifyIcon NotifyIcon;
        private Panel panel2;
        private TabControl MainTab;
        private TabPage MainTabWB;
        private TabPage MainTabOptions;
        private TabControl OptionsTab;
        private TabPage OptionsTabSpecial;
        private TabPage MainTabLogs;
        private TextBox Log;
        private Panel panel1;
        private Panel TopPanel;
        private Button StartBtn;
        private Button StopBtn;
        private Button CheckIPBtn;
        private Button SaveBtn;
        private TextBox InfoLog;
        private Timer timer;
        private Timer GlobalTimer;
        private Timer tmp_timer;
        private OpenFileDialog openFileDialog;
        private Timer Ptimers;
        private Panel wbPanel;
        private Button FwBtn;
        private Button BackBtn;
        private Timer RTimer;
        private BackgroundWorker RefreshWorker;
        private BackgroundWorker ValidateWorker;
        private BackgroundWorker LoadWorker;
        private Timer TimeRemainTimer;
        private Timer BuilderTimer;
        private Button RfrBtn;
        private GroupBox SpecialTrainGbx;
        private ComboBox opt_skill_d_spec_4;
        private ComboBox opt_skill_d_spec_3;
        private ComboBox opt_skill_d_spec_2;
        private ComboBox opt_skill_d_spec_1;
        private TextBox opt_skill_d_num;
        private CheckBox opt_skill_g;
        private ComboBox opt_skill_d_spec_0;
        private CheckBox opt_skill_d;
        private ComboBox opt_skill_f_spec_4;
        private ComboBox opt_skill_f_spec_3;
        private ComboBox opt_skill_f_spec_2;
        private ComboBox opt_skill_f_spec_1;
        private TextBox opt_skill_f_num;
        private ComboBox opt_skill_f_spec_0;
        private CheckBox opt_skill_f;
        private ComboBox opt_skill_m_spec_4;
        private ComboBox opt_skill_m_spec_3;
        private ComboBox opt_skill_m_spec_2;
        private ComboBox opt_skill_m_spec_1;
        private TextBox opt_skill_m_num;
        private ComboBox opt_skill_m_spec_0;
        private CheckBox opt_skill_m;
        private ComboBox opt_skill_g_spec_4;
        private TextBox opt_skill_g_num;
        private ComboBox opt_skill_g_spec_0;
        private ComboBox opt_skill_g_spec_1;
        private ComboBox opt_skill_g_spec_2;
        private ComboBox opt_skill_g_spec_3;
        private TabPage OptionsTabTransfer;
        private GroupBox TransferGbx;
        private DataGridView opt_dgv_transfer;
        private Label TransferLbl;
        private CheckBox opt_trans_enable;
        private TabPage OptionsTabMarket;
        private GroupBox MarketGbx;
        private DataGridView opt_dgv_market;
        private Label MarketLbl;
        private CheckBox opt_market_enable;
        private TabPage OptionsTabBetting;
        private GroupBox BettingGbx;
        private DataGridView opt_dgv_betting;
        private Label BettingLbl;
        private CheckBox opt_betting_enable;
        private TabPage OptionsTabTasks;
        private GroupBox TasksGbx;
        private DataGridView opt_dgv_task;
        private Label TasksLbl;
        private CheckBox opt_task_enable;
        private TabPage OptionsTabSettings;
        private Label label109;
        private ComboBox opt_lang;

        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", SetLastError = true)]
        private static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetOption(int hInternet, int dwOption, IntPtr lpBuffer, int dwBufferLength);

        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern bool SetProcessWorkingSetSize(IntPtr handle, int minimumWorkingSetSize, int maximumWorkingSetSize);

        [DllImport("urlmon.dll", EntryPoint = "UrlMkSetSessionOption", CharSet = CharSet.Ansi)]
        private static extern int UrlMkSetSessionOption(int dwOption, string pBuffer, int dwBufferLength, int dwReserved);

        /// <summary>
        /// Indicates whether the window is allowed to minimize.
        /// </summary>
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Specifies whether to allow the window to minimize when the minimize button and command are enabled.")]
        public bool AllowMinimize
        {
            get
            {
                return this.minimizeAllowed;
            }
            set
            {
                this.minimizeAllowed = value;
            }
        }

        /// <summary>
        /// Only a WM_SYSCOMMAND carrying exactly SC_MINIMIZE, and only while AllowMinimize is
        /// false, is handled here; every other message, including that one when minimizing is
        /// allowed, goes to the base procedure unchanged.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MINIMIZE = 0xF020;
            IntPtr wParam;
            if (m.Msg != WM_SYSCOMMAND)
            {
                base.WndProc(ref m);
                return;
            }
            if (AllowMinimize)
            {
                base.WndProc(ref m);
                return;
            }
            wParam = m.WParam;
            if (wParam.ToInt32() != SC_MINIMIZE)
            {
                base.WndProc(ref m);
                return;
            }
            // Returning without calling base swallows the minimize, so the window never enters the
            // minimized state; it is hidden instead, and the tray icon becomes the only way back.
            m.Result = IntPtr.Zero;
            NotifyIcon.Visible = true;
            base.Hide();
        }

        public ReBot()
        {
            // The browser is created before InitializeComponent but is configured and added to
            // wbPanel only afterwards, because wbPanel exists only once InitializeComponent has
            // run.
            this.Browser = new ExWebBrowser();
            InitializeComponent();
            Browser.AllowWebBrowserDrop = false;
            Browser.IsWebBrowserContextMenuEnabled = true;
            Browser.WebBrowserShortcutsEnabled = false;
            Browser.Dock = DockStyle.Fill;
            Browser.Location = new System.Drawing.Point(3, 3);
            Browser.MinimumSize = new Size(27, 25);
            Browser.Name = StringTable.Texts.Get(2876);
            Browser.ScriptErrorsSuppressed = true;
            Browser.TabIndex = 0;
            // Setting UserAgent to null leaves the browser's own agent string in use.
            Browser.UserAgent = null;
            // DocumentCompleted, ProgressChanged and Navigated are hooked here, once per form, so
            // each handler runs for every page the browser loads.
            Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wb_DocumentCompleted);
            Browser.ProgressChanged += new WebBrowserProgressChangedEventHandler(this.Wb_ProgressChanged);
            this.Browser.Navigated += new WebBrowserNavigatedEventHandler(this.Wb_Navigated);
            this.Browser.Margin = new Padding(3, 3, 3, 3);
            wbPanel.Controls.Add(this.Browser);
            LastDRecoveryHour = "";
            LastTrainHour = "";
            LastRecoveryHour = "";
            LastMRecoveryHour = "";
            LastFreeRecoveryHour = "";
            Players = new List<PlayerInfo>();
            PlayersByNumber = new List<PlayerInfo>();
            this.Engine = new Engine();
            NextURL = new List<string>();
            CurrentTransfer = new TransferDetails();
            CurrentMarket = new MarketDetails();
            CurrentBetting = new BettingDetails();
            CurrentTask = new TaskDetails();
            CurrentBonus = new BonusDetails();
            TrCol = new List<int>();
            FirstLoad = true;
            BallonText = StringTable.Texts.Get(2870);
            CurrentURL = "";
            CurrentTournamentID = "";
            CurrentTournamentCategory = -2;
            RemoteSetting = new Hashtable();
            RemoteOptions = new Hashtable();
            // The four binding sources are typed by their detail classes; the Current* objects
            // above are separate instances and are not items in these lists.
            TransferDetailsList = new BindingSource(typeof(TransferDetails), null);
            MarketDetailsList = new BindingSource(typeof(MarketDetails), null);
            BettingDetailsList = new BindingSource(typeof(BettingDetails), null);
            TaskDetailsList = new BindingSource(typeof(TaskDetails), null);
        }

        private void Wb_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Runs on every Navigated event, so the injection is repeated for each new document
            // rather than only the first one.
            InjectConfirmHijack();
        }

        private void Wb_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            //  Remove evil images from all pages
            if (Browser.Document != null)
            {
                // Runs on each progress step, not only when the page completes, so images are
                // rewritten while the page is still loading; an image already rewritten is simply
                // matched again on later steps.
                foreach (HtmlElement i in Browser.Document.Images)
                {
                    // An image is matched when its outer HTML contains any one of these twelve
                    // string-table texts; the first hit short-circuits the rest of the checks.
                    if (i.OuterHtml.Contains(StringTable.Texts.Get(2884)) || i.OuterHtml.Contains(StringTable.Texts.Get(2908)) || i.OuterHtml.Contains(StringTable.Texts.Get(2938)) || i.OuterHtml.Contains(StringTable.Texts.Get(3030)) || i.OuterHtml.Contains(StringTable.Texts.Get(3050)) || i.OuterHtml.Contains(StringTable.Texts.Get(3084)) || i.OuterHtml.Contains(StringTable.Texts.Get(3102)) || i.OuterHtml.Contains(StringTable.Texts.Get(3120)) || i.OuterHtml.Contains(StringTable.Texts.Get(3148)) || i.OuterHtml.Contains(StringTable.Texts.Get(2966)) || i.OuterHtml.Contains(StringTable.Texts.Get(2988)) || i.OuterHtml.Contains(StringTable.Texts.Get(3010)))
                    {
                        // The matching image gets the attribute named by text 3164 set to text
                        // 236; the element stays in the document and only that attribute changes.
                        i.SetAttribute(StringTable.Texts.Get(3164), StringTable.Texts.Get(236));
                        continue;
                    }
                }
            }
        }

        private void ReBot_Resize(object sender, EventArgs e)
        {
            this.ChangeState();
        }

        private void ChangeState()
        {
            // Only a normal window sizes itself to its controls: minimized or maximized, AutoSize
            // and the window manager would resize it in turn without end.
            AutoSize = this.WindowState == FormWindowState.Normal;
            // Minimizing also selects the first tab, so the window shows that page when it is
            // restored from the tray.
            if (FormWindowState.Minimized == this.WindowState)
            {
                MainTab.SelectedTab = MainTab.TabPages[0];
                NotifyIcon.Visible = true;
                this.Hide();
            }
            else if (this.WindowState == FormWindowState.Normal || this.WindowState == FormWindowState.Maximized)
            {
                NotifyIcon.Visible = false;
            }
        }

        private void NotifyIcon_Click(object sender, EventArgs e)
        {
            // Show comes before the state change, so the Resize handler sees Maximized and hides
            // the tray icon again. Mono raises Resize, still minimized, while Show maps the window,
            // which would hide it again: Show runs without the Resize handler.
            this.Resize -= ReBot_Resize;
            this.Show();
            this.Resize += ReBot_Resize;
            // Setting Maximized after the handler is reattached raises Resize, so ChangeState runs
            // and hides the tray icon.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Strips every occurrence of the separator that ReBot_Load places between version parts
        /// and parses what is left; parts 1, 2 and 3 joined that way become 123. Text that still
        /// isn't a whole number after stripping gives 0, because TryParse sets v to 0 when it
        /// fails.
        /// </summary>
        private int VersionToInt(string version)
        {
            int v = 0;
            Int32.TryParse(version.Replace(StringTable.Texts.Get(3174), StringTable.Texts.Get(236)), out v);
            return v;
        }

        /// <summary>
        /// Compares part by part as numbers, so current 1.2.3 against new 1.10.0 returns true
        /// because 2 is less than 10; equal versions return false. A malformed string makes the
        /// Version constructor throw instead of returning false.
        /// </summary>
        private Boolean IsNewVersion(String current_version, String new_version)
        {
            Version curVers = new Version(current_version);
            Version newVers = new Version(new_version);
            if (curVers.CompareTo(newVers) < 0)
                return true;
            else
                return false;
        }

        private void SuppressWininetBehavior()
        {
            // Option 81 is the WinINet suppress-behavior option, and the value 3 stops cookies
            // from being persisted. Passing 0 as the handle applies it to the whole process, and 4
            // is the byte size of the int.
            const int INTERNET_SUPPRESS_COOKIE_PERSIST = 3;
            // The unsafe block lets the code take the address of the local int and pass it as the
            // IntPtr buffer; the pointer is used only during this call.
            unsafe
            {
                int s = INTERNET_SUPPRESS_COOKIE_PERSIST;
                if (!InternetSetOption(0, 81, new IntPtr(&s), 4))
                    MessageBox.Show(Lib.Translate(StringTable.Texts.Get(3180)));
            }
        }
        #region Icon
        /// <summary>
        /// state picks the status badge: 0 gives off, 1 gives pause, 2 gives on. Any other value draws
        /// no badge. The same bitmap becomes both the tray icon and the window icon.
        /// </summary>
        private void LoadIcon(int state)
        {
            // The bitmap is 32 by 32: the base icon fills it, and the status badge goes into a 12
            // by 12 square at its lower-right corner, from 18 to 30 on each axis.
            Bitmap bitmap = new Bitmap(32, 32);
            Graphics graph = Graphics.FromImage(bitmap);

            Rectangle r = new Rectangle(18, 18, 12, 12);

            // The configured icon is used only when the option is not text 236 and the file
            // exists; otherwise the built-in resource is drawn at the origin.
            if (opt.rs(StringTable.Texts.Get(3204)) != StringTable.Texts.Get(236) && System.IO.File.Exists(opt.rs(StringTable.Texts.Get(3204))))
            {
                ico?.Dispose();
                ico = new Icon(opt.rs(StringTable.Texts.Get(3204)));
                graph.DrawIcon(ico, new Rectangle(0, 0, 32, 32));
            }
            else graph.DrawIcon(ReBot_helper.Properties.Resources.rebot_new, 0, 0);

            if (state == 0)
            {
                graph.DrawIcon(ReBot_helper.Properties.Resources.off, r);
            }
            else if (state == 1)
            {
                graph.DrawIcon(ReBot_helper.Properties.Resources.pause, r);
            }
            else if (state == 2)
            {
                graph.DrawIcon(ReBot_helper.Properties.Resources.on, r);
            }
            // Both icons come from handles made from the same finished bitmap, so the tray and the
            // window always show the same image with the same badge.
            NotifyIcon.Icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());
            this.Icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());
            // The Graphics and the Bitmap are disposed only after the icon handles are made.
            graph.Dispose();
            bitmap.Dispose();
        }
        #endregion

        private void ReBot_Load(object sender, EventArgs e)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The language list is bound to the Languages enum values before the configuration is
            // read, so the combo box already has its items when settings are applied.
            opt_lang.DataSource = Enum.GetValues(typeof(Languages));
            // The Resize handler is attached here and not in the constructor, so resizes during
            // InitializeComponent do not run ChangeState.
            this.Resize += new EventHandler(ReBot_Resize);
            // The WinINet cookie option is set early in the load sequence, before the
            // configuration is read and before the validation worker starts.
            SuppressWininetBehavior();
            //  Read options
            InitConfig();
            InitLanguage(opt.rs("opt_lang"));
            MakeAdditionalTranslations();
            System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Only Major, Minor and Build are joined, so the revision number never appears in the
            // title.
            this.Version = Convert.ToString(version.Major) + StringTable.Texts.Get(3174) + Convert.ToString(version.Minor) + StringTable.Texts.Get(3174) + Convert.ToString(version.Build);

            BallonHeader = StringTable.Texts.Get(3224) + Version;
            Text = BallonHeader;
            // The window starts with the off badge (state 0); StopBtn is disabled a few lines
            // later to match.
            LoadIcon(0);
            ReadControls(this);
            // The validation worker starts on a background thread, so the rest of the load
            // continues without waiting for it.
            ValidateWorker.RunWorkerAsync();
            StopBtn.Enabled = false;
            Ptimers.Enabled = true;
            // When activation fails, the form keeps running and only the title gains the
            // translated note.
            if (!CheckActivation())
            {
                this.Text = this.Text + StringTable.Texts.Get(3272) + Lib.Translate(StringTable.Texts.Get(3282)) + StringTable.Texts.Get(2870);
            }
            FirstLoad = false;
        }
    }
}
