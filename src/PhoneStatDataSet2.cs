/*
 * Builds an untyped DataSet of five tables, whose columns come from compact "name:type" strings,
 * plus adapters that fill those tables by running SELECT statements on a shared DbConnection. Each
 * adapter's Fill hands its query to the base Fill, which binds positional parameters, reads every
 * row and converts each value to the type of the column with the same name. The call adapter picks
 * the today or archive table by comparing the two dates and can drop repeated time-and-party rows.
 * Connection must be assigned before any Fill, and the manager only holds references.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace TeleStat
{
    /// <summary>
    /// The program's data: the tables that the grids bind, with the columns they show.
    /// </summary>
    public class PhoneStatDataSet2 : DataSet
    {
        public DataTable Config { get; private set; }
        public DataTable Departments { get; private set; }
        public DataTable PSUserTel { get; private set; }
        public DataTable Staff { get; private set; }
        public DataTable ps_prc { get; private set; }

        public PhoneStatDataSet2()
        {
            Config = Add("Config", "Id:int Name Value");
            Departments = Add("Departments", "Did:int PId:int Sort:int Name Address Chief Bind");
            PSUserTel = Add("PSUserTel", "IntTel UserName lac:date");
            Staff = Add("Staff", "FIO Seat IntPhone ExtPhone Address EMail SId:int Did:int Priority:int NumberGov:int pid:int Foto");
            ps_prc = Add("ps_prc", "TalkTime:date Phone Talk FIO Name Seat InOut MyPhone Flag Address idATS IntPhone Trunc ToPhone ClipPhone ClipName EMail SId");
        }

        /// <summary>
        /// Each space-separated token is a column name with an optional suffix: no suffix gives
        /// string, ":int" gives int, and any other suffix gives DateTime, so "lac:date" becomes a
        /// DateTime column and "Name" a string column. The table is added to Tables under sName,
        /// and the names used here are all different.
        /// </summary>
        DataTable Add(string sName, string sColumns)
        {
            DataTable t = Tables.Add(sName);
            foreach (string c in sColumns.Split(' '))
            {
                string[] p = c.Split(':');
                t.Columns.Add(p[0], p.Length == 1 ? typeof(string) : p[1] == "int" ? typeof(int) : typeof(DateTime));
            }
            return t;
        }
    }
}

namespace TeleStat.PhoneStatDataSet2TableAdapters
{
    /// <summary>
    /// Fills a table from the query's rows, each value converted to the column's type.
    /// </summary>
    public class TableAdapterBase
    {
        public DbConnection Connection { get; set; }
        public bool ClearBeforeFill { get; set; }

        protected int Fill(DataTable table, string sql, params object[] values)
        {
            if (ClearBeforeFill) table.Clear();
            using (DbCommand cmd = Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter p = cmd.CreateParameter();
                    p.ParameterName = "@p" + i;
                    p.Value = values[i];
                    cmd.Parameters.Add(p);
                }
                int n = 0;
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            // Fields are matched to columns by name, so every field a query
                            // returns needs a column of the same name in the target table.
                            DataColumn c = table.Columns[r.GetName(i)];
                            // Convert.ChangeType turns, for example, a long 5 into int 5 for an
                            // int column. A value that can't be converted throws, and rows added
                            // before it stay in the table.
                            row[c] = r.IsDBNull(i) ? DBNull.Value : Convert.ChangeType(r.GetValue(i), c.DataType);
                        }
                        table.Rows.Add(row);
                        n++;
                    }
                }
                return n;
            }
        }
    }

    public class ConfigTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable table)
        {
            return Fill(table, "SELECT [Id],[Name],[Value] FROM [Config]");
        }
    }

    public class DepartmentsTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable table)
        {
            return Fill(table, "SELECT [Did],[PId],[Sort],[Name],[Address],[Chief],[Bind] FROM [Departments] ORDER BY [PId],[Sort]");
        }
    }

    public class PSUserTelTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable table)
        {
            return Fill(table, "SELECT [IntTel],[UserName],[lac] FROM [PSUserTel] ORDER BY [IntTel]");
        }
    }

    public class StaffTableAdapter : TableAdapterBase
    {
        public int Fill(DataTable table)
        {
            return Fill(table, "SELECT [FIO],[Seat],[IntPhone],[ExtPhone],[Address],[EMail],[SId],[Did],[Priority],[NumberGov],[pid],[Foto] FROM [Staff]");
        }
    }

    /// <summary>
    /// The user's calls: today's (equal dates) or the archive's between the dates, in the
    /// directions of the pIO mask (1 incoming, 2 outgoing); pShort shows each time and party once.
    /// </summary>
    public class ps_prcTableAdapter : TableAdapterBase
    {
        const string c_sel = "SELECT c.[TalkTime], CASE WHEN c.[InOut]=2 THEN c.[ToPhone] ELSE c.[ClipPhone] END AS [Phone], c.[Talk], s.[FIO], d.[Name], s.[Seat], c.[InOut], " +
            "CASE WHEN c.[IntPhone] IN (SELECT [IntTel] FROM [PSUserTel] WHERE [UserName]=@p0) THEN c.[IntPhone] ELSE c.[Trunc] END AS [MyPhone], c.[Flag], s.[Address], " +
            "c.[idATS], c.[IntPhone], c.[Trunc], c.[ToPhone], c.[ClipPhone], c.[ClipName], s.[EMail], s.[SId] FROM [{0}] AS c " +
            "LEFT JOIN [Staff] AS s ON s.[IntPhone]=(CASE WHEN c.[InOut]=2 THEN c.[ToPhone] ELSE c.[ClipPhone] END) LEFT JOIN [Departments] AS d ON d.[Did]=s.[Did] " +
            "WHERE (c.[IntPhone] IN (SELECT [IntTel] FROM [PSUserTel] WHERE [UserName]=@p0) OR c.[Trunc] IN (SELECT [IntTel] FROM [PSUserTel] WHERE [UserName]=@p0)) " +
            "AND (c.[InOut] & @p1)<>0 {1} ORDER BY c.[TalkTime] DESC";

        public int Fill(DataTable table, DateTime dFrom, DateTime dTo, string UserName, int pIO, bool pShort)
        {
            // With equal dates PhoneStatToday is read with no date filter. Otherwise
            // PhoneStatistic is read over the half-open range from dFrom up to but not including
            // dTo, with both passed as formatted strings, so midnight of one day to midnight of
            // the next covers exactly that day.
            int n = dFrom == dTo
                ? Fill(table, string.Format(c_sel, "PhoneStatToday", ""), UserName, pIO)
                : Fill(table, string.Format(c_sel, "PhoneStatistic", "AND c.[TalkTime]>=@p2 AND c.[TalkTime]<@p3"), UserName, pIO,
                    dFrom.ToString("yyyy-MM-dd HH:mm:ss"), dTo.ToString("yyyy-MM-dd HH:mm:ss"));
            if (pShort)
            {
                // The key joins the TalkTime and Phone text. Rows come newest first, so the first
                // row per key is kept. Select() returns an array, so deleting rows inside the loop
                // doesn't disturb it.
                HashSet<string> seen = new HashSet<string>();
                foreach (DataRow r in table.Select())
                {
                    if (!seen.Add(r["TalkTime"] + "|" + r["Phone"])) r.Delete();
                }
                // Rows still marked deleted are removed and the rest marked unchanged, so n
                // becomes the whole table's count, including rows from earlier fills when
                // ClearBeforeFill is false.
                table.AcceptChanges();
                n = table.Rows.Count;
            }
            return n;
        }
    }

    public class OrganizationTableAdapter { }
    public class PhoneStatisticTableAdapter { }
    public class PhoneStatTodayTableAdapter { }
    public class PSKatsTableAdapter { }
    public class PSKdepTableAdapter { }
    public class PSKflagTableAdapter { }
    public class PSKphoneTableAdapter { }

    /// <summary>
    /// Holds one adapter per table, the connection and an update-order choice, with no methods, so
    /// setting these properties starts no database work.
    /// </summary>
    public class TableAdapterManager
    {
        public enum UpdateOrderOption { InsertUpdateDelete, UpdateInsertDelete }

        public UpdateOrderOption UpdateOrder { get; set; }
        public bool BackupDataSetBeforeUpdate { get; set; }
        public DbConnection Connection { get; set; }
        public ConfigTableAdapter ConfigTableAdapter { get; set; }
        public DepartmentsTableAdapter DepartmentsTableAdapter { get; set; }
        public OrganizationTableAdapter OrganizationTableAdapter { get; set; }
        public PhoneStatisticTableAdapter PhoneStatisticTableAdapter { get; set; }
        public PhoneStatTodayTableAdapter PhoneStatTodayTableAdapter { get; set; }
        public PSKatsTableAdapter PSKatsTableAdapter { get; set; }
        public PSKdepTableAdapter PSKdepTableAdapter { get; set; }
        public PSKflagTableAdapter PSKflagTableAdapter { get; set; }
        public PSKphoneTableAdapter PSKphoneTableAdapter { get; set; }
        public PSUserTelTableAdapter PSUserTelTableAdapter { get; set; }
        public StaffTableAdapter StaffTableAdapter { get; set; }
    }
}
