// Stand-in for the maker's SQL Server access class (Lic.SqlClass): SQL Server can't run here, so the
// given SQL goes to one SQLite database file through Mono.Data.Sqlite, rewritten at run time only
// where SQLite lacks the SQL Server form.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Lic
{
    public class SqlClass
    {
        static readonly Regex rxPrefix = new Regex(@"\[\w+\]\.\[dbo\]\.", RegexOptions.IgnoreCase);
        static readonly Regex rxTop = new Regex(@"\bTOP\s+(\d+)\s", RegexOptions.IgnoreCase);
        static readonly Regex rxOutput = new Regex(@"\bOUTPUT\s+INSERTED\.(\w+)\s", RegexOptions.IgnoreCase);
        static readonly Regex rxCharIndex = new Regex(@"CHARINDEX\(([^,()]+),([^()]+)\)", RegexOptions.IgnoreCase);

        public string ConnectionStringTemlate = "";
        public string Database = "";
        public string Server = "";
        /// <summary>Script files (relative to the program folder) that create a new database.</summary>
        public static string Schema = "";
        public Exception Error;
        DbConnection connection;

        /// <summary>The open connection that the table adapters share.</summary>
        public DbConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = Open();
                }
                return connection;
            }
        }

        /// <summary>
        /// Unlike SQL Server, the SQLite engine used here has no three-part [db].[dbo]. names, TOP
        /// n, OUTPUT INSERTED.col or CHARINDEX, so the prefix is dropped and the rest become a
        /// trailing LIMIT n, a trailing RETURNING col and INSTR with the two arguments swapped; for
        /// example SELECT TOP 5 [Id] FROM [T] becomes SELECT [Id] FROM [T] LIMIT 5.
        /// </summary>
        static string Rewrite(string sql)
        {
            string s = rxPrefix.Replace(sql, "");
            Match m = rxTop.Match(s);
            if (m.Success)
            {
                s = s.Remove(m.Index, m.Length).TrimEnd().TrimEnd(';') + " LIMIT " + m.Groups[1].Value;
            }
            m = rxOutput.Match(s);
            if (m.Success)
            {
                s = s.Remove(m.Index, m.Length).TrimEnd().TrimEnd(';') + " RETURNING " + m.Groups[1].Value;
            }
            return rxCharIndex.Replace(s, "INSTR($2,$1)");
        }

        string DatabaseFile()
        {
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Server);
            return Path.GetFullPath(string.Format(ConnectionStringTemlate, server, Database).Split(';')[0].Split('=')[1].Trim());
        }

        public DbConnection Open()
        {
            string file = DatabaseFile();
            // Opening SQLite on a missing file creates it empty, whereas SQL Server refuses a
            // database that does not exist, so whether the file existed is read before Open and
            // only a new file gets the Schema scripts.
            bool created = !File.Exists(file);
            SqliteConnection c = new SqliteConnection("Data Source=" + file);
            c.Open();
            if (created)
            {
                foreach (string script in Schema.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, script.Trim());
                    if (File.Exists(path))
                    {
                        Exec(c, File.ReadAllText(path).Replace("%NTUser%", new Lib().NTUser.Replace("'", "''")));
                    }
                }
            }
            return c;
        }

        static int Exec(DbConnection c, string sql, params object[] values)
        {
            using (DbCommand cmd = Command(c, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A command on c whose @p0, @p1... take the values.</summary>
        static DbCommand Command(DbConnection c, string sql, params object[] values)
        {
            DbCommand cmd = c.CreateCommand();
            cmd.CommandText = Rewrite(sql);
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>Rows of the result as text; row 0 holds the column names.</summary>
        public List<List<string>> Read(string sql, params object[] values)
        {
            List<List<string>> res = new List<List<string>>();
            try
            {
                using (DbConnection c = Open())
                using (DbCommand cmd = Command(c, sql, values))
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    List<string> head = new List<string>();
                    for (int i = 0; i < r.FieldCount; i++) head.Add(r.GetName(i));
                    res.Add(head);
                    while (r.Read())
                    {
                        List<string> row = new List<string>();
                        for (int i = 0; i < r.FieldCount; i++) row.Add(r.IsDBNull(i) ? "" : Convert.ToString(r.GetValue(i)));
                        res.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex;
            }
            return res;
        }

        public int Exec(string sql, params object[] values)
        {
            try
            {
                using (DbConnection c = Open())
                {
                    return Exec(c, sql, values);
                }
            }
            catch (Exception ex)
            {
                Error = ex;
                return -1;
            }
        }

        public List<List<string>> ConnectOpenReadClose(string sDatabase, string sServer, string sql)
        {
            Database = sDatabase;
            Server = sServer;
            return Read(sql);
        }

        public List<List<string>> OpenReadClose(string sql, bool bHeader)
        {
            List<List<string>> res = Read(sql);
            if (!bHeader && res.Count > 0) res.RemoveAt(0);
            return res;
        }

        public int OpenExecClose(string sql)
        {
            return Exec(sql);
        }

        public void ErrorClear()
        {
            Error = null;
        }

        /// <summary>The value of column sField in the first data row, "" where there is none.</summary>
        public string RowValueLL(List<List<string>> al, string sField)
        {
            int i = al.Count > 1 ? al[0].IndexOf(sField) : -1;
            return i < 0 ? "" : al[1][i];
        }

        public string Str2SqlStr(string s)
        {
            return (s ?? "").Replace("'", "''");
        }

        /// <summary>The image and its thumbnail from the two blob columns that sSqlTpl selects for the id.</summary>
        public Image GetImageId(string sSqlTpl, uint Id, ref Image imThumb)
        {
            Image image = null;
            try
            {
                using (DbConnection c = Open())
                using (DbCommand cmd = Command(c, string.Format(sSqlTpl, Id)))
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        image = ToImage(r, 0);
                        imThumb = ToImage(r, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Error = ex;
            }
            return image;
        }

        static Image ToImage(DbDataReader r, int i)
        {
            return r.IsDBNull(i) ? null : Image.FromStream(new MemoryStream((byte[])r.GetValue(i)));
        }
    }
}
