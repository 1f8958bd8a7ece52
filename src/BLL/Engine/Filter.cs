using System;
using System.Data;
using DAG.BLL.Project;
using DAG.BLL.Utils;

namespace DAG.BLL.Engine
{
    /// <summary>
    /// Removes the tables and columns that the project avoids
    /// </summary>
    public static class Filter
    {
        /// <summary>
        /// Returns all tables less those named in AvoidTables
        /// </summary>
        public static DataTable Tables(ProjectClass pc, DBUtil du)
        {
            return remove(du.getAllTables(), "TABLE_NAME", pc.AvoidTables);
        }

        /// <summary>
        /// Returns the table's columns less those named in AvoidColumns
        /// </summary>
        public static DataTable Columns(string TableName, ProjectClass pc, DBUtil du)
        {
            return remove(du.getAllColumns(TableName), "Column_Name", pc.AvoidColumns);
        }

        /// <summary>
        /// Deletes the rows whose column value is named in the comma-separated list
        /// </summary>
        private static DataTable remove(DataTable dt, string column, string avoid)
        {
            foreach (string name in (avoid ?? "").Split(','))
            {
                foreach (DataRow row in dt.Select())
                {
                    if (name.Trim() != "" && String.Equals(row[column].ToString(), name.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        row.Delete();
                    }
                }
            }
            dt.AcceptChanges();
            return dt;
        }
    }
}
