// Stand-in for the maker's log class (Lic.LogClass): writes the program's log rows to the Log table
// of the stand-in database and keeps them LiveDays days.
using System;

namespace Lic
{
    public class LogClass
    {
        public int LiveDays = 30;
        readonly SqlClass sql = new SqlClass();
        readonly string task;
        readonly string key;

        public LogClass(string sDatabase, string sServer, string sConnectionStringTemplate, string sTask, string sKey)
        {
            sql.Database = sDatabase;
            sql.Server = sServer;
            sql.ConnectionStringTemlate = sConnectionStringTemplate;
            task = sTask;
            key = sKey;
            sql.Exec("DELETE FROM [Log] WHERE [Date]<@p0", DateTime.Now.AddDays(-LiveDays));
            Log("Старт");
        }

        public void Log(string sValue, string sParam = "")
        {
            sql.Exec("INSERT INTO [Log] ([Date],[Task],[Key],[Value],[Param]) VALUES (@p0,@p1,@p2,@p3,@p4)", DateTime.Now, task, key, sValue, sParam);
        }
    }
}
