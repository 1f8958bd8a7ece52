/*
 * Runs one pass over the project's database. buildData sets up its helpers from the given project,
 * asks Filter for the tables to generate, asks Filter for each table's columns, and reports
 * progress after each table through a delegate the caller supplies. proj and du are used by both
 * filter methods, so they must be set first, either by the one-argument constructor or by
 * buildData.
 */
using System.Data;
using DAG.BLL.Project;
using DAG.BLL.Utils;

namespace DAG.BLL.Engine
{
    /// <summary>
    /// Generator class various layers code segments
    /// </summary>
    public class DataGenerator : BaseEngineClass
    {
        private DataAccessHelper dah;
        private DAG.BLL.Utils.DBUtil du;
        private DAG.BLL.Utils.Filetool ft;
        private TemplateEngine tp;
        private ProjectClass proj;
        private MethodCreator bmc;

        /// <summary>
        /// Leaves every field null, so buildData must run before either filter method is called.
        /// </summary>
        public DataGenerator()
        {

        }

        public DataGenerator(ProjectClass _pc)
        {
            proj = _pc;

            du = new DBUtil(proj);

            
        }

        /// <summary>
        /// Remove talbes that dont need to be created
        /// </summary>
        /// <returns></returns>
        public DataTable getfilteredTables()
        {
            DataTable dt = Filter.Tables(proj, du);
            return dt;
        }

        /// <summary>
        /// Remove columns that dont need to be created
        /// </summary>
        /// <returns></returns>
        public DataTable getfilteredColumns(string TableName)
        {
            DataTable dt = Filter.Columns(TableName, proj, du);
            return dt;
        }

        /// <summary>
        /// max is the table count and step is the one-based number of the table just finished.
        /// </summary>
        public delegate void ProgressHandler(int max, int step);

        public void buildData(ProjectClass _pc,ProgressHandler _proghand)
        {
            proj = _pc;
            dah = new DataAccessHelper();
            du = new DAG.BLL.Utils.DBUtil(proj);
            tp = new TemplateEngine();
            ft = new DAG.BLL.Utils.Filetool();

            DataTable dt = getfilteredTables();

            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                string TableName = dt.Rows[i]["TABLE_NAME"].ToString();
                getfilteredColumns(TableName);
                // With 4 tables the handler receives (4,1), (4,2), (4,3), (4,4), so step equals
                // max after the last table.
                _proghand(dt.Rows.Count, i + 1);
            }
        }
    }

}
