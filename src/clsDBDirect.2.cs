/*
 * Returns the AccDirectConnection app setting from the running executable's configuration file.
 */
using System.Configuration;

namespace NorlaNo
{
    public static class clsDBDirect
    {
        public static string GetConnectionString()
        { 
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // If the key is absent, the indexer returns null, so reading Value throws.
            string sConn = config.AppSettings.Settings["AccDirectConnection"].Value;

           return sConn;

            
        }
    
    }
}
