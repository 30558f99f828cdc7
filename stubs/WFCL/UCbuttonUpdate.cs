// Stand-in for the maker's update button (WFCLUpdateButton.UCbuttonUpdate): reads the settings file
// beside the program, compares the running version with the one the settings offer, raises the
// events the form handles and starts the update script from the update folder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Lic;

namespace WFCLUpdateButton
{
    public class UCbuttonUpdate : UserControl
    {
        public delegate void InterruptRq();
        public event InterruptRq ConfigListEmpty, LicClassEmpty, VersionNotFound, UpdateShellEmpty, VersionUpdatedOK,
            RevisionRq, VersionRq, UpdateRq, UpdateButtonRq, UpdateFailed, UpdateTryAgain;

        readonly Button button = new Button { Dock = DockStyle.Fill, Enabled = false };
        string titlePrefix = "";
        string script = "";

        public string CmdLineKey { get; set; }
        public string CmdLineKeysHelpPrefix { get; set; }
        public int CmdLineUpdatePause { get; set; }
        public string[] CommandLine { get; set; }
        public List<List<string>> ConfigList { get; set; }
        public string ConfigPath { get; set; }
        /// <summary>
        /// Enable switches only the inner button, which starts disabled; the control's own Enabled,
        /// inherited from Control, is left as it is.
        /// </summary>
        public bool Enable { get { return button.Enabled; } set { button.Enabled = value; } }
        public LiClass LicClass { get; set; }
        public LogClass LogClass { get; set; }
        public bool MessagesEnable { get; set; }
        public string Product { get; set; }
        public string Revision { get; set; }
        public string UpdatePath { get; set; }
        public int UpdatePause { get; set; }
        public string Version { get; set; }
        /// <summary>The running version, "major.minor.build.revision".</summary>
        public string VersionRevision { get; set; }
        public string TitlePrefix { get { return titlePrefix; } set { titlePrefix = value; ShowTitle(); } }
        /// <summary>The running version as shown.</summary>
        public string V { get { return OutVersion(Version, Revision, true); } }

        public UCbuttonUpdate()
        {
            Controls.Add(button);
            button.Click += delegate { if (UpdateButtonRq != null) UpdateButtonRq(); };
        }

        void ShowTitle()
        {
            button.Text = titlePrefix + Environment.NewLine + V;
        }

        public string OutVersion(string sVersion, string sRevision, bool bFull)
        {
            return "v" + sVersion + (bFull && (sRevision ?? "").Length > 0 ? "." + sRevision : "");
        }

        static void Raise(InterruptRq e)
        {
            if (e != null) e();
        }

        /// <summary>
        /// Reads the settings file (Key=Value lines) into ConfigList and, with bLic, into
        /// LicClass; with bCheck compares the versions and raises the events: VersionRq for a newer
        /// version, RevisionRq for a newer revision of this version, UpdateRq as well where
        /// UpdateForce is set.
        /// </summary>
        public void ConfigTreat(bool bLic, bool bCheck)
        {
            if (LicClass == null)
            {
                Raise(LicClassEmpty);
                return;
            }
            // The settings file is named after the program and lies in ConfigPath, else beside the program.
            System.Reflection.Assembly program = FindForm() != null ? FindForm().GetType().Assembly : System.Reflection.Assembly.GetEntryAssembly();
            string file = Path.Combine(ConfigPath ?? "", program.GetName().Name + ".cfg");
            if (!File.Exists(file))
            {
                ConfigPath = Path.GetDirectoryName(program.Location);
                file = Path.Combine(ConfigPath, program.GetName().Name + ".cfg");
            }
            List<List<string>> al = new List<List<string>>();
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int i = line.IndexOf('=');
                    if (i > 0 && !line.StartsWith("#")) al.Add(new List<string> { line.Substring(0, i).Trim(), line.Substring(i + 1).Trim() });
                }
            }
            if (al.Count == 0)
            {
                ConfigList = null;
                Raise(ConfigListEmpty);
                return;
            }
            ConfigList = al;
            string[] run = (VersionRevision ?? "").Split('.');
            Version = run.Length > 1 ? run[0] + "." + run[1] : VersionRevision;
            Revision = run.Length > 2 ? run[2] : "0";
            LiClass.ConfigRec c = LicClass.ConfigValue;
            string force = "";
            foreach (List<string> r in al)
            {
                string v = r[1];
                switch (r[0])
                {
                    case "Version": c.Version = v; break;
                    case "Revision": c.Revision = v; break;
                    case "Server": c.Server = v; break;
                    case "Database": c.Database = v; break;
                    case "UserID": c.UserID = v; break;
                    case "Password": c.Password = v; break;
                    case "ConnectionString": c.ConnectionStringTemlate = v; break;
                    case "Admin": c.Admin = v; break;
                    case "CopyRight": c.CopyRight = v; break;
                    case "LicenseType": c.LicenseType = v; break;
                    case "UpdatePath": UpdatePath = Path.Combine(ConfigPath ?? "", v); break;
                    case "Schema": SqlClass.Schema = v; break;
                    case "UpdateForce": force = v; break;
                    case "UpdateScript": script = v; break;
                }
            }
            if (bLic)
            {
                LicClass.sql.ConnectionStringTemlate = c.ConnectionStringTemlate;
                LicClass.sql.Database = c.Database;
                LicClass.sql.Server = c.Server;
            }
            ShowTitle();
            if (!bCheck) return;
            if (c.Version.Length == 0)
            {
                Raise(VersionNotFound);
                return;
            }
            int cmpVersion = Compare(c.Version, Version);
            bool newer = cmpVersion > 0 || (cmpVersion == 0 && Compare(c.Revision, Revision) > 0);
            Enable = newer;
            if (newer)
            {
                Raise(cmpVersion > 0 ? VersionRq : RevisionRq);
                if (new Lib().object2bool(force)) Raise(UpdateRq);
            }
        }

        static int Compare(string a, string b)
        {
            System.Version x, y;
            if (System.Version.TryParse(a.Contains(".") ? a : a + ".0", out x) && System.Version.TryParse(b.Contains(".") ? b : b + ".0", out y)) return x.CompareTo(y);
            return string.CompareOrdinal(a, b);
        }

        /// <summary>Starts the update script (settings key UpdateScript) from the update folder plus sSubFolder.</summary>
        public void ShellUpdate(string sSubFolder)
        {
            string path = Path.Combine(Path.Combine(UpdatePath ?? "", sSubFolder.Trim('\\', '/')), script);
            if (script.Length == 0 || !File.Exists(path))
            {
                Raise(UpdateShellEmpty);
                return;
            }
            Process.Start(path, Application.ProductName);
        }
    }
}
