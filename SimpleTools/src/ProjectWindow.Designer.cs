namespace SimpleTools
{
    partial class ProjectWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAddExistingBlueprint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.blueprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileOpenRecent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFilePackForTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilePackForDeploy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileUnpack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.projectInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueprintsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectContainsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPiBpsSep = new System.Windows.Forms.ToolStripSeparator();
            this.pluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuToolsValidateProject = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuToolsGenerateExamples = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showProjectInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toggleBrowserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BrowserStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.BlueprintListContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BpCtextMenuRemoveBp = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyBlueprint = new System.Windows.Forms.ToolStripMenuItem();
            this.completeBlueprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toNewBlueprintToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toExistingBlueprintToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.narrativeEventDiagramOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toNewBlueprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toExistingBlueprintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.OpenBpDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.PackProjectDialog = new System.Windows.Forms.SaveFileDialog();
            this.BrowserPanel = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.BrowserSplit = new System.Windows.Forms.Splitter();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.ButtonAddNewAuthor = new System.Windows.Forms.Button();
            this.UnpackDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button1 = new System.Windows.Forms.Button();
            this.ListBps = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BtnRemoveAuthor = new System.Windows.Forms.Button();
            this.ListAuthors = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProjId = new System.Windows.Forms.TextBox();
            this.TextProjectName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.BlueprintListContextMenu.SuspendLayout();
            this.BrowserPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.wToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(982, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripSeparator4,
            this.MenuFileNew,
            this.toolStripMenuItem3,
            this.mnuFileOpenRecent,
            this.toolStripMenuItem4,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.mnuFilePackForTransfer,
            this.mnuFilePackForDeploy,
            this.mnuFileUnpack,
            this.toolStripSeparator5,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.MergeIndex = 1;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuAddExistingBlueprint});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem5.Text = "Add Existing Item...";
            this.toolStripMenuItem5.Visible = false;
            // 
            // MenuAddExistingBlueprint
            // 
            this.MenuAddExistingBlueprint.Name = "MenuAddExistingBlueprint";
            this.MenuAddExistingBlueprint.Size = new System.Drawing.Size(127, 22);
            this.MenuAddExistingBlueprint.Text = "Blueprint";
            this.MenuAddExistingBlueprint.Click += new System.EventHandler(this.AddExistingBlueprint_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(197, 6);
            this.toolStripSeparator4.Visible = false;
            // 
            // MenuFileNew
            // 
            this.MenuFileNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.blueprintToolStripMenuItem});
            this.MenuFileNew.Name = "MenuFileNew";
            this.MenuFileNew.Size = new System.Drawing.Size(200, 22);
            this.MenuFileNew.Text = "&New";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItem6.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem6.Text = "&Project";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // blueprintToolStripMenuItem
            // 
            this.blueprintToolStripMenuItem.MergeIndex = 1;
            this.blueprintToolStripMenuItem.Name = "blueprintToolStripMenuItem";
            this.blueprintToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.blueprintToolStripMenuItem.Text = "&Blueprint";
            this.blueprintToolStripMenuItem.Click += new System.EventHandler(this.blueprintToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItem3.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem3.Text = "&Open Project...";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // mnuFileOpenRecent
            // 
            this.mnuFileOpenRecent.Name = "mnuFileOpenRecent";
            this.mnuFileOpenRecent.Size = new System.Drawing.Size(200, 22);
            this.mnuFileOpenRecent.Text = "Open &Recent";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.MergeIndex = 79;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItem4.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem4.Text = "&Save Project";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.toolStripMenuItem2.ShowShortcutKeys = false;
            this.toolStripMenuItem2.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem2.Text = "Save Project &As...";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // mnuFilePackForTransfer
            // 
            this.mnuFilePackForTransfer.Enabled = false;
            this.mnuFilePackForTransfer.Name = "mnuFilePackForTransfer";
            this.mnuFilePackForTransfer.Size = new System.Drawing.Size(200, 22);
            this.mnuFilePackForTransfer.Text = "&Transfer...";
            this.mnuFilePackForTransfer.Visible = false;
            this.mnuFilePackForTransfer.Click += new System.EventHandler(this.mnuFilePackForTransfer_Click);
            // 
            // mnuFilePackForDeploy
            // 
            this.mnuFilePackForDeploy.Name = "mnuFilePackForDeploy";
            this.mnuFilePackForDeploy.Size = new System.Drawing.Size(200, 22);
            this.mnuFilePackForDeploy.Text = "Pack/&Deploy...";
            this.mnuFilePackForDeploy.Click += new System.EventHandler(this.mnuFilePackForDeploy_Click);
            // 
            // mnuFileUnpack
            // 
            this.mnuFileUnpack.Name = "mnuFileUnpack";
            this.mnuFileUnpack.Size = new System.Drawing.Size(200, 22);
            this.mnuFileUnpack.Text = "&Unpack Project...";
            this.mnuFileUnpack.Click += new System.EventHandler(this.mnuFileUnpack_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem7.Text = "Print Preview...";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem8.Text = "Print";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.MergeIndex = 10000000;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectInformationToolStripMenuItem,
            this.blueprintsToolStripMenuItem,
            this.pluginsToolStripMenuItem,
            this.MenuToolsValidateProject,
            this.MenuToolsGenerateExamples,
            this.toolStripSeparator3,
            this.settingsToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem1.Text = "&Tools";
            // 
            // projectInformationToolStripMenuItem
            // 
            this.projectInformationToolStripMenuItem.Name = "projectInformationToolStripMenuItem";
            this.projectInformationToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.projectInformationToolStripMenuItem.Text = "Project Information";
            // 
            // blueprintsToolStripMenuItem
            // 
            this.blueprintsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectContainsToolStripMenuItem,
            this.MenuPiBpsSep});
            this.blueprintsToolStripMenuItem.Name = "blueprintsToolStripMenuItem";
            this.blueprintsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.blueprintsToolStripMenuItem.Text = "&Blueprints";
            // 
            // projectContainsToolStripMenuItem
            // 
            this.projectContainsToolStripMenuItem.Name = "projectContainsToolStripMenuItem";
            this.projectContainsToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.projectContainsToolStripMenuItem.Text = "Project Contains...";
            // 
            // MenuPiBpsSep
            // 
            this.MenuPiBpsSep.Name = "MenuPiBpsSep";
            this.MenuPiBpsSep.Size = new System.Drawing.Size(173, 6);
            // 
            // pluginsToolStripMenuItem
            // 
            this.pluginsToolStripMenuItem.Name = "pluginsToolStripMenuItem";
            this.pluginsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.pluginsToolStripMenuItem.Text = "P&lugins";
            // 
            // MenuToolsValidateProject
            // 
            this.MenuToolsValidateProject.Name = "MenuToolsValidateProject";
            this.MenuToolsValidateProject.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.MenuToolsValidateProject.Size = new System.Drawing.Size(240, 22);
            this.MenuToolsValidateProject.Text = "Validate Project...";
            this.MenuToolsValidateProject.Click += new System.EventHandler(this.MenuToolsValidateProject_Click);
            // 
            // MenuToolsGenerateExamples
            // 
            this.MenuToolsGenerateExamples.Name = "MenuToolsGenerateExamples";
            this.MenuToolsGenerateExamples.Size = new System.Drawing.Size(240, 22);
            this.MenuToolsGenerateExamples.Text = "Generate Example Resources...";
            this.MenuToolsGenerateExamples.Click += new System.EventHandler(this.MenuToolsGenerateExamples_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(237, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(240, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // wToolStripMenuItem
            // 
            this.wToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showProjectInfoToolStripMenuItem});
            this.wToolStripMenuItem.Name = "wToolStripMenuItem";
            this.wToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.wToolStripMenuItem.Text = "&Window";
            // 
            // showProjectInfoToolStripMenuItem
            // 
            this.showProjectInfoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showProjectInfoToolStripMenuItem.Checked = global::SimpleTools.Properties.Settings.Default.ProjectSideBarVisiblity;
            this.showProjectInfoToolStripMenuItem.CheckOnClick = true;
            this.showProjectInfoToolStripMenuItem.Name = "showProjectInfoToolStripMenuItem";
            this.showProjectInfoToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.showProjectInfoToolStripMenuItem.Text = "Show Project Info";
            this.showProjectInfoToolStripMenuItem.Click += new System.EventHandler(this.showProjectInfoToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click_1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.BrowserStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(982, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleBrowserToolStripMenuItem});
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(45, 20);
            this.toolStripStatusLabel1.Text = "View";
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            // 
            // toggleBrowserToolStripMenuItem
            // 
            this.toggleBrowserToolStripMenuItem.Name = "toggleBrowserToolStripMenuItem";
            this.toggleBrowserToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.toggleBrowserToolStripMenuItem.Text = "Toggle Browser";
            this.toggleBrowserToolStripMenuItem.Click += new System.EventHandler(this.toggleBrowserToolStripMenuItem_Click);
            // 
            // BrowserStatus
            // 
            this.BrowserStatus.Name = "BrowserStatus";
            this.BrowserStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // BlueprintListContextMenu
            // 
            this.BlueprintListContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BpCtextMenuRemoveBp,
            this.CopyBlueprint});
            this.BlueprintListContextMenu.Name = "BlueprintListContextMenu";
            this.BlueprintListContextMenu.Size = new System.Drawing.Size(137, 48);
            this.BlueprintListContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.BlueprintListContextMenu_Opening);
            // 
            // BpCtextMenuRemoveBp
            // 
            this.BpCtextMenuRemoveBp.Name = "BpCtextMenuRemoveBp";
            this.BpCtextMenuRemoveBp.Size = new System.Drawing.Size(136, 22);
            this.BpCtextMenuRemoveBp.Text = "&Remove...";
            this.BpCtextMenuRemoveBp.Click += new System.EventHandler(this.BpCtextMenuRemoveBp_Click);
            // 
            // CopyBlueprint
            // 
            this.CopyBlueprint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.completeBlueprintToolStripMenuItem,
            this.narrativeEventDiagramOnlyToolStripMenuItem});
            this.CopyBlueprint.Name = "CopyBlueprint";
            this.CopyBlueprint.Size = new System.Drawing.Size(136, 22);
            this.CopyBlueprint.Text = "&Copy...";
            // 
            // completeBlueprintToolStripMenuItem
            // 
            this.completeBlueprintToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNewBlueprintToolStripMenuItem1,
            this.toExistingBlueprintToolStripMenuItem1});
            this.completeBlueprintToolStripMenuItem.Enabled = false;
            this.completeBlueprintToolStripMenuItem.Name = "completeBlueprintToolStripMenuItem";
            this.completeBlueprintToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.completeBlueprintToolStripMenuItem.Text = "Complete Blueprint";
            // 
            // toNewBlueprintToolStripMenuItem1
            // 
            this.toNewBlueprintToolStripMenuItem1.Name = "toNewBlueprintToolStripMenuItem1";
            this.toNewBlueprintToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.toNewBlueprintToolStripMenuItem1.Text = "To New Blueprint";
            this.toNewBlueprintToolStripMenuItem1.Click += new System.EventHandler(this.toNewBlueprintToolStripMenuItem1_Click);
            // 
            // toExistingBlueprintToolStripMenuItem1
            // 
            this.toExistingBlueprintToolStripMenuItem1.Name = "toExistingBlueprintToolStripMenuItem1";
            this.toExistingBlueprintToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.toExistingBlueprintToolStripMenuItem1.Text = "To Existing Blueprint";
            this.toExistingBlueprintToolStripMenuItem1.Click += new System.EventHandler(this.toExistingBlueprintToolStripMenuItem1_Click);
            // 
            // narrativeEventDiagramOnlyToolStripMenuItem
            // 
            this.narrativeEventDiagramOnlyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNewBlueprintToolStripMenuItem,
            this.toExistingBlueprintToolStripMenuItem});
            this.narrativeEventDiagramOnlyToolStripMenuItem.Name = "narrativeEventDiagramOnlyToolStripMenuItem";
            this.narrativeEventDiagramOnlyToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.narrativeEventDiagramOnlyToolStripMenuItem.Text = "Narrative Event Diagram Only";
            // 
            // toNewBlueprintToolStripMenuItem
            // 
            this.toNewBlueprintToolStripMenuItem.Name = "toNewBlueprintToolStripMenuItem";
            this.toNewBlueprintToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.toNewBlueprintToolStripMenuItem.Text = "To New Blueprint";
            this.toNewBlueprintToolStripMenuItem.Click += new System.EventHandler(this.toNewBlueprintToolStripMenuItem_Click);
            // 
            // toExistingBlueprintToolStripMenuItem
            // 
            this.toExistingBlueprintToolStripMenuItem.Name = "toExistingBlueprintToolStripMenuItem";
            this.toExistingBlueprintToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.toExistingBlueprintToolStripMenuItem.Text = "To Existing Blueprint";
            this.toExistingBlueprintToolStripMenuItem.Click += new System.EventHandler(this.toExistingBlueprintToolStripMenuItem_Click);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Open Project";
            this.folderBrowserDialog1.SelectedPath = "C:\\temp\\Personal Injury";
            // 
            // OpenBpDialog
            // 
            this.OpenBpDialog.FileName = "blueprint.xml";
            this.OpenBpDialog.Filter = "XML Files(*.xml)|*.xml";
            this.OpenBpDialog.Title = "Add Existing Blueprint";
            // 
            // folderBrowserDialog2
            // 
            this.folderBrowserDialog2.Description = "Select or Create a Folder to save this project in.";
            // 
            // PackProjectDialog
            // 
            this.PackProjectDialog.DefaultExt = "zip";
            this.PackProjectDialog.Filter = "Zip Files |*.zip|All Files|*.*";
            this.PackProjectDialog.FilterIndex = 2;
            this.PackProjectDialog.Title = "Save Packed Project";
            // 
            // BrowserPanel
            // 
            this.BrowserPanel.Controls.Add(this.webBrowser);
            this.BrowserPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BrowserPanel.Location = new System.Drawing.Point(225, 441);
            this.BrowserPanel.Name = "BrowserPanel";
            this.BrowserPanel.Size = new System.Drawing.Size(757, 197);
            this.BrowserPanel.TabIndex = 5;
            this.BrowserPanel.Visible = false;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(757, 197);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.Validating += new System.ComponentModel.CancelEventHandler(this.webBrowser_Validating);
            this.webBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_Navigating);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // BrowserSplit
            // 
            this.BrowserSplit.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.BrowserSplit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BrowserSplit.Location = new System.Drawing.Point(225, 431);
            this.BrowserSplit.Name = "BrowserSplit";
            this.BrowserSplit.Size = new System.Drawing.Size(757, 10);
            this.BrowserSplit.TabIndex = 6;
            this.BrowserSplit.TabStop = false;
            this.BrowserSplit.Visible = false;
            // 
            // ButtonAddNewAuthor
            // 
            this.ButtonAddNewAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpKeyword(this.ButtonAddNewAuthor, "addAuthors");
            this.ButtonAddNewAuthor.Location = new System.Drawing.Point(104, 362);
            this.ButtonAddNewAuthor.Name = "ButtonAddNewAuthor";
            this.helpProvider1.SetShowHelp(this.ButtonAddNewAuthor, true);
            this.ButtonAddNewAuthor.Size = new System.Drawing.Size(75, 23);
            this.ButtonAddNewAuthor.TabIndex = 3;
            this.ButtonAddNewAuthor.Text = "Add...";
            this.ButtonAddNewAuthor.UseVisualStyleBackColor = true;
            this.ButtonAddNewAuthor.Click += new System.EventHandler(this.ButtonAddNewAuthor_Click);
            // 
            // UnpackDialog
            // 
            this.UnpackDialog.Filter = "Zip Files (*.zip)|*.zip";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", global::SimpleTools.Properties.Settings.Default, "ProjectSideBarVisiblity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.MinimumSize = new System.Drawing.Size(225, 520);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(225, 614);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = global::SimpleTools.Properties.Settings.Default.ProjectSideBarVisiblity;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Controls.Add(this.txtProjId);
            this.groupBox1.Controls.Add(this.TextProjectName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(209, 492);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Project Info";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(10, 72);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(193, 414);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.ListBps);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(185, 388);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Blueprints";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(104, 362);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Add...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.ButtonAddNewBp_Click);
            // 
            // ListBps
            // 
            this.ListBps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListBps.ContextMenuStrip = this.BlueprintListContextMenu;
            this.ListBps.DisplayMember = "Name";
            this.ListBps.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ListBps.FormattingEnabled = true;
            this.ListBps.Location = new System.Drawing.Point(3, 3);
            this.ListBps.Name = "ListBps";
            this.ListBps.Size = new System.Drawing.Size(173, 355);
            this.ListBps.TabIndex = 0;
            this.ListBps.ValueMember = "ID";
            this.ListBps.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ListBps_DrawItem);
            this.ListBps.SelectedIndexChanged += new System.EventHandler(this.ListBps_SelectedIndexChanged);
            this.ListBps.DoubleClick += new System.EventHandler(this.ListBps_DoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BtnRemoveAuthor);
            this.tabPage2.Controls.Add(this.ButtonAddNewAuthor);
            this.tabPage2.Controls.Add(this.ListAuthors);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(185, 388);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Authors";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BtnRemoveAuthor
            // 
            this.BtnRemoveAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRemoveAuthor.Location = new System.Drawing.Point(23, 362);
            this.BtnRemoveAuthor.Name = "BtnRemoveAuthor";
            this.BtnRemoveAuthor.Size = new System.Drawing.Size(75, 23);
            this.BtnRemoveAuthor.TabIndex = 3;
            this.BtnRemoveAuthor.Text = "Remove";
            this.BtnRemoveAuthor.UseVisualStyleBackColor = true;
            this.BtnRemoveAuthor.Click += new System.EventHandler(this.BtnRemoveAuthor_Click);
            // 
            // ListAuthors
            // 
            this.ListAuthors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListAuthors.FormattingEnabled = true;
            this.ListAuthors.Location = new System.Drawing.Point(6, 24);
            this.ListAuthors.Name = "ListAuthors";
            this.ListAuthors.Size = new System.Drawing.Size(173, 329);
            this.ListAuthors.TabIndex = 0;
            this.ListAuthors.SelectedIndexChanged += new System.EventHandler(this.ListAuthors_SelectedIndexChanged);
            this.ListAuthors.DoubleClick += new System.EventHandler(this.ListAuthors_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Authors:";
            // 
            // txtProjId
            // 
            this.txtProjId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProjId.Location = new System.Drawing.Point(51, 46);
            this.txtProjId.Name = "txtProjId";
            this.txtProjId.ReadOnly = true;
            this.txtProjId.Size = new System.Drawing.Size(129, 20);
            this.txtProjId.TabIndex = 2;
            this.txtProjId.TextChanged += new System.EventHandler(this.TextProjectID_textchanged);
            // 
            // TextProjectName
            // 
            this.TextProjectName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextProjectName.Location = new System.Drawing.Point(52, 20);
            this.TextProjectName.Name = "TextProjectName";
            this.TextProjectName.Size = new System.Drawing.Size(129, 20);
            this.TextProjectName.TabIndex = 2;
            this.TextProjectName.TextChanged += new System.EventHandler(this.TextProjectName_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "ID:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name:";
            // 
            // ProjectWindow
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 660);
            this.Controls.Add(this.BrowserSplit);
            this.Controls.Add(this.BrowserPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::SimpleTools.Properties.Settings.Default, "ProjectWindowStartLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HelpButton = true;
            this.IsMdiContainer = true;
            this.Location = global::SimpleTools.Properties.Settings.Default.ProjectWindowStartLocation;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "ProjectWindow";
            this.Text = "Project:";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragLeave += new System.EventHandler(this.ProjectWindow_DragLeave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProjectWindow_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProjectWindow_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectWindow_FormClosing_1);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.BlueprintListContextMenu.ResumeLayout(false);
            this.BrowserPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MenuFileNew;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueprintToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ButtonAddNewAuthor;
        private System.Windows.Forms.TextBox TextProjectName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox ListAuthors;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem projectInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueprintsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectContainsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator MenuPiBpsSep;
        private System.Windows.Forms.ToolStripMenuItem pluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem MenuAddExistingBlueprint;
        private System.Windows.Forms.OpenFileDialog OpenBpDialog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.TextBox txtProjId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem mnuFilePackForTransfer;
        private System.Windows.Forms.ToolStripMenuItem mnuFilePackForDeploy;
        private System.Windows.Forms.ToolStripMenuItem mnuFileUnpack;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileOpenRecent;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListBox ListBps;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog PackProjectDialog;
        private System.Windows.Forms.ToolStripMenuItem MenuToolsValidateProject;
        private System.Windows.Forms.ContextMenuStrip BlueprintListContextMenu;
        private System.Windows.Forms.ToolStripMenuItem BpCtextMenuRemoveBp;
        private System.Windows.Forms.ToolStripMenuItem MenuToolsGenerateExamples;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button BtnRemoveAuthor;
        private System.Windows.Forms.Panel BrowserPanel;
        private System.Windows.Forms.Splitter BrowserSplit;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStripSplitButton toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem toggleBrowserToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel BrowserStatus;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.OpenFileDialog UnpackDialog;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyBlueprint;
        private System.Windows.Forms.ToolStripMenuItem completeBlueprintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toNewBlueprintToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toExistingBlueprintToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem narrativeEventDiagramOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toNewBlueprintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toExistingBlueprintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showProjectInfoToolStripMenuItem;
    }
}
