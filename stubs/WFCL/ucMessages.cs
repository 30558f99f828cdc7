// Stand-in for the maker's messages control (WFCLibMessages.ucMessages, with MsgClass): messages
// between users kept in the Messages table of the stand-in database (created here). Incoming
// messages are fetched by the timer; command messages (subject MsgCommandStandart + " " + command)
// fill the lists and raise the events that the form handles.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lic;

namespace MsgClass
{
    public class MessageClass
    {
        public string MsgCommandStandart = "#cmd";
        public int MsgTypeMessage = 0;
        public int MsgTypeDispatch = 1;
    }
}

namespace WFCLibMessages
{
    public class ucMsgUserGroup : Control
    {
        public MsgClass.MessageClass MessageObject = new MsgClass.MessageClass();
    }

    public class ucDGVMessage : DataGridView
    {
        public List<string> InfoList = new List<string>();
        public List<string> SystemInfoList = new List<string>();
        /// <summary>Each warning: [0] title or text, [1] body, [2] sender.</summary>
        public List<List<string>> WarningList = new List<List<string>>();

        public string SystemInfo(bool bDetail)
        {
            string s = Environment.MachineName + " " + Environment.UserName + " " + Environment.OSVersion;
            return bDetail ? s + Environment.NewLine + "CLR " + Environment.Version + ", " + Environment.ProcessorCount + " CPU, " +
                (Environment.Is64BitOperatingSystem ? "64" : "32") + "-bit, " + Environment.WorkingSet / 1024 + " KB" : s;
        }
    }

    public class ucMessages : UserControl
    {
        public delegate void SelectedModeChanged();
        public delegate void InfoListReqHdl(bool bNewList);
        public event InfoListReqHdl InfoListRequested;
        public event SelectedModeChanged WarningListRequested, NewMessagesIncame, UpdateRequested, SysInfoRequested;

        public ucDGVMessage ucDGVMessage1 = new ucDGVMessage { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        public ucMsgUserGroup ucMsgUserGroup1 = new ucMsgUserGroup();
        readonly TextBox tBTo = new TextBox { Dock = DockStyle.Top };
        readonly TextBox tBText = new TextBox { Dock = DockStyle.Bottom, Multiline = true, Height = 60 };
        readonly Button bSend = new Button { Dock = DockStyle.Bottom, Text = "Отправить" };
        readonly Timer timer = new Timer();
        readonly SqlClass sql = new SqlClass();
        readonly string user = new Lib().NTUser;
        string task = "";

        public bool Admin { get; set; }
        public string PathToSave { get; set; }
        public int ReloadInterval { get { return timer.Interval / 1000; } set { timer.Interval = Math.Max(1, value) * 1000; } }
        public bool TimerEnable { get { return timer.Enabled; } set { timer.Enabled = value; } }
        public string To { get { return tBTo.Text; } set { tBTo.Text = value; } }

        public ucMessages()
        {
            Controls.Add(ucDGVMessage1);
            Controls.Add(tBTo);
            Controls.Add(tBText);
            Controls.Add(bSend);
            timer.Tick += delegate { Reload(); };
            bSend.Click += delegate
            {
                MessageSend("", tBText.Text, To, user, ucMsgUserGroup1.MessageObject.MsgTypeMessage, 0);
                tBText.Text = "";
                Reload();
            };
        }

        public void Connect(string sDatabase, string sServer, string sTask, string sConnectionStringTemplate)
        {
            sql.Database = sDatabase;
            sql.Server = sServer;
            sql.ConnectionStringTemlate = sConnectionStringTemplate;
            task = sTask;
            // CREATE TABLE IF NOT EXISTS is SQLite syntax that SQL Server does not accept; in
            // SQLite an INTEGER PRIMARY KEY column takes the rowid, so an insert that leaves out
            // Id gets the next number.
            sql.Exec("CREATE TABLE IF NOT EXISTS [Messages] ([Id] INTEGER PRIMARY KEY, [Date] DATETIME, [Task] TEXT, [From] TEXT, [To] TEXT, " +
                "[Subject] TEXT, [Body] TEXT, [Type] INTEGER, [Priority] INTEGER, [Read] INTEGER NOT NULL DEFAULT 0)");
            Reload();
        }

        public void MessageSend(string sSubject, string sBody, string sTo, string sFrom, int iType, int iPriority)
        {
            sql.Exec("INSERT INTO [Messages] ([Date],[Task],[From],[To],[Subject],[Body],[Type],[Priority]) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)",
                DateTime.Now, task, sFrom, sTo, sSubject, sBody, iType, iPriority);
        }

        /// <summary>
        /// SQLite compares text case-sensitively by default, where SQL Server's usual collations do
        /// not, so the address and the user's names are lowered on both sides before comparing.
        /// </summary>
        const string c_mine = "(lower([To])=lower(@p0) OR lower([To]) IN (SELECT lower([FIO]) FROM [Accounts] WHERE [NTUser]=@p0 AND [FIO]<>''))";

        /// <summary>Handles the unread messages to this user, then shows incoming and sent ones.</summary>
        public void Reload()
        {
            List<List<string>> al = sql.Read("SELECT [Id],[From],[Subject],[Body] FROM [Messages] WHERE [Read]=0 AND " + c_mine + " ORDER BY [Id]", user);
            string cmd = ucMsgUserGroup1.MessageObject.MsgCommandStandart + " ";
            bool sys = false, warn = false, upd = false, info = false, msg = false;
            for (int i = 1; i < al.Count; i++)
            {
                string from = al[i][1], subject = al[i][2], body = al[i][3];
                sql.Exec("UPDATE [Messages] SET [Read]=1 WHERE [Id]=@p0", al[i][0]);
                string[] c = subject.StartsWith(cmd) ? subject.Substring(cmd.Length).Trim().Split(new[] { ' ' }, 2) : new string[0];
                string arg = c.Length > 1 ? c[1] : "";
                switch (c.Length > 0 ? c[0].ToLower() : "")
                {
                    case "systeminfo": ucDGVMessage1.SystemInfoList.Add(arg.Length > 0 ? arg + " " + from : from); sys = true; break;
                    case "warning": ucDGVMessage1.WarningList.Add(new List<string> { arg, body, from }); warn = true; break;
                    case "update": upd = true; break;
                    case "info": if (!info) ucDGVMessage1.InfoList.Clear(); ucDGVMessage1.InfoList.Add(body); info = true; break;
                    default: msg = true; break;
                }
            }
            if (sys && SysInfoRequested != null) SysInfoRequested();
            if (warn && WarningListRequested != null) WarningListRequested();
            if (upd && UpdateRequested != null) UpdateRequested();
            if (info && InfoListRequested != null) InfoListRequested(true);
            if (msg && NewMessagesIncame != null) NewMessagesIncame();
            if (sys) ucDGVMessage1.SystemInfoList.Clear();
            if (warn) ucDGVMessage1.WarningList.Clear();
            ucDGVMessage1.DataSource = null;
            List<List<string>> list = sql.Read("SELECT [Date],[From],[To],[Subject],[Body] FROM [Messages] WHERE ([Type]=0 OR [Subject] NOT LIKE @p1) AND (" + c_mine +
                " OR lower([From])=lower(@p0)) ORDER BY [Id] DESC", user, cmd + "%");
            System.Data.DataTable t = new System.Data.DataTable();
            if (list.Count > 0) foreach (string h in list[0]) t.Columns.Add(h);
            for (int i = 1; i < list.Count; i++) t.Rows.Add(list[i].ToArray());
            ucDGVMessage1.DataSource = t;
        }
    }
}
