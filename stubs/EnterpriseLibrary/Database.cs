// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data, which NuGet does not serve: only the
// members that DBUtil calls, working through the ADO.NET provider named in the configuration.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// Creates a Database from a connection string of the application's configuration file. The
    /// file is read each time: under Mono, RefreshSection does not reload ConnectionStrings.
    /// </summary>
    public static class DatabaseFactory
    {
        public static Database CreateDatabase(string name)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            ConnectionStringSettings settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None)
                                                                    .ConnectionStrings.ConnectionStrings[name];
            if (settings == null)
            {
                throw new ConfigurationErrorsException("No connection string named " + name);
            }
            return new Database(settings.ConnectionString, DbProviderFactories.GetFactory(settings.ProviderName));
        }
    }

    /// <summary>
    /// Runs commands on one connection string, opening and closing a connection each time.
    /// </summary>
    public class Database
    {
        private string connectionString;
        private DbProviderFactory factory;

        public Database(string _connectionString, DbProviderFactory _factory)
        {
            connectionString = _connectionString;
            factory = _factory;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = open(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = open(command))
            {
                DataSet ds = new DataSet();
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(ds);
                return ds;
            }
        }

        private DbConnection open(DbCommand command)
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}
