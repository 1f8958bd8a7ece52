using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using DAG.BLL.Utils;

namespace DAG.BLL.Project
{
    /// <summary>
    /// Stores each project as a BinaryFormatter file named ProjectName.prj in the projects folder.
    /// </summary>
    public class ProjectMangerBinary : IProjectManager
    {
        /// <summary>
        /// Creates a serialized binary object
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
        public void createProject(string ProjectName, string AvoidTables, string AvoidColumns, string ProjectOutputPath,
                                                         string NameSpace, string Logging, string Server, string Database,
                                                         string Username, string Password)
        {
            ProjectClass pc = new ProjectClass();
            pc.ProjectName = ProjectName;
            pc.NameSpace = NameSpace;
            pc.AvoidTables = AvoidTables;
            pc.AvoidColumns = AvoidColumns;
            pc.Author = "Obtezo Solutions Inc Code Generator Tool";
            pc.ProjectOutputPath = ProjectOutputPath;
            pc.Server = Server;
            pc.DataBase = Database;
            pc.Username = Username;
            pc.Password = Password;
            // The connection name equals the project name, which is what DBUtil passes to
            // DatabaseFactory.
            pc.ConnectionName = ProjectName;
            // The password is kept in both Password and the connection string, in the serialized
            // file.
            pc.ConnectionString = buildConnectionString(Server, Database, Username, Password);
            pc.Logging = Logging;

            // FileMode.Create overwrites an existing project of the same name; the stream is left
            // open if Serialize throws.
            FileStream fileStream = new FileStream(PathUtil.getProjectDirectoryPath() + "\\" + ProjectName + ".prj", FileMode.Create);

            //Create an instance of the BinaryFormatter class. 
            BinaryFormatter formatter = new BinaryFormatter();

            //Use the Serialize method to serialize the project to file. 
            formatter.Serialize(fileStream, pc);

            //Close the file. 
            fileStream.Close();

        }

        /// <summary>
        /// Returns a connection string created from the server,database,username and password
        /// </summary>
        /// <param name="Server"></param>
        /// <param name="Database"></param>
        /// <param name="Username"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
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
            // No trailing semicolon is appended after the password here.
            return sbConnString.ToString();
        }

        /// <summary>
        /// Returns a list of all projects
        /// </summary>
        /// <returns></returns>
        public ArrayList getProjects()
        {
            ArrayList alProjects = new ArrayList();

            DirectoryInfo di = new DirectoryInfo(PathUtil.getProjectDirectoryPath());
            //Loop through every file in the directory
            FileInfo[] fi = di.GetFiles("*.prj");

            foreach (FileInfo fifile in fi)
            {
                string fileName = fifile.Name;
                //remove the .prj extension
                fileName = fileName.Replace(".prj", "");
                //add filename to array lsit
                alProjects.Add(fileName);
            }

            return alProjects;
        }

        /// <summary>
        /// This method will never be used.  it is a decrecated method kept mainely because C#'s compiler cannot change the method signatures
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        [Obsolete("This is a deprecated method.")]
        public string getValue(string filePath, string tagName)
        {
            //We don;t use this method for the binary project loader
            //but we have to return a value anyways
            return "";
        }


        public ProjectClass loadProject(string filePath)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open);
            ProjectClass pc;
            try
            {
                //Create an instance of the BinaryFormatter class. 
                BinaryFormatter formatter = new BinaryFormatter();
                //Only allow the project types to be restored from the file
                formatter.Binder = new ProjectBinder();

                //Use the Deserialize method to restore the object's state from the file. 
                pc = (ProjectClass)formatter.Deserialize(fileStream);
            }
            finally
            {
                //Close the file, also when Deserialize or the cast throws. 
                fileStream.Close();
            }

            return pc;
        }

        /// <summary>
        /// Restricts deserialization to the types of this application and simple values
        /// </summary>
        private sealed class ProjectBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Assembly projectAssembly = typeof(ProjectClass).Assembly;
                // Types from this assembly are accepted by full name; any other assembly may
                // supply only primitives or string.
                if (new AssemblyName(assemblyName).Name == projectAssembly.GetName().Name)
                {
                    Type projectType = projectAssembly.GetType(typeName);
                    if (projectType != null)
                    {
                        return projectType;
                    }
                }
                else
                {
                    Type simpleType = Type.GetType(typeName + ", " + assemblyName);
                    if (simpleType != null && (simpleType.IsPrimitive || simpleType == typeof(string)))
                    {
                        return simpleType;
                    }
                }
                // Anything not accepted above, including unknown names in this assembly, stops
                // deserialization.
                throw new SerializationException("Unexpected type in project file: " + typeName);
            }
        }


    }
}
