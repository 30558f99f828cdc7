using System;
using System.Windows.Forms;

namespace TeleStat
{
    /// <summary>
    /// Форма для просмотра статистики по номерам внутренних телефонов (центр статистики)
    /// </summary>
    public partial class FTeleStat : Form
    {
        /// <summary>
        /// Builds the layout; controls suspend layout until their ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTeleStat));
            this.TimerUpdate = new System.Windows.Forms.Timer(this.components);
            this.PSUserTelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.phoneStatDataSet = new TeleStat.PhoneStatDataSet2();
            this.ps_prcBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.phoneStatDataSet1 = new TeleStat.PhoneStatDataSet2();
            this.staffBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.departmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tVStruct = new System.Windows.Forms.TreeView();
            this.treeViewDid = new System.Windows.Forms.TreeView();
            this.timerReselect = new System.Windows.Forms.Timer(this.components);
            this.bSaveProp = new System.Windows.Forms.Button();
            this.bCancelProp = new System.Windows.Forms.Button();
            this.tBpDep = new System.Windows.Forms.TextBox();
            this.tBpTel = new System.Windows.Forms.TextBox();
            this.tBpFIO = new System.Windows.Forms.TextBox();
            this.tBpEMail = new System.Windows.Forms.TextBox();
            this.pStruct = new System.Windows.Forms.Panel();
            this.bWord = new System.Windows.Forms.Button();
            this.bUpdateStruct = new System.Windows.Forms.Button();
            this.bStructExpandAll = new System.Windows.Forms.Button();
            this.bStructCollapseAll = new System.Windows.Forms.Button();
            this.tCpersonal = new System.Windows.Forms.TabControl();
            this.tPpcard = new System.Windows.Forms.TabPage();
            this.tBpAdr = new System.Windows.Forms.TextBox();
            this.tBpPost = new System.Windows.Forms.TextBox();
            this.pBfoto = new System.Windows.Forms.PictureBox();
            this.tPpadmin = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.b_shell_comp = new System.Windows.Forms.Button();
            this.b_shell_ip = new System.Windows.Forms.Button();
            this.tP_StructSearch = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cBabrev = new System.Windows.Forms.CheckBox();
            this.l_dep_search = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.bDepSearch = new System.Windows.Forms.Button();
            this.nUD_dep_search = new System.Windows.Forms.NumericUpDown();
            this.tBYuK_dep_search = new WFCLibCommon.textBoxYuK();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerStaff = new System.Windows.Forms.Timer(this.components);
            this.progressBarItem = new System.Windows.Forms.ProgressBar();
            this.progressBarTotal = new System.Windows.Forms.ProgressBar();
            this.tableAdapterManager = new TeleStat.PhoneStatDataSet2TableAdapters.TableAdapterManager();
            this.pSUserTelTableAdapter = new TeleStat.PhoneStatDataSet2TableAdapters.PSUserTelTableAdapter();
            this.departmentsTableAdapter = new TeleStat.PhoneStatDataSet2TableAdapters.DepartmentsTableAdapter();
            this.tableAdapterManager1 = new TeleStat.PhoneStatDataSet2TableAdapters.TableAdapterManager();
            this.configBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.configTableAdapter = new TeleStat.PhoneStatDataSet2TableAdapters.ConfigTableAdapter();
            this.staffTableAdapter = new TeleStat.PhoneStatDataSet2TableAdapters.StaffTableAdapter();
            this.ps_prcTableAdapter = new TeleStat.PhoneStatDataSet2TableAdapters.ps_prcTableAdapter();
            this.tP_about = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.bAccDocFolder = new System.Windows.Forms.Button();
            this.tBAccDocFolder = new System.Windows.Forms.TextBox();
            this.gBAccUD = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tBAccSeat = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.tBAccFIO = new System.Windows.Forms.TextBox();
            this.bPropSave = new System.Windows.Forms.Button();
            this.cB_UserActivity = new System.Windows.Forms.CheckBox();
            this.cB_LastCallEn = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lBIntPhone = new System.Windows.Forms.ListBox();
            this.bHelp = new System.Windows.Forms.Button();
            this.bHelpAdmin = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.l_NoActivity = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.gB_TelColor = new System.Windows.Forms.GroupBox();
            this.pBColorBackLate = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.pBColorBackToday = new System.Windows.Forms.PictureBox();
            this.label78 = new System.Windows.Forms.Label();
            this.pBColorBackRecent = new System.Windows.Forms.PictureBox();
            this.label80 = new System.Windows.Forms.Label();
            this.pBColorBackPrenew = new System.Windows.Forms.PictureBox();
            this.label75 = new System.Windows.Forms.Label();
            this.pBColorBackNew = new System.Windows.Forms.PictureBox();
            this.gBLegenda = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.uCbuttonUpdate1 = new WFCLUpdateButton.UCbuttonUpdate();
            this.l_use_domain = new System.Windows.Forms.Label();
            this.lB_use_domain = new System.Windows.Forms.ListBox();
            this.tPList = new System.Windows.Forms.TabPage();
            this.l_search_staff = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.nUD_search_staff = new System.Windows.Forms.NumericUpDown();
            this.bStaffShowAll = new System.Windows.Forms.Button();
            this.tBFindFIO = new System.Windows.Forms.TextBox();
            this.tBFindTelInt = new System.Windows.Forms.TextBox();
            this.tBFindTelExt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.staffDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Foto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pic = new System.Windows.Forms.DataGridViewImageColumn();
            this.departmentsDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tPTeleStat = new System.Windows.Forms.TabPage();
            this.dTPfrom = new System.Windows.Forms.DateTimePicker();
            this.dGV_Tel = new System.Windows.Forms.DataGridView();
            this.intTelDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cB_excel_open = new System.Windows.Forms.CheckBox();
            this.cB_archive = new System.Windows.Forms.CheckBox();
            this.bExport = new System.Windows.Forms.Button();
            this.ps_prcDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.dTPto = new System.Windows.Forms.DateTimePicker();
            this.cBshort = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tB_FIO = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tB_ClipName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tB_Flag = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tB_ATS = new System.Windows.Forms.TextBox();
            this.gB_filter = new System.Windows.Forms.GroupBox();
            this.cB_out = new System.Windows.Forms.CheckBox();
            this.cB_in = new System.Windows.Forms.CheckBox();
            this.bUpdate = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tP_Msg = new System.Windows.Forms.TabPage();
            this.ucMessages1 = new WFCLibMessages.ucMessages();
            this.tPDocument = new System.Windows.Forms.TabPage();
            this.bDocBlankFile = new System.Windows.Forms.Button();
            this.bNumOut = new System.Windows.Forms.Button();
            this.dTPDocumentOut = new System.Windows.Forms.DateTimePicker();
            this.dTPDocumentIn = new System.Windows.Forms.DateTimePicker();
            this.tBDocumentNumOut = new System.Windows.Forms.TextBox();
            this.tBDocumentNumIn = new System.Windows.Forms.TextBox();
            this.bDocPodp = new System.Windows.Forms.Button();
            this.bDocIspIDef = new System.Windows.Forms.Button();
            this.bDocTpl = new System.Windows.Forms.Button();
            this.bDocBlank = new System.Windows.Forms.Button();
            this.tBDocKomuFIO = new System.Windows.Forms.TextBox();
            this.tBDocKomuDolg = new System.Windows.Forms.TextBox();
            this.cBDocKomuFem = new System.Windows.Forms.CheckBox();
            this.tBDocKomuOtc = new System.Windows.Forms.TextBox();
            this.tBDocKomuNam = new System.Windows.Forms.TextBox();
            this.bDocKomuImport = new System.Windows.Forms.Button();
            this.tBDocumentPodpDolg = new System.Windows.Forms.TextBox();
            this.bDocPodpImport = new System.Windows.Forms.Button();
            this.bDocIspImport = new System.Windows.Forms.Button();
            this.bDocKomuList = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.tBDocText = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tBDocAbout = new System.Windows.Forms.TextBox();
            this.tBDocTpl = new System.Windows.Forms.TextBox();
            this.tBDocBlank = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tBDocumentPodpFIO = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tBDocumentIsp = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tBDocKomuFam = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.bDocumentMake = new System.Windows.Forms.Button();
            this.ucRunStr1 = new WFCLibRunStr.ucRunStr();
            this.timerKM = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bDocumentFolder = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PSUserTelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneStatDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ps_prcBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneStatDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentsBindingSource)).BeginInit();
            this.pStruct.SuspendLayout();
            this.tCpersonal.SuspendLayout();
            this.tPpcard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBfoto)).BeginInit();
            this.tPpadmin.SuspendLayout();
            this.tP_StructSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_dep_search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).BeginInit();
            this.tP_about.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gBAccUD.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gB_TelColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackLate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackToday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackRecent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackPrenew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackNew)).BeginInit();
            this.gBLegenda.SuspendLayout();
            this.tPList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_search_staff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentsDataGridView)).BeginInit();
            this.tPTeleStat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Tel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ps_prcDataGridView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.gB_filter.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tP_Msg.SuspendLayout();
            this.tPDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // TimerUpdate
            // 
            this.TimerUpdate.Interval = 10000;
            this.TimerUpdate.Tick += new System.EventHandler(this.TimerUpdate_Tick);
            // 
            // PSUserTelBindingSource
            // 
            this.PSUserTelBindingSource.DataMember = "PSUserTel";
            this.PSUserTelBindingSource.DataSource = this.phoneStatDataSet;
            // 
            // phoneStatDataSet
            // 
            this.phoneStatDataSet.DataSetName = "PhoneStatDataSet2";
            this.phoneStatDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ps_prcBindingSource
            // 
            this.ps_prcBindingSource.DataMember = "ps_prc";
            this.ps_prcBindingSource.DataSource = this.phoneStatDataSet1;
            // 
            // phoneStatDataSet1
            // 
            this.phoneStatDataSet1.DataSetName = "PhoneStatDataSet2";
            this.phoneStatDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // staffBindingSource
            // 
            this.staffBindingSource.DataMember = "Staff";
            this.staffBindingSource.DataSource = this.phoneStatDataSet;
            // 
            // departmentsBindingSource
            // 
            this.departmentsBindingSource.DataMember = "Departments";
            this.departmentsBindingSource.DataSource = this.phoneStatDataSet;
            // 
            // tVStruct
            // 
            this.tVStruct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tVStruct.Location = new System.Drawing.Point(3, 3);
            this.tVStruct.Name = "tVStruct";
            this.tVStruct.Size = new System.Drawing.Size(280, 324);
            this.tVStruct.TabIndex = 14;
            this.tVStruct.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tVStruct_AfterSelect);
            this.tVStruct.Click += new System.EventHandler(this.tVStruct_Click);
            // 
            // treeViewDid
            // 
            this.treeViewDid.Location = new System.Drawing.Point(104, 350);
            this.treeViewDid.Name = "treeViewDid";
            this.treeViewDid.Size = new System.Drawing.Size(121, 97);
            this.treeViewDid.TabIndex = 15;
            this.treeViewDid.Visible = false;
            // 
            // timerReselect
            // 
            this.timerReselect.Interval = 700;
            this.timerReselect.Tick += new System.EventHandler(this.timerReselect_Tick);
            // 
            // bSaveProp
            // 
            this.bSaveProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSaveProp.Location = new System.Drawing.Point(12, 326);
            this.bSaveProp.Name = "bSaveProp";
            this.bSaveProp.Size = new System.Drawing.Size(125, 23);
            this.bSaveProp.TabIndex = 16;
            this.bSaveProp.Text = "Сохранить настройки";
            this.bSaveProp.UseVisualStyleBackColor = true;
            this.bSaveProp.Visible = false;
            // 
            // bCancelProp
            // 
            this.bCancelProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bCancelProp.Location = new System.Drawing.Point(141, 326);
            this.bCancelProp.Name = "bCancelProp";
            this.bCancelProp.Size = new System.Drawing.Size(103, 23);
            this.bCancelProp.TabIndex = 17;
            this.bCancelProp.Text = "Сброс настроек";
            this.bCancelProp.UseVisualStyleBackColor = true;
            this.bCancelProp.Visible = false;
            // 
            // tBpDep
            // 
            this.tBpDep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBpDep.BackColor = System.Drawing.Color.Honeydew;
            this.tBpDep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tBpDep.Location = new System.Drawing.Point(82, -1);
            this.tBpDep.Name = "tBpDep";
            this.tBpDep.Size = new System.Drawing.Size(189, 20);
            this.tBpDep.TabIndex = 22;
            // 
            // tBpTel
            // 
            this.tBpTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBpTel.BackColor = System.Drawing.Color.Honeydew;
            this.tBpTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tBpTel.Location = new System.Drawing.Point(82, 59);
            this.tBpTel.Margin = new System.Windows.Forms.Padding(0);
            this.tBpTel.Name = "tBpTel";
            this.tBpTel.Size = new System.Drawing.Size(189, 20);
            this.tBpTel.TabIndex = 26;
            // 
            // tBpFIO
            // 
            this.tBpFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBpFIO.BackColor = System.Drawing.Color.Honeydew;
            this.tBpFIO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tBpFIO.Location = new System.Drawing.Point(82, 39);
            this.tBpFIO.Margin = new System.Windows.Forms.Padding(0);
            this.tBpFIO.Name = "tBpFIO";
            this.tBpFIO.Size = new System.Drawing.Size(189, 20);
            this.tBpFIO.TabIndex = 25;
            // 
            // tBpEMail
            // 
            this.tBpEMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBpEMail.BackColor = System.Drawing.Color.Honeydew;
            this.tBpEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tBpEMail.ForeColor = System.Drawing.Color.Navy;
            this.tBpEMail.Location = new System.Drawing.Point(82, 99);
            this.tBpEMail.Margin = new System.Windows.Forms.Padding(0);
            this.tBpEMail.Name = "tBpEMail";
            this.tBpEMail.Size = new System.Drawing.Size(189, 20);
            this.tBpEMail.TabIndex = 27;
            this.tBpEMail.DoubleClick += new System.EventHandler(this.tBpEMail_DoubleClick);
            // 
            // pStruct
            // 
            this.pStruct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pStruct.Controls.Add(this.bWord);
            this.pStruct.Controls.Add(this.bUpdateStruct);
            this.pStruct.Controls.Add(this.bStructExpandAll);
            this.pStruct.Controls.Add(this.bStructCollapseAll);
            this.pStruct.Controls.Add(this.tCpersonal);
            this.pStruct.Controls.Add(this.tVStruct);
            this.pStruct.Location = new System.Drawing.Point(1, 2);
            this.pStruct.Name = "pStruct";
            this.pStruct.Size = new System.Drawing.Size(286, 499);
            this.pStruct.TabIndex = 28;
            // 
            // bWord
            // 
            this.bWord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bWord.Enabled = false;
            this.bWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bWord.ForeColor = System.Drawing.Color.RoyalBlue;
            this.bWord.Image = global::TeleStat.Properties.Resources.save16;
            this.bWord.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bWord.Location = new System.Drawing.Point(6, 329);
            this.bWord.Name = "bWord";
            this.bWord.Size = new System.Drawing.Size(122, 24);
            this.bWord.TabIndex = 42;
            this.bWord.Text = "Экспорт Word";
            this.bWord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bWord.UseVisualStyleBackColor = true;
            this.bWord.Click += new System.EventHandler(this.bWord_Click);
            // 
            // bUpdateStruct
            // 
            this.bUpdateStruct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bUpdateStruct.Image = global::TeleStat.Properties.Resources.arrow_cycle16;
            this.bUpdateStruct.Location = new System.Drawing.Point(259, 329);
            this.bUpdateStruct.Name = "bUpdateStruct";
            this.bUpdateStruct.Size = new System.Drawing.Size(24, 24);
            this.bUpdateStruct.TabIndex = 33;
            this.bUpdateStruct.UseVisualStyleBackColor = true;
            this.bUpdateStruct.Click += new System.EventHandler(this.bUpdateStruct_Click);
            // 
            // bStructExpandAll
            // 
            this.bStructExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bStructExpandAll.Image = global::TeleStat.Properties.Resources.bullet_toggle_minus;
            this.bStructExpandAll.Location = new System.Drawing.Point(211, 330);
            this.bStructExpandAll.Margin = new System.Windows.Forms.Padding(0);
            this.bStructExpandAll.Name = "bStructExpandAll";
            this.bStructExpandAll.Size = new System.Drawing.Size(22, 22);
            this.bStructExpandAll.TabIndex = 29;
            this.bStructExpandAll.UseVisualStyleBackColor = true;
            this.bStructExpandAll.Click += new System.EventHandler(this.bStructExpandAll_Click);
            // 
            // bStructCollapseAll
            // 
            this.bStructCollapseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bStructCollapseAll.Image = global::TeleStat.Properties.Resources.bullet_toggle_plus16;
            this.bStructCollapseAll.Location = new System.Drawing.Point(232, 330);
            this.bStructCollapseAll.Margin = new System.Windows.Forms.Padding(0);
            this.bStructCollapseAll.Name = "bStructCollapseAll";
            this.bStructCollapseAll.Size = new System.Drawing.Size(22, 22);
            this.bStructCollapseAll.TabIndex = 28;
            this.bStructCollapseAll.UseVisualStyleBackColor = true;
            this.bStructCollapseAll.Click += new System.EventHandler(this.bStructCollapseAll_Click);
            // 
            // tCpersonal
            // 
            this.tCpersonal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tCpersonal.Controls.Add(this.tPpcard);
            this.tCpersonal.Controls.Add(this.tPpadmin);
            this.tCpersonal.Controls.Add(this.tP_StructSearch);
            this.tCpersonal.Location = new System.Drawing.Point(4, 354);
            this.tCpersonal.Margin = new System.Windows.Forms.Padding(0);
            this.tCpersonal.Name = "tCpersonal";
            this.tCpersonal.SelectedIndex = 0;
            this.tCpersonal.Size = new System.Drawing.Size(279, 142);
            this.tCpersonal.TabIndex = 32;
            // 
            // tPpcard
            // 
            this.tPpcard.Controls.Add(this.tBpAdr);
            this.tPpcard.Controls.Add(this.tBpDep);
            this.tPpcard.Controls.Add(this.tBpPost);
            this.tPpcard.Controls.Add(this.tBpFIO);
            this.tPpcard.Controls.Add(this.pBfoto);
            this.tPpcard.Controls.Add(this.tBpTel);
            this.tPpcard.Controls.Add(this.tBpEMail);
            this.tPpcard.Location = new System.Drawing.Point(4, 22);
            this.tPpcard.Margin = new System.Windows.Forms.Padding(0);
            this.tPpcard.Name = "tPpcard";
            this.tPpcard.Size = new System.Drawing.Size(271, 116);
            this.tPpcard.TabIndex = 0;
            this.tPpcard.Text = "Сотрудник";
            this.tPpcard.UseVisualStyleBackColor = true;
            // 
            // tBpAdr
            // 
            this.tBpAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBpAdr.BackColor = System.Drawing.Color.Honeydew;
            this.tBpAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tBpAdr.Location = new System.Drawing.Point(82, 79);
            this.tBpAdr.Margin = new System.Windows.Forms.Padding(0);
            this.tBpAdr.Name = "tBpAdr";
            this.tBpAdr.Size = new System.Drawing.Size(189, 20);
            this.tBpAdr.TabIndex = 28;
            // 
            // tBpPost
            // 
            this.tBpPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBpPost.BackColor = System.Drawing.Color.Honeydew;
            this.tBpPost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tBpPost.Location = new System.Drawing.Point(82, 19);
            this.tBpPost.Margin = new System.Windows.Forms.Padding(0);
            this.tBpPost.Name = "tBpPost";
            this.tBpPost.Size = new System.Drawing.Size(189, 20);
            this.tBpPost.TabIndex = 24;
            // 
            // pBfoto
            // 
            this.pBfoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBfoto.Location = new System.Drawing.Point(0, 5);
            this.pBfoto.Name = "pBfoto";
            this.pBfoto.Size = new System.Drawing.Size(80, 108);
            this.pBfoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pBfoto.TabIndex = 23;
            this.pBfoto.TabStop = false;
            // 
            // tPpadmin
            // 
            this.tPpadmin.Controls.Add(this.label10);
            this.tPpadmin.Controls.Add(this.b_shell_comp);
            this.tPpadmin.Controls.Add(this.b_shell_ip);
            this.tPpadmin.Location = new System.Drawing.Point(4, 22);
            this.tPpadmin.Name = "tPpadmin";
            this.tPpadmin.Padding = new System.Windows.Forms.Padding(3);
            this.tPpadmin.Size = new System.Drawing.Size(271, 116);
            this.tPpadmin.TabIndex = 1;
            this.tPpadmin.Text = "Администратору";
            this.tPpadmin.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "Предложить помощь:";
            // 
            // b_shell_comp
            // 
            this.b_shell_comp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_shell_comp.Enabled = false;
            this.b_shell_comp.Location = new System.Drawing.Point(6, 26);
            this.b_shell_comp.Name = "b_shell_comp";
            this.b_shell_comp.Size = new System.Drawing.Size(259, 44);
            this.b_shell_comp.TabIndex = 31;
            this.b_shell_comp.Text = "Компьютер";
            this.b_shell_comp.UseVisualStyleBackColor = true;
            this.b_shell_comp.Visible = false;
            this.b_shell_comp.Click += new System.EventHandler(this.b_shell_comp_Click);
            // 
            // b_shell_ip
            // 
            this.b_shell_ip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.b_shell_ip.Enabled = false;
            this.b_shell_ip.Location = new System.Drawing.Point(6, 76);
            this.b_shell_ip.Name = "b_shell_ip";
            this.b_shell_ip.Size = new System.Drawing.Size(259, 39);
            this.b_shell_ip.TabIndex = 30;
            this.b_shell_ip.Text = "IP";
            this.b_shell_ip.UseVisualStyleBackColor = true;
            this.b_shell_ip.Visible = false;
            this.b_shell_ip.Click += new System.EventHandler(this.b_shell_ip_Click);
            // 
            // tP_StructSearch
            // 
            this.tP_StructSearch.Controls.Add(this.label20);
            this.tP_StructSearch.Controls.Add(this.label19);
            this.tP_StructSearch.Controls.Add(this.label17);
            this.tP_StructSearch.Controls.Add(this.label1);
            this.tP_StructSearch.Controls.Add(this.cBabrev);
            this.tP_StructSearch.Controls.Add(this.l_dep_search);
            this.tP_StructSearch.Controls.Add(this.label13);
            this.tP_StructSearch.Controls.Add(this.bDepSearch);
            this.tP_StructSearch.Controls.Add(this.nUD_dep_search);
            this.tP_StructSearch.Controls.Add(this.tBYuK_dep_search);
            this.tP_StructSearch.Location = new System.Drawing.Point(4, 22);
            this.tP_StructSearch.Name = "tP_StructSearch";
            this.tP_StructSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tP_StructSearch.Size = new System.Drawing.Size(271, 116);
            this.tP_StructSearch.TabIndex = 2;
            this.tP_StructSearch.Text = "Поиск орг-ции";
            this.tP_StructSearch.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(107, 1);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 13);
            this.label20.TabIndex = 50;
            this.label20.Text = "Найти:";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 1);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 13);
            this.label19.TabIndex = 49;
            this.label19.Text = "Найдено:";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label17.Location = new System.Drawing.Point(0, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 71);
            this.label17.TabIndex = 48;
            this.label17.Text = "для просмотра результатов увеличивайте или уменьшайте счетчик вхождения";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(110, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 55);
            this.label1.TabIndex = 47;
            this.label1.Text = "для поиска подразделения наберите хотя бы несколько символов в строке поиска и нажмите кнопку \"Поиск\"";
            // 
            // cBabrev
            // 
            this.cBabrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cBabrev.AutoSize = true;
            this.cBabrev.Location = new System.Drawing.Point(110, 38);
            this.cBabrev.Name = "cBabrev";
            this.cBabrev.Size = new System.Drawing.Size(118, 17);
            this.cBabrev.TabIndex = 46;
            this.cBabrev.Text = "аббр.(ЖКХ,ГИЦ...)";
            this.cBabrev.UseVisualStyleBackColor = true;
            this.cBabrev.CheckedChanged += new System.EventHandler(this.cBabrev_CheckedChanged);
            // 
            // l_dep_search
            // 
            this.l_dep_search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_dep_search.Location = new System.Drawing.Point(73, 20);
            this.l_dep_search.Name = "l_dep_search";
            this.l_dep_search.Size = new System.Drawing.Size(29, 13);
            this.l_dep_search.TabIndex = 45;
            this.l_dep_search.Text = "0";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(57, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 13);
            this.label13.TabIndex = 44;
            this.label13.Text = "из";
            // 
            // bDepSearch
            // 
            this.bDepSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDepSearch.Image = global::TeleStat.Properties.Resources.search16;
            this.bDepSearch.Location = new System.Drawing.Point(246, 15);
            this.bDepSearch.Name = "bDepSearch";
            this.bDepSearch.Size = new System.Drawing.Size(24, 24);
            this.bDepSearch.TabIndex = 43;
            this.bDepSearch.UseVisualStyleBackColor = true;
            this.bDepSearch.Click += new System.EventHandler(this.bDepSearch_Click);
            // 
            // nUD_dep_search
            // 
            this.nUD_dep_search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nUD_dep_search.Location = new System.Drawing.Point(7, 17);
            this.nUD_dep_search.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_dep_search.Name = "nUD_dep_search";
            this.nUD_dep_search.Size = new System.Drawing.Size(44, 20);
            this.nUD_dep_search.TabIndex = 42;
            this.nUD_dep_search.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_dep_search.ValueChanged += new System.EventHandler(this.nUD_dep_search_ValueChanged);
            // 
            // tBYuK_dep_search
            // 
            this.tBYuK_dep_search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBYuK_dep_search.BackColor = System.Drawing.Color.Honeydew;
            this.tBYuK_dep_search.Content = "";
            this.tBYuK_dep_search.InitColor = System.Drawing.Color.Gray;
            this.tBYuK_dep_search.InitString = "";
            this.tBYuK_dep_search.Lines = new string[0];
            this.tBYuK_dep_search.Location = new System.Drawing.Point(110, 17);
            this.tBYuK_dep_search.Margin = new System.Windows.Forms.Padding(0);
            this.tBYuK_dep_search.Multiline = false;
            this.tBYuK_dep_search.Name = "tBYuK_dep_search";
            this.tBYuK_dep_search.Size = new System.Drawing.Size(136, 20);
            this.tBYuK_dep_search.TabIndex = 41;
            this.tBYuK_dep_search.TextColor = System.Drawing.Color.Black;
            this.tBYuK_dep_search.ContentChanged += new WFCLibCommon.textBoxYuK.SelectedModeChanged(this.tBYuK_dep_search_ContentChanged);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.DataPropertyName = "SId";
            this.dataGridViewImageColumn1.HeaderText = "Фото";
            this.dataGridViewImageColumn1.Image = global::TeleStat.Properties.Resources.scroll01;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "ТелеСтат";
            this.notifyIcon1.Visible = true;
            // 
            // timerStaff
            // 
            this.timerStaff.Interval = 500;
            this.timerStaff.Tick += new System.EventHandler(this.timerStaff_Tick);
            // 
            // progressBarItem
            // 
            this.progressBarItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarItem.Location = new System.Drawing.Point(1, 500);
            this.progressBarItem.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarItem.Name = "progressBarItem";
            this.progressBarItem.Size = new System.Drawing.Size(814, 3);
            this.progressBarItem.TabIndex = 36;
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarTotal.Location = new System.Drawing.Point(1, 504);
            this.progressBarTotal.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Size = new System.Drawing.Size(814, 3);
            this.progressBarTotal.TabIndex = 37;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.ConfigTableAdapter = null;
            this.tableAdapterManager.Connection = null;
            this.tableAdapterManager.DepartmentsTableAdapter = null;
            this.tableAdapterManager.OrganizationTableAdapter = null;
            this.tableAdapterManager.PhoneStatisticTableAdapter = null;
            this.tableAdapterManager.PhoneStatTodayTableAdapter = null;
            this.tableAdapterManager.PSKatsTableAdapter = null;
            this.tableAdapterManager.PSKdepTableAdapter = null;
            this.tableAdapterManager.PSKflagTableAdapter = null;
            this.tableAdapterManager.PSKphoneTableAdapter = null;
            this.tableAdapterManager.PSUserTelTableAdapter = null;
            this.tableAdapterManager.StaffTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = TeleStat.PhoneStatDataSet2TableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // pSUserTelTableAdapter
            // 
            this.pSUserTelTableAdapter.ClearBeforeFill = true;
            // 
            // departmentsTableAdapter
            // 
            this.departmentsTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager1
            // 
            this.tableAdapterManager1.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager1.ConfigTableAdapter = null;
            this.tableAdapterManager1.DepartmentsTableAdapter = this.departmentsTableAdapter;
            this.tableAdapterManager1.OrganizationTableAdapter = null;
            this.tableAdapterManager1.PhoneStatisticTableAdapter = null;
            this.tableAdapterManager1.PhoneStatTodayTableAdapter = null;
            this.tableAdapterManager1.PSKatsTableAdapter = null;
            this.tableAdapterManager1.PSKdepTableAdapter = null;
            this.tableAdapterManager1.PSKflagTableAdapter = null;
            this.tableAdapterManager1.PSKphoneTableAdapter = null;
            this.tableAdapterManager1.PSUserTelTableAdapter = this.pSUserTelTableAdapter;
            this.tableAdapterManager1.StaffTableAdapter = null;
            this.tableAdapterManager1.UpdateOrder = TeleStat.PhoneStatDataSet2TableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // configBindingSource
            // 
            this.configBindingSource.DataMember = "Config";
            this.configBindingSource.DataSource = this.phoneStatDataSet;
            // 
            // configTableAdapter
            // 
            this.configTableAdapter.ClearBeforeFill = true;
            // 
            // staffTableAdapter
            // 
            this.staffTableAdapter.ClearBeforeFill = true;
            // 
            // ps_prcTableAdapter
            // 
            this.ps_prcTableAdapter.ClearBeforeFill = true;
            // 
            // tP_about
            // 
            this.tP_about.Controls.Add(this.groupBox3);
            this.tP_about.Controls.Add(this.bHelp);
            this.tP_about.Controls.Add(this.bHelpAdmin);
            this.tP_about.Controls.Add(this.groupBox2);
            this.tP_about.Controls.Add(this.gB_TelColor);
            this.tP_about.Controls.Add(this.gBLegenda);
            this.tP_about.Controls.Add(this.uCbuttonUpdate1);
            this.tP_about.Controls.Add(this.l_use_domain);
            this.tP_about.Controls.Add(this.lB_use_domain);
            this.tP_about.Location = new System.Drawing.Point(4, 22);
            this.tP_about.Name = "tP_about";
            this.tP_about.Padding = new System.Windows.Forms.Padding(3);
            this.tP_about.Size = new System.Drawing.Size(521, 473);
            this.tP_about.TabIndex = 2;
            this.tP_about.Text = "Информация";
            this.tP_about.UseVisualStyleBackColor = true;
            this.tP_about.Click += new System.EventHandler(this.tP_about_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.Color.Linen;
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Controls.Add(this.gBAccUD);
            this.groupBox3.Controls.Add(this.bPropSave);
            this.groupBox3.Controls.Add(this.cB_UserActivity);
            this.groupBox3.Controls.Add(this.cB_LastCallEn);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.lBIntPhone);
            this.groupBox3.Location = new System.Drawing.Point(0, 279);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(518, 194);
            this.groupBox3.TabIndex = 75;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Конфигурация";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.bAccDocFolder);
            this.groupBox4.Controls.Add(this.tBAccDocFolder);
            this.groupBox4.Location = new System.Drawing.Point(3, 59);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(435, 45);
            this.groupBox4.TabIndex = 92;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Документы";
            // 
            // bAccDocFolder
            // 
            this.bAccDocFolder.Image = ((System.Drawing.Image)(resources.GetObject("bAccDocFolder.Image")));
            this.bAccDocFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bAccDocFolder.Location = new System.Drawing.Point(4, 14);
            this.bAccDocFolder.Name = "bAccDocFolder";
            this.bAccDocFolder.Size = new System.Drawing.Size(177, 24);
            this.bAccDocFolder.TabIndex = 94;
            this.bAccDocFolder.Text = "Папка хранения документов";
            this.bAccDocFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bAccDocFolder.UseVisualStyleBackColor = true;
            this.bAccDocFolder.Click += new System.EventHandler(this.bAccDocFolder_Click);
            // 
            // tBAccDocFolder
            // 
            this.tBAccDocFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBAccDocFolder.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBAccDocFolder.Location = new System.Drawing.Point(183, 16);
            this.tBAccDocFolder.Name = "tBAccDocFolder";
            this.tBAccDocFolder.Size = new System.Drawing.Size(246, 20);
            this.tBAccDocFolder.TabIndex = 92;
            this.tBAccDocFolder.TextChanged += new System.EventHandler(this.tBAccDocFolder_TextChanged_1);
            // 
            // gBAccUD
            // 
            this.gBAccUD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gBAccUD.Controls.Add(this.label32);
            this.gBAccUD.Controls.Add(this.tBAccSeat);
            this.gBAccUD.Controls.Add(this.label33);
            this.gBAccUD.Controls.Add(this.tBAccFIO);
            this.gBAccUD.Location = new System.Drawing.Point(3, 104);
            this.gBAccUD.Name = "gBAccUD";
            this.gBAccUD.Size = new System.Drawing.Size(435, 57);
            this.gBAccUD.TabIndex = 86;
            this.gBAccUD.TabStop = false;
            this.gBAccUD.Text = "Личная информация";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(5, 40);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 13);
            this.label32.TabIndex = 89;
            this.label32.Text = "Должность";
            // 
            // tBAccSeat
            // 
            this.tBAccSeat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBAccSeat.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBAccSeat.Location = new System.Drawing.Point(98, 37);
            this.tBAccSeat.Name = "tBAccSeat";
            this.tBAccSeat.Size = new System.Drawing.Size(331, 20);
            this.tBAccSeat.TabIndex = 88;
            this.tBAccSeat.TextChanged += new System.EventHandler(this.tBAccSeat_TextChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(5, 19);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(34, 13);
            this.label33.TabIndex = 87;
            this.label33.Text = "ФИО";
            // 
            // tBAccFIO
            // 
            this.tBAccFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBAccFIO.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBAccFIO.Location = new System.Drawing.Point(98, 16);
            this.tBAccFIO.Name = "tBAccFIO";
            this.tBAccFIO.Size = new System.Drawing.Size(331, 20);
            this.tBAccFIO.TabIndex = 86;
            this.tBAccFIO.TextChanged += new System.EventHandler(this.tBAccFIO_TextChanged);
            // 
            // bPropSave
            // 
            this.bPropSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bPropSave.Enabled = false;
            this.bPropSave.Image = global::TeleStat.Properties.Resources.save16;
            this.bPropSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bPropSave.Location = new System.Drawing.Point(3, 167);
            this.bPropSave.Name = "bPropSave";
            this.bPropSave.Size = new System.Drawing.Size(149, 24);
            this.bPropSave.TabIndex = 49;
            this.bPropSave.Text = "Сохранить изменения";
            this.bPropSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bPropSave.UseVisualStyleBackColor = true;
            this.bPropSave.Click += new System.EventHandler(this.bPropSave_Click);
            // 
            // cB_UserActivity
            // 
            this.cB_UserActivity.AutoSize = true;
            this.cB_UserActivity.Location = new System.Drawing.Point(3, 36);
            this.cB_UserActivity.Name = "cB_UserActivity";
            this.cB_UserActivity.Size = new System.Drawing.Size(245, 17);
            this.cB_UserActivity.TabIndex = 48;
            this.cB_UserActivity.Text = "вкл. отображение активности сотрудников";
            this.cB_UserActivity.UseVisualStyleBackColor = true;
            this.cB_UserActivity.CheckedChanged += new System.EventHandler(this.cB_UserActivity_CheckedChanged);
            // 
            // cB_LastCallEn
            // 
            this.cB_LastCallEn.AutoSize = true;
            this.cB_LastCallEn.Location = new System.Drawing.Point(3, 19);
            this.cB_LastCallEn.Name = "cB_LastCallEn";
            this.cB_LastCallEn.Size = new System.Drawing.Size(346, 17);
            this.cB_LastCallEn.TabIndex = 47;
            this.cB_LastCallEn.Text = "вкл. подсветку фона сотрудника (последний активный звонок)";
            this.cB_LastCallEn.UseVisualStyleBackColor = true;
            this.cB_LastCallEn.CheckedChanged += new System.EventHandler(this.cB_LastCallEn_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(468, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Тел.вн.";
            // 
            // lBIntPhone
            // 
            this.lBIntPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.lBIntPhone.FormattingEnabled = true;
            this.lBIntPhone.Location = new System.Drawing.Point(444, 23);
            this.lBIntPhone.Name = "lBIntPhone";
            this.lBIntPhone.Size = new System.Drawing.Size(66, 147);
            this.lBIntPhone.TabIndex = 23;
            // 
            // bHelp
            // 
            this.bHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bHelp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.bHelp.Image = global::TeleStat.Properties.Resources.manual;
            this.bHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bHelp.Location = new System.Drawing.Point(3, 3);
            this.bHelp.Name = "bHelp";
            this.bHelp.Size = new System.Drawing.Size(129, 38);
            this.bHelp.TabIndex = 74;
            this.bHelp.Text = "Инструкция";
            this.bHelp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bHelp.UseVisualStyleBackColor = true;
            this.bHelp.Click += new System.EventHandler(this.bHelp_Click);
            // 
            // bHelpAdmin
            // 
            this.bHelpAdmin.Enabled = false;
            this.bHelpAdmin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bHelpAdmin.ForeColor = System.Drawing.Color.RoyalBlue;
            this.bHelpAdmin.Image = global::TeleStat.Properties.Resources.admin__1_;
            this.bHelpAdmin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bHelpAdmin.Location = new System.Drawing.Point(138, 3);
            this.bHelpAdmin.Name = "bHelpAdmin";
            this.bHelpAdmin.Size = new System.Drawing.Size(160, 38);
            this.bHelpAdmin.TabIndex = 73;
            this.bHelpAdmin.Text = "Администратору";
            this.bHelpAdmin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bHelpAdmin.UseVisualStyleBackColor = true;
            this.bHelpAdmin.Click += new System.EventHandler(this.bHelpAdmin_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.l_NoActivity);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(3, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(377, 60);
            this.groupBox2.TabIndex = 71;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Значения типов шрифтов";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(166, 40);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(67, 13);
            this.label18.TabIndex = 72;
            this.label18.Text = "нет данных.";
            // 
            // l_NoActivity
            // 
            this.l_NoActivity.AutoSize = true;
            this.l_NoActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.l_NoActivity.Location = new System.Drawing.Point(166, 26);
            this.l_NoActivity.Name = "l_NoActivity";
            this.l_NoActivity.Size = new System.Drawing.Size(142, 13);
            this.l_NoActivity.TabIndex = 71;
            this.l_NoActivity.Text = "не активен более %0 мин.;";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label16.Location = new System.Drawing.Point(166, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 13);
            this.label16.TabIndex = 70;
            this.label16.Text = "активен;";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(-3, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(163, 40);
            this.label14.TabIndex = 69;
            this.label14.Text = "Тип шрифта служит для индикации работы сотрудника за компьютером:";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gB_TelColor
            // 
            this.gB_TelColor.Controls.Add(this.pBColorBackLate);
            this.gB_TelColor.Controls.Add(this.label12);
            this.gB_TelColor.Controls.Add(this.label83);
            this.gB_TelColor.Controls.Add(this.label79);
            this.gB_TelColor.Controls.Add(this.pBColorBackToday);
            this.gB_TelColor.Controls.Add(this.label78);
            this.gB_TelColor.Controls.Add(this.pBColorBackRecent);
            this.gB_TelColor.Controls.Add(this.label80);
            this.gB_TelColor.Controls.Add(this.pBColorBackPrenew);
            this.gB_TelColor.Controls.Add(this.label75);
            this.gB_TelColor.Controls.Add(this.pBColorBackNew);
            this.gB_TelColor.Location = new System.Drawing.Point(3, 135);
            this.gB_TelColor.Name = "gB_TelColor";
            this.gB_TelColor.Size = new System.Drawing.Size(221, 116);
            this.gB_TelColor.TabIndex = 70;
            this.gB_TelColor.TabStop = false;
            this.gB_TelColor.Text = "Расшифровка цветовой палитры";
            // 
            // pBColorBackLate
            // 
            this.pBColorBackLate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBColorBackLate.BackColor = System.Drawing.Color.Thistle;
            this.pBColorBackLate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBColorBackLate.Location = new System.Drawing.Point(139, 76);
            this.pBColorBackLate.Name = "pBColorBackLate";
            this.pBColorBackLate.Size = new System.Drawing.Size(14, 14);
            this.pBColorBackLate.TabIndex = 75;
            this.pBColorBackLate.TabStop = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(6, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 71);
            this.label12.TabIndex = 74;
            this.label12.Text = "Цвет фона сотрудника в справочнике означает временной интервал прошедший от последнего звонка:";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label83
            // 
            this.label83.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(156, 76);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(44, 13);
            this.label83.TabIndex = 73;
            this.label83.Text = "> 3 сут.";
            // 
            // label79
            // 
            this.label79.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(155, 62);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(64, 13);
            this.label79.TabIndex = 72;
            this.label79.Text = "1 ч. - 3 сут.;";
            // 
            // pBColorBackToday
            // 
            this.pBColorBackToday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBColorBackToday.BackColor = System.Drawing.Color.LightBlue;
            this.pBColorBackToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBColorBackToday.Location = new System.Drawing.Point(139, 61);
            this.pBColorBackToday.Name = "pBColorBackToday";
            this.pBColorBackToday.Size = new System.Drawing.Size(14, 14);
            this.pBColorBackToday.TabIndex = 71;
            this.pBColorBackToday.TabStop = false;
            // 
            // label78
            // 
            this.label78.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(155, 47);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(63, 13);
            this.label78.TabIndex = 70;
            this.label78.Text = "10-60 мин.;";
            // 
            // pBColorBackRecent
            // 
            this.pBColorBackRecent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBColorBackRecent.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.pBColorBackRecent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBColorBackRecent.Location = new System.Drawing.Point(139, 46);
            this.pBColorBackRecent.Name = "pBColorBackRecent";
            this.pBColorBackRecent.Size = new System.Drawing.Size(14, 14);
            this.pBColorBackRecent.TabIndex = 69;
            this.pBColorBackRecent.TabStop = false;
            // 
            // label80
            // 
            this.label80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(155, 32);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(57, 13);
            this.label80.TabIndex = 68;
            this.label80.Text = "5-10 мин.;";
            // 
            // pBColorBackPrenew
            // 
            this.pBColorBackPrenew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBColorBackPrenew.BackColor = System.Drawing.Color.MediumAquamarine;
            this.pBColorBackPrenew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBColorBackPrenew.Location = new System.Drawing.Point(139, 31);
            this.pBColorBackPrenew.Name = "pBColorBackPrenew";
            this.pBColorBackPrenew.Size = new System.Drawing.Size(14, 14);
            this.pBColorBackPrenew.TabIndex = 67;
            this.pBColorBackPrenew.TabStop = false;
            // 
            // label75
            // 
            this.label75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(155, 17);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(57, 13);
            this.label75.TabIndex = 66;
            this.label75.Text = "до 5 мин.;";
            // 
            // pBColorBackNew
            // 
            this.pBColorBackNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pBColorBackNew.BackColor = System.Drawing.Color.PaleGreen;
            this.pBColorBackNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBColorBackNew.Location = new System.Drawing.Point(139, 16);
            this.pBColorBackNew.Name = "pBColorBackNew";
            this.pBColorBackNew.Size = new System.Drawing.Size(14, 14);
            this.pBColorBackNew.TabIndex = 65;
            this.pBColorBackNew.TabStop = false;
            // 
            // gBLegenda
            // 
            this.gBLegenda.Controls.Add(this.listBox1);
            this.gBLegenda.Location = new System.Drawing.Point(227, 135);
            this.gBLegenda.Name = "gBLegenda";
            this.gBLegenda.Size = new System.Drawing.Size(153, 116);
            this.gBLegenda.TabIndex = 69;
            this.gBLegenda.TabStop = false;
            this.gBLegenda.Text = "Легенда журнала звонков";
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Items.AddRange(new object[] {
            "Статус\tЗвонки",
            "I\tВходящий",
            "О\tИсходящий",
            "IC\tВнутри станции",
            "А\tНепринятый",
            "IT\tВх. переведенный",
            "IA\tВх. непринятый"});
            this.listBox1.Location = new System.Drawing.Point(6, 15);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(145, 95);
            this.listBox1.TabIndex = 0;
            // 
            // uCbuttonUpdate1
            // 
            this.uCbuttonUpdate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uCbuttonUpdate1.CmdLineKey = "updl";
            this.uCbuttonUpdate1.CmdLineKeysHelpPrefix = "";
            this.uCbuttonUpdate1.CmdLineUpdatePause = -1;
            this.uCbuttonUpdate1.CommandLine = null;
            this.uCbuttonUpdate1.ConfigList = null;
            this.uCbuttonUpdate1.ConfigPath = "";
            this.uCbuttonUpdate1.Enable = false;
            this.uCbuttonUpdate1.LicClass = null;
            this.uCbuttonUpdate1.Location = new System.Drawing.Point(415, 3);
            this.uCbuttonUpdate1.LogClass = null;
            this.uCbuttonUpdate1.MessagesEnable = true;
            this.uCbuttonUpdate1.Name = "uCbuttonUpdate1";
            this.uCbuttonUpdate1.Product = "";
            this.uCbuttonUpdate1.Revision = "";
            this.uCbuttonUpdate1.Size = new System.Drawing.Size(99, 38);
            this.uCbuttonUpdate1.TabIndex = 35;
            this.uCbuttonUpdate1.TitlePrefix = "Обновить";
            this.uCbuttonUpdate1.UpdatePath = "";
            this.uCbuttonUpdate1.UpdatePause = 0;
            this.uCbuttonUpdate1.Version = ".0";
            this.uCbuttonUpdate1.VersionRevision = ".0.0";
            this.uCbuttonUpdate1.ConfigListEmpty += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_ConfigListEmpty);
            this.uCbuttonUpdate1.LicClassEmpty += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_LicClassEmpty);
            this.uCbuttonUpdate1.VersionNotFound += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_VersionNotFound);
            this.uCbuttonUpdate1.UpdateShellEmpty += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_UpdateShellEmpty);
            this.uCbuttonUpdate1.VersionUpdatedOK += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_VersionUpdatedOK);
            this.uCbuttonUpdate1.RevisionRq += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_RevisionRq);
            this.uCbuttonUpdate1.VersionRq += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_VersionRq);
            this.uCbuttonUpdate1.UpdateRq += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_UpdateRq);
            this.uCbuttonUpdate1.UpdateButtonRq += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_UpdateButtonRq);
            this.uCbuttonUpdate1.UpdateFailed += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_UpdateFailed);
            this.uCbuttonUpdate1.UpdateTryAgain += new WFCLUpdateButton.UCbuttonUpdate.InterruptRq(this.uCbuttonUpdate1_UpdateTryAgain);
            // 
            // l_use_domain
            // 
            this.l_use_domain.AutoSize = true;
            this.l_use_domain.Location = new System.Drawing.Point(108, 53);
            this.l_use_domain.Name = "l_use_domain";
            this.l_use_domain.Size = new System.Drawing.Size(309, 13);
            this.l_use_domain.TabIndex = 4;
            this.l_use_domain.Text = "Статистика использования по доменам за период (0) дней:";
            // 
            // lB_use_domain
            // 
            this.lB_use_domain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lB_use_domain.BackColor = System.Drawing.Color.LavenderBlush;
            this.lB_use_domain.FormattingEnabled = true;
            this.lB_use_domain.Items.AddRange(new object[] {
            "???"});
            this.lB_use_domain.Location = new System.Drawing.Point(426, 50);
            this.lB_use_domain.MultiColumn = true;
            this.lB_use_domain.Name = "lB_use_domain";
            this.lB_use_domain.Size = new System.Drawing.Size(88, 199);
            this.lB_use_domain.TabIndex = 3;
            // 
            // tPList
            // 
            this.tPList.AutoScroll = true;
            this.tPList.Controls.Add(this.l_search_staff);
            this.tPList.Controls.Add(this.label15);
            this.tPList.Controls.Add(this.nUD_search_staff);
            this.tPList.Controls.Add(this.bStaffShowAll);
            this.tPList.Controls.Add(this.tBFindFIO);
            this.tPList.Controls.Add(this.tBFindTelInt);
            this.tPList.Controls.Add(this.tBFindTelExt);
            this.tPList.Controls.Add(this.label9);
            this.tPList.Controls.Add(this.label8);
            this.tPList.Controls.Add(this.label7);
            this.tPList.Controls.Add(this.staffDataGridView);
            this.tPList.Controls.Add(this.departmentsDataGridView);
            this.tPList.Location = new System.Drawing.Point(4, 22);
            this.tPList.Name = "tPList";
            this.tPList.Padding = new System.Windows.Forms.Padding(3);
            this.tPList.Size = new System.Drawing.Size(521, 473);
            this.tPList.TabIndex = 1;
            this.tPList.Text = "Телефонный справочник";
            this.tPList.UseVisualStyleBackColor = true;
            // 
            // l_search_staff
            // 
            this.l_search_staff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_search_staff.Location = new System.Drawing.Point(60, 452);
            this.l_search_staff.Name = "l_search_staff";
            this.l_search_staff.Size = new System.Drawing.Size(29, 13);
            this.l_search_staff.TabIndex = 56;
            this.l_search_staff.Text = "0";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(44, 452);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(19, 13);
            this.label15.TabIndex = 55;
            this.label15.Text = "из";
            // 
            // nUD_search_staff
            // 
            this.nUD_search_staff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nUD_search_staff.Location = new System.Drawing.Point(0, 450);
            this.nUD_search_staff.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_search_staff.Name = "nUD_search_staff";
            this.nUD_search_staff.Size = new System.Drawing.Size(44, 20);
            this.nUD_search_staff.TabIndex = 54;
            this.nUD_search_staff.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_search_staff.ValueChanged += new System.EventHandler(this.nUD_search_staff_ValueChanged);
            // 
            // bStaffShowAll
            // 
            this.bStaffShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bStaffShowAll.Image = ((System.Drawing.Image)(resources.GetObject("bStaffShowAll.Image")));
            this.bStaffShowAll.Location = new System.Drawing.Point(496, 447);
            this.bStaffShowAll.Name = "bStaffShowAll";
            this.bStaffShowAll.Size = new System.Drawing.Size(24, 24);
            this.bStaffShowAll.TabIndex = 6;
            this.bStaffShowAll.UseVisualStyleBackColor = true;
            this.bStaffShowAll.Click += new System.EventHandler(this.bStaffShowAll_Click);
            // 
            // tBFindFIO
            // 
            this.tBFindFIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tBFindFIO.BackColor = System.Drawing.Color.Honeydew;
            this.tBFindFIO.Location = new System.Drawing.Point(122, 449);
            this.tBFindFIO.Name = "tBFindFIO";
            this.tBFindFIO.Size = new System.Drawing.Size(114, 20);
            this.tBFindFIO.TabIndex = 7;
            this.tBFindFIO.TextChanged += new System.EventHandler(this.tBFindFIO_TextChanged);
            // 
            // tBFindTelInt
            // 
            this.tBFindTelInt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tBFindTelInt.BackColor = System.Drawing.Color.Honeydew;
            this.tBFindTelInt.Location = new System.Drawing.Point(276, 449);
            this.tBFindTelInt.Name = "tBFindTelInt";
            this.tBFindTelInt.Size = new System.Drawing.Size(33, 20);
            this.tBFindTelInt.TabIndex = 9;
            this.tBFindTelInt.TextChanged += new System.EventHandler(this.tBFindTelInt_TextChanged);
            // 
            // tBFindTelExt
            // 
            this.tBFindTelExt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tBFindTelExt.BackColor = System.Drawing.Color.Honeydew;
            this.tBFindTelExt.Location = new System.Drawing.Point(357, 449);
            this.tBFindTelExt.Name = "tBFindTelExt";
            this.tBFindTelExt.Size = new System.Drawing.Size(50, 20);
            this.tBFindTelExt.TabIndex = 11;
            this.tBFindTelExt.TextChanged += new System.EventHandler(this.tBFindTelExt_TextChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(311, 452);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 12;
            this.label9.Text = "тел.внш";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(238, 452);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "тел.вн";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(89, 452);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "ФИО";
            // 
            // staffDataGridView
            // 
            this.staffDataGridView.AllowUserToAddRows = false;
            this.staffDataGridView.AllowUserToDeleteRows = false;
            this.staffDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.staffDataGridView.AutoGenerateColumns = false;
            this.staffDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.staffDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn31,
            this.dataGridViewTextBoxColumn32,
            this.dataGridViewTextBoxColumn30,
            this.Foto,
            this.Pic});
            this.staffDataGridView.DataSource = this.staffBindingSource;
            this.staffDataGridView.Location = new System.Drawing.Point(3, 3);
            this.staffDataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.staffDataGridView.Name = "staffDataGridView";
            this.staffDataGridView.ReadOnly = true;
            this.staffDataGridView.RowHeadersVisible = false;
            this.staffDataGridView.Size = new System.Drawing.Size(514, 444);
            this.staffDataGridView.TabIndex = 1;
            this.staffDataGridView.Click += new System.EventHandler(this.staffDataGridView_Click);
            // 
            // dataGridViewTextBoxColumn24
            // 
            this.dataGridViewTextBoxColumn24.DataPropertyName = "FIO";
            this.dataGridViewTextBoxColumn24.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
            this.dataGridViewTextBoxColumn24.Width = 176;
            // 
            // dataGridViewTextBoxColumn29
            // 
            this.dataGridViewTextBoxColumn29.DataPropertyName = "Seat";
            this.dataGridViewTextBoxColumn29.HeaderText = "Должность";
            this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
            this.dataGridViewTextBoxColumn29.Width = 160;
            // 
            // dataGridViewTextBoxColumn25
            // 
            this.dataGridViewTextBoxColumn25.DataPropertyName = "IntPhone";
            this.dataGridViewTextBoxColumn25.HeaderText = "Тел.вн.";
            this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
            this.dataGridViewTextBoxColumn25.Width = 60;
            // 
            // dataGridViewTextBoxColumn26
            // 
            this.dataGridViewTextBoxColumn26.DataPropertyName = "ExtPhone";
            this.dataGridViewTextBoxColumn26.HeaderText = "Тел.внеш.";
            this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
            this.dataGridViewTextBoxColumn26.Width = 110;
            // 
            // dataGridViewTextBoxColumn27
            // 
            this.dataGridViewTextBoxColumn27.DataPropertyName = "Address";
            this.dataGridViewTextBoxColumn27.HeaderText = "Адрес";
            this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
            this.dataGridViewTextBoxColumn27.Visible = false;
            this.dataGridViewTextBoxColumn27.Width = 127;
            // 
            // dataGridViewTextBoxColumn28
            // 
            this.dataGridViewTextBoxColumn28.DataPropertyName = "EMail";
            this.dataGridViewTextBoxColumn28.HeaderText = "EMail";
            this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
            this.dataGridViewTextBoxColumn28.Visible = false;
            this.dataGridViewTextBoxColumn28.Width = 113;
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "SId";
            this.dataGridViewTextBoxColumn22.HeaderText = "SId";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            this.dataGridViewTextBoxColumn22.Visible = false;
            // 
            // dataGridViewTextBoxColumn23
            // 
            this.dataGridViewTextBoxColumn23.DataPropertyName = "Did";
            this.dataGridViewTextBoxColumn23.HeaderText = "Did";
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            this.dataGridViewTextBoxColumn23.Visible = false;
            // 
            // dataGridViewTextBoxColumn31
            // 
            this.dataGridViewTextBoxColumn31.DataPropertyName = "Priority";
            this.dataGridViewTextBoxColumn31.HeaderText = "Priority";
            this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
            this.dataGridViewTextBoxColumn31.Visible = false;
            // 
            // dataGridViewTextBoxColumn32
            // 
            this.dataGridViewTextBoxColumn32.DataPropertyName = "NumberGov";
            this.dataGridViewTextBoxColumn32.HeaderText = "NumberGov";
            this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
            this.dataGridViewTextBoxColumn32.Visible = false;
            // 
            // dataGridViewTextBoxColumn30
            // 
            this.dataGridViewTextBoxColumn30.DataPropertyName = "pid";
            this.dataGridViewTextBoxColumn30.HeaderText = "pid";
            this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
            this.dataGridViewTextBoxColumn30.Visible = false;
            // 
            // Foto
            // 
            this.Foto.DataPropertyName = "Foto";
            this.Foto.HeaderText = "Foto";
            this.Foto.Name = "Foto";
            this.Foto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Foto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Foto.Visible = false;
            // 
            // Pic
            // 
            this.Pic.DataPropertyName = "SId";
            this.Pic.HeaderText = "Фото";
            this.Pic.Image = global::TeleStat.Properties.Resources.scroll01;
            this.Pic.Name = "Pic";
            this.Pic.ReadOnly = true;
            this.Pic.Visible = false;
            // 
            // departmentsDataGridView
            // 
            this.departmentsDataGridView.AllowUserToAddRows = false;
            this.departmentsDataGridView.AutoGenerateColumns = false;
            this.departmentsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.departmentsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn18});
            this.departmentsDataGridView.DataSource = this.departmentsBindingSource;
            this.departmentsDataGridView.Location = new System.Drawing.Point(1, 363);
            this.departmentsDataGridView.Name = "departmentsDataGridView";
            this.departmentsDataGridView.Size = new System.Drawing.Size(452, 40);
            this.departmentsDataGridView.TabIndex = 0;
            this.departmentsDataGridView.Visible = false;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.DataPropertyName = "Did";
            this.dataGridViewTextBoxColumn15.HeaderText = "Did";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.DataPropertyName = "PId";
            this.dataGridViewTextBoxColumn17.HeaderText = "PId";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "Sort";
            this.dataGridViewTextBoxColumn21.HeaderText = "Sort";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn16.HeaderText = "Name";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "Address";
            this.dataGridViewTextBoxColumn19.HeaderText = "Address";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "Chief";
            this.dataGridViewTextBoxColumn20.HeaderText = "Chief";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "Bind";
            this.dataGridViewTextBoxColumn18.HeaderText = "Bind";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // tPTeleStat
            // 
            this.tPTeleStat.AutoScroll = true;
            this.tPTeleStat.Controls.Add(this.dTPfrom);
            this.tPTeleStat.Controls.Add(this.dGV_Tel);
            this.tPTeleStat.Controls.Add(this.cB_excel_open);
            this.tPTeleStat.Controls.Add(this.cB_archive);
            this.tPTeleStat.Controls.Add(this.bExport);
            this.tPTeleStat.Controls.Add(this.ps_prcDataGridView);
            this.tPTeleStat.Controls.Add(this.label2);
            this.tPTeleStat.Controls.Add(this.dTPto);
            this.tPTeleStat.Controls.Add(this.cBshort);
            this.tPTeleStat.Controls.Add(this.groupBox1);
            this.tPTeleStat.Controls.Add(this.gB_filter);
            this.tPTeleStat.Controls.Add(this.bUpdate);
            this.tPTeleStat.Location = new System.Drawing.Point(4, 22);
            this.tPTeleStat.Name = "tPTeleStat";
            this.tPTeleStat.Padding = new System.Windows.Forms.Padding(3);
            this.tPTeleStat.Size = new System.Drawing.Size(521, 473);
            this.tPTeleStat.TabIndex = 0;
            this.tPTeleStat.Text = "Журнал звонков";
            this.tPTeleStat.UseVisualStyleBackColor = true;
            // 
            // dTPfrom
            // 
            this.dTPfrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dTPfrom.CalendarMonthBackground = System.Drawing.Color.Ivory;
            this.dTPfrom.Enabled = false;
            this.dTPfrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPfrom.Location = new System.Drawing.Point(69, 391);
            this.dTPfrom.Name = "dTPfrom";
            this.dTPfrom.Size = new System.Drawing.Size(96, 20);
            this.dTPfrom.TabIndex = 15;
            this.dTPfrom.ValueChanged += new System.EventHandler(this.dTPfrom_ValueChanged);
            // 
            // dGV_Tel
            // 
            this.dGV_Tel.AllowUserToAddRows = false;
            this.dGV_Tel.AllowUserToDeleteRows = false;
            this.dGV_Tel.AllowUserToOrderColumns = true;
            this.dGV_Tel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dGV_Tel.AutoGenerateColumns = false;
            this.dGV_Tel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_Tel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.intTelDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn1,
            this.lac});
            this.dGV_Tel.DataSource = this.PSUserTelBindingSource;
            this.dGV_Tel.Location = new System.Drawing.Point(-6, 266);
            this.dGV_Tel.Name = "dGV_Tel";
            this.dGV_Tel.RowHeadersVisible = false;
            this.dGV_Tel.ShowEditingIcon = false;
            this.dGV_Tel.Size = new System.Drawing.Size(269, 62);
            this.dGV_Tel.TabIndex = 4;
            this.dGV_Tel.Visible = false;
            // 
            // intTelDataGridViewTextBoxColumn
            // 
            this.intTelDataGridViewTextBoxColumn.DataPropertyName = "IntTel";
            this.intTelDataGridViewTextBoxColumn.HeaderText = "Тел №";
            this.intTelDataGridViewTextBoxColumn.Name = "intTelDataGridViewTextBoxColumn";
            this.intTelDataGridViewTextBoxColumn.Width = 64;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "UserName";
            this.dataGridViewTextBoxColumn1.HeaderText = "UserName";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // lac
            // 
            this.lac.DataPropertyName = "lac";
            this.lac.HeaderText = "lac";
            this.lac.Name = "lac";
            // 
            // cB_excel_open
            // 
            this.cB_excel_open.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cB_excel_open.AutoSize = true;
            this.cB_excel_open.Location = new System.Drawing.Point(412, 394);
            this.cB_excel_open.Name = "cB_excel_open";
            this.cB_excel_open.Size = new System.Drawing.Size(52, 17);
            this.cB_excel_open.TabIndex = 20;
            this.cB_excel_open.Text = "откр.";
            this.cB_excel_open.UseVisualStyleBackColor = true;
            // 
            // cB_archive
            // 
            this.cB_archive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cB_archive.AutoSize = true;
            this.cB_archive.Location = new System.Drawing.Point(7, 392);
            this.cB_archive.Name = "cB_archive";
            this.cB_archive.Size = new System.Drawing.Size(64, 17);
            this.cB_archive.TabIndex = 19;
            this.cB_archive.Text = "архив с";
            this.cB_archive.UseVisualStyleBackColor = true;
            this.cB_archive.CheckedChanged += new System.EventHandler(this.cB_archive_CheckedChanged);
            // 
            // bExport
            // 
            this.bExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bExport.ForeColor = System.Drawing.Color.RoyalBlue;
            this.bExport.Image = global::TeleStat.Properties.Resources.save16;
            this.bExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bExport.Location = new System.Drawing.Point(288, 390);
            this.bExport.Name = "bExport";
            this.bExport.Size = new System.Drawing.Size(124, 24);
            this.bExport.TabIndex = 18;
            this.bExport.Text = "Экспорт Excel";
            this.bExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bExport.UseVisualStyleBackColor = true;
            this.bExport.Click += new System.EventHandler(this.bExport_Click);
            // 
            // ps_prcDataGridView
            // 
            this.ps_prcDataGridView.AllowUserToAddRows = false;
            this.ps_prcDataGridView.AllowUserToDeleteRows = false;
            this.ps_prcDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ps_prcDataGridView.AutoGenerateColumns = false;
            this.ps_prcDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ps_prcDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn34,
            this.dataGridViewTextBoxColumn47,
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn42,
            this.dataGridViewTextBoxColumn45,
            this.dataGridViewTextBoxColumn46,
            this.dataGridViewTextBoxColumn49,
            this.dataGridViewTextBoxColumn48,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewTextBoxColumn44,
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn36,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40,
            this.dataGridViewTextBoxColumn41,
            this.dataGridViewTextBoxColumn43,
            this.dataGridViewTextBoxColumn50});
            this.ps_prcDataGridView.DataSource = this.ps_prcBindingSource;
            this.ps_prcDataGridView.Location = new System.Drawing.Point(6, 3);
            this.ps_prcDataGridView.Name = "ps_prcDataGridView";
            this.ps_prcDataGridView.RowHeadersVisible = false;
            this.ps_prcDataGridView.Size = new System.Drawing.Size(512, 385);
            this.ps_prcDataGridView.TabIndex = 16;
            this.ps_prcDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ps_prcDataGridView_CellContentClick);
            this.ps_prcDataGridView.Click += new System.EventHandler(this.ps_prcDataGridView_Click);
            this.ps_prcDataGridView.DoubleClick += new System.EventHandler(this.ps_prcDataGridView_DoubleClick);
            // 
            // dataGridViewTextBoxColumn34
            // 
            this.dataGridViewTextBoxColumn34.DataPropertyName = "TalkTime";
            this.dataGridViewTextBoxColumn34.HeaderText = "Дата/время";
            this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
            // 
            // dataGridViewTextBoxColumn47
            // 
            this.dataGridViewTextBoxColumn47.DataPropertyName = "Phone";
            this.dataGridViewTextBoxColumn47.HeaderText = "Тел. абон.";
            this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
            // 
            // dataGridViewTextBoxColumn37
            // 
            this.dataGridViewTextBoxColumn37.DataPropertyName = "Talk";
            this.dataGridViewTextBoxColumn37.HeaderText = "Длит";
            this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
            this.dataGridViewTextBoxColumn37.Width = 40;
            // 
            // dataGridViewTextBoxColumn42
            // 
            this.dataGridViewTextBoxColumn42.DataPropertyName = "FIO";
            this.dataGridViewTextBoxColumn42.HeaderText = "Ф.И.О.";
            this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
            this.dataGridViewTextBoxColumn42.Width = 180;
            // 
            // dataGridViewTextBoxColumn45
            // 
            this.dataGridViewTextBoxColumn45.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn45.HeaderText = "Подразделение";
            this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
            this.dataGridViewTextBoxColumn45.Visible = false;
            this.dataGridViewTextBoxColumn45.Width = 180;
            // 
            // dataGridViewTextBoxColumn46
            // 
            this.dataGridViewTextBoxColumn46.DataPropertyName = "Seat";
            this.dataGridViewTextBoxColumn46.HeaderText = "Должность";
            this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
            this.dataGridViewTextBoxColumn46.Visible = false;
            this.dataGridViewTextBoxColumn46.Width = 140;
            // 
            // dataGridViewTextBoxColumn49
            // 
            this.dataGridViewTextBoxColumn49.DataPropertyName = "InOut";
            this.dataGridViewTextBoxColumn49.HeaderText = "Вх";
            this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
            this.dataGridViewTextBoxColumn49.Width = 30;
            // 
            // dataGridViewTextBoxColumn48
            // 
            this.dataGridViewTextBoxColumn48.DataPropertyName = "MyPhone";
            this.dataGridViewTextBoxColumn48.HeaderText = "Тел.";
            this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
            this.dataGridViewTextBoxColumn48.Width = 40;
            // 
            // dataGridViewTextBoxColumn38
            // 
            this.dataGridViewTextBoxColumn38.DataPropertyName = "Flag";
            this.dataGridViewTextBoxColumn38.HeaderText = "Flag";
            this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
            this.dataGridViewTextBoxColumn38.Visible = false;
            // 
            // dataGridViewTextBoxColumn44
            // 
            this.dataGridViewTextBoxColumn44.DataPropertyName = "Address";
            this.dataGridViewTextBoxColumn44.HeaderText = "Address";
            this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
            this.dataGridViewTextBoxColumn44.Visible = false;
            // 
            // dataGridViewTextBoxColumn33
            // 
            this.dataGridViewTextBoxColumn33.DataPropertyName = "idATS";
            this.dataGridViewTextBoxColumn33.HeaderText = "idATS";
            this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
            this.dataGridViewTextBoxColumn33.Visible = false;
            // 
            // dataGridViewTextBoxColumn35
            // 
            this.dataGridViewTextBoxColumn35.DataPropertyName = "IntPhone";
            this.dataGridViewTextBoxColumn35.HeaderText = "IntPhone";
            this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
            this.dataGridViewTextBoxColumn35.Visible = false;
            // 
            // dataGridViewTextBoxColumn36
            // 
            this.dataGridViewTextBoxColumn36.DataPropertyName = "Trunc";
            this.dataGridViewTextBoxColumn36.HeaderText = "Trunc";
            this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
            this.dataGridViewTextBoxColumn36.Visible = false;
            // 
            // dataGridViewTextBoxColumn39
            // 
            this.dataGridViewTextBoxColumn39.DataPropertyName = "ToPhone";
            this.dataGridViewTextBoxColumn39.HeaderText = "ToPhone";
            this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
            this.dataGridViewTextBoxColumn39.Visible = false;
            // 
            // dataGridViewTextBoxColumn40
            // 
            this.dataGridViewTextBoxColumn40.DataPropertyName = "ClipPhone";
            this.dataGridViewTextBoxColumn40.HeaderText = "ClipPhone";
            this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
            this.dataGridViewTextBoxColumn40.Visible = false;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.DataPropertyName = "ClipName";
            this.dataGridViewTextBoxColumn41.HeaderText = "ClipName";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.Visible = false;
            // 
            // dataGridViewTextBoxColumn43
            // 
            this.dataGridViewTextBoxColumn43.DataPropertyName = "EMail";
            this.dataGridViewTextBoxColumn43.HeaderText = "EMail";
            this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
            this.dataGridViewTextBoxColumn43.Visible = false;
            // 
            // dataGridViewTextBoxColumn50
            // 
            this.dataGridViewTextBoxColumn50.DataPropertyName = "SId";
            this.dataGridViewTextBoxColumn50.HeaderText = "SId";
            this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
            this.dataGridViewTextBoxColumn50.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 394);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "по";
            // 
            // dTPto
            // 
            this.dTPto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dTPto.CalendarMonthBackground = System.Drawing.Color.Ivory;
            this.dTPto.Enabled = false;
            this.dTPto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPto.Location = new System.Drawing.Point(190, 392);
            this.dTPto.Name = "dTPto";
            this.dTPto.Size = new System.Drawing.Size(92, 20);
            this.dTPto.TabIndex = 14;
            this.dTPto.ValueChanged += new System.EventHandler(this.dTPto_ValueChanged);
            // 
            // cBshort
            // 
            this.cBshort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cBshort.AutoSize = true;
            this.cBshort.Checked = true;
            this.cBshort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBshort.Location = new System.Drawing.Point(467, 393);
            this.cBshort.Name = "cBshort";
            this.cBshort.Size = new System.Drawing.Size(57, 17);
            this.cBshort.TabIndex = 13;
            this.cBshort.Text = "сжать";
            this.cBshort.UseVisualStyleBackColor = true;
            this.cBshort.CheckedChanged += new System.EventHandler(this.cBshort_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.LavenderBlush;
            this.groupBox1.Controls.Add(this.tB_FIO);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tB_ClipName);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tB_Flag);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tB_ATS);
            this.groupBox1.Location = new System.Drawing.Point(6, 413);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 56);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Детализация выбранной записи";
            // 
            // tB_FIO
            // 
            this.tB_FIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_FIO.Location = new System.Drawing.Point(40, 30);
            this.tB_FIO.Name = "tB_FIO";
            this.tB_FIO.Size = new System.Drawing.Size(205, 20);
            this.tB_FIO.TabIndex = 21;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(-3, 33);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Ф.И.О.";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(249, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Абонент";
            // 
            // tB_ClipName
            // 
            this.tB_ClipName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_ClipName.Location = new System.Drawing.Point(301, 30);
            this.tB_ClipName.Name = "tB_ClipName";
            this.tB_ClipName.Size = new System.Drawing.Size(84, 20);
            this.tB_ClipName.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(312, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Статус";
            // 
            // tB_Flag
            // 
            this.tB_Flag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_Flag.Location = new System.Drawing.Point(356, 7);
            this.tB_Flag.Name = "tB_Flag";
            this.tB_Flag.Size = new System.Drawing.Size(29, 20);
            this.tB_Flag.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(229, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "АТС";
            // 
            // tB_ATS
            // 
            this.tB_ATS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tB_ATS.Location = new System.Drawing.Point(260, 7);
            this.tB_ATS.Name = "tB_ATS";
            this.tB_ATS.Size = new System.Drawing.Size(42, 20);
            this.tB_ATS.TabIndex = 15;
            // 
            // gB_filter
            // 
            this.gB_filter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gB_filter.BackColor = System.Drawing.Color.LightYellow;
            this.gB_filter.Controls.Add(this.cB_out);
            this.gB_filter.Controls.Add(this.cB_in);
            this.gB_filter.Location = new System.Drawing.Point(392, 413);
            this.gB_filter.Name = "gB_filter";
            this.gB_filter.Size = new System.Drawing.Size(93, 56);
            this.gB_filter.TabIndex = 5;
            this.gB_filter.TabStop = false;
            this.gB_filter.Text = "Фильтр";
            // 
            // cB_out
            // 
            this.cB_out.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cB_out.AutoSize = true;
            this.cB_out.Checked = true;
            this.cB_out.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_out.Location = new System.Drawing.Point(6, 33);
            this.cB_out.Name = "cB_out";
            this.cB_out.Size = new System.Drawing.Size(82, 17);
            this.cB_out.TabIndex = 5;
            this.cB_out.Text = "исходящие";
            this.cB_out.UseVisualStyleBackColor = true;
            this.cB_out.CheckedChanged += new System.EventHandler(this.cB_out_CheckedChanged);
            // 
            // cB_in
            // 
            this.cB_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cB_in.AutoSize = true;
            this.cB_in.Checked = true;
            this.cB_in.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_in.Location = new System.Drawing.Point(6, 16);
            this.cB_in.Name = "cB_in";
            this.cB_in.Size = new System.Drawing.Size(76, 17);
            this.cB_in.TabIndex = 4;
            this.cB_in.Text = "входящие";
            this.cB_in.UseVisualStyleBackColor = true;
            this.cB_in.CheckedChanged += new System.EventHandler(this.cB_in_CheckedChanged);
            // 
            // bUpdate
            // 
            this.bUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bUpdate.Image = global::TeleStat.Properties.Resources.arrow_cycle16;
            this.bUpdate.Location = new System.Drawing.Point(491, 444);
            this.bUpdate.Name = "bUpdate";
            this.bUpdate.Size = new System.Drawing.Size(24, 24);
            this.bUpdate.TabIndex = 1;
            this.bUpdate.UseVisualStyleBackColor = true;
            this.bUpdate.Click += new System.EventHandler(this.bUpdate_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tPTeleStat);
            this.tabControl1.Controls.Add(this.tPList);
            this.tabControl1.Controls.Add(this.tP_about);
            this.tabControl1.Controls.Add(this.tP_Msg);
            this.tabControl1.Controls.Add(this.tPDocument);
            this.tabControl1.Location = new System.Drawing.Point(287, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(529, 499);
            this.tabControl1.TabIndex = 13;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tP_Msg
            // 
            this.tP_Msg.Controls.Add(this.ucMessages1);
            this.tP_Msg.Location = new System.Drawing.Point(4, 22);
            this.tP_Msg.Name = "tP_Msg";
            this.tP_Msg.Padding = new System.Windows.Forms.Padding(3);
            this.tP_Msg.Size = new System.Drawing.Size(521, 473);
            this.tP_Msg.TabIndex = 3;
            this.tP_Msg.Text = "Сообщения";
            this.tP_Msg.UseVisualStyleBackColor = true;
            this.tP_Msg.Click += new System.EventHandler(this.tP_Msg_Click);
            // 
            // ucMessages1
            // 
            this.ucMessages1.Admin = false;
            this.ucMessages1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucMessages1.Location = new System.Drawing.Point(-1, 1);
            this.ucMessages1.Name = "ucMessages1";
            this.ucMessages1.PathToSave = "C:\\Program Files\\Microsoft Visual Studio 12.0\\Common7\\IDE\\messages";
            this.ucMessages1.ReloadInterval = 60;
            this.ucMessages1.Size = new System.Drawing.Size(522, 476);
            this.ucMessages1.TabIndex = 34;
            this.ucMessages1.TimerEnable = false;
            this.ucMessages1.To = "";
            this.ucMessages1.InfoListRequested += new WFCLibMessages.ucMessages.InfoListReqHdl(this.ucMessages1_InfoListRequested);
            this.ucMessages1.WarningListRequested += new WFCLibMessages.ucMessages.SelectedModeChanged(this.ucMessages1_WarningListRequested);
            this.ucMessages1.NewMessagesIncame += new WFCLibMessages.ucMessages.SelectedModeChanged(this.ucMessages1_NewMessagesIncame);
            this.ucMessages1.UpdateRequested += new WFCLibMessages.ucMessages.SelectedModeChanged(this.ucMessages1_UpdateRequested);
            this.ucMessages1.SysInfoRequested += new WFCLibMessages.ucMessages.SelectedModeChanged(this.ucMessages1_SysInfoRequested);
            // 
            // tPDocument
            // 
            this.tPDocument.Controls.Add(this.bDocumentFolder);
            this.tPDocument.Controls.Add(this.bDocBlankFile);
            this.tPDocument.Controls.Add(this.bNumOut);
            this.tPDocument.Controls.Add(this.dTPDocumentOut);
            this.tPDocument.Controls.Add(this.dTPDocumentIn);
            this.tPDocument.Controls.Add(this.tBDocumentNumOut);
            this.tPDocument.Controls.Add(this.tBDocumentNumIn);
            this.tPDocument.Controls.Add(this.bDocPodp);
            this.tPDocument.Controls.Add(this.bDocIspIDef);
            this.tPDocument.Controls.Add(this.bDocTpl);
            this.tPDocument.Controls.Add(this.bDocBlank);
            this.tPDocument.Controls.Add(this.tBDocKomuFIO);
            this.tPDocument.Controls.Add(this.tBDocKomuDolg);
            this.tPDocument.Controls.Add(this.cBDocKomuFem);
            this.tPDocument.Controls.Add(this.tBDocKomuOtc);
            this.tPDocument.Controls.Add(this.tBDocKomuNam);
            this.tPDocument.Controls.Add(this.bDocKomuImport);
            this.tPDocument.Controls.Add(this.tBDocumentPodpDolg);
            this.tPDocument.Controls.Add(this.bDocPodpImport);
            this.tPDocument.Controls.Add(this.bDocIspImport);
            this.tPDocument.Controls.Add(this.bDocKomuList);
            this.tPDocument.Controls.Add(this.label31);
            this.tPDocument.Controls.Add(this.tBDocText);
            this.tPDocument.Controls.Add(this.label30);
            this.tPDocument.Controls.Add(this.tBDocAbout);
            this.tPDocument.Controls.Add(this.tBDocTpl);
            this.tPDocument.Controls.Add(this.tBDocBlank);
            this.tPDocument.Controls.Add(this.label29);
            this.tPDocument.Controls.Add(this.tBDocumentPodpFIO);
            this.tPDocument.Controls.Add(this.label28);
            this.tPDocument.Controls.Add(this.label26);
            this.tPDocument.Controls.Add(this.label25);
            this.tPDocument.Controls.Add(this.tBDocumentIsp);
            this.tPDocument.Controls.Add(this.label23);
            this.tPDocument.Controls.Add(this.tBDocKomuFam);
            this.tPDocument.Controls.Add(this.label22);
            this.tPDocument.Controls.Add(this.label21);
            this.tPDocument.Controls.Add(this.bDocumentMake);
            this.tPDocument.Location = new System.Drawing.Point(4, 22);
            this.tPDocument.Name = "tPDocument";
            this.tPDocument.Padding = new System.Windows.Forms.Padding(3);
            this.tPDocument.Size = new System.Drawing.Size(521, 473);
            this.tPDocument.TabIndex = 4;
            this.tPDocument.Text = "Документ";
            this.tPDocument.UseVisualStyleBackColor = true;
            // 
            // bDocBlankFile
            // 
            this.bDocBlankFile.Image = ((System.Drawing.Image)(resources.GetObject("bDocBlankFile.Image")));
            this.bDocBlankFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDocBlankFile.Location = new System.Drawing.Point(1, 1);
            this.bDocBlankFile.Name = "bDocBlankFile";
            this.bDocBlankFile.Size = new System.Drawing.Size(65, 24);
            this.bDocBlankFile.TabIndex = 118;
            this.bDocBlankFile.Text = "Бланк";
            this.bDocBlankFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bDocBlankFile.UseVisualStyleBackColor = true;
            this.bDocBlankFile.Click += new System.EventHandler(this.bDocBlankFile_Click);
            // 
            // bNumOut
            // 
            this.bNumOut.Location = new System.Drawing.Point(1, 73);
            this.bNumOut.Name = "bNumOut";
            this.bNumOut.Size = new System.Drawing.Size(49, 24);
            this.bNumOut.TabIndex = 117;
            this.bNumOut.Text = "Исх.№";
            this.bNumOut.UseVisualStyleBackColor = true;
            this.bNumOut.Click += new System.EventHandler(this.bNumOut_Click);
            // 
            // dTPDocumentOut
            // 
            this.dTPDocumentOut.CalendarMonthBackground = System.Drawing.Color.Ivory;
            this.dTPDocumentOut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPDocumentOut.Location = new System.Drawing.Point(138, 75);
            this.dTPDocumentOut.Name = "dTPDocumentOut";
            this.dTPDocumentOut.Size = new System.Drawing.Size(92, 20);
            this.dTPDocumentOut.TabIndex = 90;
            // 
            // dTPDocumentIn
            // 
            this.dTPDocumentIn.CalendarMonthBackground = System.Drawing.Color.Ivory;
            this.dTPDocumentIn.Enabled = false;
            this.dTPDocumentIn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dTPDocumentIn.Location = new System.Drawing.Point(138, 54);
            this.dTPDocumentIn.Name = "dTPDocumentIn";
            this.dTPDocumentIn.Size = new System.Drawing.Size(92, 20);
            this.dTPDocumentIn.TabIndex = 86;
            // 
            // tBDocumentNumOut
            // 
            this.tBDocumentNumOut.BackColor = System.Drawing.Color.SeaShell;
            this.tBDocumentNumOut.Location = new System.Drawing.Point(51, 75);
            this.tBDocumentNumOut.Name = "tBDocumentNumOut";
            this.tBDocumentNumOut.Size = new System.Drawing.Size(72, 20);
            this.tBDocumentNumOut.TabIndex = 92;
            // 
            // tBDocumentNumIn
            // 
            this.tBDocumentNumIn.BackColor = System.Drawing.Color.SeaShell;
            this.tBDocumentNumIn.Location = new System.Drawing.Point(51, 54);
            this.tBDocumentNumIn.Name = "tBDocumentNumIn";
            this.tBDocumentNumIn.Size = new System.Drawing.Size(72, 20);
            this.tBDocumentNumIn.TabIndex = 88;
            this.tBDocumentNumIn.TextChanged += new System.EventHandler(this.tBDocumentNumIn_TextChanged);
            // 
            // bDocPodp
            // 
            this.bDocPodp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDocPodp.Image = ((System.Drawing.Image)(resources.GetObject("bDocPodp.Image")));
            this.bDocPodp.Location = new System.Drawing.Point(63, 378);
            this.bDocPodp.Name = "bDocPodp";
            this.bDocPodp.Size = new System.Drawing.Size(24, 24);
            this.bDocPodp.TabIndex = 116;
            this.bDocPodp.UseVisualStyleBackColor = true;
            this.bDocPodp.Click += new System.EventHandler(this.bDocPodp_Click);
            // 
            // bDocIspIDef
            // 
            this.bDocIspIDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDocIspIDef.Location = new System.Drawing.Point(0, 407);
            this.bDocIspIDef.Name = "bDocIspIDef";
            this.bDocIspIDef.Size = new System.Drawing.Size(86, 24);
            this.bDocIspIDef.TabIndex = 115;
            this.bDocIspIDef.Text = "Исполнитель";
            this.bDocIspIDef.UseVisualStyleBackColor = true;
            this.bDocIspIDef.Click += new System.EventHandler(this.bDocIspIDef_Click);
            // 
            // bDocTpl
            // 
            this.bDocTpl.Image = ((System.Drawing.Image)(resources.GetObject("bDocTpl.Image")));
            this.bDocTpl.Location = new System.Drawing.Point(314, 1);
            this.bDocTpl.Name = "bDocTpl";
            this.bDocTpl.Size = new System.Drawing.Size(24, 24);
            this.bDocTpl.TabIndex = 114;
            this.bDocTpl.UseVisualStyleBackColor = true;
            this.bDocTpl.Click += new System.EventHandler(this.bDocTpl_Click);
            // 
            // bDocBlank
            // 
            this.bDocBlank.Image = ((System.Drawing.Image)(resources.GetObject("bDocBlank.Image")));
            this.bDocBlank.Location = new System.Drawing.Point(66, 1);
            this.bDocBlank.Name = "bDocBlank";
            this.bDocBlank.Size = new System.Drawing.Size(24, 24);
            this.bDocBlank.TabIndex = 113;
            this.bDocBlank.UseVisualStyleBackColor = true;
            this.bDocBlank.Click += new System.EventHandler(this.bDocBlank_Click);
            // 
            // tBDocKomuFIO
            // 
            this.tBDocKomuFIO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocKomuFIO.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBDocKomuFIO.Location = new System.Drawing.Point(314, 82);
            this.tBDocKomuFIO.Name = "tBDocKomuFIO";
            this.tBDocKomuFIO.Size = new System.Drawing.Size(201, 20);
            this.tBDocKomuFIO.TabIndex = 112;
            // 
            // tBDocKomuDolg
            // 
            this.tBDocKomuDolg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocKomuDolg.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBDocKomuDolg.Location = new System.Drawing.Point(251, 28);
            this.tBDocKomuDolg.Multiline = true;
            this.tBDocKomuDolg.Name = "tBDocKomuDolg";
            this.tBDocKomuDolg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBDocKomuDolg.Size = new System.Drawing.Size(264, 51);
            this.tBDocKomuDolg.TabIndex = 111;
            // 
            // cBDocKomuFem
            // 
            this.cBDocKomuFem.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cBDocKomuFem.AutoSize = true;
            this.cBDocKomuFem.Location = new System.Drawing.Point(326, 157);
            this.cBDocKomuFem.Name = "cBDocKomuFem";
            this.cBDocKomuFem.Size = new System.Drawing.Size(49, 17);
            this.cBDocKomuFem.TabIndex = 110;
            this.cBDocKomuFem.Text = "жен.";
            this.cBDocKomuFem.UseVisualStyleBackColor = true;
            // 
            // tBDocKomuOtc
            // 
            this.tBDocKomuOtc.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tBDocKomuOtc.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBDocKomuOtc.Location = new System.Drawing.Point(237, 154);
            this.tBDocKomuOtc.Name = "tBDocKomuOtc";
            this.tBDocKomuOtc.Size = new System.Drawing.Size(87, 20);
            this.tBDocKomuOtc.TabIndex = 109;
            // 
            // tBDocKomuNam
            // 
            this.tBDocKomuNam.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tBDocKomuNam.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBDocKomuNam.Location = new System.Drawing.Point(157, 154);
            this.tBDocKomuNam.Name = "tBDocKomuNam";
            this.tBDocKomuNam.Size = new System.Drawing.Size(79, 20);
            this.tBDocKomuNam.TabIndex = 108;
            // 
            // bDocKomuImport
            // 
            this.bDocKomuImport.Image = ((System.Drawing.Image)(resources.GetObject("bDocKomuImport.Image")));
            this.bDocKomuImport.Location = new System.Drawing.Point(226, 25);
            this.bDocKomuImport.Name = "bDocKomuImport";
            this.bDocKomuImport.Size = new System.Drawing.Size(24, 24);
            this.bDocKomuImport.TabIndex = 107;
            this.bDocKomuImport.UseVisualStyleBackColor = true;
            this.bDocKomuImport.Click += new System.EventHandler(this.bDocKomuImport_Click);
            // 
            // tBDocumentPodpDolg
            // 
            this.tBDocumentPodpDolg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocumentPodpDolg.BackColor = System.Drawing.Color.AliceBlue;
            this.tBDocumentPodpDolg.Location = new System.Drawing.Point(111, 380);
            this.tBDocumentPodpDolg.Name = "tBDocumentPodpDolg";
            this.tBDocumentPodpDolg.Size = new System.Drawing.Size(201, 20);
            this.tBDocumentPodpDolg.TabIndex = 106;
            // 
            // bDocPodpImport
            // 
            this.bDocPodpImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDocPodpImport.Image = ((System.Drawing.Image)(resources.GetObject("bDocPodpImport.Image")));
            this.bDocPodpImport.Location = new System.Drawing.Point(86, 378);
            this.bDocPodpImport.Name = "bDocPodpImport";
            this.bDocPodpImport.Size = new System.Drawing.Size(24, 24);
            this.bDocPodpImport.TabIndex = 105;
            this.bDocPodpImport.UseVisualStyleBackColor = true;
            this.bDocPodpImport.Click += new System.EventHandler(this.bDocPodpImport_Click);
            // 
            // bDocIspImport
            // 
            this.bDocIspImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bDocIspImport.Image = ((System.Drawing.Image)(resources.GetObject("bDocIspImport.Image")));
            this.bDocIspImport.Location = new System.Drawing.Point(85, 407);
            this.bDocIspImport.Name = "bDocIspImport";
            this.bDocIspImport.Size = new System.Drawing.Size(24, 24);
            this.bDocIspImport.TabIndex = 104;
            this.bDocIspImport.UseVisualStyleBackColor = true;
            this.bDocIspImport.Click += new System.EventHandler(this.bDocIspImport_Click);
            // 
            // bDocKomuList
            // 
            this.bDocKomuList.Image = ((System.Drawing.Image)(resources.GetObject("bDocKomuList.Image")));
            this.bDocKomuList.Location = new System.Drawing.Point(203, 25);
            this.bDocKomuList.Name = "bDocKomuList";
            this.bDocKomuList.Size = new System.Drawing.Size(24, 24);
            this.bDocKomuList.TabIndex = 103;
            this.bDocKomuList.UseVisualStyleBackColor = true;
            this.bDocKomuList.Click += new System.EventHandler(this.bDocKomuList_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(-1, 164);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(37, 13);
            this.label31.TabIndex = 101;
            this.label31.Text = "Текст";
            // 
            // tBDocText
            // 
            this.tBDocText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocText.BackColor = System.Drawing.Color.MintCream;
            this.tBDocText.Location = new System.Drawing.Point(2, 180);
            this.tBDocText.Multiline = true;
            this.tBDocText.Name = "tBDocText";
            this.tBDocText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tBDocText.Size = new System.Drawing.Size(513, 192);
            this.tBDocText.TabIndex = 100;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(0, 99);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(37, 13);
            this.label30.TabIndex = 99;
            this.label30.Text = "О чем";
            // 
            // tBDocAbout
            // 
            this.tBDocAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocAbout.BackColor = System.Drawing.Color.MintCream;
            this.tBDocAbout.Location = new System.Drawing.Point(2, 114);
            this.tBDocAbout.Multiline = true;
            this.tBDocAbout.Name = "tBDocAbout";
            this.tBDocAbout.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBDocAbout.Size = new System.Drawing.Size(245, 36);
            this.tBDocAbout.TabIndex = 98;
            // 
            // tBDocTpl
            // 
            this.tBDocTpl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocTpl.BackColor = System.Drawing.Color.Ivory;
            this.tBDocTpl.Location = new System.Drawing.Point(339, 3);
            this.tBDocTpl.Name = "tBDocTpl";
            this.tBDocTpl.Size = new System.Drawing.Size(176, 20);
            this.tBDocTpl.TabIndex = 97;
            // 
            // tBDocBlank
            // 
            this.tBDocBlank.BackColor = System.Drawing.Color.Ivory;
            this.tBDocBlank.Location = new System.Drawing.Point(91, 3);
            this.tBDocBlank.Name = "tBDocBlank";
            this.tBDocBlank.Size = new System.Drawing.Size(180, 20);
            this.tBDocBlank.TabIndex = 96;
            // 
            // label29
            // 
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 383);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(57, 13);
            this.label29.TabIndex = 95;
            this.label29.Text = "Подписал";
            // 
            // tBDocumentPodpFIO
            // 
            this.tBDocumentPodpFIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocumentPodpFIO.BackColor = System.Drawing.Color.AliceBlue;
            this.tBDocumentPodpFIO.Location = new System.Drawing.Point(314, 380);
            this.tBDocumentPodpFIO.Name = "tBDocumentPodpFIO";
            this.tBDocumentPodpFIO.Size = new System.Drawing.Size(201, 20);
            this.tBDocumentPodpFIO.TabIndex = 94;
            this.tBDocumentPodpFIO.TextChanged += new System.EventHandler(this.tBDocumentPodpFIO_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(122, 77);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(18, 13);
            this.label28.TabIndex = 91;
            this.label28.Text = "от";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(0, 57);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(52, 13);
            this.label26.TabIndex = 89;
            this.label26.Text = "На вх. №";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(122, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(18, 13);
            this.label25.TabIndex = 87;
            this.label25.Text = "от";
            // 
            // tBDocumentIsp
            // 
            this.tBDocumentIsp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tBDocumentIsp.BackColor = System.Drawing.Color.LightCyan;
            this.tBDocumentIsp.Location = new System.Drawing.Point(0, 432);
            this.tBDocumentIsp.Multiline = true;
            this.tBDocumentIsp.Name = "tBDocumentIsp";
            this.tBDocumentIsp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBDocumentIsp.Size = new System.Drawing.Size(201, 39);
            this.tBDocumentIsp.TabIndex = 84;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(171, 30);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(33, 13);
            this.label23.TabIndex = 83;
            this.label23.Text = "Кому";
            // 
            // tBDocKomuFam
            // 
            this.tBDocKomuFam.BackColor = System.Drawing.Color.LavenderBlush;
            this.tBDocKomuFam.Location = new System.Drawing.Point(251, 82);
            this.tBDocKomuFam.Name = "tBDocKomuFam";
            this.tBDocKomuFam.Size = new System.Drawing.Size(60, 20);
            this.tBDocKomuFam.TabIndex = 82;
            this.tBDocKomuFam.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(271, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(46, 13);
            this.label22.TabIndex = 81;
            this.label22.Text = "Шаблон";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(102, 26);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 13);
            this.label21.TabIndex = 80;
            this.label21.Text = "Бланк";
            // 
            // bDocumentMake
            // 
            this.bDocumentMake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDocumentMake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bDocumentMake.Location = new System.Drawing.Point(405, 447);
            this.bDocumentMake.Name = "bDocumentMake";
            this.bDocumentMake.Size = new System.Drawing.Size(109, 23);
            this.bDocumentMake.TabIndex = 77;
            this.bDocumentMake.Text = "Сформировать";
            this.bDocumentMake.UseVisualStyleBackColor = true;
            this.bDocumentMake.Click += new System.EventHandler(this.bDocumentMake_Click);
            // 
            // ucRunStr1
            // 
            this.ucRunStr1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucRunStr1.Location = new System.Drawing.Point(1, 504);
            this.ucRunStr1.Margin = new System.Windows.Forms.Padding(0);
            this.ucRunStr1.Name = "ucRunStr1";
            this.ucRunStr1.RunStringAdd = "";
            this.ucRunStr1.RunStringSpeed = 400;
            this.ucRunStr1.RunStringStart = true;
            this.ucRunStr1.Size = new System.Drawing.Size(814, 18);
            this.ucRunStr1.TabIndex = 39;
            // 
            // timerKM
            // 
            this.timerKM.Interval = 300000;
            this.timerKM.Tick += new System.EventHandler(this.timerKM_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bDocumentFolder
            // 
            this.bDocumentFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bDocumentFolder.Image = ((System.Drawing.Image)(resources.GetObject("bDocumentFolder.Image")));
            this.bDocumentFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDocumentFolder.Location = new System.Drawing.Point(219, 447);
            this.bDocumentFolder.Name = "bDocumentFolder";
            this.bDocumentFolder.Size = new System.Drawing.Size(171, 23);
            this.bDocumentFolder.TabIndex = 119;
            this.bDocumentFolder.Text = "Открыть папку документов";
            this.bDocumentFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bDocumentFolder.UseVisualStyleBackColor = true;
            this.bDocumentFolder.Click += new System.EventHandler(this.bDocumentFolder_Click);
            // 
            // FTeleStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 521);
            this.Controls.Add(this.pStruct);
            this.Controls.Add(this.bCancelProp);
            this.Controls.Add(this.bSaveProp);
            this.Controls.Add(this.treeViewDid);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.progressBarTotal);
            this.Controls.Add(this.progressBarItem);
            this.Controls.Add(this.ucRunStr1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FTeleStat";
            this.Text = "Статистика телефона";
            this.Deactivate += new System.EventHandler(this.FTeleStat_Deactivate);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FTeleStat_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Leave += new System.EventHandler(this.FTeleStat_Leave);
            this.Resize += new System.EventHandler(this.FTeleStat_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PSUserTelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneStatDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ps_prcBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phoneStatDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentsBindingSource)).EndInit();
            this.pStruct.ResumeLayout(false);
            this.tCpersonal.ResumeLayout(false);
            this.tPpcard.ResumeLayout(false);
            this.tPpcard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBfoto)).EndInit();
            this.tPpadmin.ResumeLayout(false);
            this.tPpadmin.PerformLayout();
            this.tP_StructSearch.ResumeLayout(false);
            this.tP_StructSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_dep_search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).EndInit();
            this.tP_about.ResumeLayout(false);
            this.tP_about.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gBAccUD.ResumeLayout(false);
            this.gBAccUD.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gB_TelColor.ResumeLayout(false);
            this.gB_TelColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackLate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackToday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackRecent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackPrenew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBColorBackNew)).EndInit();
            this.gBLegenda.ResumeLayout(false);
            this.tPList.ResumeLayout(false);
            this.tPList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_search_staff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.staffDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentsDataGridView)).EndInit();
            this.tPTeleStat.ResumeLayout(false);
            this.tPTeleStat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_Tel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ps_prcDataGridView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gB_filter.ResumeLayout(false);
            this.gB_filter.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tP_Msg.ResumeLayout(false);
            this.tPDocument.ResumeLayout(false);
            this.tPDocument.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
