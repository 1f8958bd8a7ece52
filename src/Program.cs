using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace DAG
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //if there are command line arguments then
            //build data Access layer code generator
            //is being used to uninstall itself
            //thererfore uninstall the msi by calling msiexec.exe
            if (args.Length > 0)
            {
                // GetCommandLineArgs includes the executable path as its first element, so the
                // switch is searched among all entries rather than in args.
                string[] cla = System.Environment.GetCommandLineArgs();
                foreach (string claitem in cla)
                {
                        //we found the uninstall switch
                        if (claitem.Contains("/u"))
                        {
                          // Everything after the first '=' is taken as the product code; a "/u"
                          // argument with no '=' makes tmp[1] throw.
                          string[] tmp=claitem.Split(new char [] {'='});
                          string windir= Environment.GetFolderPath(System.Environment.SpecialFolder.System);
                          // The System folder is resolved at run time so msiexec is launched from
                          // the Windows system directory regardless of where Windows is installed.
                          ProcessStartInfo info = new ProcessStartInfo(windir+@"\msiexec.exe","/x" + tmp[1]);
                          Process.Start(info);
                          // No message loop has been started on this path, so Main simply returns
                          // after the uninstaller is launched.
                          System.Windows.Forms.Application.Exit();
                        }
                }
            }
            else 
            {
                 Application.EnableVisualStyles();
                 Application.SetCompatibleTextRenderingDefault(false);
                 Application.Run(new Form1());
            }
                
        }
    }
}
