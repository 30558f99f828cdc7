// Stand-in for the maker's helper library (Lic.Lib): the string, path, name and system helpers that
// TeleStat calls, written from their callers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Lic
{
    public class Lib
    {
        public string NTUser
        {
            get { return Environment.UserDomainName + "\\" + Environment.UserName; }
        }

        public string NameComputer
        {
            get { return Environment.MachineName; }
        }

        public string IP
        {
            get { return GetIP(); }
        }

        public string GetComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>The first IPv4 address of this computer other than loopback.</summary>
        public string GetIP()
        {
            try
            {
                foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)) return a.ToString();
                }
            }
            catch { }
            return "127.0.0.1";
        }

        /// <summary>The user's full name; here the directory is the system's user list (its comment field).</summary>
        public string GetADUser(string sDomain, string sUser)
        {
            string user = sUser.Substring(sUser.IndexOf('\\') + 1);
            try
            {
                foreach (string line in File.ReadAllLines("/etc/passwd"))
                {
                    string[] f = line.Split(':');
                    if (f.Length > 4 && f[0] == user) return f[4].Split(',')[0];
                }
            }
            catch { }
            return "";
        }

        public string DomainToEmail(string sUser, string sDNS, string sRootDomain)
        {
            return (sUser.Substring(sUser.IndexOf('\\') + 1) + "@" + (sRootDomain.Length > 0 ? sRootDomain : sDNS)).ToLower();
        }

        /// <summary>True when another process runs this program.</summary>
        public bool IsApplicationStarted(string sName)
        {
            Process me = Process.GetCurrentProcess();
            string exe = sName + ".exe";
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    if (p.Id == me.Id) continue;
                    string cmd = File.ReadAllText("/proc/" + p.Id + "/cmdline").Replace('\0', ' ');
                    if (p.ProcessName == sName || cmd.Split(' ').Take(2).Any(a => Path.GetFileName(a) == exe)) return true;
                }
                catch { }
            }
            return false;
        }

        public string PathEndSlash(string sPath, bool bEnd)
        {
            string s = sPath.TrimEnd('\\', '/');
            return bEnd ? s + Path.DirectorySeparatorChar : s;
        }

        public string ChangeInStr(string s, string sFrom, object oTo)
        {
            return sFrom.Length == 0 ? s : s.Replace(sFrom, Convert.ToString(oTo));
        }

        /// <summary>Trims the text; with bInner also folds inner runs of white space to one space.</summary>
        public string TrimAll(string s, bool bInner)
        {
            s = s.Trim();
            return bInner ? string.Join(" ", s.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) : s;
        }

        public List<List<string>> CopyListList(List<List<string>> al)
        {
            return al == null ? new List<List<string>>() : al.Select(r => new List<string>(r)).ToList();
        }

        /// <summary>A name in one form for comparing: upper case, ё as е, single spaces.</summary>
        public string CorrectAsFIO(string s)
        {
            return TrimAll(s.ToUpper().Replace('Ё', 'Е'), true);
        }

        public bool object2bool(object o)
        {
            string s = Convert.ToString(o).Trim().ToLower();
            return s == "true" || s == "1" || s == "y" || s == "yes" || s == "да" || s == "+";
        }

        /// <summary>An image from a file:// URI or a file path (relative to the program folder); null where it can't be read.</summary>
        public Image LoadImageFromUri(string sUri)
        {
            try
            {
                Uri u;
                string path = Uri.TryCreate(sUri, UriKind.Absolute, out u) && u.IsFile ? u.LocalPath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sUri);
                using (FileStream f = File.OpenRead(path))
                {
                    return new Bitmap(Image.FromStream(f));
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Finds an address in a log text by its first word: an IPv4 address gives result 1, a
        /// computer name with its domain (name.domain) gives result 2, anything else 0 and "".
        /// </summary>
        public string Convert2IpCompName(string sValue, ref int result)
        {
            string w = sValue.Trim().Split(' ')[0];
            IPAddress a;
            result = 0;
            if (w.Split('.').Length == 4 && IPAddress.TryParse(w, out a)) result = 1;
            else if (w.IndexOf('.') > 0 && w.Split('.').All(p => p.Length > 0 && p.All(c => char.IsLetterOrDigit(c) || c == '-'))) result = 2;
            return result > 0 ? w : "";
        }

        public void Shell(string sCommand, string sArguments)
        {
            string local = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sCommand);
            Process.Start(File.Exists(local) ? local : sCommand, sArguments);
        }

        /// <summary>
        /// Opens the folder, file or link with the desktop's program; a Windows-style path is handed over
        /// as one argument, as this file system names it.
        /// </summary>
        public void Explorer(string sPath)
        {
            try
            {
                Process.Start("xdg-open", "\"" + sPath.Replace('\\', '/') + "\"");
            }
            catch { }
        }

        public bool Is64BitOS()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public void CreateDir(string sPath)
        {
            Directory.CreateDirectory(sPath);
        }

        /// <summary>Replaces the characters a file name can't hold with cTo ('\0' drops them).</summary>
        public string CorrectFileName(string s, char cTo)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c < ' ' || "\\/:*?\"<>|".IndexOf(c) >= 0)
                {
                    if (cTo != '\0') sb.Append(cTo);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>Puts the values of the settings list in place of {key} in the text.</summary>
        public string TemplateReplace(string s, List<List<string>> al, string sOpen, string sClose)
        {
            if (al != null)
            {
                foreach (List<string> r in al)
                {
                    if (r.Count > 1) s = ChangeInStr(s, sOpen + r[0] + sClose, r[1]);
                }
            }
            return s;
        }

        /// <summary>
        /// Rewrites a name given in the word order of sIn (F surname, I name, O patronymic) by the
        /// pattern sOut: F is the surname, I and O the initials, each with a dot unless the pattern
        /// puts one; other characters stay. "Иванов Иван Петрович", "FIO", "I.O. F" gives "И.П. Иванов".
        /// </summary>
        public string MakeFIO(string sFIO, string sIn, string sOut)
        {
            string[] w = TrimAll(sFIO, true).Split(' ');
            Func<char, string> word = k => { int i = sIn.IndexOf(k); return i >= 0 && i < w.Length ? w[i] : ""; };
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < sOut.Length; i++)
            {
                char k = sOut[i];
                if (k == 'F') sb.Append(word('F'));
                else if (k == 'I' || k == 'O')
                {
                    string v = word(k);
                    if (v.Length > 0) sb.Append(v[0]).Append(i + 1 < sOut.Length && sOut[i + 1] == '.' ? "" : ".");
                    else if (i + 1 < sOut.Length && sOut[i + 1] != 'F') i++;
                }
                else sb.Append(k);
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Splits "Фамилия Имя Отчество" into its parts (nominative) and returns the addressee line
        /// "Кому": the surname in the dative case and the initials. A female patronymic (-вна, -чна,
        /// -кызы) sets bFemale. With bFamGiven, sFam already holds the exact dative surname; it comes
        /// back as the nominative one.
        /// </summary>
        public string KomuFIO(string sFIO, ref bool bFemale, ref string sFam, ref string sNam, ref string sOtc, bool bFamGiven)
        {
            string[] w = TrimAll(sFIO, true).Split(' ');
            string fam = w[0];
            sNam = w.Length > 1 ? w[1] : "";
            sOtc = w.Length > 2 ? w[2] : "";
            string o = sOtc.ToLower();
            bFemale = o.EndsWith("вна") || o.EndsWith("чна") || o.EndsWith("кызы");
            string dat = bFamGiven ? sFam : Dative(fam, bFemale);
            sFam = fam;
            string io = (sNam.Length > 0 ? sNam.Substring(0, 1) + "." : "") + (sOtc.Length > 0 ? sOtc.Substring(0, 1) + "." : "");
            return (dat + " " + io).Trim();
        }

        static string Dative(string f, bool female)
        {
            string l = f.ToLower();
            Func<int, string, string> cut = (n, end) => f.Substring(0, f.Length - n) + end;
            if (female)
            {
                if (l.EndsWith("ова") || l.EndsWith("ева") || l.EndsWith("ёва") || l.EndsWith("ина") || l.EndsWith("ына")) return cut(1, "ой");
                if (l.EndsWith("ая")) return cut(2, "ой");
                if (l.EndsWith("а") || l.EndsWith("я")) return cut(1, "е");
                return f;
            }
            if (l.EndsWith("ый") || l.EndsWith("ой") || l.EndsWith("кий") || l.EndsWith("гий") || l.EndsWith("хий")) return cut(2, "ому");
            if (l.EndsWith("ий")) return cut(2, "ему");
            if (l.EndsWith("а") || l.EndsWith("я")) return cut(1, "е");
            if (l.EndsWith("ь") || l.EndsWith("й")) return cut(1, "ю");
            if (l.Length > 0 && "бвгджзклмнпрстфхцчшщ".IndexOf(l[l.Length - 1]) >= 0) return f + "у";
            return f;
        }
    }
}
