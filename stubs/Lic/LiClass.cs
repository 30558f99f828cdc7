// Stand-in for the maker's licence and settings class (Lic.LiClass): holds what the settings file
// gives (filled by the update button's ConfigTreat) and the shared connection to the stand-in database.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Lic
{
    public class LiClass
    {
        public class ConfigRec
        {
            public string Server = "";
            public string Database = "";
            public string UserID = "";
            public string Password = "";
            public string ConnectionStringTemlate = "";
            public string Version = "";
            public string Revision = "";
            public string Admin = "";
            public string CopyRight = "";
            public string LicenseType = "";
            public bool UserEnable = false;
        }

        public string Task = "";
        public ConfigRec ConfigValue = new ConfigRec();
        public SqlClass sql = new SqlClass();

        /// <summary>This computer's DNS domain.</summary>
        public string DNS
        {
            get
            {
                string d = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                return d == null || d == "(none)" ? "" : d;
            }
        }

        public string Domain
        {
            get { return System.Environment.UserDomainName; }
        }

        /// <summary>The alias that the settings give a DNS domain (key "AliasDNS:domain"), else "".</summary>
        public string AliasDNS(List<List<string>> al, string sDNS)
        {
            return Value(al, "AliasDNS:" + sDNS);
        }

        /// <summary>The root (mail) domain that the settings give a DNS domain (key "RootDomain:domain"), else the domain itself.</summary>
        public string RootDomain(List<List<string>> al, string sDNS)
        {
            string s = Value(al, "RootDomain:" + sDNS);
            return s.Length > 0 ? s : sDNS;
        }

        static string Value(List<List<string>> al, string sKey)
        {
            string s = "";
            foreach (List<string> r in al ?? new List<List<string>>())
            {
                if (r[0].ToLower() == sKey.ToLower()) s = r[1];
            }
            return s;
        }
    }
}
