/*
 * Integration tests that run the data layer against a live sample database at 127.0.0.1. Most
 * tests start with loadSample, which makes a fresh temporary folder, writes and reloads a binary
 * project, and registers its connection so that DBUtil and DataGenerator built from the
 * ProjectClass can reach the server. The tests read tables, columns, keys, stored procedures and
 * generated parameter text, and some create and drop tables. They share one database, so they
 * depend on the tests not running in parallel.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DAG.BLL.Engine;
using DAG.BLL.Project;
using DAG.BLL.Utils;
using Xunit;

namespace DAG.Tests
{
    /// <summary>
    /// Runs against the sample shop database of the stand-in SQL Server (stubs/SqlServer/start)
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// Creates and loads a project that points at the sample, and registers its connection
        /// </summary>
        private static ProjectClass loadSample(string avoidTables, string avoidColumns)
        {
            // Points PathUtil at a new temporary folder before the project is created, so files
            // left by earlier tests are not seen.
            TestFolder.create();
            ProjectMangerBinary pm = new ProjectMangerBinary();
            // Arguments follow the order checked in ProjectTests: name, avoided tables, avoided
            // columns, output path (empty here), namespace, logging flag, then server, database,
            // user and password.
            pm.createProject("Shop", avoidTables, avoidColumns, "", "Shop.Data", "False", "127.0.0.1", "shop", "shop", "shop123");
            // The path joins the project directory with the project name and the .prj extension of
            // the binary manager.
            ProjectClass pc = pm.loadProject(PathUtil.getProjectDirectoryPath() + "\\Shop.prj");
            // Registers the connection under the project's ConnectionName so later lookups by that
            // name can find it.
            new ConnectionsManager().addConnection(pc.ConnectionName, pc.ConnectionString);
            return pc;
        }

        private static List<string> column(DataTable dt, string name)
        {
            // Row order is kept, which matters where Assert.Equal compares whole sequences; a
            // DBNull cell becomes an empty string.
            return dt.Rows.Cast<DataRow>().Select(row => row[name].ToString()).ToList();
        }

        [Fact]
        public void TestConnection()
        {
            ProjectMangerBinary pm = new ProjectMangerBinary();
            DBUtil du = new DBUtil();
            // dbExecuteTest reports through its return value: exactly "Success" on a good login,
            // and text containing the server's login error on a wrong password.
            Assert.Equal("Success", du.dbExecuteTest(pm.buildConnectionString("127.0.0.1", "shop", "shop", "shop123")));
            Assert.Contains("Login failed for user 'shop'.", du.dbExecuteTest(pm.buildConnectionString("127.0.0.1", "shop", "shop", "wrong")));
        }

        [Fact]
        public void FilteredTablesAndColumns()
        {
            // The avoid lists have padding, other letter case and a name that matches no table, so
            // " orders " must hide Orders, " EMAIL " must hide Email, and "Nothing" must change
            // nothing.
            DataGenerator dg = new DataGenerator(loadSample(" orders ,Nothing", " EMAIL "));

            List<string> tables = column(dg.getfilteredTables(), "TABLE_NAME");
            Assert.DoesNotContain("Orders", tables);
            Assert.Contains("Customers", tables);
            Assert.Contains("Products", tables);
            // The remaining Customers columns must come back in exactly this order, with Email
            // gone.
            Assert.Equal(new[] { "CustomerId", "Name", "Joined" }, column(dg.getfilteredColumns("Customers"), "Column_Name"));

            // Empty avoid lists filter nothing, so Orders and Email reappear.
            dg = new DataGenerator(loadSample("", ""));
            Assert.Contains("Orders", column(dg.getfilteredTables(), "TABLE_NAME"));
            Assert.Contains("Email", column(dg.getfilteredColumns("Customers"), "Column_Name"));
        }

        [Fact]
        public void ColumnDetailsAndPrimaryKey()
        {
            DBUtil du = new DBUtil(loadSample("", ""));
            Assert.Equal("ProductId", du.getPrimaryKey("Products"));
            // Type names come back in lower case; size is the character length for text types and
            // empty for decimal, which has none.
            Assert.Equal("decimal", du.getColumnType("Price", "Products"));
            Assert.Equal("80", du.getColumnSize("Title", "Products"));
            Assert.Equal("", du.getColumnSize("Price", "Products"));
        }

        [Fact]
        public void BuildParams()
        {
            DBUtil du = new DBUtil(loadSample("", ""));
            ParameterBuilder pb = new ParameterBuilder();
            // insert leaves out the key ProductId and update puts it first; entries are joined by
            // ",\r\n", and sized types get " (n) " with a trailing space, text reporting 65535.
            Assert.Equal("@Title   varchar   (80) ,\r\n@Price   decimal,\r\n@Notes   text   (65535) ",
                         pb.buildParams("Products", "insert", du));
            Assert.Equal("@ProductId   int,\r\n@Title   varchar   (80) ,\r\n@Price   decimal,\r\n@Notes   text   (65535) ",
                         pb.buildParams("Products", "update", du));
            // select and delete take only the key, with two spaces rather than three and no size,
            // and any other operation gives an empty string.
            Assert.Equal("@ProductId  int", pb.buildParams("Products", "select", du));
            Assert.Equal("@ProductId  int", pb.buildParams("Products", "delete", du));
            Assert.Equal("", pb.buildParams("Products", "other", du));

            // The key comes last, and its name stands in Products with another type
            du.dbExecuteNonQuery("CREATE TABLE KeyLast (Title int, ProductId varchar(10) PRIMARY KEY)");
            // The finally block drops the table even if an assert fails, otherwise the next run's
            // CREATE would fail on an existing table.
            try
            {
                // The key is left out of insert even though it is not the first column.
                Assert.Equal("@Title   int", pb.buildParams("KeyLast", "insert", du));
                // The key type is varchar from KeyLast, not int from the same-named Products
                // column, and carries no size.
                Assert.Equal("@ProductId  varchar", pb.buildParams("KeyLast", "select", du));
            }
            finally
            {
                du.dbExecuteNonQuery("DROP TABLE KeyLast");
            }
        }

        [Fact]
        public void StoredProcsAndParameters()
        {
            DBUtil du = new DBUtil(loadSample("", ""));
            // Parameters must come back in declared order, named as stored without an @ prefix.
            Assert.Contains("AddOrder", column(du.getAllStoredProcs(), "spname"));
            Assert.Equal(new[] { "pCustomerId", "pProductId", "pQuantity" },
                         column(du.getAllStoredProcParameter("AddOrder"), "PARAMETER_NAME"));
        }

        [Fact]
        public void ExecuteNonQuery()
        {
            DBUtil du = new DBUtil(loadSample("", ""));
            du.dbExecuteNonQuery("CREATE TABLE Scratch (Id int)");
            List<string> tables = column(du.getAllTables(), "TABLE_NAME");
            // The list is read before the drop but checked after it, so the table is removed even
            // when the first assert fails.
            du.dbExecuteNonQuery("DROP TABLE Scratch");
            Assert.Contains("Scratch", tables);
            Assert.DoesNotContain("Scratch", column(du.getAllTables(), "TABLE_NAME"));
            // A second drop must surface the server error as SqlException rather than swallow it.
            Assert.Throws<SqlException>(() => du.dbExecuteNonQuery("DROP TABLE Scratch"));
        }

        [Fact]
        public void BuildDataReportsProgress()
        {
            ProjectClass pc = loadSample("Orders", "");
            DataGenerator dg = new DataGenerator(pc);
            int count = dg.getfilteredTables().Rows.Count;
            List<int> steps = new List<int>();
            // buildData must report once per filtered table, each time with the table count as
            // max, so the last step equals that count.
            dg.buildData(pc, (max, step) => { Assert.Equal(count, max); steps.Add(step); });
            Assert.Equal(count, steps.Count);
            Assert.Equal(count, steps.Last());
        }
    }
}
