/*
 * Main window of the program. On the Project tab, Create saves the typed fields through the
 * project manager and Test tries a connection built from them. Load reads a chosen .prj file back
 * into the boxes, registers its connection in the configuration file and fills the table list
 * through a DataGenerator. The Data tab shows each selected table's columns from that generator
 * and runs the build with a progress callback. The loaded ProjectClass and DataGenerator are form
 * state set only by Load. The logging mode is kept in settings.dat and copied into
 * Settings.Instance, which Logger reads, both on start and on Save.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using DAG.BLL.Engine;
using DAG.BLL.Project;
using DAG.BLL.Utils;

namespace DAG
{
    /// <summary>
    /// The main window: the projects, the loaded project's data and the settings
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The project store; through the interface the form may switch storage
        /// </summary>
        private IProjectManager pm = new ProjectMangerBinary();
        /// <summary>
        /// pc and dg are set together in btnLoad_Click and stay null until then; lstTables only
        /// gets items in that same method, so a table selection always finds dg set.
        /// </summary>
        private ProjectClass pc;
        private DataGenerator dg;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            refreshProjects();
            // On first run there is no settings.dat, so Settings.Instance.Mode and the box are
            // left as they are.
            string settingsPath = PathUtil.getDataPath() + "\\settings.dat";
            if (File.Exists(settingsPath))
            {
                FileStream fileStream = new FileStream(settingsPath, FileMode.Open);
                SettingCongif sc = (SettingCongif)new BinaryFormatter().Deserialize(fileStream);
                fileStream.Close();
                // Copying into Settings.Instance switches Logger on or off from now on; mirroring
                // it in the box lets a later Save keep the same value.
                Settings.Instance.Mode = sc.LoggingMode;
                chkLoggingMode.Checked = sc.LoggingMode;
            }
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Logging is passed as the text of a bool, "True" or "False", which btnLoad_Click
            // compares with Boolean.TrueString when the project is read back.
            pm.createProject(txtProjectName.Text, txtAvoidTables.Text, txtAvoidColumns.Text, txtOutputPath.Text,
                             txtNameSpace.Text, chkLogging.Checked.ToString(), txtServer.Text, txtDatabase.Text,
                             txtUsername.Text, txtPassword.Text);
            refreshProjects();
            setStatus("Project " + txtProjectName.Text + " created", stattype.Status);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string result = new DBUtil().dbExecuteTest(pm.buildConnectionString(txtServer.Text, txtDatabase.Text,
                                                                                  txtUsername.Text, txtPassword.Text));
            // Any result other than the exact text "Success" is shown as an error.
            setStatus(result, result == "Success" ? stattype.Status : stattype.Error);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (lstProjects.SelectedItem == null)
            {
                setStatus("Select a project to load", stattype.Warning);
                return;
            }
            // The path is the list entry plus ".prj" in the project directory, so the entries
            // getProjects returns must be the bare file names.
            pc = pm.loadProject(PathUtil.getProjectDirectoryPath() + "\\" + lstProjects.SelectedItem + ".prj");
            txtProjectName.Text = pc.ProjectName;
            txtNameSpace.Text = pc.NameSpace;
            txtAvoidTables.Text = pc.AvoidTables;
            txtAvoidColumns.Text = pc.AvoidColumns;
            txtOutputPath.Text = pc.ProjectOutputPath;
            txtServer.Text = pc.Server;
            txtDatabase.Text = pc.DataBase;
            txtUsername.Text = pc.Username;
            txtPassword.Text = pc.Password;
            chkLogging.Checked = pc.Logging == Boolean.TrueString;

            // The connection is registered before the DataGenerator is created and queried, so
            // code that looks connections up by name in the configuration file finds this one.
            new ConnectionsManager().addConnection(pc.ConnectionName, pc.ConnectionString);
            dg = new DataGenerator(pc);
            lstTables.Items.Clear();
            foreach (DataRow row in dg.getfilteredTables().Rows)
            {
                lstTables.Items.Add(row["TABLE_NAME"].ToString());
            }
            // The enum value is used as the page index, so it must equal the Data page's position,
            // which is 1 in InitializeComponent's order.
            tabControl1.SelectedIndex = (int)tabs.Data;
            setStatus("Project " + pc.ProjectName + " loaded", stattype.Status);
        }

        private void lstTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstTables.SelectedItem != null)
            {
                gridColumns.DataSource = dg.getfilteredColumns(lstTables.SelectedItem.ToString());
            }
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            if (dg == null)
            {
                setStatus("Load a project first", stattype.Warning);
                return;
            }
            dg.buildData(pc, showProgress);
            setStatus("Build complete", stattype.Status);
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            Settings.Instance.Mode = chkLoggingMode.Checked;
            SettingCongif sc = new SettingCongif();
            sc.LoggingMode = chkLoggingMode.Checked;
            // FileMode.Create replaces any earlier settings.dat; the file holds one serialized
            // SettingCongif.
            FileStream fileStream = new FileStream(PathUtil.getDataPath() + "\\settings.dat", FileMode.Create);
            new BinaryFormatter().Serialize(fileStream, sc);
            fileStream.Close();
            setStatus("Settings saved", stattype.Status);
        }

        /// <summary>
        /// Maximum is set before Value because a Value above the current Maximum is rejected; for
        /// example, max 12 and step 5 shows the bar five twelfths full.
        /// </summary>
        private void showProgress(int max, int step)
        {
            progressBuild.Maximum = max;
            progressBuild.Value = step;
        }

        private void refreshProjects()
        {
            // Cleared first so that the call after each Create does not list existing projects
            // twice.
            lstProjects.Items.Clear();
            lstProjects.Items.AddRange(pm.getProjects().ToArray());
        }

        /// <summary>
        /// Shows a message in the status line, coloured by its type
        /// </summary>
        private void setStatus(string message, stattype type)
        {
            switch (type)
            {
                case stattype.Error:
                    lblStatus.ForeColor = Color.Red;
                    break;
                case stattype.Warning:
                    lblStatus.ForeColor = Color.DarkOrange;
                    break;
                default:
                    lblStatus.ForeColor = SystemColors.ControlText;
                    break;
            }
            // Clear blanks the text whatever message is passed, and takes the default colour.
            lblStatus.Text = type == stattype.Clear ? "" : message;
        }
    }
}
