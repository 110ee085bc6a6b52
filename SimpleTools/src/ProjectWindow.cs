/*
 * Main MDI window for editing a project of blueprints: it holds the current Project, an
 * unsaved-changes flag and a dictionary of open BpWindow editors keyed by blueprint ID. Menu,
 * list, button and browser events call private operations (new, open, save, add or remove
 * blueprints and authors, copy structure, pack, unpack) that change _Project, usually set _Dirty,
 * then refresh the controls through UpdateAll, UpdateBps or UpdateTitle and rerun ValidateProject
 * into one shared report form. Before the project is replaced or the application quits, a
 * Yes/No/Cancel prompt runs if there are unsaved changes. An embedded web browser shows help
 * pages, and links using the "stools" scheme are caught and run as actions. Recent project paths
 * are kept in application settings and listed under Open Recent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DataApi;
using DataApi.Collections;
using DataApi.Exceptions;
using System.IO;
using SimpleTools.Validators;



namespace SimpleTools
{
    public partial class ProjectWindow : Form
    {
        /// <summary>
        /// Lets SetStatusText pass itself to Control.Invoke, so a call from a worker thread is
        /// rerun on the UI thread.
        /// </summary>
        private delegate void SetStatusTextDelegate(string Message);
       

        
        /// <summary>
        /// Replaced as a whole by NewProject and OpenProject. Each replacement must attach this
        /// window's handlers to the new object's Blueprints collection, or the list and menu stop
        /// following additions.
        /// </summary>
        protected internal Project _Project;
        /// <summary>
        /// Set by every edit path and cleared by NewProject, a successful OpenProject and
        /// SaveProject. UpdateTitle shows it as a trailing " *", and QuitCheck and OpenProject ask
        /// to save while it is set.
        /// </summary>
        private bool _Dirty;
        /// <summary>
        /// Set to empty by NewProject and to the chosen parent folder by SaveProjectAs. The
        /// ProjectFilePath property reads _Project.Path, not this field.
        /// </summary>
        string _ProjectFilePath = "";
        /// <summary>
        /// At most one editor per blueprint ID, so DisplayBluePrint can bring an open window
        /// forward instead of opening a second one. Entries leave through b_FormClosed,
        /// CloseAllWindows and RemoveBlueprint.
        /// </summary>
        private Dictionary<string, BpWindow> _BlueprintWindows;
    
        /// <summary>
        /// Single validation report reused for every validation run; ValidateProject swaps in a new
        /// one once this one is disposed.
        /// </summary>
        private ValidationReportForm vrf = new ValidationReportForm();
        
        /// <summary>
        /// InitializeComponent must run first, because SetupRecentFiles and SetOpenStartLocation
        /// write to the designer's menu item and folder dialog. NewProject attaches the collection
        /// handlers before AddNewBlueprint, so the first blueprint reaches the list and the
        /// Blueprints menu.
        /// </summary>
        public ProjectWindow()
        {
            InitializeComponent();
            SetupRecentFiles();
            SetOpenStartLocation(Application.StartupPath);
            _BlueprintWindows = new Dictionary<string, BpWindow>();
            
            // Second closing handler, after the designer's ProjectWindow_FormClosing_1. That one
            // was attached first inside InitializeComponent, so it runs first and stores the
            // window settings even when this one cancels the close.
            this.FormClosing += new FormClosingEventHandler(ProjectWindow_FormClosing);
                       
            //make a blank project with a new blueprint
            NewProject();
            AddNewBlueprint();
            // AddNewBlueprint marks the project dirty; clearing it here means an untouched startup
            // project closes without a save prompt.
            _Dirty = false;
            UpdateAll();
            ValidateProject();
        }

        /// <summary>
        /// The chained constructor has already built a clean blank project, so OpenProject asks no
        /// save question. If loading fails, that blank project stays as _Project.
        /// </summary>
        public ProjectWindow(string ProjectPath)
            : this()
        {
            OpenProject(ProjectPath);
        }

       

        
        private void SetupHelp()
        {
           
        }

       


        private void ShowSettings()
        {
            // Shown modally with this window as owner, so the project window is blocked until it
            // closes.
            SettingsWindow sw = new SettingsWindow();
            sw.ShowDialog(this);
        }

        /// <summary>
        /// Unless AlwaysStartInProjectFolder is set, the given folder becomes both the stored
        /// StartUpPath and the open dialog's start folder, and settings are saved at once.
        /// Otherwise the dialog starts in ProjectsFolder and nothing is stored. Called with the
        /// startup path at construction and with each project path that opens.
        /// </summary>
        private void SetOpenStartLocation(String Directory)
        {

            if (!Properties.Settings.Default.AlwaysStartInProjectFolder)
            {
                Properties.Settings.Default.StartUpPath = Directory;
                folderBrowserDialog1.SelectedPath = Directory;
                Properties.Settings.Default.Save();
                
            }
            else
            {
                folderBrowserDialog1.SelectedPath = Properties.Settings.Default.ProjectsFolder;
            }
            

        }

        private void ProjectWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            //if we return true, cancel the exit and keep going
            e.Cancel = QuitCheck();
        }

        /// <summary>
        /// Raised by the project's blueprint collection. The new menu button goes just after the
        /// MenuPiBpsSep separator, and its Tag carries the blueprint ID that t_Click uses to find
        /// it again.
        /// </summary>
        private void Blueprints_BluePrintAdded(Blueprint bp)
        {
            this.ListBps.Items.Add(bp);
            int itemIndex = this.blueprintsToolStripMenuItem.DropDownItems.IndexOf(this.MenuPiBpsSep);
            
            ToolStripButton t = new ToolStripButton(bp.Name);
            t.Tag = bp.ID;
            t.Click += new EventHandler(t_Click);
            this.blueprintsToolStripMenuItem.DropDownItems.Insert(itemIndex + 1, t);
                                        
          
        }

        /// <summary>
        /// Closing the editor runs b_FormClosed, which drops its dictionary entry. The break
        /// matters: removing an item while the foreach is still enumerating the same DropDownItems
        /// would make the next step fail. UpdateBps then rebuilds both the list and the menu.
        /// </summary>
        private void Blueprints_BlueprintRemoved(Blueprint bp)
        {
            if (this._BlueprintWindows.ContainsKey(bp.ID))
            {
                this._BlueprintWindows[bp.ID].Close();
            }

            //just in case there is still a toolstripmenu item link to this..that we might have missed
            foreach (ToolStripItem tsmi in blueprintsToolStripMenuItem.DropDownItems)
            {
                if (tsmi.Tag != null && tsmi.Tag.ToString() == bp.ID)
                {
                    blueprintsToolStripMenuItem.DropDownItems.Remove(tsmi);
                    break;

                }

            }

            UpdateBps();
             
        }

        private void PrintPreview()
        {
            // Acts only when the active MDI child's exact type is BpWindow; with the validation
            // report or no child active, nothing happens.
            if (ActiveMdiChild == null) return;
            Type t = ActiveMdiChild.GetType();
            if (t.Equals(typeof(SimpleTools.BpWindow)))
            {
                BpWindow bpw = (BpWindow)ActiveMdiChild;
                bpw.Print(true);
            }
            
        }

        private void Print()
        {
            // Same selection rule as PrintPreview, but calls Print without the preview flag.
            if (ActiveMdiChild == null) return;
            Type t = ActiveMdiChild.GetType();
            if (t.Equals(typeof(SimpleTools.BpWindow)))
            {

                BpWindow bpw = (BpWindow)ActiveMdiChild;
                bpw.Print();
            }

        }

        private void QuitApp()
        {
            // False from QuitCheck means the project was clean, the user chose No, or the save
            // succeeded; in each case the application exits.
            if (QuitCheck() == false)
            {
                // ProjectFilePath is _Project.Path, which is empty for a project never saved, so
                // nothing is stored then.
                if (ProjectFilePath != "")
                {
                    Properties.Settings.Default.StartUpPath = Path.GetFullPath(ProjectFilePath);
                    Properties.Settings.Default.Save();
                }
                
                // The user has answered the save question, so closing does not ask it again.
                _Dirty = false;
                Application.Exit();
                
                
            }
        }

        private void toggleBrowser(bool VisibleState)
        {
            // The splitter and the panel are always switched together, so the splitter never shows
            // without the browser under it.
            BrowserSplit.Visible = VisibleState;
            BrowserPanel.Visible = VisibleState;

        }

        private void toggleBrowser()
        {
            // The panel's current visibility decides the new state, so one call shows and the next
            // hides.
            toggleBrowser(!BrowserPanel.Visible);
        }

        private void ToggleProjectInfoSidebar()
        {
            // panel1.Visible is bound to the ProjectSideBarVisiblity setting with
            // OnPropertyChanged, so the setting follows this change.
            panel1.Visible = !panel1.Visible;
            // The menu item has CheckOnClick and has already flipped itself; setting it from the
            // panel keeps the tick and the panel in step.
            this.showProjectInfoToolStripMenuItem.Checked = panel1.Visible;
        }

        private void ShowAbout()
        {
            AboutTools a = new AboutTools();
            a.ShowDialog(this);
        }
        /// <summary>
        /// Cases: clean project gives false; Yes gives false only if SaveProject returns true, so a
        /// cancelled Save As or an unnamed project gives true; No falls through to false and the
        /// changes are lost; Cancel gives true.
        /// </summary>
        private bool QuitCheck()
        
        {
            
            //return true to stop the processing of whatever we are doing (truthy)
            if (_Dirty == true)
            {
                System.Windows.Forms.DialogResult dr = MessageBox.Show(Properties.Resources.SaveChanges, Properties.Resources.QuitOption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                {
                    if (SaveProject()==false)
                    {
                      
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    
                    return true;
                }
            }
            return false;
        }

        void t_Click(object sender, EventArgs e)
        {
            // Menu buttons built in Blueprints_BluePrintAdded and UpdateBps carry the blueprint ID
            // in Tag.
            ToolStripButton tb = (ToolStripButton) sender;
            DisplayBluePrint((string)tb.Tag);
        }

        /// <summary>
        /// This overload (capital P in "BluePrint") indexes the collection with no check, unlike
        /// the public DisplayBlueprint, which first tests Contains.
        /// </summary>
        private void DisplayBluePrint(string BluePrintId)
        {
            this.DisplayBluePrint(_Project.Blueprints[BluePrintId]);
        }

        #region properties
        /// <summary>
        /// Read-only; callers change the project through its members, not by replacing it.
        /// </summary>
        protected internal Project Project
        {
            get
            {
                return this._Project;
            }

        }

        public string ProjectFilePath
        {
            // Empty until the project has been saved or opened from a folder; QuitApp, the pack
            // methods and GenerateExampleSet read it.
            get
            {
                return this._Project.Path;
            }
        }
        #endregion
        #region Public Methods

        public void DisplayBlueprint(string BlueprintId)
        {
            // An ID not in the project is silently ignored.
            if (_Project.Blueprints.Contains(BlueprintId))
            {
                this.DisplayBluePrint(_Project.Blueprints[BlueprintId]);
            }
        }
        public void DisplayBluePrint(Blueprint bp)
        {

            // Keys are blueprint IDs, so asking for an already open blueprint only activates its
            // window.
            if(_BlueprintWindows.ContainsKey(bp.ID))
            {
                _BlueprintWindows[bp.ID].Activate();
                bp = null;
                
            }
            else
            {
                BpWindow b = new BpWindow(bp);
                // Registered before Show, so a second request arriving during opening finds the
                // window and does not create another.
                this._BlueprintWindows.Add(bp.ID, b);
                //blueprint changed
                b.BluePrintChanged += new BpWindow.BluePrintChangedDelegate(b_BluePrintChanged);

                //Form closed
                b.FormClosed += new FormClosedEventHandler(b_FormClosed);

                // MdiParent must be set before Show so the editor opens inside this window and
                // counts as ActiveMdiChild for printing.
                b.MdiParent = this;


                b.Show();
                
            }

                       
        }
        #endregion

        #region OtherBPEvents
        void b_BluePrintChanged(Blueprint bp)
        {
            // Any edit in an editor marks the project dirty, then the list and menu are rebuilt,
            // since a name or the master flag may have changed, and the title and validation are
            // refreshed.
            _Dirty = true;
            UpdateBps();
            UpdateTitle();
            ValidateProject();
        }

        #endregion

         

        private void NewProject()
        {
            // Editors of the old project are closed first; their blueprints are written back to
            // the old collection by b_FormClosed.
            CloseAllWindows();
            _ProjectFilePath = "";
            
            _Project = new Project();
            _Project.Name = "New Project";
            
            
            // TextChanged fires here, but the text now equals _Project.Name, so the handler does
            // not mark the project dirty.
            TextProjectName.Text = _Project.Name;
            _Project.Blueprints.BluePrintAdded +=new DataApi.Collections.BlueprintCollection.BluePrintAddedDelegate(Blueprints_BluePrintAdded);
            _Project.Blueprints.BluePrintRemoved += new DataApi.Collections.BlueprintCollection.BluePrintRemovedDelegate(Blueprints_BlueprintRemoved);
            _Dirty = false;
            UpdateAll();
            ValidateProject();

            // Navigation goes to the help page HelpHandler maps to "postnewproject".
            this.SetBrowserLocation(HelpHandler.GetHelpKeyWord("postnewproject"));
            
            
        }

         private void ValidateProject()
        {
            // Closing the report disposes it, so a closed report is made again.
            if (vrf.IsDisposed)
            {
                vrf = new ValidationReportForm();
            }
            // Re-parented every time, because a newly made report has no MDI parent. The report is
            // only shown by the Validate Project menu item.
            vrf.MdiParent = this;
            vrf.Validate(_Project);
        }

        private void GenerateExampleSet()
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Normally the chosen folder exists already; it is created in case a typed path
                // does not.
                if (!Directory.Exists(fbd.SelectedPath))
                {
                    Directory.CreateDirectory(fbd.SelectedPath);
                }

                // One example set is generated per blueprint, all in the chosen folder. A
                // resource's content lies below the project folder and the blueprint ID.
                foreach (Blueprint bp in _Project.Blueprints)
                {
                    // For a project never saved, _Project.Path is empty and Path.Combine("",
                    // bp.ID) yields just the ID, a path relative to the working folder.
                    ExampleResourceGenerator rg = new ExampleResourceGenerator(bp, fbd.SelectedPath, Path.Combine(this._Project.Path, bp.ID));
                    rg.GenerateExampleSet();

                }
            }


        }

        private void CloseAllWindows()
        {
            // Keys are copied out first because Close runs b_FormClosed, which removes entries;
            // enumerating the dictionary while it shrinks would throw.
            List<string> WindowsToRemove = new List<string>();
            
            WindowsToRemove.AddRange(_BlueprintWindows.Keys);

            foreach(string BpID in WindowsToRemove)
            {
                BpWindow bpw = _BlueprintWindows[BpID];
                bpw.Close(); //this will remove it from the list of open windows n the __Blueprintwindows collection
                _BlueprintWindows.Remove(BpID);
                
            }

        }

        private void CreateScript(ref Blueprint bp)
        {
            // Fills the passed blueprint with sample content: two named elements, 100 numbered
            // items, five resources, five roles and five variables.
            Element e = new Element();
            e.Name = "Start Element";
            

            bp.Structure.AddElement(e);

           
            Element prev;

            prev = e;
            Element e2 = new Element();
            e2.Name = "Some element with a \nlong multi-line name";
            bp.Structure.AddElement(e2);
            prev = e2;
            

            int level=0;
            
            for (int i = 0; i < 100; i++)
            {
                Element e3 = new Element();
                e3.Name = "Item " + i.ToString();
                // Levels cycle 0,1,2,3 and back: Item 0 is level 0, Item 3 is level 3, Item 4 is
                // level 0 again, because level resets once level+1 would exceed 3.
                e3.Level = level;
                
                
                // Each item goes right after the previous one, so the 100 items follow the second
                // element in numeric order.
                bp.Structure.InsertAfterElement(e3, prev);
                prev = e3;
                if (level + 1 > 3)
                {
                    level = 0;
                }
                else
                {
                    level++;
                }
                
            }

            for (int i = 0; i < 5; i++)
            {
                ResourceDef rd = new ResourceDef();
                bp.Resources.AddResource(rd);

            }

            for (int i = 0; i < 5; i++)
            {
                RoleDef rd = new RoleDef("Role "+i.ToString());
                bp.Roles.AddRole(rd);
            }

            for (int i = 0; i < 5; i++)
            {
                VariableDef vd = new VariableDef("Var "+i.ToString());
                // Each variable gets a matching value, e.g. "Var 2" holds "Value 2".
                vd.Value = "Value " + i.ToString();
                bp.Variables.AddVariable(vd);
            }
        }



        void b_FormClosed(object sender, FormClosedEventArgs e)
        {
            
            BpWindow b = (BpWindow)sender;

            // The window's blueprint is written back under its ID before the entry is dropped, so
            // the project collection holds the instance the editor worked on.
            Blueprint bp = b.Blueprint;

            
            _Project.Blueprints[bp.ID] = bp;

            

            // With the entry gone, a later DisplayBluePrint for this ID opens a new window.
            _BlueprintWindows.Remove(bp.ID);
        }
        
        private void OpenProject()
        {
            //Open a folder Browser to get the required project directory
            Program.WriteLog("Opening Project using Dialog");
            // An empty path tells the other overload to ask for the folder with
            // folderBrowserDialog1.
            OpenProject("");

        }

        /// <summary>
        /// The parameter named Path hides System.IO.Path inside this method, so Path here is always
        /// the folder string.
        /// </summary>
        private void OpenProject(string Path)
        {
            // Same save prompt as QuitCheck; No falls through and drops the unsaved changes.
            if (_Dirty == true)
            {
                DialogResult dr = MessageBox.Show(Properties.Resources.SaveChanges, Properties.Resources.SaveChangesTitle,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    Program.WriteLog("Saving Changes to currently open project (" + this._Project.Path + "),before opening new project");
                    // A save that did not happen, such as a cancelled Save As, keeps the current
                    // project loaded.
                    if (this.SaveProject() == false)
                    {
                        return;
                    }
                }
                else if (dr == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Recent files, drag and drop and unpacking pass a path and skip the dialog.
            if (Path == "")
            {
                Program.WriteLog("Displaying Open Project dialog");

                if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    Program.WriteLog("Selected Project Path to open is :" + folderBrowserDialog1.SelectedPath);
                    Path = folderBrowserDialog1.SelectedPath;
                }
                else
                {
                    Program.WriteLog("Open Project was cancelled by user");
                    return;
                }

            }
                
            //Try to open the project
            try
            {
                // Windows close before loading, so even a failed load leaves no editors of the old
                // project open, while _Project still holds the old project.
                CloseAllWindows();
                Program.WriteLog("Loading Project from File:" + Path);
                Project Loaded = Project.LoadProjectFromFile(Path);
                // A null result is reported like a failure and the old project stays in place.
                if (Loaded == null)
                {

                    Program.WriteLog(string.Format(Properties.Resources.FailedProjectOpen, Path));

                    MessageBox.Show(string.Format(Properties.Resources.FailedProjectOpen, Path));

                    return;
                }
                _Project = Loaded;

                Program.WriteLog("Project Loaded");

                // Set after _Project is replaced, so TextChanged sees equal names and does not
                // mark the project dirty.
                TextProjectName.Text = _Project.Name;

                // Keeps the list and Blueprints menu in step when blueprints are added to the
                // loaded project.
                _Project.Blueprints.BluePrintAdded += new DataApi.Collections.BlueprintCollection.BluePrintAddedDelegate(Blueprints_BluePrintAdded);

                _Dirty = false;

               
                
               

                UpdateAll();
               

                // Only a successful load reaches the recent list and the stored start folder.
                AddPathToRecentFiles(Path);

                SetOpenStartLocation(Path);


                this.SetBrowserLocation(HelpHandler.GetHelpKeyWord("postopenproject"));

            }
            
            catch (ArgumentException aex)
            {
                //argument exceptions are caused when the project has a missing manifest/iproject
                this.SetBrowserLocation(HelpHandler.GetHelpKeyWord("openprojectnotfound"));
                System.Windows.Forms.MessageBox.Show(Properties.Resources.ProjectNotFound);

            }
            catch (FileNotFoundException fnfe)
            {
                // A FileNotFoundException is logged with the path and shown as an error box titled
                // from resources.
                Program.WriteLog("Project not found at " + Path);
                this.SetBrowserLocation(HelpHandler.GetHelpKeyWord("openprojectnotfound"));
                MessageBox.Show(Properties.Resources.NO_PROJECT_AT_LOCATION, Properties.Resources.NO_PROJECT_AT_LOCATION_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (InvalidOperationException)
            {
                // The manifest is there but does not read as a project
                Program.WriteLog(string.Format(Properties.Resources.FailedProjectOpen, Path));
                MessageBox.Show(string.Format(Properties.Resources.FailedProjectOpen, Path));
            }
            

           

        }

        protected internal bool SaveProjectAs()
        {

            // Lets the user create the target parent folder inside the dialog.
            folderBrowserDialog2.ShowNewFolderButton = true;
            if (folderBrowserDialog2.ShowDialog(this) == DialogResult.OK)
            {
                _ProjectFilePath = folderBrowserDialog2.SelectedPath;

                string FullProjPath = "";


                // The project is saved in a subfolder named after it: choosing "C:\Projects" for a
                // project named "Claims" gives "C:\Projects\Claims".
                if (_Project.Name !="")
                {
                    FullProjPath = Path.Combine(folderBrowserDialog2.SelectedPath, _Project.Name);
                }
                else
                {
                    // No name means no folder to save into, so nothing is saved and false is
                    // returned.
                    MessageBox.Show(Properties.Resources.ProjectUnnamed);
                    return false;
                }

                _Project.Path = FullProjPath;
                // _Project.Path is now set, so SaveProject saves directly instead of calling back
                // here; the recursion is one level deep.
                SaveProject();
                AddPathToRecentFiles(FullProjPath);
                // True once the save ran; the full project folder goes to the recent list.
                return true;
                
            }  
                return false;
        }

        protected internal bool SaveProject()
        {
            // Non-empty Path means the project has a folder, so it is saved in place, marked
            // clean, refreshed and revalidated.
            if (_Project.Path != "")
            {
                Program.WriteLog("Saving Project to existing project path: " + _Project.Path);
                this._Project.Save(_Project.Path);

                _Dirty = false;
                UpdateAll();
                ValidateProject();
                return true;
                
            }
            else
            {
                Program.WriteLog("Saving. No Project Path information, performing SaveAs");
               // The Save As result is passed on, so QuitCheck and OpenProject can tell a
               // cancelled save from a finished one.
               return this.SaveProjectAs();
                
            }
            
            

        }

        private void SetupRecentFiles()
        {
            // Menu items follow the stored order, oldest first; clicking one opens the path shown
            // as its text.
            foreach (string s in Properties.Settings.Default.RecentFiles)
            {
                ToolStripItem tsi = this.mnuFileOpenRecent.DropDownItems.Add(s);
                tsi.Click += new EventHandler(i_Click);
            }
        }
        private void AddPathToRecentFiles(string Path)
        {

            // Exact string match: the same folder written with other casing or a trailing slash
            // counts as a new entry.
            if (Properties.Settings.Default.RecentFiles.Contains(Path)) return;
            Properties.Settings.Default.RecentFiles.Add(Path);
            // Caps the stored list at nine: adding a tenth entry takes the count to 10, so index
            // 0, the oldest, is removed.
            if (Properties.Settings.Default.RecentFiles.Count > 9)
            {
                Properties.Settings.Default.RecentFiles.RemoveAt(0);
                
            }

            // Mono saves a settings collection only when the setting is assigned
            Properties.Settings.Default.RecentFiles = Properties.Settings.Default.RecentFiles;
            Properties.Settings.Default.Save();

            // The menu is trimmed before its add, so it keeps nine items like the saved list.
            if (this.mnuFileOpenRecent.DropDownItems.Count >= 9)
            {
                this.mnuFileOpenRecent.DropDownItems.RemoveAt(0);
            }

            ToolStripItem tsi = this.mnuFileOpenRecent.DropDownItems.Add(Path);
            tsi.Click += new EventHandler(i_Click);
            
        }

        void i_Click(object sender, EventArgs e)
        {
            // The item's text is the project folder path added by SetupRecentFiles or
            // AddPathToRecentFiles.
            this.OpenProject(((ToolStripItem)sender).Text);

        }

        private void AddExistingBlueprint()
        {
        }


  

        private void CopyBlueprintNedToNewBlueprint()
        {

            

            // Copies only the source's Structure into a new blueprint named "Blueprint based on "
            // plus the source name.
            SimpleTools.Dialogs.SelectBlueprintWindow sbpl = new SimpleTools.Dialogs.SelectBlueprintWindow(Project.Blueprints);
            if (sbpl.ShowDialog() == DialogResult.OK)
            {
                string BpId = sbpl.SelectedBlueprintId;
                string NewBpName = "Blueprint based on "+Project.Blueprints[BpId].Name;
                Blueprint NewBp = Project.Blueprints.AddBluePrint(NewBpName);
                string DestBpID = NewBp.ID;
                CopyNedToBlueprint(BpId,  DestBpID);
                
            }


        }

        private void CopyBlueprintNedToExistingBlueprint()
        {

            string msg = "This will completely replace the structure of the destination blueprint.\n\nAre you sure?";
            // Button2 makes No the default, so Enter does not overwrite the destination.
            if (MessageBox.Show(msg, Properties.Resources.CopyToExistingBlueprintTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SimpleTools.Dialogs.SelectBlueprintWindow sSrcBp = new SimpleTools.Dialogs.SelectBlueprintWindow(Project.Blueprints);
                sSrcBp.Text = "Select Source Blueprint";
                // Cancelling either chooser returns with nothing changed.
                if (sSrcBp.ShowDialog()!=DialogResult.OK)
                {
                    return;
                }
                String SourceBpId = sSrcBp.SelectedBlueprintId;
                SimpleTools.Dialogs.SelectBlueprintWindow sDestBp = new SimpleTools.Dialogs.SelectBlueprintWindow(Project.Blueprints);
                sDestBp.Text = "Select Destination Blueprint";
                
                if (sDestBp.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                String DestBpId = sDestBp.SelectedBlueprintId;

                CopyNedToBlueprint(SourceBpId, DestBpId);
               


            }

        }

        private void CopyNedToBlueprint(string SourceBpId, string DestBpId)
        {


            Blueprint SourceBp = Project.Blueprints[SourceBpId];
            Blueprint DestBp = Project.Blueprints[DestBpId];
            // Clone gives the destination its own structure, so later edits to one blueprint do
            // not reach the other.
            StructureCollection sc = SourceBp.Structure.Clone();
            DestBp.Structure = sc;
            // Written back under the destination ID before the project is marked dirty and the
            // title refreshed.
            Project.Blueprints[DestBpId] = DestBp;
            _Dirty = true;
            UpdateTitle();
              


        }

        private void CopyBlueprintToNewBlueprint()
        {
        }
        private void CopyBlueprintToExistingBlueprint()
        {
        }
        

        // Control Updater Methods

        //Update All Controls
        private void UpdateAll()
        {
            //Update Project ID
            this.txtProjId.Text = _Project.ID;

            //Update Title
            UpdateTitle();
            
            //Update Project Authors
            UpdateAuthors();

            //Update Blueprint List
            UpdateBps();
        }

        //Update Authors
        private void UpdateAuthors()
        {
            // Rebuilt in _Project.Authors order; EditAuthor relies on list and collection sharing
            // indexes. BeginUpdate and EndUpdate suppress redraws during the AddRange.
            this.ListAuthors.Items.Clear();
            this.ListAuthors.BeginUpdate();
            this.ListAuthors.Items.AddRange(this._Project.Authors.ToArray());
            this.ListAuthors.EndUpdate();
        }

        //Update Blueprint List
        private void UpdateBps()
        {
            // Everything after the first two Blueprints menu items, Project Contains... and the
            // separator, is removed before rebuilding.
            int i = this.blueprintsToolStripMenuItem.DropDownItems.Count;
            int MenuSepIdx = this.blueprintsToolStripMenuItem.DropDownItems.IndexOf(this.MenuPiBpsSep);
            while (this.blueprintsToolStripMenuItem.DropDownItems.Count>2)
            {
                this.blueprintsToolStripMenuItem.DropDownItems.RemoveAt(2);
            }
            
            this.ListBps.Items.Clear();
            this.ListBps.BeginUpdate();
            

            foreach (Blueprint b in _Project.Blueprints)
            {
                String s = b.Name;
                if (b.Master)
                {
                    s += " (M)";
                }
                // The list holds the Blueprint objects; ListBps_DrawItem renders the name and
                // master marker, and DisplayMember and ValueMember name their Name and ID.
                this.ListBps.Items.Add(b);

                ToolStripItem t = new ToolStripButton(b.Name);
                t.Tag = b.ID;
                t.Click += new EventHandler(t_Click);
                // Each button goes just after the separator, so the menu shows blueprints in
                // reverse order: A, B, C in the collection appear as C, B, A.
                this.blueprintsToolStripMenuItem.DropDownItems.Insert(MenuSepIdx + 1, t);

            }
            this.ListBps.EndUpdate();
        }

        //Update Title
        private void UpdateTitle()
        {
            // A project named "Claims" with unsaved changes shows "SIMPLE:Tools- Claims *"; an
            // empty name shows "SIMPLE:Tools Blank Project".
            this.Text = "SIMPLE:Tools";
            if (_Project.Name != "")
            {
                this.Text = this.Text + "- " + _Project.Name;
            }
            else
            {
                this.Text += " Blank Project";
            }

            if (_Dirty == true)
            {
                this.Text += " *";
            }

        }

        private void UpdateId()
        {
        }
        //End Control Updaters


        //File Menu Items

        private void AddNewBlueprint()
        {
            
            try
            {
                Blueprint bp = _Project.Blueprints.AddBluePrint("Unnamed Blueprint");


                // Each new blueprint starts with the commentary tags listed in the
                // DefaultCommentaryTags setting.
                foreach (string s in SimpleTools.Properties.Settings.Default.DefaultCommentaryTags)
                {
                    bp.CommentaryTags.Add(s);
                }

                _Dirty = true;
                bp.Authors = this._Project.Authors;

                // The new blueprint opens in its own editor straight away.
                this.DisplayBluePrint(bp);
                ValidateProject();
                Program.WriteLog("New Blank Blueprint Added to Project:"+ this._Project.Name);
            }
            catch (InvalidProjectFileNameException)
            {
                // Any InvalidProjectFileNameException from these steps shows the
                // SAVE_PROJECT_FIRST resource text, and the remaining steps do not run.
                MessageBox.Show(Properties.Resources.ResourceManager.GetString("SAVE_PROJECT_FIRST"));
            }
            

            
        }
        private void RemoveBlueprint(string ID)
        {
            
            
                // No is the default button, so an accidental Enter keeps the blueprint.
                DialogResult dr = MessageBox.Show("Are you sure?", "Remove Blueprint from Project?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    if (this._BlueprintWindows.ContainsKey(ID))
                    {

                        // The editor is closed before the blueprint leaves the collection, so
                        // b_FormClosed still finds it under its ID.
                        this._BlueprintWindows[ID].Close();
                        _BlueprintWindows.Remove(ID);
                    }

                    this._Project.Blueprints.RemoveBluePrint(ID);
                    UpdateBps();
                    ValidateProject();
                }

            

        }

    
        //end filemenu items

        //Project Menu Items

        private void AddAuthor()
        {
            SimpleTools.Dialogs.AuthorDialog d = new SimpleTools.Dialogs.AuthorDialog();
            if (d.ShowDialog(this) == DialogResult.OK)
            {
                // Appended to both the collection and the list, keeping their indexes aligned
                // without a full rebuild.
                this._Project.Authors.Add(d.AuthorName);
                this.ListAuthors.Items.Add(d.AuthorName);
                _Dirty = true;
                UpdateTitle();
                ValidateProject();
            }
            

        }
        private void RemoveAuthor()
        {
            if (this.ListAuthors.SelectedIndex != -1)
            {
                // Removal is by the selected text in both the collection and the list.
                String AuthorName = this.ListAuthors.SelectedItem.ToString();
                _Project.Authors.Remove(AuthorName);
                this.ListAuthors.Items.Remove(AuthorName);
                _Dirty = true;
                UpdateTitle();
                ValidateProject();
            }



        }

        private void EditAuthor(int Index, string AuthorName)
        {
            SimpleTools.Dialogs.AuthorDialog d = new SimpleTools.Dialogs.AuthorDialog(AuthorName);
            if (d.ShowDialog(this) == DialogResult.OK)
            {
                // The list index is used on the collection, which holds only because every author
                // path keeps both in the same order.
                this._Project.Authors[Index] = d.AuthorName;
                this.ListAuthors.Items[Index] = d.AuthorName;
                _Dirty = true;
                ValidateProject();
                
            }
        }






        //end Project Menu Items

         

        
        //Unpack/Pack/Deploy Functions
        private void UnpackProject()
        {
            
                // On a successful unpack, the project opens from the folder UnPacker reports;
                // OpenProject may still ask to save the current project.
                if (UnpackDialog.ShowDialog() == DialogResult.OK)
                {
                    Program.WriteLog("Unpacking Project from : " + UnpackDialog.FileName);
                    UnPacker u = new UnPacker(UnpackDialog.FileName);
                    if(u.UnPack()==true)
                    {
                        Program.WriteLog("Project was unpacked to: "+ u.ProjectPath);
                        OpenProject(u.ProjectPath);
                        this.SetBrowserLocation(HelpHandler.GetHelpKeyWord("projectUnpacked"));
                    }
                }
                

            
        }


        private void PackForTransfer()
        {

            MessageBox.Show("Packing for Transfer Project to another computer is not implemented yet", "Not Implemented", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            if (PackProjectDialog.ShowDialog() == DialogResult.OK)
            {
                Program.WriteLog("Packing Project to : " + PackProjectDialog.FileName);
                Program.WriteLog("Project being packed is at: " + this.ProjectFilePath);
                Program.WriteLog("Project being packed is: " + this._Project.Name + "(" + this._Project.ID + ")");
                // Packs into the chosen file name, passing the project's folder and the project
                // itself.
                Packer.Pack(this, PackProjectDialog.FileName, this.ProjectFilePath, this._Project);
            }
            
          
        }

        public void SetStatusText(string Message)
        {
            //thread safe---to use it..for using/processing in another component call it via this.parent.setstatustext("message)
            if (this.InvokeRequired == true)
            {
                // Invoke blocks the caller until this same method reruns on the UI thread, where
                // InvokeRequired is false and the label is set.
                SetStatusTextDelegate d = new SetStatusTextDelegate(this.SetStatusText);
                this.Invoke(d, Message);
            }
            else
            {
                this.BrowserStatus.Text = Message;
            }
        }

        private void PackForDeployment()
        {
            System.Windows.Forms.MessageBox.Show(Properties.Resources.CloseAllOpenResources, Properties.Resources.CloseAllOpenResourcesTitle);

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            

            // Desktop as root lets the user browse to any folder.
            fbd.RootFolder = Environment.SpecialFolder.Desktop;



            fbd.Description = Properties.Resources.DeploymentFileLocationMessage;
            Program.WriteLog("PackForDeployment() Initial Directory: (Environment.SpecialFolder enum):" + fbd.RootFolder);
            fbd.ShowNewFolderButton = true;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                Program.WriteLog("Packing Project to : " + fbd.SelectedPath);
                Program.WriteLog("Project being packed is at: " + this.ProjectFilePath);
                Program.WriteLog("Project being packed is: " + this._Project.Name+"("+this._Project.ID+")");
                
                // The status text and message box appear only after Pack returns.
                Packer.Pack(this, fbd.SelectedPath,  this._Project);
                SetStatusText(Properties.Resources.DeploymentFinished);
                MessageBox.Show(Properties.Resources.DeploymentFinished);
                Program.WriteLog(Properties.Resources.DeploymentFinished);
                
            }
        }


        public void CopyResourcesFromAnotherBlueprint(ref Blueprint DestinationBlueprint)
        {
            List<Blueprint> lbps = new List<Blueprint>();

            // The destination is left out, so the source chooser never lists the blueprint being
            // copied into.
            foreach (Blueprint bp in _Project.Blueprints)
            {
                if (bp.ID != DestinationBlueprint.ID)
                {
                    lbps.Add(bp);
                }
            }
            SimpleTools.Dialogs.SelectBlueprintWindow sbps = new SimpleTools.Dialogs.SelectBlueprintWindow(lbps.ToArray());
            if(sbps.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen ID is looked up in the full project collection.
                Blueprint SrcBlueprint = _Project.Blueprints[sbps.SelectedBlueprintId];
                //select items from blueprint
                SimpleTools.Dialogs.SelectResourceDialog  srd = new SimpleTools.Dialogs.SelectResourceDialog(SrcBlueprint.Resources);
                if (srd.ShowDialog(this) == DialogResult.OK)
                {
                    foreach(string rid in srd.SelectedResourceIds)
                    {
                        // Each selected resource is added as a Copy, not as the source's own
                        // object.
                        DestinationBlueprint.Resources.AddResource(SrcBlueprint.Resources[rid].Copy());
                    }
                }
            }
            
        }

        public void CopyRolesFromAnotherBlueprint(ref Blueprint DestinationBlueprint)
        {
            List<Blueprint> lbps = new List<Blueprint>();

            // Same flow as CopyResourcesFromAnotherBlueprint, applied to roles.
            foreach (Blueprint bp in _Project.Blueprints)
            {
                if (bp.ID != DestinationBlueprint.ID)
                {
                    lbps.Add(bp);
                }
            }
            SimpleTools.Dialogs.SelectBlueprintWindow sbps = new SimpleTools.Dialogs.SelectBlueprintWindow(lbps.ToArray());
            if(sbps.ShowDialog(this) == DialogResult.OK)
            {
                Blueprint SrcBlueprint = _Project.Blueprints[sbps.SelectedBlueprintId];
                //select items from blueprint
                SimpleTools.Dialogs.SelectRolesDialog srd = new SimpleTools.Dialogs.SelectRolesDialog(SrcBlueprint.Roles);
                if (srd.ShowDialog(this) == DialogResult.OK)
                {
                    foreach(string rid in srd.SelectedRoleIds)
                    {
                        DestinationBlueprint.Roles.AddRole(SrcBlueprint.Roles[rid].Copy());
                    }
                }
            }
            
        }


        public string GetCurrentSelectedBlueprintId()
        {
            // Callers check SelectedIndex first; with no selection the null item has no ID to
            // read.
            return ((Blueprint)this.ListBps.SelectedItem).ID;
        }

#region Event Handlers
        private void Form1_Load(object sender, EventArgs e)
        {
            // Loads the "home" help page, then fills the controls from the project.
            SetBrowserLocation(HelpHandler.GetHelpKeyWord("home"));

            UpdateAll();
        }

       

#endregion


#region Button/Menu/ListBox Event handlers

        private void TestOpenP()
        {
            this.OpenProject("C:\\temp\\Personal Injury");
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void blueprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AddNewBlueprint();
        }

        private void ListBps_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ListBps_DoubleClick(object sender, EventArgs e)
        {
            if (this.ListBps.SelectedIndex != -1)
            {
                // Opens the selected blueprint's editor, or brings it forward if already open.
                this.DisplayBluePrint(((Blueprint)this.ListBps.SelectedItem).ID);
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.SaveProjectAs();
        }

        private void ButtonAddNewBp_Click(object sender, EventArgs e)
        {
            this.AddNewBlueprint();
        }

        private void ButtonAddNewAuthor_Click(object sender, EventArgs e)
        {
            this.AddAuthor();
        }

        private void ListAuthors_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void ListAuthors_DoubleClick(object sender, EventArgs e)
        {
            if (this.ListAuthors.SelectedIndex == -1) return;
            // The index and the text shown are passed so EditAuthor can prefill the dialog and
            // write back to the same slot.
            this.EditAuthor(this.ListAuthors.SelectedIndex, this.ListAuthors.Items[this.ListAuthors.SelectedIndex].ToString());
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            OpenProject();
            
        }

        private void TextProjectName_TextChanged(object sender, EventArgs e)
        {
            // The guard keeps assignments that already match the project name, from NewProject and
            // OpenProject, from marking the project dirty; each typed change renames the project,
            // marks it dirty and revalidates.
            if (this.TextProjectName.Text != this._Project.Name)
            {
                this._Project.Name = TextProjectName.Text;
                this._Dirty = true;
                this.UpdateTitle();
                ValidateProject();
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void AddExistingBlueprint_Click(object sender, EventArgs e)
        {
            AddExistingBlueprint();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            NewProject();
        }

        private void TextProjectID_textchanged(object sender, EventArgs e)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same save check as closing the window, then the application exits.
            QuitApp();
        }

        private void mnuFilePackForTransfer_Click(object sender, EventArgs e)
        {
            PackForTransfer();
        }

        private void mnuFilePackForDeploy_Click(object sender, EventArgs e)
        {
            PackForDeployment();
        }

        private void mnuFileUnpack_Click(object sender, EventArgs e)
        {
            UnpackProject();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void mnuBpCtextRemove_Click(object sender, EventArgs e)
        {
            if (this.ListBps.SelectedIndex != -1)
            {
                this.RemoveBlueprint(this.GetCurrentSelectedBlueprintId());
            }
        }

        private void BluePrintCtextMenu_Opening(object sender, CancelEventArgs e)
        {
            if (this.ListBps.SelectedIndex == -1)
            {
                e.Cancel = true;
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSettings();
        }

        /// <summary>
        /// ListBps uses OwnerDrawFixed, so every row is drawn here. Index -1 comes with an empty
        /// list; then only background and focus are drawn. A master named "Main" draws "Main (M)",
        /// any other "Main ".
        /// </summary>
        private void ListBps_DrawItem(object sender, DrawItemEventArgs e)
        {
            
            //Draw BP Masters differently
            e.DrawBackground();
            if (e.Index != -1)
            {
                Blueprint bp = ((Blueprint)this.ListBps.Items[e.Index]);
                //draw name plus marker if master
                string tDraw = bp.Name +" ";
                if (bp.Master)
                {
                    tDraw += "(M)";
                }

                e.Graphics.DrawString(tDraw, SystemFonts.DefaultFont, Brushes.Black, e.Bounds.X, e.Bounds.Y);

            }
            e.DrawFocusRectangle();

            
        }

        private void BpCtextMenuRemoveBp_Click(object sender, EventArgs e)
        {
            // Only acts with a selected blueprint; removal still asks for confirmation.
            if (this.ListBps.SelectedIndex != -1)
            {
                this.RemoveBlueprint(this.GetCurrentSelectedBlueprintId());
            }
        }

        private void BlueprintListContextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Cancelling when nothing is selected keeps Remove and Copy from opening without a
            // target.
            if (this.ListBps.SelectedIndex == -1)
            {
                e.Cancel = true;
            }
        }

        private void MenuToolsValidateProject_Click(object sender, EventArgs e)
        {
            // Validation runs first because it may have replaced a disposed report, and only then
            // is the report shown and activated.
            ValidateProject();
            vrf.Show();
            vrf.Activate();
        }

        private void MenuToolsGenerateExamples_Click(object sender, EventArgs e)
        {
            this.GenerateExampleSet();
        }

        private void BtnRemoveAuthor_Click(object sender, EventArgs e)
        {
            RemoveAuthor();
        }

        private string PerformAction(string Action, string[] parameters)
        {
            // Matched after ToLower, so "AddBp" and "addbp" act the same. Only "addbp" changes the
            // project; the other cases just fall through to the return.
            switch (Action.ToLower())
            {
                   
                case "addbp":
                    this.AddNewBlueprint();
                    break;
                case "addrole":
                    break;
                case "addvariable":
                    break;
                case "addresource":
                    break;

            }


            // The returned value is the help page the browser loads next.
            return HelpHandler.GetHelpKeyWord(Action.ToLower());
        }

        public void SetBrowserLocation(string url)
        {
            // Takes whatever HelpHandler or PerformAction produced.
            webBrowser.Navigate(url);
            

        }

        private void toggleBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleBrowser();
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            toggleBrowser();
        }

        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {


            // Shows the loaded URL in the status bar, e.g. "<url> loaded".
            this.SetStatusText(e.Url.ToString() + " loaded");

        }

        private void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (e.Url.Scheme.ToLower() == "stools")
            {
                e.Cancel = true;
                string retval = PerformAction(e.Url.Host, e.Url.Segments);
                this.webBrowser.Navigate(retval);
            }
        }

        private void webBrowser_Validating(object sender, CancelEventArgs e)
        {
           
        }
        #endregion

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            this.PrintPreview();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            this.Print();
        }

        private void aboutToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void toNewBlueprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyBlueprintNedToNewBlueprint();
        }

        private void toExistingBlueprintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyBlueprintNedToExistingBlueprint();
        }

        private void toNewBlueprintToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyBlueprintToNewBlueprint();
        }

        private void toExistingBlueprintToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CopyBlueprintToExistingBlueprint();
        }

        private void ProjectWindow_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used, and only file-drop data yields a path array.
            object data = e.Data.GetData(DataFormats.FileDrop);
            string[] fileNames = data as string[];

            if (fileNames != null && fileNames.Length > 0)
            {
                string PossBpPath = fileNames[0];
                string PossMan = PossBpPath;
                // A dropped folder is checked for manifest.xml inside it: "D:\Claims" becomes
                // "D:\Claims\manifest.xml". A dropped file is used as is, so any existing file
                // opens its containing folder.
                if (!File.Exists(PossBpPath))
                {
                    PossMan = Path.Combine(PossBpPath,"manifest.xml");
                    Program.WriteLog("Path supplied for DragNDrop open was a directory");
                }
                if(File.Exists(PossMan))
                {
                    Program.WriteLog("Opening Project " + PossMan + " via drag & drop");
                    // OpenProject is given the manifest's folder, the same form the open dialog
                    // produces.
                    this.OpenProject(Path.GetDirectoryName(PossMan));
                }
               
            }
            
        }

        private void ProjectWindow_DragLeave(object sender, EventArgs e)
        {
        }

        private void ProjectWindow_DragEnter(object sender, DragEventArgs e)
        {
            //show we are goin to default to moving the file..this will change the icon
            e.Effect = DragDropEffects.Move;
        }

        private void showProjectInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Checked value is reset inside ToggleProjectInfoSidebar to match the
            // panel.
            ToggleProjectInfoSidebar();
        }

        private void ProjectWindow_FormClosing_1(object sender, FormClosingEventArgs e)
        {
             
            //Store the projectwindowLocation
            Properties.Settings.Default.ProjectWindowStartLocation = this.Location;
            // Stored into the settings object but not saved here.
            Properties.Settings.Default.ProjectSideBarVisiblity = this.panel1.Visible;
        }
    }
}
