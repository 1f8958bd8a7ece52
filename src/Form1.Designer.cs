namespace DAG
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabProject = new System.Windows.Forms.TabPage();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.lblNameSpace = new System.Windows.Forms.Label();
            this.txtNameSpace = new System.Windows.Forms.TextBox();
            this.lblAvoidTables = new System.Windows.Forms.Label();
            this.txtAvoidTables = new System.Windows.Forms.TextBox();
            this.lblAvoidColumns = new System.Windows.Forms.Label();
            this.txtAvoidColumns = new System.Windows.Forms.TextBox();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.lstProjects = new System.Windows.Forms.ListBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.tabData = new System.Windows.Forms.TabPage();
            this.lstTables = new System.Windows.Forms.ListBox();
            this.gridColumns = new System.Windows.Forms.DataGridView();
            this.progressBuild = new System.Windows.Forms.ProgressBar();
            this.btnBuild = new System.Windows.Forms.Button();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.chkLoggingMode = new System.Windows.Forms.CheckBox();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabProject);
            this.tabControl1.Controls.Add(this.tabData);
            this.tabControl1.Controls.Add(this.tabSettings);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(560, 400);
            this.tabProject.Controls.Add(this.lblProjectName);
            this.tabProject.Controls.Add(this.txtProjectName);
            this.tabProject.Controls.Add(this.lblNameSpace);
            this.tabProject.Controls.Add(this.txtNameSpace);
            this.tabProject.Controls.Add(this.lblAvoidTables);
            this.tabProject.Controls.Add(this.txtAvoidTables);
            this.tabProject.Controls.Add(this.lblAvoidColumns);
            this.tabProject.Controls.Add(this.txtAvoidColumns);
            this.tabProject.Controls.Add(this.lblOutputPath);
            this.tabProject.Controls.Add(this.txtOutputPath);
            this.tabProject.Controls.Add(this.lblServer);
            this.tabProject.Controls.Add(this.txtServer);
            this.tabProject.Controls.Add(this.lblDatabase);
            this.tabProject.Controls.Add(this.txtDatabase);
            this.tabProject.Controls.Add(this.lblUsername);
            this.tabProject.Controls.Add(this.txtUsername);
            this.tabProject.Controls.Add(this.lblPassword);
            this.tabProject.Controls.Add(this.txtPassword);
            this.tabProject.Controls.Add(this.chkLogging);
            this.tabProject.Controls.Add(this.btnCreate);
            this.tabProject.Controls.Add(this.btnTest);
            this.tabProject.Controls.Add(this.lstProjects);
            this.tabProject.Controls.Add(this.btnLoad);
            this.tabProject.Name = "tabProject";
            this.tabProject.Text = "Project";
            this.lblProjectName.Location = new System.Drawing.Point(8, 15);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Text = "Project name";
            this.txtProjectName.Location = new System.Drawing.Point(110, 12);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(200, 20);
            this.lblNameSpace.Location = new System.Drawing.Point(8, 43);
            this.lblNameSpace.Name = "lblNameSpace";
            this.lblNameSpace.Text = "Namespace";
            this.txtNameSpace.Location = new System.Drawing.Point(110, 40);
            this.txtNameSpace.Name = "txtNameSpace";
            this.txtNameSpace.Size = new System.Drawing.Size(200, 20);
            this.lblAvoidTables.Location = new System.Drawing.Point(8, 71);
            this.lblAvoidTables.Name = "lblAvoidTables";
            this.lblAvoidTables.Text = "Avoid tables";
            this.txtAvoidTables.Location = new System.Drawing.Point(110, 68);
            this.txtAvoidTables.Name = "txtAvoidTables";
            this.txtAvoidTables.Size = new System.Drawing.Size(200, 20);
            this.lblAvoidColumns.Location = new System.Drawing.Point(8, 99);
            this.lblAvoidColumns.Name = "lblAvoidColumns";
            this.lblAvoidColumns.Text = "Avoid columns";
            this.txtAvoidColumns.Location = new System.Drawing.Point(110, 96);
            this.txtAvoidColumns.Name = "txtAvoidColumns";
            this.txtAvoidColumns.Size = new System.Drawing.Size(200, 20);
            this.lblOutputPath.Location = new System.Drawing.Point(8, 127);
            this.lblOutputPath.Name = "lblOutputPath";
            this.lblOutputPath.Text = "Output path";
            this.txtOutputPath.Location = new System.Drawing.Point(110, 124);
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Size = new System.Drawing.Size(200, 20);
            this.lblServer.Location = new System.Drawing.Point(8, 155);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "Server";
            this.txtServer.Location = new System.Drawing.Point(110, 152);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(200, 20);
            this.lblDatabase.Location = new System.Drawing.Point(8, 183);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Text = "Database";
            this.txtDatabase.Location = new System.Drawing.Point(110, 180);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(200, 20);
            this.lblUsername.Location = new System.Drawing.Point(8, 211);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Text = "Username";
            this.txtUsername.Location = new System.Drawing.Point(110, 208);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(200, 20);
            this.lblPassword.Location = new System.Drawing.Point(8, 239);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new System.Drawing.Point(110, 236);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            this.chkLogging.Location = new System.Drawing.Point(110, 264);
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.Size = new System.Drawing.Size(200, 20);
            this.chkLogging.Text = "Logging";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            this.btnCreate.Location = new System.Drawing.Point(110, 292);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(95, 25);
            this.btnCreate.Text = "Create";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnTest.Location = new System.Drawing.Point(215, 292);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(95, 25);
            this.btnTest.Text = "Test";
            this.lstProjects.Location = new System.Drawing.Point(330, 12);
            this.lstProjects.Name = "lstProjects";
            this.lstProjects.Size = new System.Drawing.Size(210, 277);
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.btnLoad.Location = new System.Drawing.Point(330, 292);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(95, 25);
            this.btnLoad.Text = "Load";
            this.tabData.Controls.Add(this.lstTables);
            this.tabData.Controls.Add(this.gridColumns);
            this.tabData.Controls.Add(this.progressBuild);
            this.tabData.Controls.Add(this.btnBuild);
            this.tabData.Name = "tabData";
            this.tabData.Text = "Data";
            this.lstTables.SelectedIndexChanged += new System.EventHandler(this.lstTables_SelectedIndexChanged);
            this.lstTables.Location = new System.Drawing.Point(8, 12);
            this.lstTables.Name = "lstTables";
            this.lstTables.Size = new System.Drawing.Size(150, 303);
            this.gridColumns.Location = new System.Drawing.Point(168, 12);
            this.gridColumns.Name = "gridColumns";
            this.gridColumns.Size = new System.Drawing.Size(372, 303);
            this.progressBuild.Location = new System.Drawing.Point(8, 325);
            this.progressBuild.Name = "progressBuild";
            this.progressBuild.Size = new System.Drawing.Size(427, 25);
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            this.btnBuild.Location = new System.Drawing.Point(445, 325);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(95, 25);
            this.btnBuild.Text = "Build";
            this.tabSettings.Controls.Add(this.chkLoggingMode);
            this.tabSettings.Controls.Add(this.btnSaveSettings);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Text = "Settings";
            this.chkLoggingMode.Location = new System.Drawing.Point(8, 12);
            this.chkLoggingMode.Name = "chkLoggingMode";
            this.chkLoggingMode.Size = new System.Drawing.Size(200, 20);
            this.chkLoggingMode.Text = "Logging mode";
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            this.btnSaveSettings.Location = new System.Drawing.Point(8, 40);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(95, 25);
            this.btnSaveSettings.Text = "Save";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblStatus });
            this.statusStrip1.Name = "statusStrip1";
            this.lblStatus.Name = "lblStatus";
            this.ClientSize = new System.Drawing.Size(560, 422);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "DAG";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabProject;
        private System.Windows.Forms.Label lblProjectName;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label lblNameSpace;
        private System.Windows.Forms.TextBox txtNameSpace;
        private System.Windows.Forms.Label lblAvoidTables;
        private System.Windows.Forms.TextBox txtAvoidTables;
        private System.Windows.Forms.Label lblAvoidColumns;
        private System.Windows.Forms.TextBox txtAvoidColumns;
        private System.Windows.Forms.Label lblOutputPath;
        private System.Windows.Forms.TextBox txtOutputPath;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtDatabase;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.CheckBox chkLogging;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.ListBox lstProjects;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.TabPage tabData;
        private System.Windows.Forms.ListBox lstTables;
        private System.Windows.Forms.DataGridView gridColumns;
        private System.Windows.Forms.ProgressBar progressBuild;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.CheckBox chkLoggingMode;
        private System.Windows.Forms.Button btnSaveSettings;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
    }
}
