using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DataApi;
using NarrativeEventDiagramControl;
using SimpleTools.Controls;
using SimpleTools.Dialogs;

namespace SimpleTools
{
    public partial class BpWindow :  Form
    {
        private Blueprint bp;

        // The role last shown in the role panel; GetCurrentRoleId falls back on it.
        private string _CurrentlySelectRoleId = "";

        public event BluePrintChangedDelegate BluePrintChanged;

        public BpWindow(Blueprint Blueprint)
        {
            InitializeComponent();

            bp = Blueprint;
            this.Text = bp.Name;

            BuildPropertiesList();
            BuildCommentaryTagList();
            SetupNedElements();
            nedControl1.SetStructure(bp);
            UpdatePerformerList();
            BuildRolesTable();
            BuildResourceTable();
            BuildVarTable();

            // Nothing is selected when the window opens.
            DisplayItemInSideBar("");
            DeselectRole();

            // Every change of the structure (add, move, remove) changes the blueprint.
            bp.Structure.StructureChanged += delegate { RaiseBpChangedEvent(); };
        }

        public Blueprint Blueprint
        {
            get { return bp; }
        }

        protected void RaiseBpChangedEvent()
        {
            if (BluePrintChanged != null)
                BluePrintChanged(bp);
        }

        // The map file lies in the project folder, which is known once the window has its
        // MDI parent, so the blueprint information is shown when the window loads.
        private void BpWindow_Load(object sender, EventArgs e)
        {
            DisplayBpInfo();
        }

        // Show the blueprint information on the first tab, and its map
        protected void DisplayBpInfo()
        {
            TextBpName.Text = bp.Name;
            txtBpId.Text = bp.ID;
            txtBpVersion.Text = bp.Version.ToString();
            CheckIsMaster.Checked = bp.Master;

            ListAuthors.Items.Clear();
            ListAuthors.Items.AddRange(bp.Authors.ToArray());

            BpStyles.Text = bp.Styles;
            ComboPeriod.Text = bp.Period;

            String MapFile = "";
            if (bp.Resources.Contains(bp.MapResourceId))
            {
                ResourceDef Map = bp.Resources[bp.MapResourceId];
                LblMapResourceId.Text = Map.ReferenceName;
                MapFile = Path.Combine(Path.Combine(((ProjectWindow)this.ParentForm).ProjectFilePath, bp.ID), Map.Content);
            }
            else
            {
                LblMapResourceId.Text = "(none)";
            }
            mapRenderer1.SetMapImagePath(MapFile);
        }

        // A change of name renames the blueprint and the window
        private void TextBpName_TextChanged(object sender, EventArgs e)
        {
            if (TextBpName.Text != bp.Name)
            {
                bp.Name = TextBpName.Text;
                this.Text = bp.Name;
                RaiseBpChangedEvent();
            }
        }

        protected void IncrementVersion()
        {
            bp.Version++;
            txtBpVersion.Text = bp.Version.ToString();
            RaiseBpChangedEvent();
        }

        protected void UpdateMasterStatus()
        {
            // Showing the blueprint sets the check box too; only a real change is raised.
            if (bp.Master != CheckIsMaster.Checked)
            {
                bp.Master = CheckIsMaster.Checked;
                RaiseBpChangedEvent();
            }
        }

        // The levels the narrative event diagram draws
        protected void SetupNedElements()
        {
            ElementLevelSelect.Items.Clear();
            ElementLevelSelect.Items.Add(new NedLevels(0, "Critical Event"));
            ElementLevelSelect.Items.Add(new NedLevels(1, "Player Activity"));
            ElementLevelSelect.Items.Add(new NedLevels(2, "Non-Player Activity"));
            ElementLevelSelect.Items.Add(new NedLevels(3, "Staff Activity"));
            ElementLevelSelect.Items.Add(new NedLevels(301, "Staff Activity after Non-Player"));
            ElementLevelSelect.Items.Add(new NedLevels(-100, "Bar"));
            ElementLevelSelect.Items.Add(new NedLevels(-101, "Start Repeat"));
            ElementLevelSelect.Items.Add(new NedLevels(-102, "End Repeat"));
        }

        // Build (rebuild) the list of roles; each item's Tag holds the role ID
        protected void BuildRolesTable()
        {
            BpRolesList.Items.Clear();
            BpRolesList.BeginUpdate();
            foreach (RoleDef Role in bp.Roles)
            {
                ListViewItem NewItem = BpRolesList.Items.Add(Role.Name);
                NewItem.Tag = Role.ID;
            }
            BpRolesList.EndUpdate();
        }

        // Add a role and select it
        protected void AddRole()
        {
            Tabs.SelectedIndex = 2;

            RoleDef Role = bp.Roles.AddRole("New Role");
            BuildRolesTable();
            UpdatePerformerList();
            RaiseBpChangedEvent();

            foreach (ListViewItem Item in BpRolesList.Items)
            {
                if ((string)Item.Tag == Role.ID)
                {
                    Item.Selected = true;
                }
            }
            FocusControl(SelectedRoleName);
        }

        protected void RemoveRole(String RoleId)
        {
            bp.Roles.RemoveRole(RoleId);
            BuildRolesTable();
            DeselectRole();
            UpdatePerformerList();
            RaiseBpChangedEvent();
        }

        /// <summary>
        /// Writes one value of the role: Key is rolename, name, address, physicaladdress,
        /// directory or shared ("1" or "0").
        /// </summary>
        protected void UpdateRoleInfoInBp(String RoleId, String Key, String Value)
        {
            RoleDef Role = bp.Roles[RoleId];
            if (Role == null)
            {
                return;
            }

            switch (Key)
            {
                case "rolename":
                    Role.Name = Value;
                    break;
                case "name":
                    Role.NameVariable = Value;
                    break;
                case "address":
                    Role.AddressVariable = Value;
                    break;
                case "physicaladdress":
                    Role.PhysicalAddressVariable = Value;
                    break;
                case "directory":
                    Role.DirectoryVariable = Value;
                    break;
                case "shared":
                    Role.SharedRole = (Value == "1");
                    break;
            }

            // The list keeps its selection: only the item's text follows the name.
            foreach (ListViewItem Item in BpRolesList.Items)
            {
                if ((string)Item.Tag == RoleId)
                {
                    Item.Text = Role.Name;
                }
            }
            UpdatePerformerList();
            RaiseBpChangedEvent();
        }

        protected void UpdateRoleInfoInBp(String RoleId, String Name, String NameVar, String AddressVar, String LocationVar, String DirVar)
        {
            UpdateRoleInfoInBp(RoleId, "rolename", Name);
            UpdateRoleInfoInBp(RoleId, "name", NameVar);
            UpdateRoleInfoInBp(RoleId, "address", AddressVar);
            UpdateRoleInfoInBp(RoleId, "physicaladdress", LocationVar);
            UpdateRoleInfoInBp(RoleId, "directory", DirVar);
        }

