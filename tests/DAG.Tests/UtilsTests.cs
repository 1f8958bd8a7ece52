/*
 * Tests of the logger and the file helper, each in its own temporary folder: LogError writes
 * log.txt under Data only while Settings.Instance.Mode is on, and missing files or folders raise
 * the standard IO exceptions.
 */
using System;
using System.IO;
using DAG.BLL.Utils;
using Xunit;

namespace DAG.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void LoggerWritesOnlyInLoggingMode()
        {
            string log = Path.Combine(TestFolder.create(), "Data", "log.txt");

            Settings.Instance.Mode = false;
            Logger.LogError(new Exception("quiet"));
            Assert.False(File.Exists(log));

            Settings.Instance.Mode = true;
            Logger.LogError(new Exception("loud"));
            // Mode is reset before the assert, so a failure still leaves logging off for later
            // tests.
            Settings.Instance.Mode = false;
            Assert.Contains("loud", File.ReadAllText(log));
        }

        [Fact]
        public void FiletoolWritesAndReads()
        {
            string root = TestFolder.create();
            Filetool ft = new Filetool();
            ft.writeFile(Path.Combine(root, "a.txt"), "some text");
            Assert.Equal("some text", ft.readFile(Path.Combine(root, "a.txt")));
            Assert.Throws<FileNotFoundException>(() => ft.readFile(Path.Combine(root, "missing.txt")));
            Assert.Throws<DirectoryNotFoundException>(() => ft.writeFile(Path.Combine(root, "missing", "a.txt"), "some text"));
        }
    }
}
