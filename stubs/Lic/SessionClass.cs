// Stand-in for the maker's session class (Lic.SessionClass): one row a session parameter in the
// Sessions table of the stand-in database, which the class creates.
using System;
using System.Collections.Generic;

namespace Lic
{
    public class SessionClass
    {
        readonly SqlClass sql = new SqlClass();
        readonly string task;

        /// <summary>Registers the running user's session (keyed by sKey) as active.</summary>
        public SessionClass(string sDatabase, string sServer, string sTask, string sConnectionStringTemplate, string sKey, bool bAll)
        {
            sql.Database = sDatabase;
            sql.Server = sServer;
            sql.ConnectionStringTemlate = sConnectionStringTemplate;
            task = sTask;
            sql.Exec("CREATE TABLE IF NOT EXISTS [Sessions] ([Id] INTEGER PRIMARY KEY, [Task] TEXT, [Param] TEXT, [Key] TEXT, [Date] DATETIME, [Value] TEXT)");
            sql.Exec("DELETE FROM [Sessions] WHERE [Task]=@p0 AND [Param]='Active' AND [Key]=@p1", task, sKey.ToLower());
            sql.Exec("INSERT INTO [Sessions] ([Task],[Param],[Key],[Date],[Value]) VALUES (@p0,'Active',@p1,@p2,'Y')", task, sKey.ToLower(), DateTime.Now);
        }

        /// <summary>Rows of parameter sParam (row 0 the column names): Id, Task, Param, Key, Date, Value.</summary>
        public List<List<string>> ParamRead(string sParam, bool bAllTasks)
        {
            return sql.Read("SELECT [Id],[Task],[Param],[Key],[Date],[Value] FROM [Sessions] WHERE [Param]=@p0 AND (@p1=1 OR [Task]=@p2)", sParam, bAllTasks ? 1 : 0, task);
        }
    }
}
