// Stand-in for the maker's account class (Lic.clAccount): the account of the Windows user and its
// properties, kept in the Accounts and AccProps tables of the stand-in database (created here), and
// the mask helpers that the personal dictionaries use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lic
{
    public class clAccount
    {
        public struct IpMap
        {
            public int IP1, IP2, IP3, IP4;
        }

        public struct MaskMap
        {
            public IpMap IP;
            public List<string> Domain;
            public List<string> User;
            public List<string> DNS;
            public int Admin;
        }

        public struct AccPropRec
        {
            public int Id;
            public string Key;
            public string Value;
        }

        public class TasksRec
        {
            public int tLinksShowBookAccount = 1;
            public string[] TNames = { "TeleStat", "ShowBookAccount" };
        }

        public string NTUser = "", Task = "", Computer = "", IP = "", ADName = "", EMail = "", FIO = "", Seat = "";
        public string Database = "", Server = "", ConnectionStringTemplate = "";
        public long IdAccount;
        public MaskMap Mask;
        public TasksRec Tasks = new TasksRec();
        readonly SqlClass sql = new SqlClass();

        public string Domain
        {
            get { return NTUser.IndexOf('\\') > 0 ? NTUser.Substring(0, NTUser.IndexOf('\\')).ToLower() : ""; }
        }

        public string DNS
        {
            get { return new LiClass().DNS.ToLower(); }
        }

        public void Connect()
        {
            sql.Database = Database;
            sql.Server = Server;
            sql.ConnectionStringTemlate = ConnectionStringTemplate;
            sql.Exec("CREATE TABLE IF NOT EXISTS [Accounts] ([Id] INTEGER PRIMARY KEY, [NTUser] TEXT, [Task] TEXT, [Computer] TEXT, [IP] TEXT, [EMail] TEXT, " +
                "[FIO] TEXT NOT NULL DEFAULT '', [Seat] TEXT NOT NULL DEFAULT '', [MaskAdmin] INTEGER NOT NULL DEFAULT 0, [MaskIP] TEXT NOT NULL DEFAULT '255.255.255.255', " +
                "[MaskDomain] TEXT NOT NULL DEFAULT '', [MaskUser] TEXT NOT NULL DEFAULT '', [MaskDNS] TEXT NOT NULL DEFAULT '')");
            sql.Exec("CREATE TABLE IF NOT EXISTS [AccProps] ([Id] INTEGER PRIMARY KEY, [AId] INTEGER, [Key] TEXT, [Value] TEXT, [About] TEXT)");
        }

        /// <summary>Creates the account of this user and task where there is none yet.</summary>
        public void Check()
        {
            if (sql.Read("SELECT [Id] FROM [Accounts] WHERE [NTUser]=@p0 AND [Task]=@p1", NTUser, Task).Count < 2)
            {
                sql.Exec("INSERT INTO [Accounts] ([NTUser],[Task],[Computer],[IP],[EMail]) VALUES (@p0,@p1,@p2,@p3,@p4)", NTUser, Task, Computer, IP, EMail);
            }
        }

        public void Read()
        {
            List<List<string>> al = sql.Read("SELECT [Id],[FIO],[Seat],[MaskAdmin],[MaskIP],[MaskDomain],[MaskUser],[MaskDNS] FROM [Accounts] WHERE [NTUser]=@p0 AND [Task]=@p1", NTUser, Task);
            if (al.Count < 2) return;
            List<string> r = al[1];
            IdAccount = Convert.ToInt64(r[0]);
            FIO = r[1];
            Seat = r[2];
            Mask.Admin = Convert.ToInt32(r[3]);
            Mask.IP = StringToIPx(r[4]);
            Mask.Domain = StringPPToList(r[5], true, "<", ">", '|');
            Mask.User = StringPPToList(r[6], true, "<", ">", '|');
            Mask.DNS = StringPPToList(r[7], true, "<", ">", '|');
        }

        public List<AccPropRec> Config()
        {
            return sql.Read("SELECT [Id],[Key],[Value] FROM [AccProps] WHERE [AId]=@p0 ORDER BY [Id]", IdAccount).Skip(1)
                .Select(r => new AccPropRec { Id = Convert.ToInt32(r[0]), Key = r[1], Value = r[2] }).ToList();
        }

        /// <summary>Stores the display options (bit mask) as the SOW property.</summary>
        public void StatusSet(int iStatus, int iPropId)
        {
            PropertySet(iPropId, "SOW", iStatus.ToString(), "Отображение");
        }

        /// <summary>Stores a property: the row iPropId, else the account's row of that key, else a new one.</summary>
        public void PropertySet(int iPropId, string sKey, string sValue, string sAbout)
        {
            if (sql.Exec("UPDATE [AccProps] SET [Value]=@p0,[About]=@p1 WHERE [AId]=@p2 AND ([Id]=@p3 OR [Key]=@p4)", sValue, sAbout, IdAccount, iPropId, sKey) < 1)
            {
                sql.Exec("INSERT INTO [AccProps] ([AId],[Key],[Value],[About]) VALUES (@p0,@p1,@p2,@p3)", IdAccount, sKey, sValue, sAbout);
            }
        }

        public void Update()
        {
            sql.Exec("UPDATE [Accounts] SET [FIO]=@p0,[Seat]=@p1,[Computer]=@p2,[IP]=@p3,[EMail]=@p4 WHERE [Id]=@p5", FIO, Seat, Computer, IP, EMail, IdAccount);
        }

        /// <summary>"a|b" gives "&lt;a&gt;", "&lt;b&gt;" (trimmed, lower case with bLower); empty parts are dropped.</summary>
        public static List<string> StringPPToList(string s, bool bLower, string sPrefix, string sPostfix, char cDivider)
        {
            return (s ?? "").Split(cDivider).Select(p => bLower ? p.Trim().ToLower() : p.Trim()).Where(p => p.Length > 0)
                .Select(p => sPrefix + p + sPostfix).ToList();
        }

        public static IpMap StringToIPx(string s)
        {
            IpMap m = new IpMap();
            int[] v = new int[4];
            string[] p = s.Split('.');
            for (int i = 0; i < 4 && p.Length == 4; i++) int.TryParse(p[i], out v[i]);
            m.IP1 = v[0]; m.IP2 = v[1]; m.IP3 = v[2]; m.IP4 = v[3];
            return m;
        }

        public static string IPxToString(IpMap m)
        {
            return m.IP1 + "." + m.IP2 + "." + m.IP3 + "." + m.IP4;
        }

        /// <summary>
        /// Access level of a shared entry whose masks are mRow for the user mUser: 1 where the
        /// entry's user, domain or DNS masks name this user, 2 where they are general.
        /// </summary>
        public static int CheckMask(MaskMap mRow, MaskMap mUser)
        {
            Func<List<string>, List<string>, bool> named = (r, u) => r != null && u != null && r.Intersect(u).Any();
            return named(mRow.User, mUser.User) || named(mRow.Domain, mUser.Domain) || named(mRow.DNS, mUser.DNS) ? 1 : 2;
        }
    }
}
