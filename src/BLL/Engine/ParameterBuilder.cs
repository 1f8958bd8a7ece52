/*
 * Builds the parameter list text for a table's stored procedure from its schema, read through
 * DBUtil. buildParams picks the columns by operation name, and paramSize adds a length suffix when
 * a column reports a length in range.
 */
using System;
using System.Data;
using System.Text;
using DAG.BLL.Utils;

namespace DAG.BLL.Engine
{
    public class ParameterBuilder
    {
        public string buildParams(string TableName, string type, DBUtil du)
        {
            StringBuilder returnStr = new StringBuilder();
            DataTable dt = du.getAllColumns(TableName);
            string primarykey = "";

            //return only primarykey with its datatype
            primarykey = du.getPrimaryKey(TableName);
            // Delete and select list only the primary key, as "@Id  int" with two spaces and no
            // length. Any other unknown type string matches neither branch in the loop and returns
            // an empty string.
            if (type == "delete")
            {
                returnStr.Append("@" + primarykey + "  " + du.getColumnType(primarykey, TableName));
            }
            else if (type == "select")
            {
                returnStr.Append("@" + primarykey + "  " + du.getColumnType(primarykey, TableName));
            }
            else
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    if (type == "insert")
                    {
                        // The primary key is left out by an exact, case-sensitive name match. With
                        // Id as key, Name nvarchar(50) and Age int, this gives "@Name   nvarchar
                        // (50) ,\r\n@Age   int".
                        if (dt.Rows[i]["Column_Name"].ToString() != primarykey)
                        {
                            // The separator goes before each parameter but the first, so a primary
                            // key in last place leaves no trailing ",\r\n".
                            if (returnStr.Length != 0)
                            {
                                returnStr.Append(",\r\n");
                            }
                            returnStr.Append("@" + dt.Rows[i]["Column_Name"].ToString());
                            returnStr.Append("   " + dt.Rows[i]["DATA_TYPE"].ToString());
                            returnStr.Append(paramSize(dt.Rows[i]["CHARACTER_MAXIMUM_LENGTH"].ToString()));
                        }
                    }
                    else if (type == "update")
                    {
                        // Update lists every column, the primary key included, and puts the
                        // separator after each row except the last.
                        returnStr.Append("@" + dt.Rows[i]["Column_Name"].ToString());
                        returnStr.Append("   " + dt.Rows[i]["DATA_TYPE"].ToString());
                        returnStr.Append(paramSize(dt.Rows[i]["CHARACTER_MAXIMUM_LENGTH"].ToString()));
                        if (i != dt.Rows.Count - 1)
                        {
                            returnStr.Append(",\r\n");
                        }
                    }
                }
            }
            return returnStr.ToString();
        }

        public string paramSize(string size)
        {
            string returnStr = "";
            // An empty size, which is what a null schema length becomes, adds nothing. A
            // non-numeric value makes Int32.Parse throw.
            if (size != "")
            {
                int tmpInt = Int32.Parse(size);
                // Only lengths from 1 to 999999 are written, so "50" gives "   (50) " while "-1"
                // or "0" gives nothing.
                if ((tmpInt>0) && (tmpInt<1000000)) {
                    returnStr = "   (" + size + ") ";
                }
            }

            return returnStr;
        }
    }
}
