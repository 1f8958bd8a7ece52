using System;
using System.IO;


namespace DAG.BLL.Utils
{
    /// <summary>
    /// Summary description for Filetool.
    /// </summary>
    public class Filetool
    {
        public string readFile(string filePath)
        {
            string tmpStr = "";
            try
            {
                // The reader is not closed if ReadToEnd throws, because Close sits inside the try.
                TextReader tr = new StreamReader(filePath);
                tmpStr = tr.ReadToEnd();
                tr.Close();
            }
            catch (Exception ex)
            {
                DAG.BLL.Utils.Logger.LogError(ex);
            }
            // On any failure the error is logged and an empty string is returned, so callers
            // cannot tell a failed read from an empty file.
            return tmpStr;
        }


        public void writeFile(string filePath, string tmpStr)
        {
            try
            {
                TextWriter tw = new StreamWriter(filePath);
                tw.Write(tmpStr);
                tw.Close();
            }
            catch (Exception ex)
            {
                // Errors here go only to the console through the local LogError, not through
                // Logger.
                this.LogError(ex);
            }
        }

        protected void LogError(Exception Ex)
        {
            Console.Write(Ex.Message + "   " + Ex.StackTrace);
        }
    }
}
