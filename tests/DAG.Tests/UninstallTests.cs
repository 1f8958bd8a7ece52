/*
 * Starts the built program under mono with a /u= argument and checks that what it prints contains
 * /x followed by the same braced code.
 */
using System.Diagnostics;
using Xunit;

namespace DAG.Tests
{
    public class UninstallTests
    {
        /// <summary>
        /// Needs the msiexec stand-in installed as /msiexec.exe (see the README)
        /// </summary>
        [Fact]
        public void UninstallStartsMsiexec()
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\" /u={6D5C3E9A-1B2C-4D3E-8F90-A1B2C3D4E5F6}");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process process = Process.Start(info);
            // Reading the output to its end before WaitForExit keeps a full output pipe from
            // stalling the child process.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Assert.Contains("/x{6D5C3E9A-1B2C-4D3E-8F90-A1B2C3D4E5F6}", output);
        }
    }
}
