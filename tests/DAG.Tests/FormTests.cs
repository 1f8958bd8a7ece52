/*
 * User interface tests that drive the main window, Form1, by typing into its text boxes, switching
 * tab pages and clicking buttons, then checking lists, files, status text and the progress bar.
 * find looks controls up by name through the whole control tree, and click selects a page before
 * pressing a button, pumping the message loop after each so handlers have run before the asserts.
 * Each test starts from a new temporary folder, and the window is disposed at the end of its using
 * block.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DAG.Tests
{
    public class FormTests
    {
        /// <summary>
        /// Finds a control of the window by its name
        /// </summary>
        private static T find<T>(Form form, string name) where T : Control
        {
            // An unknown name throws IndexOutOfRangeException on the empty array, and a control of
            // another type throws InvalidCastException.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows a page of the window and clicks one of its buttons
        /// </summary>
        private static void click(Form form, int page, string button)
        {
            find<TabControl>(form, "tabControl1").SelectedIndex = page;
            Application.DoEvents();
            // PerformClick raises Click only when the button can be selected, which is why its
            // page is shown first; the DoEvents after it drains work the handler queued.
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
                // The tabs enum values serve as page indexes of tabControl1.
                click(form, (int)tabs.Project, "btnCreate");
                Assert.True(find<ListBox>(form, "lstProjects").Items.Contains("Shop"));

                find<CheckBox>(form, "chkLoggingMode").Checked = true;
                click(form, (int)tabs.Settings, "btnSaveSettings");
                // Saving writes settings.dat under the Data folder of this test's root and sets
                // the shared Settings.Instance.Mode.
                Assert.True(File.Exists(Path.Combine(root, "Data", "settings.dat")));
                Assert.True(Settings.Instance.Mode);
                // The singleton outlives the test, so Mode is turned back off for the tests that
                // follow.
                Settings.Instance.Mode = false;
            }
        }
    
        [Fact]
        public void TestLoadBrowseAndBuild()
        {
            TestFolder.create();
            // A new name each run: the connection is not yet in the configuration when loaded
            string name = "Window" + Guid.NewGuid().ToString("N");
            using (Form1 form = new Form1())
            {
                form.Show();
                // Orders and Email are avoided so the asserts below can see both filters applied
                // in the window.
                string[,] boxes = { { "txtProjectName", name }, { "txtAvoidTables", "Orders" }, { "txtAvoidColumns", "Email" },
                                    { "txtServer", "127.0.0.1" }, { "txtDatabase", "shop" }, { "txtUsername", "shop" }, { "txtPassword", "shop123" } };
                for (int i = 0; i < boxes.GetLength(0); i++)
                {
                    find<TextBox>(form, boxes[i, 0]).Text = boxes[i, 1];
                }
                click(form, (int)tabs.Project, "btnTest");
                // The test button's outcome shows as the lblStatus item text of statusStrip1.
                Assert.Equal("Success", ((StatusStrip)find<Control>(form, "statusStrip1")).Items["lblStatus"].Text);
                click(form, (int)tabs.Project, "btnCreate");
                find<ListBox>(form, "lstProjects").SelectedItem = name;
                // Loading must switch the window to the Data page and list only the filtered
                // tables.
                click(form, (int)tabs.Project, "btnLoad");
                ListBox lstTables = find<ListBox>(form, "lstTables");
                Assert.Equal((int)tabs.Data, find<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.True(lstTables.Items.Contains("Customers"));
                Assert.False(lstTables.Items.Contains("Orders"));

                lstTables.SelectedItem = "Customers";
                Application.DoEvents();
                // Customers has three columns left once Email is avoided; the grid's blank new row
                // is not counted.
                Assert.Equal(3, find<DataGridView>(form, "gridColumns").Rows.Cast<DataGridViewRow>().Count(row => !row.IsNewRow));

                click(form, (int)tabs.Data, "btnBuild");
                ProgressBar progressBuild = find<ProgressBar>(form, "progressBuild");
                // Building sets the bar's Maximum to the number of listed tables and ends with
                // Value at Maximum.
                Assert.Equal(lstTables.Items.Count, progressBuild.Maximum);
                Assert.Equal(progressBuild.Maximum, progressBuild.Value);
            }
        }
    }
}
