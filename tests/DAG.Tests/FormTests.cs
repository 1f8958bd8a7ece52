using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DAG.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Finds a control of the window by its name
        /// </summary>
        internal static T find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows a page of the window and clicks one of its buttons
        /// </summary>
        internal static void click(Form form, int page, string button)
        {
            find<TabControl>(form, "tabControl1").SelectedIndex = page;
            Application.DoEvents();
            find<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void CreateProjectAndSaveSettings()
        {
            string root = TestFolder.create();
            using (Form1 form = new Form1())
            {
                form.Show();
                find<TextBox>(form, "txtProjectName").Text = "Shop";
                find<TextBox>(form, "txtServer").Text = "127.0.0.1";
                click(form, (int)tabs.Project, "btnCreate");
                Assert.True(find<ListBox>(form, "lstProjects").Items.Contains("Shop"));

                find<CheckBox>(form, "chkLoggingMode").Checked = true;
                click(form, (int)tabs.Settings, "btnSaveSettings");
                Assert.True(File.Exists(Path.Combine(root, "Data", "settings.dat")));
                Assert.True(Settings.Instance.Mode);
                Settings.Instance.Mode = false;
            }
        }
    }
}