        // Import roles from a file and add them to the blueprint
        protected void ImportRoles()
        {
            RoleImportExporter Importer = new RoleImportExporter();
            Importer.Import();
            foreach (RoleDef Role in Importer.Items)
            {
                bp.Roles.AddRole(Role);
            }
            if (Importer.Items.Count > 0)
            {
                BuildRolesTable();
                UpdatePerformerList();
                RaiseBpChangedEvent();
            }
        }

        // Export the selected roles, or all of them when none is selected
        protected void ExportRoles()
        {
            RoleImportExporter Exporter = new RoleImportExporter();
            foreach (ListViewItem Item in BpRolesList.SelectedItems)
            {
                Exporter.Items.Add(bp.Roles[(string)Item.Tag]);
            }
            if (Exporter.Items.Count == 0)
            {
                Exporter.Items.AddRange(bp.Roles);
            }
            Exporter.Export();
        }

        // Build (rebuild) the resource list, grouped by content type; each item's Tag holds
        // the resource ID
        protected void BuildResourceTable()
        {
            BpResources.Items.Clear();
            BpResources.Groups.Clear();
            BpResources.BeginUpdate();
            foreach (ResourceDef Resource in bp.Resources)
            {
                ListViewGroup Group = BpResources.Groups[Resource.ContentType];
                if (Group == null)
                {
                    Group = BpResources.Groups.Add(Resource.ContentType, Resource.ContentType);
                }
                ListViewItem NewItem = new ListViewItem(new String[] { Resource.ReferenceName, Resource.Name, Resource.ContentType, Resource.Content, Resource.PlayerVisible ? "yes" : "no" }, Group);
                NewItem.Tag = Resource.ID;
                BpResources.Items.Add(NewItem);
            }
            BpResources.EndUpdate();
            DisplayItemInResourceBar("");
        }

        // Import resources from a file and add them to the blueprint
        protected void ImportResources()
        {
            ResourceImportExporter Importer = new ResourceImportExporter();
            Importer.Import();
            foreach (ResourceDef Resource in Importer.Items)
            {
                bp.Resources.AddResource(Resource);
            }
            if (Importer.Items.Count > 0)
            {
                BuildResourceTable();
                RaiseBpChangedEvent();
            }
        }

        // Export the selected resources, or all of them when none is selected
        protected void ExportResources()
        {
            ResourceImportExporter Exporter = new ResourceImportExporter();
            foreach (ListViewItem Item in BpResources.SelectedItems)
            {
                Exporter.Items.Add(bp.Resources[(string)Item.Tag]);
            }
            if (Exporter.Items.Count == 0)
            {
                Exporter.Items.AddRange(bp.Resources);
            }
            Exporter.Export();
        }

        // Show an HTML resource, its variables substituted, in a viewer inside the project window
        protected void DisplayResourceViewer(String ResourceId)
        {
            ProjectWindow PW = (ProjectWindow)this.ParentForm;
            ResourceWebViewer Viewer = new ResourceWebViewer(bp);
            Viewer.BasePath = Path.Combine(PW.ProjectFilePath, bp.ID);
            Viewer.MdiParent = PW;
            Viewer.Show();
            Viewer.OpenResource(ResourceId);
        }

        // Build (rebuild) the variable list, ordered by name
        protected void BuildVarTable()
        {
            System.Collections.ArrayList Vars = new System.Collections.ArrayList();
            foreach (VariableDef Var in bp.Variables)
            {
                Vars.Add(Var);
            }
            Vars.Sort(new VariableListSorter());

            listvars.Items.Clear();
            listvars.BeginUpdate();
            foreach (VariableDef Var in Vars)
            {
                ListViewItem NewItem = listvars.Items.Add(Var.Name);
                NewItem.SubItems.Add(Var.Value);
            }
            listvars.EndUpdate();
        }

        // Show the help page for a keyword in the project window's browser
        protected void DisplayHelp(String Keyword)
        {
            ((ProjectWindow)this.ParentForm).SetBrowserLocation(HelpHandler.GetHelpKeyWord(Keyword));
        }

