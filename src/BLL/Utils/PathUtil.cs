using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DAG.BLL.Utils
{
    public static class PathUtil
    {
       
        public delegate string AppPath();

        private static string _pathroot;

        public static string PathRoot
        {
            get { return _pathroot; }
            set { _pathroot = value; }
        }

        public static void setPath(AppPath approot)
        {
            // The delegate is called once here and its result is cached in PathRoot.
            PathRoot = approot();
        }

        /// <summary>
        /// returns the path to the executing application
        /// </summary>
        /// <returns></returns>
        public static string getApplicationPath()
        {
            if (PathRoot != null)
            {
                return PathRoot;
            }
            return Application.StartupPath;
        }

        /// <summary>
        /// returns path to the templates folder
        /// </summary>
        /// <returns></returns>
        public static string getTemplatePath()
        {
            string path = getApplicationPath();
            if (path.Contains("bin"))
            {
                // Swaps "bin" and the following letters-only folder for Template, e.g.
                // C:\App\bin\Debug becomes C:\App\Template; the comma in the class also matches a
                // literal comma.
                path = Regex.Replace(path, @"bin\\[a-z,A-Z]*", "Template", RegexOptions.IgnoreCase);
            }
            else
            {
                path = path + "\\Template";
            }
            return path;
        }

        /// <summary>
        /// Returns folder containing the dataabses files of the databse layer generator
        /// </summary>
        /// <returns></returns>
        public static string getDataPath()
        {
            string path = getApplicationPath();
            if (path.Contains("bin"))
            {
                // Uses the same mapping as the template path, so C:\App\bin\Debug becomes
                // C:\App\Data.
                path = Regex.Replace(path, @"bin\\[a-z,A-Z]*", "Data", RegexOptions.IgnoreCase);
            }
            else
            {
                path = path + "\\Data";
            }
            return path;
        }

        /// <summary>
        /// returns path to the chm file
        /// </summary>
        /// <returns></returns>
        public static string getCHMPath()
        {
            string path = getApplicationPath();
            if (path.Contains("bin"))
            {
                path = Regex.Replace(path, @"bin\\[a-z,A-Z]*", "CHM", RegexOptions.IgnoreCase);
            }
            else
            {
                path = path + "\\CHM";
            }
            return path;
        }


        /// <summary>
        /// Returns the root path of the data access layer generator
        /// </summary>
        /// <returns></returns>
        public static string getRootPath()
        {
            string path = getApplicationPath();
            if (path.Contains("bin"))
            {
                // Removing "bin\Debug" leaves the trailing backslash, e.g. C:\App\bin\Debug
                // becomes C:\App\.
                path = Regex.Replace(path, @"bin\\[a-z,A-Z]*", "", RegexOptions.IgnoreCase);
            }


            return path;
        }

        /// <summary>
        /// Returns the path containing all projects
        /// </summary>
        /// <returns></returns>
        public static string getProjectDirectoryPath()
        {
            string path = getApplicationPath();
            if (path.Contains("bin"))
            {
                // Uses the same mapping as the template path, so C:\App\bin\Release becomes
                // C:\App\Projects.
                path = Regex.Replace(path, @"bin\\[a-z,A-Z]*", "Projects", RegexOptions.IgnoreCase);
            }
            else
            {
                path = path + "\\Projects";
            }
            return path;
        }
    }
}
