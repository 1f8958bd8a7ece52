using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DAG.BLL.Project;

namespace DAG.BLL.Utils
{
    /// <summary>
    /// Class contains utilties that perform database acitons
    /// </summary>
    public class DBUtil
    {
        /// <summary>
        /// Supplies the connection name for every query; the parameterless constructor leaves it
        /// null, so queries then fail inside dbExecute and return an empty table.
        /// </summary>
        private ProjectClass pc;

        public DBUtil()
        {

        }
        public DBUtil(ProjectClass _pc)
        {
            pc = _pc;
        }
        /// <summary>
        /// Retrieves all tables in the datbase, if successful returns a datatable
        /// </summary>
        /// <returns></returns>
        public DataTable getAllTables()
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getAllTablesQuery());
            return dt;
        }

        /// <summary>
        /// Returns the data type of a sql column
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public string getColumnType(string ColumnName, string TableName)
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getColumnDetails(ColumnName, TableName));
            // Throws when no row matches, because dbExecute returns an empty table rather than
            // null.
            return dt.Rows[0]["DATA_TYPE"].ToString();
        }


        public string getColumnSize(string ColumnName, string TableName)
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getColumnDetails(ColumnName, TableName));
            // Returns an empty string for types with no character length, since the DBNull value
            // converts to "".
            return dt.Rows[0]["CHARACTER_MAXIMUM_LENGTH"].ToString();
        }

        /// <summary>
        /// Returns Primary key of the table if exists
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public string getPrimaryKey(string TableName)
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getPrimaryKeyQuery(TableName));
            // Throws for a table without a primary key; for a composite key only the first
            // returned column is used.
            return dt.Rows[0]["name"].ToString();
        }


        /// <summary>
        /// Returns a datatable containing all the columns of a table
        /// </summary>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public DataTable getAllColumns(string TableName)
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getAllColumnsQuery(TableName));
            return dt;
        }

        /// <summary>
        /// Returns all Stored Procedures in the Database
        /// </summary>
        /// <returns></returns>
        public DataTable getAllStoredProcs()
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getAllStoredProcQuery());
            return dt;
        }

        /// <summary>
        /// Returns all parameters of a given stored procedure
        /// </summary>
        /// <param name="procName"></param>
        /// <returns></returns>
        public DataTable getAllStoredProcParameter(string procName)
        {
            DataTable dt = new DataTable();
            dt = dbExecute(getAllProcParamQuery(procName));
            return dt;
        }

        #region query building for database tables

        /// <summary>
        /// Escapes a value for use inside a quoted sql string literal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeSql(string value)
        {
            // Null passes through, so the concatenated query then contains an empty literal.
            if (value == null)
            {
                return null;
            }
            // Doubling each single quote keeps the value inside its literal; for example O'Brien
            // becomes O''Brien.
            return value.Replace("'", "''");
        }

        private string getPrimaryKeyQuery(string TableName)
        {
            string PKColNameQuery =
                    "select c.name from sysindexes i " +
                    "join sysobjects o ON i.id = o.id " +
                    "join sysobjects pk ON i.name = pk.name AND pk.parent_obj = i.id AND pk.xtype = 'PK' " +
                    "join sysindexkeys ik on i.id = ik.id and i.indid = ik.indid " +
                    "join syscolumns c ON ik.id = c.id AND ik.colid = c.colid " +
                    "where o.name = '" + escapeSql(TableName) + "'";


            return PKColNameQuery;
        }

        private string getColumnDetails(string ColumnName, string TableName)
        {
            string strSQLCommand =
            "SELECT " +
            "Column_Name," +
            "DATA_TYPE, " +
            "IS_NULLABLE," +
            "CHARACTER_MAXIMUM_LENGTH " +
            "FROM information_schema.columns " +
            "WHERE Column_Name='" + escapeSql(ColumnName) + "' " +
            "AND Table_Name ='" + escapeSql(TableName) + "'";
            return strSQLCommand;
        }

        private string getAllTablesQuery()
        {
            string strSQLCommand =
            "SELECT * " +
            "FROM information_schema.Tables " +
            " WHERE " +
            " TABLE_TYPE='BASE TABLE'";
            return strSQLCommand;
        }


        private string getAllColumnsQuery(string TableName)
        {
            string query = "SELECT " +
            "Column_Name," +
            "DATA_TYPE, " +
            "IS_NULLABLE," +
            "CHARACTER_MAXIMUM_LENGTH " +
            "FROM information_schema.columns " +
            "WHERE Table_Name ='" + escapeSql(TableName) + "'";
            return query;
        }

        private string getAllStoredProcQuery()
        {
            string query = "SELECT name AS spname " +
            "FROM  sysobjects " +
            "WHERE (xtype = 'p') AND (name NOT LIKE 'dt%') " +
            "ORDER BY name";
            return query;
        }

        public string getAllProcParamQuery(string procName)
        {
            string query = "SELECT PARAMETER_NAME,DATA_TYPE " +
            "FROM INFORMATION_SCHEMA.PARAMETERS " +
            "WHERE specific_name = '" + escapeSql(procName) + "'";
            return query;
        }

        #endregion

        /// <summary>
        /// Execute Query that will not return a result set
        /// </summary>
        /// <param name="query"></param>
        public void dbExecuteNonQuery(string query)
        {
            try
            {
                //based on the connection string 
                //return the database
                Database db = DatabaseFactory.CreateDatabase(pc.ConnectionName);

                //Build string query into a sql query
                DbCommand dbCommand = db.GetSqlStringCommand(@query);
                //Execute the query
                db.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                // Failures are logged, then passed on to the caller.
                DAG.BLL.Utils.Logger.LogInfo(ex.Message + "  " + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Execute Query to retrieve rows from the database
        /// </summary>
        /// <param name="query"></param>
        private DataTable dbExecute(string query)
        {
            // Stays null when the query fails, which leads to an empty table being returned below.
            DataSet ds = null;
            try
            {

                //based on the connection string 
                //return the database
                Database db = DatabaseFactory.CreateDatabase(pc.ConnectionName);

                //Build string query into a sql query
                DbCommand dbCommand = db.GetSqlStringCommand(@query);
                //Execute the query and return the resultant datatable
                ds = db.ExecuteDataSet(dbCommand);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }

            DataTable dttb = new DataTable();

            if (ds != null)
            {
                // Only the first result set is kept.
                dttb = ds.Tables[0];
            }

            return dttb;
        }

        public string dbExecuteTest(string _conn)
        {
            string query = getAllTablesQuery();
            try
            {
                // The connection, and the reader with it, is closed even if an exception is thrown
                // after Open.
                using (SqlConnection cnn = new SqlConnection(_conn))
                {
                    cnn.Open();
                    SqlCommand cmd = new SqlCommand(query, cnn);
                    cmd.ExecuteReader();
                    cnn.Close();
                }

                // Returns the literal "Success" on success and the exception message otherwise, so
                // callers compare against that string.
                return "Success";
            }
            catch (System.Data.SqlClient.SqlException SqlEx)
            {

                return SqlEx.Message;
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }

        }
    }
}