        // Manages clicks on nodes within the form
        protected void DisplayItemInSideBar(System.String ElementId)
        {

            // An empty id means nothing is selected. Every sidebar control is then disabled and
            // emptied in the else branch. A null id takes the first branch instead.
            if (ElementId != "")
            {
                // Button to add related documents to a node;
                BtnAddRelatedDoc.Enabled = true;
                // Button to remove related documents to a node;
                BtnRemoveRelatedDoc.Enabled = true;
                // selected document list
                ListRelatedDocuments.Enabled = true;
                // Update element button
                UpdateElementButton.Enabled = true;
                // Performer for this step
                comboPerformer.Enabled = true;
                // The name of the currently editable element
                SelectedElementName.Enabled = true;
                // Notes for the currently selected Element
                NedElementNotes.Enabled = true;
                // Level of the currently selected element
                ElementLevelSelect.Enabled = true;
                // List of resources for the currently selected element
                SelectedElementDocuments.Enabled = true;
                // Button to add a Resource to an element
                SelectedElementAddDoc.Enabled = true;

                Element TheElement = bp.Structure[ElementId].Value;

                // When the id does not resolve to an element, the controls enabled above stay
                // enabled but keep the previous element's values.
                if (TheElement != null)
                {

                    SetupNedElements();

                    // Internal ID for the element
                    SelectedElementId.Text = TheElement.ID;

                    // If the element has a name, use thatfor the editable name control
                    if (TheElement.Name != "")
                    {
                        SelectedElementName.Text = TheElement.Name;
                    }
                    else
                    {
                        // otherwise use the ID
                        SelectedElementName.Text = TheElement.ID;
                    }

                    ElementLevelSelect.Enabled = true;

                    // Match the element level to the correct selector item
                    foreach (NedLevels Lvl in ElementLevelSelect.Items)
                    {
                        if (Lvl.Level == TheElement.Level)
                        {
                            ElementLevelSelect.SelectedItem = Lvl;
                            break;
                        }
                    }

                
                    SelectedElementDocuments.Enabled = true;

                    // Items are cleared before BeginUpdate here, while the related-documents list
                    // below clears after BeginUpdate; both end with an empty list before
                    // refilling.
                    SelectedElementDocuments.Items.Clear();

                    SelectedElementDocuments.BeginUpdate();
                    resourceItem NewItem;

                    // Iterates over a copy of the keys because entries whose resource no longer
                    // exists in bp.Resources are removed from TheElement.Resources inside the
                    // loop; enumerating the live key collection while removing would throw.
                    foreach (System.String ResourceID in new List<System.String>(TheElement.Resources.Keys))
                    {
                        // Displaying an element also prunes it. Any resource id the element holds
                        // that is missing from the blueprint library is logged and dropped, so the
                        // element's data changes just by being shown.
                        if (bp.Resources.Contains(ResourceID))
                        {
                            NewItem = new resourceItem(ResourceID, bp.Resources[ResourceID].ReferenceName);
                            SelectedElementDocuments.Items.Add(NewItem);
                        }
                        else
                        {
                            Program.WriteLog("Removing " + ResourceID + " as refererence item no longer appears in the resources list");
                            TheElement.Resources.Remove(ResourceID);
                        }
                    }

                    SelectedElementDocuments.EndUpdate();

                    ListRelatedDocuments.BeginUpdate();
                    ListRelatedDocuments.Items.Clear();

                    // Iterates over ToArray() for the same reason: stale related-resource ids are
                    // removed from TheElement.RelatedResources during the loop, so the live list
                    // must not be enumerated.
                    foreach (System.String ResourceID in TheElement.RelatedResources.ToArray())
                    {
                        if (bp.Resources.Contains(ResourceID))
                        {
                            NewItem = new resourceItem(ResourceID, bp.Resources[ResourceID].ReferenceName);
                            ListRelatedDocuments.Items.Add(NewItem);
                        }
                        else
                        {
                            Program.WriteLog("Removing " + ResourceID + " as refererence item no longer appears in the resources list");
                            TheElement.RelatedResources.Remove(ResourceID);
                        }
                    }

                    ListRelatedDocuments.EndUpdate();

                    // The remove button follows whether any resource is listed. With zero items it
                    // is disabled, so a click cannot act on an empty list.
                    if (SelectedElementDocuments.Items.Count > 0)
                    {
                        SelectedElementRemoveSelectedDoc.Enabled = true;
                    }
                    else
                    {
                        SelectedElementRemoveSelectedDoc.Enabled = false;
                    }
                    // The related-documents remove button was enabled at the top of this branch.
                    // It is only turned off here when the list came out empty, and it is never
                    // turned back on in this method.
                    if (ListRelatedDocuments.Items.Count == 0)
                    {
                        BtnRemoveRelatedDoc.Enabled = false;
                    }
                    
                    NedElementNotes.Text = TheElement.Notes;

                    // Only level 2 elements carry a performer. For every other level the combo is
                    // disabled and its selection is cleared, so it shows nothing.
                    if (TheElement.Level == (int)NedControl.NedLevels.NPC)
                    {
                        comboPerformer.Enabled = true;
                        comboPerformer.Text = TheElement.Performer;
                    }
                    else
                    {
                        comboPerformer.Enabled = false;
                        comboPerformer.SelectedIndex = -1;
                    }
                    nedElementNonSim.Enabled = true;
                    nedElementNonSim.Checked = TheElement.NonSimulation;

                }
            }
            else
            {
                // no node is selected so disable everything in that pane and clear
                // content
                SelectedElementId.Text = "";

                BtnAddRelatedDoc.Enabled = false;
                BtnRemoveRelatedDoc.Enabled = false;
                ListRelatedDocuments.Enabled = false;
                ListRelatedDocuments.Items.Clear();
                UpdateElementButton.Enabled = false;
                comboPerformer.Enabled = false;
                comboPerformer.SelectedIndex = -1;
                SelectedElementName.Text = "";
                SelectedElementName.Enabled = false;
                NedElementNotes.Text = "";
                NedElementNotes.Enabled = false;
                ElementLevelSelect.Enabled = false;
                SelectedElementDocuments.Enabled = false;
                nedElementNonSim.Enabled = false;
                SelectedElementAddDoc.Enabled = false;
                SelectedElementRemoveSelectedDoc.Enabled = false;
                ListRelatedDocuments.Items.Clear();
                SelectedElementDocuments.Items.Clear();
            }

        }


        private void UpdatePerformerList()
        {

            comboPerformer.BeginUpdate();
            comboPerformer.Items.Clear();
            // The first entry is an empty string so the performer can be set to none. "Multiple
            // NPCs" is added last as a fixed choice after the blueprint's roles.
            comboPerformer.Items.Add("");
            foreach (RoleDef Role in bp.Roles)
            {
                comboPerformer.Items.Add(Role);
            }
            comboPerformer.Items.Add("Multiple NPCs");
            comboPerformer.EndUpdate();
            // disable perfomer selection if there's no node, etc

            if (nedControl1.SelectedElementId == null | nedControl1.SelectedElementId == "")
            {
                comboPerformer.Enabled = false;
            }
            else
            {
                comboPerformer.Enabled = true;
            }
        }



        protected void ToggleSidebar()
        {
            // Tab indexes are fixed here: 1 is structure and 3 is resources. Only those two have a
            // collapsible side panel, so the other tabs do nothing.
            switch (Tabs.SelectedIndex)
            {
                case 0:
                    // Events
                    break;
                case 1:
                    // structure
                    splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
                    break;
                case 2:
                    // roles
                    break;
                case 3:
                    // resources
                    splitContainer2.Panel2Collapsed = !splitContainer2.Panel2Collapsed;
                    break;
                default:
                    break;
            }
        }

        protected void RefreshTab(System.Int32 TabIndex)
        {
            // one use for this fuction when the "roles" or "variables" tabs are
            // clicked.  These are listboxes which need to refresh their content
            // from the blueprint when clicked => If there's been any editing of
            // role names etc then the Blueprint object might have new values
            // that need to be viewed

            switch (TabIndex)
            {
                // Only the roles tab (index 2) is refreshed. Each variable is offered as "{Name}",
                // so a variable called Foo shows up as "{Foo}" in all four role variable combos.
                case 2:
                    // Roles

                    // Get a list of all the variables in the blueprint, each wrapped
                    // in braces
                    System.Collections.Generic.List<System.String> Dropdown = new System.Collections.Generic.List<string>();
                    foreach (VariableDef Item in bp.Variables)
                    {
                        Dropdown.Add("{"+Item.Name+"}");
                    }
                    SelectedRoleNameVar.Items.Clear();
                    SelectedRoleLocationVar.Items.Clear();
                    SelectedRoleDirVar.Items.Clear();
                    SelectedRoleAddressVar.Items.Clear();
                    
                    // Each combo receives its own array from ToArray(), so the four item lists are
                    // filled independently.
                    SelectedRoleNameVar.Items.AddRange(Dropdown.ToArray());
                    
                    SelectedRoleLocationVar.Items.AddRange(Dropdown.ToArray());
                    SelectedRoleDirVar.Items.AddRange(Dropdown.ToArray());
                    SelectedRoleAddressVar.Items.AddRange(Dropdown.ToArray());
                  
                    break;
                default:
                    break;
            }
        }

