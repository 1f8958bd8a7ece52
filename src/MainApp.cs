/*
 * Declares two enums: three tab names and four status kinds, including Clear.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using DAG.BLL.Utils;

namespace DAG
{
    public enum tabs
    {
        Project,
        Data,
        Settings
    }

    public enum stattype
    {
        Error,
        Status,
        Warning,
        Clear
    }
}
