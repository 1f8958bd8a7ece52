using System;
using System.IO;

namespace DAG.BLL.Utils
{
    /// <summary>
    /// Appends messages to log.txt in the data folder while the logging mode is on.
    /// </summary>
    public static class Logger
    {
        public static void LogInfo(string message)
        {
            if (Settings.Instance.Mode)
            {
                File.AppendAllText(PathUtil.getDataPath() + "\\log.txt", DateTime.Now + "  " + message + Environment.NewLine);
            }
        }

        public static void LogError(Exception ex)
        {
            LogInfo(ex.Message + "  " + ex.StackTrace);
        }
    }
}