        // Update the currently selected Ned node
        protected void UpdateElement()
        {
            // A null id is not equal to "", so it gets past this check and reaches the structure
            // lookup.
            if (nedControl1.SelectedElementId != "")
            {
                Element TheElement = bp.Structure[nedControl1.SelectedElementId].Value;
                if (TheElement != null)
                {
                    TheElement.Name = SelectedElementName.Text;
                    // This cast assumes a level is selected. If SelectedItem is null, the cast
                    // gives null and reading .Level throws.
                    TheElement.Level = ((NedLevels)ElementLevelSelect.SelectedItem).Level;

                    TheElement.Performer = comboPerformer.Text;

                    TheElement.Notes = NedElementNotes.Text;
                    TheElement.NonSimulation = nedElementNonSim.Checked;

                    // Setting the structure again and redrawing makes the tree show the new name
                    // and level before the sidebar is refreshed from the saved element.
                    nedControl1.SetStructure(bp);
                    RefreshNed();

                    RaiseBpChangedEvent();

                    // Redisplaying the element re-reads it into the sidebar. This also re-runs the
                    // pruning of stale resource references.
                    DisplayItemInSideBar(TheElement.ID);

                }
            }
        }

        // Repaint the "Ned" Tab
        protected void RefreshNed()
        {
            nedControl1.ForceDraw();
        }

        // Add a URL to the resource library
        protected void AddUrlResource()
        {
            UrlResourceDialog r = new UrlResourceDialog();
            if (r.ShowDialog() == DialogResult.OK)
            {
                ResourceDef D = new ResourceDef(r.ResourceName);
                D.ReferenceName = r.RefName;
                D.ContentType = "url";
                D.PlayerVisible = r.PlayerCanSee;
                D.Content = r.Url;
                
                bp.Resources.AddResource(D);
                BuildResourceTable();
                RaiseBpChangedEvent();
            }
 
        }

        // Add a "user created" resource
        protected void AddUserCreatedResource()
        {
            UserCreatedResourceDialog u = new UserCreatedResourceDialog();
            if (u.ShowDialog() == DialogResult.OK)
            {
                // A user-created resource uses its reference name as both its name and its
                // reference name. Its content is a fixed placeholder string rather than a file.
                ResourceDef D = new ResourceDef(u.RefName);
                D.ReferenceName = u.RefName;
                D.ContentType = "user";
                D.Content = "User Created Content";
                
                bp.Resources.AddResource(D);
                BuildResourceTable();
                RaiseBpChangedEvent();
            }
        }

        // Protected version allows us to re-use the code that deals
        // with resources from other places
        protected void AddResource()
        {
            AddResource(true);
        }

        /// <summary>
        /// 
        /// Add a resource to the blueprint using the ResourceMetaDialog
        /// 
        /// </summary>
        /// <param name="SwitchToResourceTab"></param>
        protected void AddResource(System.Boolean SwitchToResourceTab)
        {
            if (SwitchToResourceTab)
            {
                // Ensure we're on the correct tab
                Tabs.SelectedIndex = 3;
            }

            // Adding a file resource requires a saved project, because files are copied under
            // ProjectFilePath. An empty path stops here before any dialog is shown.
            ProjectWindow Par = (ProjectWindow)this.ParentForm;

            if (Par.ProjectFilePath == "")
            {
                MessageBox.Show("You must save the project first");
                return;
            }

            // The dialog is seeded with whatever file name the addResourceDialog last held.
            ResourceMetaDialog RD = new ResourceMetaDialog(addResourceDialog.FileName);

            if (RD.ShowDialog() == DialogResult.OK)
            {

                ResourceDef D = new ResourceDef(RD.ResourceName);
                D.ReferenceName = RD.ReferenceName;
                D.ContentType = RD.ContentType;
                D.PlayerVisible = RD.PlayerCanSee;
                // Content is stored as a path relative to the blueprint folder, not the full path
                // the user picked.
                D.Content = ProcessResourceFileName(RD.Filename);

                bp.Resources.AddResource(D);

                BuildResourceTable();
                RaiseBpChangedEvent();

            }
        }

        /// <summary>
        /// 
        /// This accepts the file name as obtained by the metadata dialog and processes
        /// it to ensure that resources are stored in the \documents folder
        /// under the projet folder e.g blueprintproject\BluepringID\documents
        /// 
        /// Algorithm:
        /// 
        /// 
        /// 1. Take the file name as input;
        /// 2. work out where the project is and see if the file is stored within the 
        ///    project folder;
        /// 3. if it is, remove that part of the path and store it as an internal
        ///    reference (not the full path);
        /// 4. if it is not store it in the documents folder and store the address
        ///    within that presuming no errors occured;
        ///    
        /// Returns: A string containing the address of the file in *internal* notation
        /// this is how we want to store addresses in the main program
        /// 
        /// </summary>
        /// <param name="FQFileName"></param>
        /// <returns></returns>
        private string ProcessResourceFileName(string FQFileName)
        {

            // An empty file name gives empty content and nothing is copied.
            if (FQFileName == "")
            {
                return "";
            }

            // Handle case where there's no moving to be done
            if (FQFileName.ToLower().StartsWith("documents\\"))
            {
                return FQFileName;
            }


            // Append a documents dir to the project dir and see if it matches 
            // the beginning of the file being checked
            ProjectWindow PW = (ProjectWindow)this.ParentForm;
            String ResourcePath = "";
            String dir = Path.Combine(PW.ProjectFilePath, bp.ID);


            // This is the documents folder
            dir = Path.Combine(dir, "documents");

            // if the file is already in the project we just strip
            // off the unnecessary path data and create a reference path
            // to the file
            if (FQFileName.StartsWith(Path.Combine(PW.ProjectFilePath, bp.ID)))
            {
                // Just strip out the front of the filename as this is where the project is
                ResourcePath = FQFileName.Replace(Path.Combine(PW.ProjectFilePath, bp.ID), "");
            } // end if

            // otherwise we have to copy the file into the document folder
            else
            {
                // Make the documents folder - if there's already one there
                // it won't matter
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                } // end if

                // concatenate the documents path with the file name minus
                // its FQ address ot store that as the "path'    

                String NewPath = Path.Combine(dir, Path.GetFileName(FQFileName));

                // An existing file with the same name is never overwritten. The user is warned and
                // the content comes back empty, so the resource is still added but with no
                // content.
                if (!File.Exists(NewPath))
                {
                    // The copy uses overwrite=true, but the File.Exists check above means it only
                    // runs when the target does not exist yet.
                    System.IO.File.Copy(FQFileName, NewPath, true);
                    ResourcePath = NewPath.Replace(Path.Combine(PW.ProjectFilePath, bp.ID), "");
                }  // end if
                else
                {
                    // just leave the ResourcePath empty
                    ResourcePath = "";
                    MessageBox.Show("A File of that name already exists in the documents folder.\n\nPlease re-name the file you want to add");
                }
                
            } // end if

