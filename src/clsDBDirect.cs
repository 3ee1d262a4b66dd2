/*
 * Returns the connection string stored under the "AccDirectConnection" app setting in the
 * executable's own configuration file.
 */
using Npgsql;
using MelvinixDataLib;
using System.Windows.Forms;
using MelvinixInterBranch;
using System.Configuration;


namespace NorlaNo
{
    public static class clsDBDirect
    {
        public static string GetConnectionString()
        {
            // ConfigurationUserLevel.None reads the machine-wide exe config, not user settings; a
            // missing key gives null, so reading .Value throws.
            string cokAccDirectConnection = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["AccDirectConnection"].Value;
            return cokAccDirectConnection;
        }

    }
}
