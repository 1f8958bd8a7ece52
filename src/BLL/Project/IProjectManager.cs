using System.Collections;
using DAG.BLL.Project;
using DAG.BLL.Utils;

namespace DAG.BLL.Project
{
    /// <summary>
    /// Implemented by both the XML and the binary project managers, so the form can switch storage
    /// without other changes.
    /// </summary>
    interface IProjectManager
    {
        /// <summary>
        /// Creates a project
        /// </summary>
        /// <param name="ProjectName"></param>
        /// <param name="AvoidTables"></param>
        /// <param name="AvoidColumns"></param>
        /// <param name="ProjectOutputPath"></param>
        /// <param name="NameSpace"></param>
        /// <param name="Logging"></param>
        /// <param name="Server"></param>
        /// <param name="Database"></param>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        void createProject(string ProjectName, string AvoidTables, string AvoidColumns, string ProjectOutputPath,
                                                         string NameSpace, string Logging, string Server, string Database,
                                                         string Username, string Password);

        ArrayList getProjects();

        /// <summary>
        /// The binary implementation always returns an empty string here.
        /// </summary>
        string getValue(string filePath, string tagName);

        string buildConnectionString(string Server, string Database, string Username, string Password);

        /// <summary>
        /// The file path must match the implementation's format, .xml or .prj.
        /// </summary>
        ProjectClass loadProject(string filePath);


    }
}
