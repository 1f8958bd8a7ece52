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
                // The reader is closed even if ReadToEnd throws.
                using (TextReader tr = new StreamReader(filePath))
                {
                    tmpStr = tr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // On any failure the error is logged, then passed on to the caller.
                DAG.BLL.Utils.Logger.LogError(ex);
                throw;
            }
            return tmpStr;
        }


        public void writeFile(string filePath, string tmpStr)
        {
            try
            {
                using (TextWriter tw = new StreamWriter(filePath))
                {
                    tw.Write(tmpStr);
                }
            }
            catch (Exception ex)
            {
                // Errors here go to the console through the local LogError, not through Logger,
                // then on to the caller.
                this.LogError(ex);
                throw;
            }
        }

        protected void LogError(Exception Ex)
        {
            Console.Write(Ex.Message + "   " + Ex.StackTrace);
        }
    }
}
