/*
 * Stores projects as XML files in the projects directory and reads them back. createProject writes
 * one element per setting under a Project root. loadProject reads the same element names back
 * through getValue, which reloads the file for every tag, so the names written and the names read
 * must match. getProjects lists stored projects by file name.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections;
using DAG.BLL.Project;
using DAG.BLL.Utils;

namespace DAG.BLL.Project
{
    /// <summary>
    /// Summary description for ProjectManager.
    /// </summary>
    [Obsolete("You should use ProjectManagerBinary instead.")]
    public class ProjectManager : IProjectManager
    {

        /// <summary>
        /// Returns the names of the *.xml files in the projects directory with ".xml" removed, so
        /// Sales.xml is listed as Sales.
        /// </summary>
        public ArrayList getProjects()
        {
            ArrayList alProjects = new ArrayList();

            DirectoryInfo di = new DirectoryInfo(PathUtil.getProjectDirectoryPath());
            //Loop through every file in the directory
            FileInfo[] fi = di.GetFiles("*.xml");

            foreach (FileInfo fifile in fi)
            {
                string fileName = fifile.Name;
                //remove the .xml extension
                fileName = fileName.Replace(".xml", "");
                //add filename to array lsit
                alProjects.Add(fileName);
            }

            return alProjects;
        }


        public string getValue(string filePath, string tagName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, the document loads without fetching external resources such as a
            // referenced DTD.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath);
            XmlNodeList xml = xmlDoc.GetElementsByTagName(tagName);
            // Only the first element with the tag is read. If the tag is absent, the cast yields
            // null and reading InnerText throws a NullReferenceException.
            XmlElement xmlElement = (XmlElement)xml[0];
            return xmlElement.InnerText;
        }

        public ProjectClass loadProject(string filePath)
        {
            // Each property costs a separate load of the file, nine in all. Server, DataBase,
            // Username and Password stay unset because the file holds only the combined connection
            // string.
            ProjectClass pc = new ProjectClass()
            {
                ProjectName = getValue(filePath, "ProjectName"),
                NameSpace = getValue(filePath, "NameSpace"),
                AvoidTables = getValue(filePath, "AvoidTables"),
                AvoidColumns = getValue(filePath, "AvoidColumns"),
                Author = getValue(filePath, "Author"),
                ProjectOutputPath = getValue(filePath, "ProjectOutputPath"),
                ConnectionName = getValue(filePath, "ConnectionName"),
                ConnectionString = getValue(filePath, "ConnectionString"),
                Logging =  getValue(filePath,"Logging")
            };
            return pc;
        }

        /// <summary>
        /// Joins the values as given, each followed by a semicolon, for example Data
        /// Source=srv;Initial Catalog=db;User ID=u;Password=p;
        /// </summary>
        public string buildConnectionString(string Server, string Database, string Username, string Password)
        {
            StringBuilder sbConnString = new StringBuilder();
            sbConnString.Append("Data Source=");
            sbConnString.Append(Server);
            sbConnString.Append(";");
            sbConnString.Append("Initial Catalog=");
            sbConnString.Append(Database);
            sbConnString.Append(";");
            sbConnString.Append("User ID=");
            sbConnString.Append(Username);
            sbConnString.Append(";");
            sbConnString.Append("Password=");
            sbConnString.Append(Password);
            sbConnString.Append(";");
            return sbConnString.ToString();
        }

        public void createProject(string ProjectName, string AvoidTables, string AvoidColumns, string ProjectOutputPath,
                                  string NameSpace, string Logging, string Server, string Database, string Username, 
                                  string Password)
        {

            // The file is named after the project, so creating a project under an existing name
            // replaces its file.
            XmlTextWriter xWriter = new XmlTextWriter(PathUtil.getProjectDirectoryPath() + "\\" + ProjectName + ".xml", null);
            xWriter.WriteStartDocument();
            xWriter.WriteComment("Data Access Layer Code Generator Project File!");


            xWriter.WriteStartElement("Project");

            xWriter.WriteStartElement("ProjectName");
            xWriter.WriteString(ProjectName);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("NameSpace");
            xWriter.WriteString(NameSpace);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("Author");
            // Author is always written as fixed text, not taken from a parameter.
            xWriter.WriteString("DAL genrator by Obtezo Solutions Inc.");
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("AvoidTables");
            xWriter.WriteString(AvoidTables);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("AvoidColumns");
            xWriter.WriteString(AvoidColumns);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("ProjectOutputPath");
            xWriter.WriteString(ProjectOutputPath);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("Logging");
            xWriter.WriteString(Logging);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("ConnectionName");
            // ConnectionName reuses the project name. DBUtil passes it to
            // DatabaseFactory.CreateDatabase to choose the database.
            xWriter.WriteString(ProjectName);
            xWriter.WriteEndElement();

            xWriter.WriteStartElement("ConnectionString");
            xWriter.WriteString(buildConnectionString(Server, Database, Username, Password));
            xWriter.WriteEndElement();

            // Ends the Project root. Close below then flushes the text and releases the file.
            xWriter.WriteEndElement();

            ConnectionsManager cm = new ConnectionsManager();

            xWriter.Close();
        }
    }
}
