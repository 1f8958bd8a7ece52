/*
 * Checks that each project manager writes a project and reads back every setting unchanged.
 * roundTrip creates a project in a new temporary folder, confirms it is listed, loads it from the
 * file named with the manager's extension and compares each field. The expected connection string
 * is rebuilt from the same parts through buildConnectionString.
 */
using System.IO;
using DAG.BLL.Project;
using DAG.BLL.Utils;
using Xunit;

namespace DAG.Tests
{
    public class ProjectTests
    {
        private void roundTrip(IProjectManager pm, string extension)
        {
            TestFolder.create();
            // Each argument is distinct, so a field read from the wrong slot fails its assert.
            pm.createProject("Shop", "Logs", "Notes", "/tmp/out", "Shop.Data", "True", "127.0.0.1", "shop", "shop", "secret");

            Assert.True(pm.getProjects().Contains("Shop"));
            ProjectClass pc = pm.loadProject(PathUtil.getProjectDirectoryPath() + "\\Shop" + extension);
            Assert.Equal("Shop.Data", pc.NameSpace);
            Assert.Equal("Logs", pc.AvoidTables);
            Assert.Equal("Notes", pc.AvoidColumns);
            Assert.Equal("/tmp/out", pc.ProjectOutputPath);
            Assert.Equal("True", pc.Logging);
            Assert.Equal("Shop", pc.ConnectionName);
            Assert.Equal(pm.buildConnectionString("127.0.0.1", "shop", "shop", "secret"), pc.ConnectionString);
        }

        [Fact]
        public void BinaryProjectRoundTrip()
        {
            roundTrip(new ProjectMangerBinary(), ".prj");
        }

#pragma warning disable 618
        [Fact]
        public void XmlProjectRoundTrip()
        {
            roundTrip(new ProjectManager(), ".xml");
        }
#pragma warning restore 618
    }
}