            // If we don't strip a leading \ or / off addresses then finding them when
            // the project is loaded might fail on some file systems
            if (ResourcePath.StartsWith("\\") | ResourcePath.StartsWith("/"))
            {
                ResourcePath = ResourcePath.Substring(1);
            }

            return ResourcePath;

        } // end function

        // Confirm overwriting of a resource already added
        // with the possibility of a new one
        private bool ConfirmOverwriteResource(string newFile)
        {
            if (File.Exists(newFile))
            {
                if (MessageBox.Show("Overwrite existing file?", "Document already exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                } // end if
            } // end if
            
            return true;

        } // end function

        // Edit a resource



/// <summary>
/// 
/// The dialog is used for editing as well as adding
/// 
/// </summary>
/// <param name="ResourceId"></param>

        private void EditResource(System.String ResourceId)
        {
            ResourceDef ExistingDef = bp.Resources[ResourceId];

            // FQFilename of the project - so we can make a FQ filename of what's *currently*
            // in the blueprint
            String ProjectFilePath =  ((ProjectWindow)this.ParentForm).ProjectFilePath;


            // Deal with the URL types
            switch (ExistingDef.ContentType.ToLower())
            {
                case "url":
                    UrlResourceDialog UEdit = new UrlResourceDialog(ExistingDef);
                    if (UEdit.ShowDialog(this) == DialogResult.OK)
                    {
                        bp.Resources[ResourceId].ReferenceName = UEdit.RefName;
                        bp.Resources[ResourceId].Name = UEdit.ResourceName;
                        bp.Resources[ResourceId].ContentType = "url";
                        bp.Resources[ResourceId].PlayerVisible = UEdit.PlayerCanSee;
                        bp.Resources[ResourceId].Content = UEdit.Url;
                        BuildResourceTable();
                        RaiseBpChangedEvent();
                    }
                    break;
                // A resource added by AddUserCreatedResource; the dialog edits its name, and
                // its content type and content stay as they are.
                case "user":
                    UserCreatedResourceDialog UUEdit = new UserCreatedResourceDialog(ExistingDef);
                    if (UUEdit.ShowDialog(this) == DialogResult.OK)
                    {

                        bp.Resources[ResourceId].ReferenceName = UUEdit.RefName;
                        bp.Resources[ResourceId].Name = UUEdit.RefName;
                        bp.Resources[ResourceId].PlayerVisible = UUEdit.PlayerCanSee;
                        BuildResourceTable();
                        RaiseBpChangedEvent();
                    }
                    break;
                default:

                    ResourceMetaDialog EditRes = new ResourceMetaDialog(ExistingDef, ProjectFilePath);
                    if (EditRes.ShowDialog(this) == DialogResult.OK)
                    {
                        bp.Resources[ResourceId].ReferenceName = EditRes.ReferenceName;
                        bp.Resources[ResourceId].Name = EditRes.ResourceName;
                        bp.Resources[ResourceId].ContentType = EditRes.ContentType;
                        bp.Resources[ResourceId].PlayerVisible = EditRes.PlayerCanSee;
                        // Compare the stored content with the file name from the dialog
                        if (bp.Resources[ResourceId].Content.ToLower() != EditRes.Filename.ToLower())
                        {
                            // only copy the file into the documents folder if it's changed
                            bp.Resources[ResourceId].Content = ProcessResourceFileName(EditRes.Filename);
                        }
                        BuildResourceTable();
                        RaiseBpChangedEvent();
                    } // end if
                    break;

             
            }
        }

        /// <summary>
        /// 
        /// Edit the currently selected resources
        /// 
        /// </summary>
        private void EditSelectedResources()
        {
            foreach (ListViewItem Item in BpResources.SelectedItems)
            {
                EditResource(Item.Tag.ToString());
            } // end foreach
        }

        // Add a list of related documents for a given Ned Element
        private void AddRelatedDoc()
        {
            if (nedControl1.SelectedElementId != "")
            {
                String ElementId = nedControl1.SelectedElementId;

                

                // The picker would be empty with no resources, so the user is told to add some
                // first.
                if (bp.Resources.Count == 0)
                {
                    MessageBox.Show("You'll have to add some resources first!", "No Resources In Blueprint", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                SelectResourceDialog RSD = new SelectResourceDialog(bp.Resources,
                    bp.Structure[ElementId].Value.RelatedResources.ToArray());
                if (RSD.ShowDialog() == DialogResult.OK)
                {
                    // Try to add each selected resource; if one fails show an error
                    // for *that* resource and carry on with the rest

                    System.String[] SelectedResourceIds = RSD.SelectedResourceIds;

                    // Each id is added separately. A failure shows a message for that id and the
                    // loop carries on with the rest.
                    foreach (System.String Id in SelectedResourceIds)
                    {
                        try
                        {
                            bp.Structure[ElementId].Value.RelatedResources.Add(Id);
                        } catch (System.Exception) {

                            MessageBox.Show("Resource is already allocated to this element");
                        }
                    }

                    // UpdateElement also writes the sidebar fields back into the element and
                    // redraws it, so any unsaved sidebar edits are committed here too.
                    UpdateElement();

                    RaiseBpChangedEvent();
                }
            }
        }

        // Remove a related document from a resource
        private void RemoveRelatedDoc()
        {
            if (ListRelatedDocuments.SelectedIndex != -1)
            {
                String ElementId = nedControl1.SelectedElementId;
                String Id = ((resourceItem)ListRelatedDocuments.SelectedItem).Id;

                bp.Structure[ElementId].Value.RelatedResources.Remove(Id);

                UpdateElement();
                // The list is rebuilt before its count is checked, so the button state matches the
                // element after the removal.
                DisplayItemInSideBar(nedControl1.SelectedElementId);

                if (ListRelatedDocuments.Items.Count == 0)
                {
                    BtnRemoveRelatedDoc.Enabled = false;
                }
                else
                {
                    BtnRemoveRelatedDoc.Enabled = true;
                }

                RaiseBpChangedEvent();
            }
        }

        // Add a resource to an element

        /// <summary>
        /// 
        /// Links a Ned element to a resource selected (from the global resource library)
        /// 
        /// </summary>
        /// <param name="ElementId"></param>
        protected void AddResourceToElement(System.String ElementId)
        {

            ProjectWindow PWindow = (ProjectWindow)this.ParentForm;

            // This checks Project.Path, while AddResource checks ProjectFilePath. Both stop the
            // action when the value is empty.
            if (PWindow.Project.Path == "")
            {
                MessageBox.Show(Properties.Resources.YouMustSaveTheProjectFirst, Properties.Resources.SAVE_PROJECT_FIRST, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            // Create a list of the existing resources to check against

            System.Collections.Generic.List<System.String> ListOfExistingResources = new System.Collections.Generic.List<System.String>();
        
            
            foreach (System.String Key in bp.Structure[ElementId].Value.Resources.Keys)
            {
                ListOfExistingResources.Add(Key);
            }

            SelectResourceDialog RSD = new SelectResourceDialog(bp.Resources, ListOfExistingResources.ToArray());

            // The picker can ask for a new resource to be created. That goes through
            // AddResource(false), so the tab does not change while the dialog is open.
            RSD.CreateNewResourceEvent += new EventHandler(r_CreateNewResourceEvent);

            if (RSD.ShowDialog(this) == DialogResult.OK)
            {
                System.String[] SelectedResourceIds = RSD.SelectedResourceIds;

                foreach (System.String Id in SelectedResourceIds)
                {
                    try
                    {
                        bp.Structure[ElementId].Value.AddResource(Id, "");
                    }
                    catch (System.Exception)
                    {
                        // The exception is rethrown unchanged, so one failed add stops the
                        // remaining ids and skips the refresh below.
                        throw;
                    }
                }

                // This looks at the selected indices before UpdateElement rebuilds the list, so
                // the button state reflects the old selection.
                if (SelectedElementDocuments.SelectedIndices.Count > 0)
                {
                    SelectedElementRemoveSelectedDoc.Enabled = true;
                }
                else
                {
                    SelectedElementRemoveSelectedDoc.Enabled = false;
                }

                UpdateElement();

                RaiseBpChangedEvent();
            }
        }

                private void r_CreateNewResourceEvent(System.Object sender, System.EventArgs e)
        {
            AddResource(false);

            // Refresh the available resources to ensure they include the new file
            ((SelectResourceDialog)sender).RefreshResources(bp.Resources);

        }


        // Remove a resource from a Ned element

        /// <summary>
        /// 
        /// 
        /// In this form it removes the reference to the resource,
        /// not the resource itself
        /// 
        /// 
        /// </summary>
        /// <param name="ElementId"></param>
        /// <param name="ResourceId"></param>
        protected void RemoveResourceFromElement(System.String ElementId, System.String ResourceId)
        {
            bp.Structure[ElementId].Value.RemoveResource(ResourceId);
            UpdateElement();
            if (SelectedElementDocuments.Items.Count == 0)
            {
                SelectedElementRemoveSelectedDoc.Enabled = false;
            }
            else
            {
                SelectedElementRemoveSelectedDoc.Enabled = true;
            }

            RaiseBpChangedEvent();
        }

        // Remove a resource from the repository

       /// <summary>
        /// Removes the selected resources and deletes their files
        /// from the project folder
        /// </summary>
        private void RemoveResource()
        {
            DialogResult Res = DialogResult.No;
            if (BpResources.SelectedItems.Count == 0)
            {
                return;
            }
            else if (BpResources.SelectedItems.Count > 1)
            {
                // The confirmation defaults to No (Button2), so pressing Enter does not delete
                // anything.
                Res = MessageBox.Show(string.Format("Are you sure you want to remove these {0} items from the Blueprint?", BpResources.SelectedItems.Count), "Remove Resources", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else if (BpResources.SelectedItems.Count == 1)
            {
                Res = MessageBox.Show(string.Format("Are you sure you want to remove this item from the Blueprint?", BpResources.SelectedItems.Count), "Remove Resources", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }

            if (Res == DialogResult.Yes)
            {
                foreach (ListViewItem Item in BpResources.SelectedItems)
                {
                    System.String Id = Item.Tag.ToString();

                    System.String FilePath = ((ProjectWindow)this.ParentForm).ProjectFilePath;
                    
                    FilePath = Path.Combine(FilePath, bp.ID);

                    System.String Content = bp.Resources[Id].Content;
                    if (Content != null && Content != "")
                    {

                        // Content is joined to the blueprint folder. For URL or user resources
                        // this path will not exist, and the File.Exists check skips the delete.
                        System.String Fqf = Path.Combine(FilePath, Content);

                        if (File.Exists(Fqf))
                        {
                            // The file on disk is deleted, not only the reference to it. This
                            // cannot be undone.
                            File.Delete(Fqf);
                        }

                     } // end if

                    bp.Resources.Remove(Id);

                    // Removing the resource from the library doesn't remove it from the list of related resources
                    // In a Ned element so we have to clean it up as we go
                    foreach (DataApi.Element E in bp.Structure)
                    {
                        if (E.Resources.ContainsKey(Id))
                        {
                            E.RemoveResource(Id);
                        }
                        E.RelatedResources.Remove(Id);
                    }
                    
                    // Rebuilding and raising the changed event happen once per removed item,
                    // inside the loop.
                    BuildResourceTable();

                    RaiseBpChangedEvent();
                } // end foreach

                // The element beside the diagram is shown again, so its lists drop the removed resources
                UpdateElement();
            } // end if
        } // end function


        // Create a list of all of the properties associated with a role

        private void BuildRoleProps(String RoleId)
        {
            // Clearing comes before BeginUpdate. The properties are then listed in the order of
            // the role's Properties keys.
            ListRoleProps.Items.Clear();
            ListRoleProps.BeginUpdate();
            foreach (String RoleProp in bp.Roles[RoleId].Properties.Keys)
            {
                ListViewItem NewItem = new ListViewItem(RoleProp);
                NewItem.SubItems.Add(bp.Roles[RoleId].Properties[RoleProp]);
                ListRoleProps.Items.Add(NewItem);
            }
            ListRoleProps.EndUpdate();

        }

        // Start adding a new property to a role
        private void AddPropertyToRole(String RoleId)
        {

            RolePropertyDialog ARP = new RolePropertyDialog("", "", bp);
            if (ARP.ShowDialog(this) == DialogResult.OK)
            {
                // Properties.Add is used for a new property. If the name already exists it throws,
                // and nothing is written to the list.
                bp.Roles[RoleId].Properties.Add(ARP.RolePropertyName, ARP.RolePropertyValue);
                ListViewItem NewItem = new ListViewItem(ARP.RolePropertyName);
                NewItem.SubItems.Add(ARP.RolePropertyValue);
                ListRoleProps.Items.Add(NewItem);
            }
        }

        // Edit a role

        private void EditRoleProperty(String RoleId, String Name)
        {
            if (RoleId != "")
            {
                String Val = bp.Roles[RoleId].Properties[Name];
                RolePropertyDialog ARP = new RolePropertyDialog(Name, Val, bp);
                if (ARP.ShowDialog(this) == DialogResult.OK)
                {
                    bp.Roles[RoleId].Properties[Name] = ARP.RolePropertyValue;
                    BuildRoleProps(RoleId);
                }

                // The changed event is raised even when the dialog is cancelled.
                RaiseBpChangedEvent();
            }
        }

        // Display a role in the sidebar
        protected void DisplayRole(System.String RoleId)
        {
            // The role id must exist in bp.Roles. No empty or missing id is handled here.
            RoleDef TheRole = bp.Roles[RoleId];

            // Enable all the controls
            BtnPlaceRoleOnMap.Enabled = true;
            RoleCheckShared.Enabled = true;

            SelectedRoleName.Enabled = true;
            SelectedRoleName.Enabled = true;
            SelectedRoleNameVar.Enabled = true;
            SelectedRoleAddressVar.Enabled = true;
            SelectedRoleLocationVar.Enabled = true;
            SelectedRoleDirVar.Enabled = true;
            btnAddPropertyToRole.Enabled = true;

            SelectedRoleId.Text = TheRole.ID;
            SelectedRoleName.Text = TheRole.Name;
            SelectedRoleNameVar.Text = TheRole.NameVariable;
            SelectedRoleAddressVar.Text = TheRole.AddressVariable;
            SelectedRoleLocationVar.Text = TheRole.PhysicalAddressVariable;
            SelectedRoleDirVar.Text = TheRole.DirectoryVariable;
            ButtonUpdateRole.Enabled = true;
            // Name validation is turned on only while a role is shown, and DeselectRole turns it
            // back off.
            SelectedRoleName.CausesValidation = true;
            RoleCheckShared.Checked = TheRole.SharedRole;

            // The marker shows the role's place on the map, as Place on Map stored it
            if (TheRole.Properties.ContainsKey("x") && TheRole.Properties.ContainsKey("y"))
            {
                mapRenderer1.Coordinates = new PointF(float.Parse(TheRole.Properties["x"]), float.Parse(TheRole.Properties["y"]));
            }
            else
            {
                mapRenderer1.Coordinates = PointF.Empty;
            }

            // Rebuild the properties list
            BuildRoleProps(RoleId);

        }

        // Deselect a role
        private void DeselectRole()
        {
            RoleCheckShared.Enabled = false;
            BtnPlaceRoleOnMap.Enabled = false;
            SelectedRoleName.CausesValidation = false;
            btnAddPropertyToRole.Enabled = false;
            SelectedRoleName.Enabled = false;
            SelectedRoleName.Enabled = false;
            SelectedRoleNameVar.Enabled = false;
            SelectedRoleAddressVar.Enabled = false;
            SelectedRoleLocationVar.Enabled = false;
            SelectedRoleDirVar.Enabled = false;
            SelectedRoleId.Text = "";
            SelectedRoleName.Text = "";
            SelectedRoleNameVar.Text = "";
            SelectedRoleAddressVar.Text = "";
            SelectedRoleLocationVar.Text = "";
            SelectedRoleDirVar.Text = "";
            ButtonUpdateRole.Enabled = false;
            ListRoleProps.Items.Clear();
            // The role is forgotten too, so the emptied fields are written to no role.
            _CurrentlySelectRoleId = "";

        }

        // Display an item in the resource bar
        protected void DisplayItemInResourceBar(System.String ResourceId)
        {
            if (ResourceId != "")
            {
                // A non-empty id must be present in bp.Resources.
                ResourceDef TheItem = bp.Resources[ResourceId];
                SelectedResourceName.Text = TheItem.Name;
                SelectedResourceRefName.Text = TheItem.ReferenceName;
                SelectedResourceId.Text = TheItem.ID;
                SelectedResourceContentType.Text = TheItem.ContentType;
                SelectedResourceContent.Text = TheItem.Content;
            }
            else
            {
                SelectedResourceName.Text = "";
                SelectedResourceRefName.Text = "";
                SelectedResourceId.Text = "";
                SelectedResourceContentType.Text = "";
                SelectedResourceContent.Text = "";
            }
        }

        // Build (rebuild) the user properties list in the properties tab
        protected void BuildPropertiesList()
        {
            BpProperties.Items.Clear();
            BpProperties.BeginUpdate();

            foreach (System.String Key in bp.Properties.Keys)
            {
                ListViewItem LI = BpProperties.Items.Add(Key, Key);
                LI.SubItems.Add(bp.Properties[Key]);
            }


            BpProperties.EndUpdate();

            if (bp.Properties.Count > 0)
            {
                btnRemoveProperty.Enabled = true;
            }
            else
            {
                btnRemoveProperty.Enabled = false;
            }


        }

        // Rebuild the commentary tag list
        protected void BuildCommentaryTagList()
        {
            listCommentaryTags.Items.Clear();
            listCommentaryTags.BeginUpdate();

            if (bp != null)
            {
                // A blueprint with no commentary tags gets the defaults from settings. This
                // changes the blueprint just by displaying the list.
                if (bp.CommentaryTags.Count == 0)
                {
                    foreach (System.String tag in Properties.Settings.Default.DefaultCommentaryTags)
                    {
                        bp.CommentaryTags.Add(tag);
                    }
                }
            }


            // This runs outside the null check above, so a null bp throws here.
            listCommentaryTags.Items.AddRange(bp.CommentaryTags.ToArray());

            listCommentaryTags.EndUpdate();

            if (bp.CommentaryTags.Count > 0)
            {
                btnRemoveCommentaryTag.Enabled = true;
            }
            else
            {
                btnRemoveCommentaryTag.Enabled = false;
            }

        }

        // Add a new commentary tag
        private void AddCommentaryTag()
        {
            EditCommentaryTag("");
        }

        // Add a new element in the NED
        protected void AddElement()
        {
            // Go to the correct tab if we need to
            if (Tabs.SelectedIndex != 1)
            {
                Tabs.SelectedIndex = 1;
            }

            Element E = new DataApi.Element();
            
            // if there's already a node
            // add the new node after the node where the user is 
            // and set the level to the same level as the original node

            System.Collections.Generic.LinkedListNode<Element> NODE = null;

            // The node is looked up before the insert, so its level can be copied onto the new
            // element. An empty id passes this null check, and the lookup must then cope with "".
            if (nedControl1.SelectedElementId != null)
            {
                NODE = bp.Structure[nedControl1.SelectedElementId];
                // Pending sidebar edits to the current element are saved before the selection
                // moves to the new element.
                UpdateElement();
            }

            E.Name = "New Element";

            if (nedControl1.SelectedElementId == null || nedControl1.SelectedElementId == "")
            {
                bp.Structure.AddElement(E);
            }
            else
            {
                bp.Structure.InsertAfterElement(E, bp.Structure[nedControl1.SelectedElementId].Value.ID);
            }

            if (NODE != null)
            {
                // A new element takes the level of the element it follows. The one exception is
                // level 301, which gives level 3 instead. With no selection the element keeps its
                // default level.
                if (NODE.Value.Level != 301)
                {
                    E.Level = NODE.Value.Level;
                }
                else
                {
                    E.Level = (int)NedControl.NedLevels.Staff;
                }
            }

            // Display the help system
            DisplayHelp("postaddelement");

            RaiseBpChangedEvent();

            // Selecting the new element triggers the selection handler, which fills the sidebar
            // before the name box is focused.
            nedControl1.SelectedElementId = E.ID;

            // Focus on the control so we're sure the user can add in info
            FocusControl(SelectedElementName);

        }

        // Remove Commentary Tag
        private void RemoveCommentaryTag(String Tag)
        {
            if (bp.CommentaryTags.Contains(Tag))
            {
                bp.CommentaryTags.Remove(Tag);
                BuildCommentaryTagList();
                RaiseBpChangedEvent();
            }

            if (bp.CommentaryTags.Count > 0)
            {
                btnRemoveCommentaryTag.Enabled = true;
            }
            else
            {
                btnRemoveCommentaryTag.Enabled = false;
            }
        }

        // Remove a Ned Element from the structure
        private void RemoveElement(System.String ID)
        {
            bp.Structure.RemoveElement(ID);

            // The selection is cleared before the structure is reset so the sidebar does not point
            // at the removed element.
            nedControl1.SelectedElementId = "";
            nedControl1.SetStructure(bp);
            RaiseBpChangedEvent();
        }



        // Remove a variable from the blue print

        /// <summary>
        /// Remove a variable
        /// </summary>
        /// <param name="VarName"></param>
        protected void RemoveVariable(System.String VarName)
        {
            
            if (MessageBox.Show(SimpleTools.Properties.Resources.ConfirmRemoveVariable, SimpleTools.Properties.Resources.ConfirmRemoveVariableTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                bp.Variables.RemoveVariable(VarName);
                // rebuild the var list
                BuildVarTable();
                RaiseBpChangedEvent();
            }
        }

        // Manage adding a variable

        private void AddVariable()
        {
            AddVariable("");
        }

        #region addvariable_addglobalvariables
        /// <summary>
        /// Add a variable, starting from the given formula
        /// </summary>
        /// <param name="formula"></param>
        protected void AddVariable(String formula)
        {
            ProcessingInstructionEditorLib.PiEditorHost P = new ProcessingInstructionEditorLib.PiEditorHost(formula);
            P.LibraryFolder = Properties.Settings.Default.Libraryfolder;
            if (P.ShowDialog() == DialogResult.OK)
            {

                if (P.VarName != "")
                {
                    // when adding a variable it might exist, so use the original
                    // approach to add or update.
                    if (bp.Variables[P.VarName] != null)
                    {
                        bp.Variables[P.VarName].Value = P.Formula;
                    }
                    else
                    {
                        bp.Variables.AddVariable(P.VarName, P.Formula);
                    }

                 
                }
                else
                {
                    MessageBox.Show("You must give the variable a name");
                }
            }


            // The table is rebuilt, help is shown and the changed event is raised even when the
            // dialog is cancelled or no name is given.
            BuildVarTable();

            // Display the help system

            DisplayHelp("postaddvariable");

            RaiseBpChangedEvent();
        }
        #endregion addvariable_addglobalvariables

/// <summary>
/// Show a variable on the variables tab
/// </summary>
        protected void ShowVariable()
        {
            // This requires at least one selected item, otherwise SelectedItems[0] throws.
            String VarName = listvars.SelectedItems[0].Text;
            VariableDef TheVar = bp.Variables[VarName];

       
            ProcessingInstructionEditorLib.PiEditorHost P = new ProcessingInstructionEditorLib.PiEditorHost(TheVar.Name, TheVar.Value);

            if (P.ShowDialog() == DialogResult.OK)
            {
                if (P.VarName != "")
                {

                    // Changing the name in the editor to one that does not exist changes nothing.
                    // Existing variables are updated but never renamed or created here.
                    if (bp.Variables[P.VarName] != null)
                    {
                        bp.Variables[P.VarName].Value = P.Formula;
                    
                    }
                   

                }
            }

            BuildVarTable();
           
            RaiseBpChangedEvent();
        }

        #region utility_functions

        // Focus a control
        //
        // Gives the control a yellow background which then fades out after the configured
        // time period.  This makes it really clear where the focus is.  Designed originally
        // to draw a users attention for a new control which in this case will be a text box.
        protected void FocusControl(Control FocusControl)
        {

            // Set the time period for the highlight to show and create an instance of the
            // focus timer (derived from timer)

            FocusTimer ft = new FocusTimer(Properties.Settings.Default.FocusHightlightInterval, FocusControl);
            // This color is applied after the timer is built, which suggests FocusTimer records
            // the control's earlier color to restore later. That capture is not shown here.
            FocusControl.BackColor = Color.Yellow;
            FocusControl.Focus();
            // We want the call back once only
            ft.AutoReset = false;

            // Add a handler for the timeout - this routine is called when the timer has expired..
            ft.Elapsed += new FocusTimer.ElapsedDelegate(ft_Elapsed);

            // Start the timer.
            ft.Start();
        }

        // Callback routine for the Focusing the control.
        void ft_Elapsed(Control FocusControl, System.Timers.ElapsedEventArgs TimerArgs, Color OriginalColor)
        {
            SetBackColor(FocusControl, OriginalColor);
        }



        // Called from another thread (the timer ft_Elapsed) so that
        // we don't touch the form controls from the wrong thread
        private void SetBackColor(Control Ctrl, Color Colour)
        {
            if (Ctrl.InvokeRequired)
            {
                SetBackColorDelegate DSetBackColor = new SetBackColorDelegate(SetBackColor);
                // Elapsed fires on a timer thread, so the call is marshalled to the UI thread
                // through Invoke before the color is changed.
                this.Invoke(DSetBackColor, new object[] { Ctrl, Colour });
                return;
            }

            Ctrl.BackColor = Colour;
            
        }

        #endregion utility_functions
        #region ned

       // Update the ned panel when we select a node;
        private void nedControl1_SelectedItemChanged(object sender, SelectedElementChangedEventArgs args)
        {
            DisplayItemInSideBar(args.ElementId);
        }


        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void nedControl1_EditItemEvent(object sender, SelectedElementChangedEventArgs args)
        {
           DisplayItemInSideBar(args.ElementId);
           FocusControl(SelectedElementName);
          // The name is selected in full so typing replaces it straight away.
          SelectedElementName.SelectAll();
        }

        private void splitContainer1_DoubleClick(object sender, EventArgs e)
        {
            ToggleSidebar();
        }

        /// <summary>
        /// Toggle the sidebar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleSideNedBarButton_Click(object sender, EventArgs e)
        {
            ToggleSidebar();
        }

        private void UpdateElementButton_Click(object sender, EventArgs e)
        {
            UpdateElement();
        }

        /// <summary>
        /// 
        /// Event handler for the toolbar add resource
        /// button
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            AddResource();
        }

       
        #endregion ned
    }
}
