using System;
using System.Configuration;

namespace DAG.BLL.Utils
{
    /// <summary>
    /// Keeps project connections in the application's configuration file, where DatabaseFactory
    /// looks them up by name.
    /// </summary>
    public class ConnectionsManager
    {
        /// <summary>
        /// Adds the connection under the given name, replacing one of the same name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="connectionString"></param>
        public void addConnection(string name, string connectionString)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings.Remove(name);
            config.ConnectionStrings.ConnectionStrings.Add(new ConnectionStringSettings(name, connectionString, "System.Data.SqlClient"));
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
        }
    }
}
