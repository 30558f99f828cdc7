/*
 * Loads the program's settings, signs in the current user's account and fills the form's data
 * tables when the program starts. GetConfig reads the key/value list that the update button
 * control provides, applies it to fields, timers and colours, then creates the log and session
 * helpers and calls LoadAccount for per-user rights. Start runs GetConfig first, because it needs
 * the SQL connection held in Lc and the UpdateRq flag. It then gives that connection to every
 * table adapter, fills the tables and builds the views. The power-mode handler pauses TimerUpdate
 * while the system is suspended.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lic;
using Microsoft.Win32;

namespace TeleStat
{
    public partial class FTeleStat : Form
    {
        /// <summary>
        /// Database name; GetConfig copies it into Lc.ConfigValue, and from there it reaches the
        /// log, session and account objects.
        /// </summary>
        private const string c_Database = "PhoneStat";
        /// <summary>
        /// Server name; GetConfig copies it into Lc.ConfigValue.Server together with the database
        /// name.
        /// </summary>
        private const string c_Server = "192.168.54.157";

        /// <summary>
        /// Command that starts Windows Remote Assistance offering help to the target in {0};
        /// GetConfig copies it into s_RDP.
        /// </summary>
        private const string c_RDP = "msra.exe /offerRA {0}";

        /// <summary>
        /// Update result messages: {0} is the current version and {1} the target; the last one asks
        /// whether to close other applications and try again.
        /// </summary>
        private const string c_TplUpdOK = "Программное обеспечение обновлено до версии {0}!";
        private const string c_TplUpdNo = "Программное обеспечение не получилось обновить с версии {0} до {1}!\n\nСвяжитесь с администратором!";
        private const string c_TplUpdNoRev = "Программное обеспечение не получилось обновить с версии {0} до {1}!\n\nЗакройте все открытые приложения и попробуем снова?";

        /// <summary>
        /// Returns the ten newest log values for users whose internal phone equals %IntTel,
        /// skipping the start and finish markers. The placeholder is plain text to replace before
        /// the query runs.
        /// </summary>
        private const string c_ip_sel = "SELECT TOP 10 l.[Value],l.[Key] FROM [PhoneStat].[dbo].[Log] AS l INNER JOIN [PhoneStat].[dbo].[PSUserTel] AS u ON l.[Key]=u.UserName WHERE (NOT l.Value IN ('Старт','Финиш')) AND u.[IntTel]='%IntTel' ORDER BY l.[Date] DESC";
        private const string c_use_domain = "SELECT COUNT(SUBSTRING([Key],1,CHARINDEX('\\',[Key])))/2 as N, SUBSTRING([Key],1,CHARINDEX('\\',[Key])-1) as Domain FROM [PhoneStat].[dbo].[Log] WHERE [Task]='TeleStat' AND [Key]<>'' GROUP BY SUBSTRING([Key],1,CHARINDEX('\\',[Key])-1) ORDER BY N DESC";

        /// <summary>
        /// Reads photo and thumbnail for one staff record; {0} takes the numeric SId.
        /// </summary>
        private const string c_SQLselectTpl = "SELECT [Img],[Thumb] FROM [PhoneStat].[dbo].[Staff] WHERE [SId]={0}";

        /// <summary>
        /// Upper bound for the width of the structure tree view.
        /// </summary>
        private const int c_tVStruct_Width_max = 550;

        /// <summary>
        /// Default inactivity period in minutes; iUserActivity starts at this value and the
        /// TimerUserActivity setting can replace it.
        /// </summary>
        private const int c_tm_UserActivity = 5;

        /// <summary>
        /// Fixed field positions; each constant is an index, so it must match the column order of
        /// the rows it reads.
        /// </summary>
        private const int c_plsp_EMail = 16;
        private const int c_plsp_Address = 9;
        private const int c_plsp_ATS = 10;
        private const int c_plsp_ClipName = 15;
        private const int c_plsp_Flag = 8;
        private const int c_plsp_FIO = 3;
        private const int c_plsp_SId = 17;

        /// <summary>
        /// Bit flags inside the SOW property value read in LoadAccount: with the value 3 both
        /// checkboxes are set, with 2 only user activity is set.
        /// </summary>
        private const int c_Prop_LastCall = 1;
        private const int c_Prop_UserActivity = 2;

        /// <summary>
        /// Staff field positions; address (4) and e-mail (5) are declared out of numeric order.
        /// </summary>
        private const int c_staff_FIO = 0;
        private const int c_staff_Post = 1;
        private const int c_staff_IntPhone = 2;
        private const int c_staff_ExtPhone = 3;
        private const int c_staff_EMail = 5;
        private const int c_staff_Adr = 4;
        private const int c_staff_SId = 6;
        private const int c_staff_DId = 7;

        public DepStruct dep_struct_row;

        private int pIO;                    // вх/исх — фильтр по входящим / исходящим телефонным вызовам
        private int iDepSearch;
        private int staffHeight;
        private int iFieldIdx;
        private int AcpIdSOW;
        private int AcpIdDocPath;

        private bool pShort;
        /// <summary>
        /// When true, Start skips all data loading and exits.
        /// </summary>
        private bool UpdateRq;
        private bool SysInfoRq = false;
        private bool DrawEn = false;
        private bool AppEn;
        /// <summary>
        /// Set by the power-mode handler; true only while the system reports suspend.
        /// </summary>
        private bool PMSuspend;
        private bool InfoRq;
        private bool WordTableBordersEn;
        private bool NetErr;
        /// <summary>
        /// Checked at the end of GetConfig; when true, the program exits after the start message is
        /// handled.
        /// </summary>
        private bool ExitRq = false;
        private bool ArchiveMode = false;
        private bool AccPreFind = false;

        /// <summary>
        /// Windows user name taken from Lb.NTUser; it feeds the account and the log writer.
        /// </summary>
        private string UserName;
        private string TlfFilter;
        private string Tlf_Filter;
        private string s_RDP;

        private List<List<string>> ses_al;
        private TreeNode tVSelNode;
        private List<clAccount.AccPropRec> Acp;

        private Color clrTelActiveColorBackNew = Color.PaleGreen;
        private Color clrTelActiveColorBackPrenew = Color.MediumAquamarine;
        private Color clrTelActiveColorBackRecent = Color.LightGoldenrodYellow;
        private Color clrTelActiveColorBackToday = Color.LightBlue;
        private Color clrTelActiveColorBackLate = Color.Thistle;
        private DateTime dt_lac = DateTime.MinValue;
        private int iUserActivity = c_tm_UserActivity;
        private bool bFindTelInt = true;
        private bool bFindTelExt = true;
        private bool progStartEn = true;
        private bool LogEn = true;
        private bool bFindFIO = true;
        private bool WordStartsEn = true;
        private bool WordVisibleEn = true;
        private string srcMsg = "";
        /// <summary>
        /// Filled in GetConfig before InitAccount, which uses it to build the user's e-mail
        /// address.
        /// </summary>
        private string RootDomain = "";
        private string StaffId = "";
        private string DepId = "";
        private string s_TplTitle = "";
        private string s_ExcelColumnsWidth = "";
        private string s_IntTel = "";
        private string s_ExtTel = "";
        private string s_AIspFio = "";
        private string s_AIspTin = "";
        private string s_AIspTout = "";
        private List<string> SysInfoSendTo = new List<string>();

        /// <summary>
        /// Helper instances shared across the form; Lc carries the configuration and the SQL
        /// connection that Start hands to the table adapters.
        /// </summary>
        private clAccount Acc = new clAccount();
        private Lib Lb = new Lib();
        private LiClass Lc = new LiClass();
        /// <summary>
        /// Created in GetConfig only after InitAccount, because the session constructor takes
        /// Acc.EMail.
        /// </summary>
        private LogClass Lg;
        private SessionClass Ses;
        private SqlClass clSQL = new SqlClass();
        private XmlClass xml = new XmlClass();

        private System.ComponentModel.IContainer components;
        private Timer TimerUpdate;
        private PhoneStatDataSet2 phoneStatDataSet;
        private BindingSource PSUserTelBindingSource;
        private PhoneStatDataSet2TableAdapters.PSUserTelTableAdapter pSUserTelTableAdapter;
        private PhoneStatDataSet2 phoneStatDataSet1;
        private PhoneStatDataSet2TableAdapters.TableAdapterManager tableAdapterManager;
        private TreeView tVStruct;
        private TreeView treeViewDid;
        private BindingSource departmentsBindingSource;
        private PhoneStatDataSet2TableAdapters.DepartmentsTableAdapter departmentsTableAdapter;
        private PhoneStatDataSet2TableAdapters.TableAdapterManager tableAdapterManager1;
        private BindingSource configBindingSource;
        private PhoneStatDataSet2TableAdapters.ConfigTableAdapter configTableAdapter;
        private BindingSource staffBindingSource;
        private PhoneStatDataSet2TableAdapters.StaffTableAdapter staffTableAdapter;
        private Timer timerReselect;
        private Button bSaveProp;
        private Button bCancelProp;
        private TextBox tBpDep;
        private PictureBox pBfoto;
        private TextBox tBpTel;
        private TextBox tBpFIO;
        private TextBox tBpEMail;
        private Panel pStruct;
        private Button bStructCollapseAll;
        private Button bStructExpandAll;
        private Button b_shell_comp;
        private Button b_shell_ip;
        private PhoneStatDataSet2TableAdapters.ps_prcTableAdapter ps_prcTableAdapter;
        private BindingSource ps_prcBindingSource;
        private TabControl tCpersonal;
        private TabPage tPpcard;
        private TabPage tPpadmin;
        private Label label10;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private NotifyIcon notifyIcon1;
        private Timer timerStaff;
        private Button bUpdateStruct;
        private ProgressBar progressBarItem;
        private ProgressBar progressBarTotal;
        private Button bWord;
        private TextBox tBpPost;
        private TabPage tP_about;
        private WFCLUpdateButton.UCbuttonUpdate uCbuttonUpdate1;
        private Label l_use_domain;
        private ListBox lB_use_domain;
        private TabPage tPList;
        private Label l_search_staff;
        private Label label15;
        private NumericUpDown nUD_search_staff;
        private Button bStaffShowAll;
        private TextBox tBFindFIO;
        private TextBox tBFindTelInt;
        private TextBox tBFindTelExt;
        private Label label9;
        private Label label8;
        private Label label7;
        private DataGridView staffDataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private DataGridViewTextBoxColumn Foto;
        private DataGridViewImageColumn Pic;
        private DataGridView departmentsDataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private TabPage tPTeleStat;
        private DataGridView dGV_Tel;
        private DataGridViewTextBoxColumn intTelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn lac;
        private CheckBox cB_excel_open;
        private CheckBox cB_archive;
        private Button bExport;
        private DataGridView ps_prcDataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private Label label2;
        private DateTimePicker dTPfrom;
        private DateTimePicker dTPto;
        private CheckBox cBshort;
        private GroupBox groupBox1;
        private Label label6;
        private TextBox tB_FIO;
        private Label label5;
        private TextBox tB_ClipName;
        private Label label4;
        private TextBox tB_Flag;
        private Label label3;
        private TextBox tB_ATS;
        private GroupBox gB_filter;
        private CheckBox cB_out;
        private CheckBox cB_in;
        private Button bUpdate;
        private TabControl tabControl1;
        private GroupBox gBLegenda;
        private ListBox listBox1;
        private GroupBox groupBox2;
        private Label label18;
        private Label l_NoActivity;
        private Label label16;
        private Label label14;
        private GroupBox gB_TelColor;
        private PictureBox pBColorBackLate;
        private Label label12;
        private Label label83;
        private Label label79;
        private PictureBox pBColorBackToday;
        private Label label78;
        private PictureBox pBColorBackRecent;
        private Label label80;
        private PictureBox pBColorBackPrenew;
        private Label label75;
        private PictureBox pBColorBackNew;
        private TabPage tP_Msg;
        private WFCLibMessages.ucMessages ucMessages1;
        private Button bHelpAdmin;
        private Button bHelp;
        private GroupBox groupBox3;
        private Label label11;
        private ListBox lBIntPhone;
        private TabPage tP_StructSearch;
        private Label label20;
        private Label label19;
        private Label label17;
        private Label label1;
        private CheckBox cBabrev;
        private Label l_dep_search;
        private Label label13;
        private Button bDepSearch;
        private NumericUpDown nUD_dep_search;
        private WFCLibCommon.textBoxYuK tBYuK_dep_search;
        private CheckBox cB_UserActivity;
        private CheckBox cB_LastCallEn;
        private Button bPropSave;
        private WFCLibRunStr.ucRunStr ucRunStr1;
        private TextBox tBpAdr;
        private TabPage tPDocument;
        private Label label22;
        private Label label21;
        private Button bDocumentMake;
        private TextBox tBDocumentNumOut;
        private Label label28;
        private DateTimePicker dTPDocumentOut;
        private Label label26;
        private TextBox tBDocumentNumIn;
        private Label label25;
        private DateTimePicker dTPDocumentIn;
        private TextBox tBDocumentIsp;
        private Label label23;
        private TextBox tBDocKomuFam;
        private Label label29;
        private TextBox tBDocumentPodpFIO;
        private Label label31;
        private TextBox tBDocText;
        private Label label30;
        private TextBox tBDocAbout;
        private TextBox tBDocTpl;
        private TextBox tBDocBlank;
        private GroupBox gBAccUD;
        private Label label32;
        private TextBox tBAccSeat;
        private Label label33;
        private TextBox tBAccFIO;
        private Button bDocIspImport;
        private Button bDocKomuList;
        private Button bDocPodpImport;
        private TextBox tBDocumentPodpDolg;
        private Button bDocKomuImport;
        private TextBox tBDocKomuDolg;
        private CheckBox cBDocKomuFem;
        private TextBox tBDocKomuOtc;
        private TextBox tBDocKomuNam;
        private TextBox tBDocKomuFIO;
        private Button bDocBlank;
        private Button bDocTpl;
        private Button bDocIspIDef;
        private Button bDocPodp;
        private Button bNumOut;
        private GroupBox groupBox4;
        private TextBox tBAccDocFolder;
        private Timer timerKM;
        private Button bAccDocFolder;
        private FolderBrowserDialog folderBrowserDialog1;
        private Button bDocBlankFile;
        private OpenFileDialog openFileDialog1;
        private Button bDocumentFolder;

        /// <summary>
        /// Compares the mode name as lower-case text: "suspend" sets PMSuspend, and any other mode,
        /// such as resume, clears it. The timer line is outside the try, so it runs even if the
        /// comparison fails.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            try
            {
                if (e.Mode.ToString().ToLower() == "suspend")
                {
                    PMSuspend = true;
                }
                else
                {
                    PMSuspend = false;
                }
            }
            catch
            { }
            TimerUpdate.Enabled = !PMSuspend;
        }

        /// <summary>
        /// The static power event is subscribed before the designer controls are created.
        /// </summary>
        public FTeleStat(string[] args)
        {
            Microsoft.Win32.SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            InitializeComponent();
        }

        /// <summary>
        /// Exit only posts the shutdown, so when another instance with the same product name runs,
        /// timerReselect is still enabled before the form closes.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (Lb.IsApplicationStarted(Application.ProductName))
            {
                Application.Exit();
            }
            timerReselect.Enabled = true;
        }

        /// <summary>
        /// The progress bars move in fixed steps (20, 50, 80, 90, 100 overall) to show how far
        /// loading has got.
        /// </summary>
        private void Start()
        {
            ucRunStr1.tBRun.Font = new Font("Arial", 8);

            progressBarTotal.Value = 0;
            progressBarItem.Value = 0;
            // Must come first: it sets Lc.sql, UpdateRq and the configuration list checked below.
            GetConfig();
            progressBarTotal.Value = 20;
            progressBarItem.Value = 20;

            // When GetConfig has asked for an update or found no settings, no data is loaded and
            // the program exits.
            if (!UpdateRq && uCbuttonUpdate1.ConfigList != null)
            {
                // clSQL takes the same connection template, so its own queries reach the same
                // server as the adapters.
                clSQL.ConnectionStringTemlate = Lc.sql.ConnectionStringTemlate;

                // All five adapters share the one connection object from Lc.sql.
                configTableAdapter.Connection = Lc.sql.Connection;
                departmentsTableAdapter.Connection = Lc.sql.Connection;
                pSUserTelTableAdapter.Connection = Lc.sql.Connection;
                staffTableAdapter.Connection = Lc.sql.Connection;
                ps_prcTableAdapter.Connection = Lc.sql.Connection;

                try
                {
                    // A failed fill is swallowed; NetErr is cleared only when both fills succeed,
                    // so otherwise it keeps its earlier value.
                    configTableAdapter.Fill(phoneStatDataSet.Config);
                    departmentsTableAdapter.Fill(phoneStatDataSet.Departments);
                    NetErr = false;
                }
                catch
                { }

                progressBarItem.Value = 30;
                StaffFill();
                progressBarItem.Value = 100;
                progressBarTotal.Value = 50;

                pSUserTelFill();
                progressBarItem.Value = 0;
                progressBarTotal.Value = 80;

                pShort = cBshort.Checked;
                // pIO is a bit mask: 1 for incoming and 2 for outgoing, so with both boxes checked
                // it is 3, and with only outgoing it is 2.
                pIO = cB_in.Checked ? 1 : 0;
                pIO |= cB_out.Checked ? 2 : 0;

                // When the filter count is above zero, the update handler is called directly with
                // null event arguments; otherwise the update button and filter group are disabled.
                if (UserTodayFilter() > 0)
                {
                    bUpdate_Click(this, null);
                }
                else
                {
                    bUpdate.Enabled = gB_filter.Enabled = false;
                }
                progressBarTotal.Value = 90;

                BuildStruct();
                progressBarItem.Value = 70;

                // The first tab is selected before the grids are resized and filled.
                tabControl1.SelectedIndex = 0;
                DataGridViewResize(ps_prcDataGridView);
                DataGridViewResize(staffDataGridView);
                StaffShowAll("FIO");

                Get_ps_prcDataGridViewContext();

                stat_use_domain();

                progressBarItem.Value = 100;
                progressBarTotal.Value = 100;

                // Saved messages go to a "messages" folder under the program's start folder.
                ucMessages1.PathToSave = Lb.PathEndSlash(Application.StartupPath, true) + "\\messages";
                Account2Isp();
            }
            else
            {
                Application.Exit();
            }

            // Set on both branches, including after an exit request.
            AppEn = true;
        }


        /// <summary>
        /// Order matters here: defaults first, then ConfigTreat fills the configuration list, then
        /// the list is parsed, then the domain, account, log and session are set up, and finally
        /// account rights decide which admin tabs stay.
        /// </summary>
        private void GetConfig()
        {
            srcMsg = tP_Msg.Text;
            s_RDP = c_RDP;
            dTPfrom.Value = DateTime.Today;
            dTPto.Value = DateTime.Today;

            UserName = Lb.NTUser;
            Lc.Task = Application.ProductName;
            nUD_dep_search.Enabled = false;
            tBYuK_dep_search.InitString = "Подразделение...";
            tBYuK_dep_search.BackColor = Color.Honeydew;
            SysInfoSendTo.Clear();

            Lc.ConfigValue.Server = c_Server;
            Lc.ConfigValue.Database = c_Database;
            // User ID, password and connection template start empty before the update control
            // processes the configuration.
            Lc.ConfigValue.UserID = Lc.ConfigValue.Password = Lc.ConfigValue.ConnectionStringTemlate = "";

            uCbuttonUpdate1.VersionRevision = Application.ProductVersion;
            uCbuttonUpdate1.CmdLineKey = "u";
            uCbuttonUpdate1.ConfigPath = Application.StartupPath;
            uCbuttonUpdate1.LicClass = Lc;

            uCbuttonUpdate1.ConfigTreat(true, true);
            // Built after ConfigTreat, from the version and revision held in Lc.ConfigValue.
            uCbuttonUpdate1.TitlePrefix = "Загрузить " + uCbuttonUpdate1.OutVersion(Lc.ConfigValue.Version, Lc.ConfigValue.Revision, true);

            List<List<string>> al = uCbuttonUpdate1.ConfigList;
            // A missing configuration list ends the program. Exit only posts the shutdown, so
            // GetConfig returns here and Start loads no data.
            if (al == null)
            {
                Application.Exit();
                return;
            }

            // Each entry is a pair: [0] is the key and [1] the value. Keys match exactly and are
            // case-sensitive, unknown keys are ignored, and a repeated key overrides the earlier
            // one.
            for (int i = 0; i < al.Count; i++)
            {
                if (al[i][0] == "ExcelColumnsWidth")
                {
                    s_ExcelColumnsWidth = al[i][1];
                }
                if (al[i][0] == "DataUpdate")
                {
                    // Value in seconds: "60" gives 60000 ms. Text that is not a number, or a
                    // number above 32767, throws out of GetConfig.
                    TimerUpdate.Interval = Convert.ToInt16(al[i][1]) * 1000;
                }
                if (al[i][0] == "TplTitle")
                {
                    s_TplTitle = al[i][1];
                }
                if (al[i][0] == "TelActiveColorBackNew")
                {
                    // Parsed as hexadecimal ARGB; the top byte is alpha, so "FF98FB98" is opaque,
                    // while a six-digit value such as "98FB98" gets alpha 0 and is fully
                    // transparent.
                    clrTelActiveColorBackNew = Color.FromArgb(Convert.ToInt32(al[i][1], 16));
                }
                if (al[i][0] == "TelActiveColorBackPrenew")
                {
                    clrTelActiveColorBackPrenew = Color.FromArgb(Convert.ToInt32(al[i][1], 16));
                }
                if (al[i][0] == "TelActiveColorBackRecent")
                {
                    clrTelActiveColorBackRecent = Color.FromArgb(Convert.ToInt32(al[i][1], 16));
                }
                if (al[i][0] == "TelActiveColorBackToday")
                {
                    clrTelActiveColorBackToday = Color.FromArgb(Convert.ToInt32(al[i][1], 16));
                }
                if (al[i][0] == "TelActiveColorBackLate")
                {
                    clrTelActiveColorBackLate = Color.FromArgb(Convert.ToInt32(al[i][1], 16));
                }
                if (al[i][0] == "TimerUserActivity")
                {
                    // Minutes; also used for timerKM and the label text below.
                    iUserActivity = Convert.ToInt16(al[i][1]);
                }
                if (al[i][0] == "WordTableBorders")
                {
                    // String2Bool also accepts words such as "да" or "+", besides true/false.
                    WordTableBordersEn = String2Bool(al[i][1]);
                }
                if (al[i][0] == "WordStart")
                {
                    WordStartsEn = String2Bool(al[i][1]);
                }
                if (al[i][0] == "WordVisible")
                {
                    WordVisibleEn = String2Bool(al[i][1]);
                }
            }
            // Replaces the "%0" placeholder in the label with the minute count; the placeholder is
            // gone after the first replacement.
            l_NoActivity.Text = Lb.ChangeInStr(l_NoActivity.Text, "%0", Convert.ToString(iUserActivity));
            // Minutes to milliseconds: 5 gives 300000 ms.
            timerKM.Interval = iUserActivity * 60 * 1000;
            string DNSalias = Lc.AliasDNS(al, Lc.DNS.ToLower());
            // When no alias is configured, the lower-case DNS name itself is used to find the root
            // domain.
            DNSalias = DNSalias == "" ? Lc.DNS.ToLower() : DNSalias;
            RootDomain = Lc.RootDomain(al, DNSalias);

            // InitAccount must run before the session is created, since the session takes
            // Acc.EMail.
            InitAccount();
            TitleMake();

            #region TelActiveColorBack
            pBColorBackNew.BackColor = clrTelActiveColorBackNew;
            pBColorBackPrenew.BackColor = clrTelActiveColorBackPrenew;
            pBColorBackRecent.BackColor = clrTelActiveColorBackRecent;
            pBColorBackToday.BackColor = clrTelActiveColorBackToday;
            pBColorBackLate.BackColor = clrTelActiveColorBackLate;
            #endregion

            progressBarItem.Value = 30;
            Lg = new LogClass(Lc.ConfigValue.Database,
                Lc.ConfigValue.Server, Lc.sql.ConnectionStringTemlate, Lc.Task, UserName);

            Ses = new SessionClass(Lc.ConfigValue.Database,
                Lc.ConfigValue.Server, Lc.Task, Lc.sql.ConnectionStringTemlate, Acc.EMail, false);

            // LoadAccount may change UserEnable, so the admin controls are set only after it
            // returns.
            LoadAccount();
            bHelpAdmin.Enabled = b_shell_comp.Visible = b_shell_ip.Visible = Lc.ConfigValue.UserEnable;
            if (!Lc.ConfigValue.UserEnable)
            {
                // Clearing Parent removes the message and admin tabs from view for users without
                // admin rights.
                tP_Msg.Parent = null;
                tPpadmin.Parent = null;
            }

            progressBarItem.Value = 70;
            // Any failure in the start message or the log write is swallowed; the log line is the
            // IP plus the update control's V value.
            try
            {
                MsgStart();
                Lg.Log(Lb.IP + " " + uCbuttonUpdate1.V);
            }
            catch
            { }
            // Read after MsgStart, so the exit request can come from that step.
            if (ExitRq)
                Application.Exit();
        }

        /// <summary>
        /// Fills the account's identity from the environment: user, task, computer name, IP,
        /// directory name and an e-mail derived from the user, DNS and RootDomain.
        /// </summary>
        private void InitAccount()
        {
            Acc.NTUser = UserName;
            Acc.Task = Lc.Task;
            Acc.Computer = Lb.GetComputerName();
            Acc.IP = Lb.GetIP();
            Acc.ADName = Lb.GetADUser(Lc.DNS, UserName);
            Acc.EMail = Lb.DomainToEmail(UserName, Lc.DNS, RootDomain);
        }

        /// <summary>
        /// Connects, checks and reads the account, then scans its property list for the keys SOW,
        /// DocPath and Admin. UserEnable first follows the admin mask, and an Admin property
        /// overrides it. An empty list leaves UserEnable unchanged. An exception silently stops the
        /// rest, including the checkbox updates.
        /// </summary>
        private void LoadAccount()
        {
            try
            {
                Acc.Database = Lc.ConfigValue.Database;
                Acc.Server = Lc.ConfigValue.Server;
                Acc.ConnectionStringTemplate = Lc.sql.ConnectionStringTemlate;
                Acc.Connect();
                Acc.Check();
                Acc.Read();

                tBAccFIO.Text = Acc.FIO;
                tBAccSeat.Text = Acc.Seat;
                // Stays 0 when there is no SOW property, so both permission checkboxes end up
                // unchecked.
                int Granted_prt = 0;
                AcpIdSOW = AcpIdDocPath = 0;
                Acp = Acc.Config();
                if (Acp.Count > 0)
                {
                    Lc.ConfigValue.UserEnable = (Acc.Mask.Admin > 0);
                    for (int i = 0; i < Acp.Count; i++)
                    {
                        if (Acp[i].Key == "SOW")
                        {
                            AcpIdSOW = Acp[i].Id;
                            // The SOW value is an integer bit mask tested against the c_Prop
                            // constants below.
                            Granted_prt = Convert.ToInt32(Acp[i].Value);
                        }
                        if (Acp[i].Key == "DocPath")
                        {
                            AcpIdDocPath = Acp[i].Id;
                            // The document folder comes from the account's DocPath property;
                            // AcpIdDocPath keeps its record id.
                            tBAccDocFolder.Text = Acp[i].Value;
                        }
                        if (Acp[i].Key == "Admin")
                        {
                            Lc.ConfigValue.UserEnable = Lb.object2bool(Acp[i].Value);
                        }
                    }
                }
                cB_LastCallEn.Checked = ((Granted_prt & c_Prop_LastCall) > 0);
                cB_UserActivity.Checked = ((Granted_prt & c_Prop_UserActivity) > 0);
            }
            catch
            { }
        }

        /// <summary>
        /// Convert.ToBoolean handles "true"/"false" in any case, and a null string gives false.
        /// Other text is trimmed, lower-cased and matched against a word list, so " Да " is true,
        /// while "0" or "no" is false.
        /// </summary>
        private bool String2Bool(string sValue)
        {
            bool bResult = false;
            try
            {
                bResult = Convert.ToBoolean(sValue);
            }
            catch
            {
                string s = sValue.Trim().ToLower();
                if (s.Length > 0)
                {
                    if (s == "да" || s == "yes" || s == "ok" || s == "true" || s == "правда" || s == "истина" || s == "+" || s == "1")
                    {
                        bResult = true;
                    }
                }
            }
            return bResult;
        }

    }
}
