using System.IO;
using DAG.BLL.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DAG.Tests
{
    /// <summary>
    /// Points PathUtil at a new temporary folder holding Projects and Data, as the build makes
    /// them beside the exe.
    /// </summary>
    public static class TestFolder
    {
        public static string create()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "Projects"));
            Directory.CreateDirectory(Path.Combine(root, "Data"));
            PathUtil.setPath(() => root);
            return root;
        }
    }
}
