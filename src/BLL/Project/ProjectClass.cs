using System;

namespace DAG.BLL.Project
{
    /// <summary>
    /// One database project: its generator options and its connection. Serializable, so the
    /// binary manager can store it in a .prj file.
    /// </summary>
    [Serializable]
    public class ProjectClass
    {
        public string ProjectName { get; set; }
        public string NameSpace { get; set; }
        public string AvoidTables { get; set; }
        public string AvoidColumns { get; set; }
        public string Author { get; set; }
        public string ProjectOutputPath { get; set; }
        public string Server { get; set; }
        public string DataBase { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ConnectionName { get; set; }
        public string ConnectionString { get; set; }
        public string Logging { get; set; }
    }
}
