/*
 * Handles the user events of the blueprint editor window: resources, documents of diagram
 * elements, roles and their properties, authors, blueprint properties, commentary tags, variables,
 * map placement and printing. Most handlers forward to helper methods of the same partial class.
 * Those that change the blueprint held in bp usually rebuild the affected list or panel and then
 * call RaiseBpChangedEvent. A resource's file is found by joining the parent ProjectWindow's
 * ProjectFilePath, the blueprint ID and the resource's stored Content, so the window must be
 * hosted by a ProjectWindow. The current role comes from the roles list, or from
 * _CurrentlySelectRoleId once the list has no selection, and the context menus' Opening handlers
 * cancel when there is nothing to act on.
 */
using SimpleTools.Controls;
using SimpleTools.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using NarrativeEventDiagramControl;
using DataApi.Collections;
using ProcessingInstructionEditorLib;
using SimpleTools;
using SimpleTools.Validators;

namespace SimpleTools {
    public partial class BpWindow : Form {

        /// <summary>
        /// Replaces the content file of the resource selected in BpResources. The dialog starts at
        /// the current content text unless that text is the placeholder, and the chosen file is
        /// stored as a path relative to the blueprint folder.
        /// </summary>
        private void button3_Click( System.Object sender, System.EventArgs e ) {
            // The text is lowercased first, so "<FileName>" or "<FILENAME>" also counts as the
            // placeholder and leaves the dialog's file name as it was.
            if ( this.SelectedResourceContent.Text.ToLower() != "<filename>" ) {
                this.addResourceDialog.FileName = this.SelectedResourceContent.Text;
            }
            if ( this.addResourceDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
                // The cast needs the window to be hosted by a ProjectWindow, which supplies the
                // project folder used to build bpfolder.
                ProjectWindow pw = (ProjectWindow) this.ParentForm;
                String content = string.Empty;        //Contains the final Content element for the resource
                // Resource content lies below the blueprint's folder, as ProcessResourceFileName
                // stores it; files from outside are copied into its "documents" folder.
                string bpfolder = System.IO.Path.Combine( pw.ProjectFilePath, this.bp.ID );
                // Files from outside the blueprint folder are copied into this "documents"
                // subfolder, which is created on first use.
                string docspath = System.IO.Path.Combine( bpfolder, "documents" );
                //Check the file being added...

                if ( this.addResourceDialog.FileName.StartsWith( bpfolder ) ) {
                    //file is in the project and does not need to be copied
                    content = this.addResourceDialog.FileName.Replace( bpfolder, "" );
                } else {
                    //file is outside the .NARRATIVE project
                    if ( !Directory.Exists( docspath ) ) {
                        Directory.CreateDirectory( docspath );
                    }
                    // Only the source's file name is kept, so two files with the same name from
                    // different folders go to the same destination; this is why an existing file
                    // triggers the overwrite prompt.
                    string dest = System.IO.Path.Combine( docspath, System.IO.Path.GetFileName( this.addResourceDialog.FileName ) );
                    if ( File.Exists( dest ) ) {
                        // The default button is No, and answering No returns before anything is
                        // copied or changed, so the resource keeps its old content.
                        if ( MessageBox.Show( "Overwrite existing file?", "Document already exists", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.No ) return;
                    }
                    // Overwrite is passed as true because the target either did not exist or the
                    // user has just agreed to replace it.
                    File.Copy( this.addResourceDialog.FileName, dest, true );
                    // Content is stored relative to the blueprint folder by removing its path. For
                    // example, folder "C:\P\B" and destination "C:\P\B\documents\a.pdf" give
                    // "documents\a.pdf", once the leading separator is trimmed.
                    content = dest.Replace( bpfolder, "" );
                }
                // Removes any leading separator, whichever branch built the value. For a file
                // already inside the blueprint, folder "C:\P\B" and file "C:\P\B\x\y.htm" give
                // "\x\y.htm", stored as "x\y.htm".
                content = content.TrimStart( '\\', '/' );

                // The Tag of the first selected list item is the key into bp.Resources, so an item
                // must still be selected when the dialog closes.
                this.bp.Resources[ this.BpResources.SelectedItems[ 0 ].Tag.ToString() ].Content = content;
                // The table is rebuilt before the change event is raised, so the shown content
                // already matches the blueprint when listeners react.
                this.BuildResourceTable();
                this.RaiseBpChangedEvent();
            }

        }

        /// <summary>
        /// Passes the diagram's current element id to AddResourceToElement, which links a resource
        /// to that element.
        /// </summary>
        private void SelectedElementAddDoc_Click( System.Object sender, System.EventArgs e ) {
            this.AddResourceToElement( this.nedControl1.SelectedElementId );
        }

        private void SelectedElementRemoveSelectedDoc_Click( System.Object sender, System.EventArgs e ) {
            // This needs an element selected in the diagram; with no item selected in the documents
            // list nothing is removed. The selected item must be a resourceItem.
            if ( this.SelectedElementDocuments.SelectedItem != null )
                this.RemoveResourceFromElement( this.nedControl1.SelectedElementId, ( (SimpleTools.Controls.resourceItem) this.SelectedElementDocuments.SelectedItem ).Id );
        }

        /// <summary>
        /// Shows the first selected resource in the resource bar and enables the remove button.
        /// With no selection the bar is cleared by passing an empty id and the button is disabled.
        /// </summary>
        private void BpResources_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
            if ( this.BpResources.SelectedIndices.Count > 0 ) {
                //get the first selected item
                System.Windows.Forms.ListViewItem lvi = this.BpResources.Items[ this.BpResources.SelectedIndices[ 0 ] ];
                // Each item's Tag holds the resource id, not its display text.
                string resourceId = ( (string) lvi.Tag );
                this.DisplayItemInResourceBar( resourceId );
                this.SelectedElementRemoveSelectedDoc.Enabled = true;
            } else {
                this.SelectedElementRemoveSelectedDoc.Enabled = false;
                this.DisplayItemInResourceBar( "" );
            }

        }

        private void tableLayoutPanel2_Paint( System.Object sender, System.Windows.Forms.PaintEventArgs e ) {

        }

        /// <summary>
        /// Keeps the role panel in step with the roles list, showing only the first selected role.
        /// </summary>
        private void BpRolesList_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {


            if ( this.BpRolesList.SelectedIndices.Count > 0 ) {
                //get the first selected item
                System.Windows.Forms.ListViewItem lvi = this.BpRolesList.Items[ this.BpRolesList.SelectedIndices[ 0 ] ];
                string roleId = ( (string) lvi.Tag );

                // Remembered so that GetCurrentRoleId can still return this role after the list
                // loses its selection.
                this._CurrentlySelectRoleId = roleId;
                this.DisplayRole( roleId );
            } else {
                // With no list selection the role panel is cleared and the remembered id reset.
                this.DeselectRole();
            }
        }


        private void tabPage4_Click( System.Object sender, System.EventArgs e ) {

        }



        /// <summary>
        /// Switches how BpResources shows its items.
        /// </summary>
        private void ViewResourcesAs( System.Windows.Forms.View v ) {
            this.BpResources.View = v;
            // Columns only show in Details view, so the first two are fitted to their content only
            // there.
            if ( v == System.Windows.Forms.View.Details ) {
                BpResources.AutoResizeColumn( 0, ColumnHeaderAutoResizeStyle.ColumnContent );
                BpResources.AutoResizeColumn( 1, ColumnHeaderAutoResizeStyle.ColumnContent );
            }

        }

        /// <summary>
        /// The toolbar button's checked state is copied from the list after the toggle, so the two
        /// cannot drift apart.
        /// </summary>
        private void ToggleShowResourcesInGroups() {
            this.BpResources.ShowGroups = !this.BpResources.ShowGroups;
            this.toolStripButton7.Checked = this.BpResources.ShowGroups;
        }

        /// <summary>
        /// Prints with no preview.
        /// </summary>
        public void Print() {
            Print( false );
        }

        /// <summary>
        /// The selected tab decides what is printed: 0 = blueprint information, and with Yes at
        /// "Print All Information?" the diagram and roles too, 1 = diagram, 2 = roles,
        /// 3 = resources, 4 = variables. Any other tab prints nothing. Preview is passed through
        /// unchanged.
        /// </summary>
        public void Print( bool Preview ) {
            switch ( this.Tabs.SelectedIndex ) {
                case 0:
                    // Blueprint information is printed before the question is asked. With Yes,
                    // three jobs run in the order information, diagram, roles; resources and
                    // variables are not part of "all".
                    this.PrintBlueprintInfo( Preview );
                    //print all information?
                    if ( MessageBox.Show( "Print All Information?", "Print All", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question ) == System.Windows.Forms.DialogResult.Yes ) {
                        this.PrintNed( Preview );
                        this.PrintRoles( Preview );
                    }
                    break;
                case 1:
                    //print the NED
                    this.PrintNed( Preview );
                    break;
                case 2:
                    //print the roles
                    this.PrintRoles( Preview );
                    break;
                case 3:
                    //print the resources
                    this.PrintResources( Preview );
                    break;
                case 4:
                    //print the variables
                    this.PrintVariables( Preview );
                    break;
            }
        }

        private void PrintBlueprintInfo( bool preview ) {
            // Each Print helper builds a printer over one part of bp and calls Print once with the
            // preview flag; the printer object is not kept.
            IPrinter printer = new BlueprintPrinter( this.bp );
            printer.Print( preview );
        }

        private void PrintNed( bool preview ) {
            // The diagram is printed from an image taken from nedControl1 at the time of the call,
            // titled with the blueprint's name.
            IPrinter printer = new NedPrinter( this.nedControl1.GetNedImage(), this.bp.Name );
            printer.Print( preview );
        }

        private void PrintRoles( bool preview ) {
            IPrinter printer = new RolePrinter( this.bp.Roles );
            printer.Print( preview );
        }

        private void PrintResources( bool preview ) {
            IPrinter printer = new ResourcePrinter( this.bp.Resources );
            printer.Print( preview );
        }

        private void PrintVariables( bool preview ) {
            IPrinter printer = new VariablePrinter( this.bp.Variables );
            printer.Print( preview );
        }

        /// <summary>
        /// Appends the name to bp.Authors and to ListAuthors in the same order, so both keep
        /// matching indices; EditAuthor and RemoveAuthor rely on this. Cancelling the dialog
        /// changes nothing.
        /// </summary>
        private void AddAuthor() {
            SimpleTools.Dialogs.AuthorDialog ad = new SimpleTools.Dialogs.AuthorDialog();
            if ( ad.ShowDialog() == DialogResult.OK ) {
                this.bp.Authors.Add( ad.AuthorName );
                this.ListAuthors.Items.Add( ad.AuthorName );
                this.RaiseBpChangedEvent();
            }
        }

        /// <summary>
        /// Opens the property editor empty, so whatever name the user types is added as a new
        /// property.
        /// </summary>
        private void AddBlueprintProperty() {
            this.EditBlueprintProperty( "", "" );
        }

        /// <summary>
        /// Starts the editor with the stored value of PropName, so PropName is expected to be an
        /// existing key of bp.Properties.
        /// </summary>
        private void EditBlueprintProperty( string PropName ) {
            this.EditBlueprintProperty( PropName, this.bp.Properties[ PropName ] );
        }

        /// <summary>
        /// The result is keyed by the name the dialog returns. An existing key is overwritten and a
        /// new name is added. The name passed in is not removed, so a renamed property keeps its
        /// old entry as well.
        /// </summary>
        private void EditBlueprintProperty( string PropName, string Content ) {
            PiEditorHost pih = new PiEditorHost( PropName, Content );
            pih.StartPosition = FormStartPosition.CenterParent;
            if ( pih.ShowDialog( this ) == DialogResult.OK ) {

                if ( !this.bp.Properties.ContainsKey( pih.VarName ) ) {
                    this.bp.Properties.Add( pih.VarName, pih.Formula );
                } else {
                    this.bp.Properties[ pih.VarName ] = pih.Formula;
                }
                // The list is rebuilt from bp.Properties before the change event is raised.
                this.BuildPropertiesList();
                this.RaiseBpChangedEvent();
            }

        }

        /// <summary>
        /// A name that is not present changes nothing and raises no event. The remove button is
        /// refreshed either way and is disabled once no properties remain.
        /// </summary>
        private void RemoveBlueprintProperty( string PropertyName ) {
            if ( this.bp.Properties.ContainsKey( PropertyName ) ) {
                this.bp.Properties.Remove( PropertyName );
                this.BuildPropertiesList();
                this.RaiseBpChangedEvent();
            }
            this.btnRemoveProperty.Enabled = ( this.bp.Properties.Count > 0 );
        }

        private void EditCommentaryTag( string Tag ) {
            // The tag passed in is the dialog's starting text; the result replaces it, or is added
            // when it is empty.
            PiEditorHost pih = new PiEditorHost( "Commentary Tag", Tag );

            if ( pih.ShowDialog() == DialogResult.OK ) {
                // Duplicate tags are rejected with a message. Nothing is added and no change event
                // is raised. An unchanged tag is left as it is.
                if ( !this.bp.CommentaryTags.Contains( pih.Formula ) ) {
                    // The old tag is removed before the new one is added. Editing "a" to "b"
                    // leaves "b" and no "a"; when the starting tag is empty, Remove has nothing to
                    // take out and this acts as an add.
                    this.bp.CommentaryTags.Remove( Tag );
                    this.bp.CommentaryTags.Add( pih.Formula );
                    this.BuildCommentaryTagList();
                    this.RaiseBpChangedEvent();
                } else if ( pih.Formula != Tag ) {
                    MessageBox.Show( "That tag already exists in this blueprint", "Invalid Tag" );
                }
            }

            // The remove button is refreshed even after a cancelled dialog or a rejected
            // duplicate, following the current tag count.
            this.btnRemoveCommentaryTag.Enabled = ( this.bp.CommentaryTags.Count > 0 );

        }

        /// <summary>
        /// Index must be the same position in bp.Authors and in ListAuthors; both are updated at
        /// that index.
        /// </summary>
        private void EditAuthor( int Index, string AuthorName ) {
            SimpleTools.Dialogs.AuthorDialog ad = new SimpleTools.Dialogs.AuthorDialog( AuthorName );
            if ( ad.ShowDialog() == DialogResult.OK ) {
                this.bp.Authors[ Index ] = ad.AuthorName;
                this.ListAuthors.Items[ Index ] = ad.AuthorName;
                this.RaiseBpChangedEvent();
            }
        }

        /// <summary>
        /// An element's Resources maps a resource id to the id of the role that sends it. The
        /// dialog starts at the current sender and lists bp.Roles. A resource id not linked to the
        /// element does nothing.
        /// </summary>
        private void EditResourceSender( string ElementId, string ReleaseResourceId ) {
            if ( this.bp.Structure[ ElementId ].Value.Resources.ContainsKey( ReleaseResourceId ) ) {
                SimpleTools.Dialogs.SelectSenderDialog ssd = new SimpleTools.Dialogs.SelectSenderDialog( this.bp.Roles, this.bp.Structure[ ElementId ].Value.Resources[ ReleaseResourceId ] );
                if ( ssd.ShowDialog() == DialogResult.OK ) {
                    this.bp.Structure[ ElementId ].Value.Resources[ ReleaseResourceId ] = ssd.SelectedRoleId;
                    this.RaiseBpChangedEvent();
                }
            }
        }

        /// <summary>
        /// Removes at the same index from the model and the list. The remove button is disabled
        /// when no author stays selected, and the change event is raised in every case.
        /// </summary>
        private void RemoveAuthor( int index ) {
            this.bp.Authors.RemoveAt( index );
            this.ListAuthors.Items.RemoveAt( index );
            if ( this.ListAuthors.SelectedIndex == -1 )
                this.button1.Enabled = false;
            this.RaiseBpChangedEvent();
        }

        /// <summary>
        /// Removes the properties from the role specified by those selected in the ListView indicated
        /// </summary>
        private void RemoveRoleProperty( string RoleId, ListView.SelectedListViewItemCollection SelectedItems ) {
            // Properties are removed by the item's text, which is the property name. The change
            // event is raised once for each removed item, and the list is rebuilt once after the
            // loop.
            foreach ( ListViewItem o in SelectedItems ) {
                this.bp.Roles[ RoleId ].Properties.Remove( o.Text );
                this.RaiseBpChangedEvent();
            } //endforreach
            this.BuildRoleProps( RoleId );
        }


        private void toolStripButton4_Click( System.Object sender, System.EventArgs e ) {
            // Rebuilds the variables table from the blueprint.
            this.BuildVarTable();
        }

        private void label42_Click( System.Object sender, System.EventArgs e ) {

        }

        private void Tabs_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
            // Each tab change refreshes the newly selected tab by its index.
            this.RefreshTab( this.Tabs.SelectedIndex );
        }

        private void ButtonUpdateRole_Click( System.Object sender, System.EventArgs e ) {
            // The role id is taken from the SelectedRoleId field rather than from the roles list,
            // and all five editable fields are written together.
            this.UpdateRoleInfoInBp( this.SelectedRoleId.Text, this.SelectedRoleName.Text, this.SelectedRoleNameVar.Text, this.SelectedRoleAddressVar.Text, this.SelectedRoleLocationVar.Text, this.SelectedRoleDirVar.Text );
        }

        private void toolStripButton5_Click( System.Object sender, System.EventArgs e ) {
            this.AddElement();
        }

        private void saveTestToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {

        }

        private void button2_Click( System.Object sender, System.EventArgs e ) {
            this.AddAuthor();
        }

        private void ListAuthors_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
            if ( this.ListAuthors.SelectedIndex != -1 ) {
                // The remove-author button is enabled only while an author is selected, which
                // keeps RemoveAuthor from getting index -1 from this button.
                this.button1.Enabled = true;
            } else {
                this.button1.Enabled = false;
            }
        }

        private void ListAuthors_DoubleClick( System.Object sender, System.EventArgs e ) {
            // The item's text is passed as the starting name, and the same index is used to write
            // the edited name back.
            if ( this.ListAuthors.SelectedIndex != -1 )
                this.EditAuthor( this.ListAuthors.SelectedIndex, this.ListAuthors.Items[ this.ListAuthors.SelectedIndex ].ToString() );
        }

        private void button1_Click( System.Object sender, System.EventArgs e ) {
            this.RemoveAuthor( this.ListAuthors.SelectedIndex );
        }

        private void toolStripButton2_Click( System.Object sender, System.EventArgs e ) {
            this.AddRole();
        }

        private void bpWindowAddResource_Click( System.Object sender, System.EventArgs e ) {
            this.AddResource();
        }

        private void BpFullReIndex_Click( System.Object sender, System.EventArgs e ) {
        }

        private void toolStripButton6_Click( System.Object sender, System.EventArgs e ) {
            this.AddElement();
        }

        private void ElementLevelSelect_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
            // The performer box is enabled only when a diagram element is selected and the chosen
            // level equals the NPC level; any other level disables it.
            if ( this.nedControl1.SelectedElementId != "" & ( (NedLevels) this.ElementLevelSelect.SelectedItem ).Level == (int)NedControl.NedLevels.NPC ) {
                this.comboPerformer.Enabled = true;
            } else {
                this.comboPerformer.Enabled = false;
            }
        }

        private void nedControl1_MouseClick( System.Object sender, System.Windows.Forms.MouseEventArgs e ) {
            if ( e.Button == MouseButtons.Right ) {
                MessageBox.Show( "RC Menu" );
            }
        }

        private void button5_Click( System.Object sender, System.EventArgs e ) {
            this.IncrementVersion();
        }

        private void BpResources_KeyDown( System.Object sender, System.Windows.Forms.KeyEventArgs e ) {
            // The Delete key removes the selected resources through the same path as the context
            // menu.
            if ( e.KeyCode == Keys.Delete ) {
                this.RemoveResource();
            }
        }

        private void button6_Click( System.Object sender, System.EventArgs e ) {
            this.AddVariable();
        }

        private void listvars_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {

        }

        private void listvars_DoubleClick( System.Object sender, System.EventArgs e ) {
            // Opens the variable only when at least one item is selected.
            if ( this.listvars.SelectedItems.Count > 0 )
                this.ShowVariable();
        }

        private void toolStripButton3_ButtonClick( System.Object sender, System.EventArgs e ) {
            this.AddVariable();
        }

        private void addSelectVariableToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            // Same as adding a variable, but passes "#select()" to AddVariable.
            this.AddVariable( "#select()" );
        }

        private void addDateVariableToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            // Same as adding a variable, but passes "#date()" to AddVariable.
            this.AddVariable( "#date()" );
        }

        private void SelectMap() {
            // The dialog lists all blueprint resources and receives the current map resource id as
            // the single preselected id.
            SimpleTools.Dialogs.SelectSingleResourceDialog dg = new SelectSingleResourceDialog( bp.Resources, new string[] { bp.MapResourceId } );
            if ( dg.ShowDialog( this ) == DialogResult.OK ) {
                // On OK the new map id is stored, the blueprint information is redisplayed and
                // then the change event is raised; Cancel leaves the map as it was.
                this.bp.MapResourceId = dg.SelectedResourceId;
                this.DisplayBpInfo();
                this.RaiseBpChangedEvent();
            }
        }

        /// <summary>
        /// Creates a new temp file contents of the resource and spawns a browser to open the resource
        /// </summary>
        private void ViewMergedResourceContent( DataApi.ResourceDef resource ) {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            // HTML content is read from the blueprint folder, its variables are replaced using
            // bp.Variables and the result is written to a temporary file that is opened in the
            // browser. Other content types are handed to the shell with the Open verb.
            if ( resource.ContentType.ToLower() == "text/html" ) {
                string path = ( (ProjectWindow) this.ParentForm ).ProjectFilePath;
                path = System.IO.Path.Combine( path, this.bp.ID );
                path = System.IO.Path.Combine( path, resource.Content );

                SimpleTools.Validators.Variabliser variabliser = new SimpleTools.Validators.Variabliser( this.bp.Variables );
                //read the Content of the file
                StreamReader sr = new StreamReader( path );
                // The whole file is read into memory before substitution, so the temporary copy
                // holds the fully substituted text.
                string formattedContent = sr.ReadToEnd();
                sr.Close();
                //convert it to a substituted value
                string substCnt = variabliser.Substitute( formattedContent );
                //save it to a temp file
                string tempfilename = System.IO.Path.GetTempFileName();
                //change the extension; the empty file made for the name is not needed
                File.Delete( tempfilename );
                // The extension is appended, not swapped: a temporary name such as "x.tmp" becomes
                // "x.tmp.html", so the browser treats it as HTML. The file is not deleted after
                // viewing.
                tempfilename += ".html";
                System.IO.StreamWriter sw = new StreamWriter( tempfilename );
                sw.Write( substCnt );
                sw.Close();

                psi.FileName = "iexplore.exe";
                psi.Arguments = tempfilename;
                psi.UseShellExecute = true;
            } else {
                string path = ( (ProjectWindow) this.ParentForm ).ProjectFilePath;
                path = System.IO.Path.Combine( path, this.bp.ID );
                path = System.IO.Path.Combine( path, resource.Content );
                // With the Open verb the shell launches whatever program is registered for the
                // file's type.
                psi.FileName = path;
                psi.Verb = "Open";
                if ( resource.ContentType.ToLower() == "text/html" ) {
                    psi.FileName = "iexplore.exe";
                    psi.Verb = "";
                }
            }
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = psi;
            // Start returns without waiting, so the launched program runs on its own, independent
            // of this window.
            proc.Start();
        }

        private void ViewResourceContent( DataApi.ResourceDef resource ) {
            // HTML resources are shown inside the window by id, with no variable substitution; use
            // the merged view for substituted content. Other types are opened by the shell's Open
            // action.
            if ( resource.ContentType.ToLower() == "text/html" ) {
                this.DisplayResourceViewer( resource.ID );
            } else {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                string path = ( (ProjectWindow) this.ParentForm ).ProjectFilePath;
                path = System.IO.Path.Combine( path, this.bp.ID );
                path = System.IO.Path.Combine( path, resource.Content );
                psi.FileName = path;
                psi.Verb = "Open";
                if ( resource.ContentType.ToLower() == "text/html" ) {
                    psi.FileName = "iexplore.exe";
                    psi.Arguments = path;
                    psi.Verb = "";
                }
                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo = psi;
                proc.Start();
            }
        }

        private void OpenResourceContent( DataApi.ResourceDef resource ) {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            string path = ( (ProjectWindow) this.ParentForm ).ProjectFilePath;
            path = System.IO.Path.Combine( path, this.bp.ID );
            path = System.IO.Path.Combine( path, resource.Content );
            psi.FileName = path;
            // HTML files are opened with the shell's Edit verb, which starts the registered
            // editor. Other types use an empty verb, which is the shell's default action for the
            // file.
            if ( resource.ContentType.ToLower() == "text/html" ) {
                psi.Verb = "Edit";
            } else {
                psi.Verb = "";
            }

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = psi;
            proc.Start();
        }

        private void OpenResourceContentInTextEditor( DataApi.ResourceDef resource ) {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            string path = ( (ProjectWindow) this.ParentForm ).ProjectFilePath;
            path = System.IO.Path.Combine( path, this.bp.ID );
            path = System.IO.Path.Combine( path, resource.Content );
            // Notepad is started from a fixed path with the resource's full path as its argument,
            // whatever the content type.
            psi.FileName = "c:\\windows\\notepad.exe";
            psi.Arguments = path;
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = psi;
            proc.Start();
        }

        private void DisplayResourceLocation( DataApi.ResourceDef resource ) {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            string path = ( (ProjectWindow) this.ParentForm ).ProjectFilePath;
            path = System.IO.Path.Combine( path, this.bp.ID );
            path = System.IO.Path.Combine( path, resource.Content );
            System.IO.Path.GetFullPath( path );
            psi.FileName = "explorer.exe";
            // Explorer's "/select," switch opens the folder containing the file with that file
            // highlighted.
            psi.Arguments = "/select," + path;

            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = psi;
            proc.Start();
        }

        private void PlaceRoleOnMap( string RoleId ) {
            // An empty role id, which is what GetCurrentRoleId gives with no current role, does
            // nothing.
            if ( RoleId != "" ) {
                ProjectWindow pw = (ProjectWindow) this.ParentForm;
                // The dialog receives the role, the blueprint's folder and the whole blueprint.
                SimpleTools.Dialogs.MapDialogEditor md = new MapDialogEditor( this.bp.Roles[ RoleId ], System.IO.Path.Combine( pw.ProjectFilePath, this.bp.ID ), this.bp );
                if ( md.ShowDialog( this ) == DialogResult.OK ) {
                    PointF placedatcord = md.Coordinates;
                    // Coordinates are stored as strings in the role's "x" and "y" properties,
                    // formatted with the current culture by float.ToString, and overwrite any
                    // earlier placement.
                    this.bp.Roles[ RoleId ].Properties[ "x" ] = placedatcord.X.ToString();
                    this.bp.Roles[ RoleId ].Properties[ "y" ] = placedatcord.Y.ToString();
                    this.DisplayRole( RoleId );
                    // The role panel is redisplayed and the map redrawn before the change event,
                    // so both already show the new position.
                    this.mapRenderer1.Refresh();
                    this.RaiseBpChangedEvent();
                }
            }
        }

        private void toolStripAddAuthor_Click( System.Object sender, System.EventArgs e ) {
            this.AddAuthor();
        }

        private void VarContextDeleteToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            if ( this.listvars.SelectedItems.Count > 0 ) {
                // Each selected variable is removed by its item text, which is the variable name.
                foreach ( ListViewItem lvi in this.listvars.SelectedItems ) {
                    RemoveVariable( lvi.Text );
                }
            }
        }

        private void nedControl1_Load_1( System.Object sender, System.EventArgs e ) {

        }

        private void MnuRoleCtxtDeleteRole_Click( System.Object sender, System.EventArgs e ) {
            if ( this.BpRolesList.SelectedItems.Count > 0 ) {
                foreach ( ListViewItem lvi in this.BpRolesList.SelectedItems ) {
                    // The Tag of each roles-list item holds the role id.
                    string roleid = lvi.Tag.ToString();
                    this.RemoveRole( roleid );
                }
            }
        }

        private void nedCtxtMnuDelete_Opening( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            // Cancelling when no element is selected keeps the Delete item from opening; the click
            // handler checks again as well.
            if ( this.nedControl1.SelectedElementId == "" ) {
                e.Cancel = true;
            }
        }

        private void nedCtxtMnuDelete_Click( System.Object sender, System.EventArgs e ) {
            if ( this.nedControl1.SelectedElementId != "" ) {
                this.RemoveElement( this.nedControl1.SelectedElementId );
            }
        }



        private void BpResources_ItemActivate( System.Object sender, System.EventArgs e ) {
            // Activating an item, for example by double-click or Enter, edits the selected
            // resources.
            this.EditSelectedResources();
        }

        #region "Context Menus..."

        private void listToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            this.ViewResourcesAs( View.List );
        }

        private void detailsToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            this.ViewResourcesAs( View.Details );
        }

        private void smallIconToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            this.ViewResourcesAs( View.SmallIcon );
        }

        private void largeIconToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            this.ViewResourcesAs( View.LargeIcon );
        }

        private void toolStripButton7_Click( System.Object sender, System.EventArgs e ) {
            this.ToggleShowResourcesInGroups();
        }
        #endregion

        private void VarContextMenu_Opening( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            // The variables menu does not open without a selection, so Delete always has something
            // to act on.
            if ( this.listvars.SelectedItems.Count == 0 ) {
                e.Cancel = true;
            }
        }

        private void btnResourceCopyFromBp_Click( System.Object sender, System.EventArgs e ) {
            ProjectWindow pw = (ProjectWindow) this.ParentForm;
            // bp is passed by reference, so the ProjectWindow may assign a different blueprint
            // object to this window's field. The table is rebuilt and the change event raised
            // after the call either way.
            pw.CopyResourcesFromAnotherBlueprint( ref bp );
            this.BuildResourceTable();
            this.RaiseBpChangedEvent();
        }

        private void btnCopyRolesFromOtherBp_Click( System.Object sender, System.EventArgs e ) {
            ProjectWindow pw = (ProjectWindow) this.ParentForm;
            // After copying roles, the performer list is refreshed too, since it is filled from
            // the blueprint's roles.
            pw.CopyRolesFromAnotherBlueprint( ref bp );
            this.BuildRolesTable();
            this.UpdatePerformerList();
            this.RaiseBpChangedEvent();
        }

        private void btnAddCommentaryTag_Click( System.Object sender, System.EventArgs e ) {
            this.AddCommentaryTag();
        }

        private void btnRemoveCommentaryTag_Click( System.Object sender, System.EventArgs e ) {
            // Removes the tag selected in listCommentaryTags, found by its display text.
            this.RemoveCommentaryTag( this.listCommentaryTags.SelectedItem.ToString() );
        }

        private void listCommentaryTags_DoubleClick( System.Object sender, System.EventArgs e ) {
            if ( this.listCommentaryTags.SelectedItem != null )
                this.EditCommentaryTag( this.listCommentaryTags.SelectedItem.ToString() );
        }

        private void addFileResourceToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            this.AddResource();
        }

        private void uRLResourceToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            this.AddUrlResource();
        }

        private void SelectedRoleName_Validating( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            // Only an exactly empty name is refused; the field keeps the focus and shows the error
            // icon. Because Validating is cancelled, the Validated handler that stores the name
            // does not run.
            if ( this.SelectedRoleName.Text == "" ) {
                e.Cancel = true;
                this.SelectedRoleName.Select();
                this.errorProvider1.SetError( this.SelectedRoleName, "You must provide a name for each role" );
            }
        }

        /// <summary>
        /// Returns the Tag of the first selected role, or the last remembered role id when nothing
        /// is selected. Callers compare the result with "" to mean no current role.
        /// </summary>
        private string GetCurrentRoleId() {
            if ( this.BpRolesList.SelectedItems.Count > 0 ) {
                //get the first selected item
                System.Windows.Forms.ListViewItem lvi = this.BpRolesList.Items[ this.BpRolesList.SelectedIndices[ 0 ] ];
                return (string) lvi.Tag;
            }
            return this._CurrentlySelectRoleId;
        }

        private void SelectedRoleName_Validated( System.Object sender, System.EventArgs e ) {
            // Runs only after Validating passed, so the error is cleared and the name written to
            // the role as "rolename".
            this.errorProvider1.SetError( this.SelectedRoleName, "" );
            this.UpdateRoleInfoInBp( this.GetCurrentRoleId(), "rolename", this.SelectedRoleName.Text );
        }

        private void btnAddPropertyToRole_Click( System.Object sender, EventArgs e) {
            // Uses the roles list directly, so a role must be selected there; GetCurrentRoleId's
            // remembered id is not used here.
            ListViewItem lvi = BpRolesList.Items[BpRolesList.SelectedIndices[0]];

            this.AddPropertyToRole((string) lvi.Tag);
        }

        /// <summary>
        /// Sorts Resources by the specified Id of the column to be sorted by
        /// </summary>
        private void SortResourcesBy( int ColumnId ) {
            // Assigning a new sorter makes the ListView re-sort its items by that column straight
            // away.
            this.BpResources.ListViewItemSorter = new ListViewItemComparer( ColumnId );
        }

        private void SelectedRoleNameVar_Validated( System.Object sender, System.EventArgs e ) {
            // Each role field writes one key of the current role when it validates: "name",
            // "address", "directory" or "physicaladdress".
            this.UpdateRoleInfoInBp( this.GetCurrentRoleId(), "name", this.SelectedRoleNameVar.Text );
        }

        private void SelectedRoleAddressVar_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateRoleInfoInBp( this.GetCurrentRoleId(), "address", this.SelectedRoleAddressVar.Text );
        }

        private void SelectedRoleDirVar_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateRoleInfoInBp( this.GetCurrentRoleId(), "directory", this.SelectedRoleDirVar.Text );
        }

        private void SelectedRoleLocationVar_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateRoleInfoInBp( this.GetCurrentRoleId(), "physicaladdress", this.SelectedRoleLocationVar.Text );
        }

        private void ListRoleProps_ItemActivate( System.Object sender, System.EventArgs e ) {
            // Edits the first activated property, whose item text is the property name.
            ListViewItem li = this.ListRoleProps.SelectedItems[ 0 ];



            this.EditRoleProperty( this.GetCurrentRoleId(), li.Text );
        }

        #region "Roles Tab Autocomplete controls"

        private void SelectedRoleNameVar_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {

        }

        private void SelectedRoleAddressVar_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
        }

        private void SelectedRoleLocationVar_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
        }

        private void SelectedRoleDirVar_SelectedIndexChanged( System.Object sender, System.EventArgs e ) {
        }
        #endregion

        private void CheckIsMaster_CheckedChanged( System.Object sender, System.EventArgs e ) {
            // Every change of the master check box calls UpdateMasterStatus.
            this.UpdateMasterStatus();
        }

        private void roleCtxt_Opening( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            // The role menu does not open when there is no current role.
            if ( this.GetCurrentRoleId() == "" ) {
                e.Cancel = true;
            }
        }

        private void MenuResourceCtxt_Opening( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            // The resource menu opens only when at least one resource is selected.
            if ( this.BpResources.SelectedIndices.Count <= 0 ) {
                e.Cancel = true;
            }
        }

        private void ResourceCtxtRemoveItem_Click( System.Object sender, System.EventArgs e ) {
            this.RemoveResource();
        }

        private void MenuBpPrint_Click( System.Object sender, System.EventArgs e ) {
            this.Print();
        }


        private void printPreviewToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            // Same choice of printout as Print(), but shown as a preview.
            this.Print( true );
        }


        private void AddRelatedDoc_Click( System.Object sender, System.EventArgs e ) {
            this.AddRelatedDoc();
        }

        private void BtnRemoveRelatedDoc_Click( System.Object sender, System.EventArgs e ) {
            this.RemoveRelatedDoc();
        }

        private void BtnImportRoles_Click( System.Object sender, System.EventArgs e ) {
            this.ImportRoles();
        }

        private void BtnExportRoles_Click( System.Object sender, System.EventArgs e ) {
            this.ExportRoles();
        }

        private void SelectedElementName_Validated( System.Object sender, System.EventArgs e ) {
            // Each element field's Validated handler, here and below, calls UpdateElement once the
            // field loses focus.
            this.UpdateElement();
        }


        private void ElementLevelSelect_Validating( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            if ( this.nedControl1.SelectedElementId != "" ) {
                // Only level 301 is checked. Choosing it for the blueprint's start element cancels
                // validation, so the focus stays in the level box and its Validated handler, which
                // calls UpdateElement, does not run.
                DataApi.Element element = this.bp.Structure[ this.nedControl1.SelectedElementId ].Value;
                NedLevels l = (NedLevels) this.ElementLevelSelect.SelectedItem;
                switch ( l.Level ) {
                    //Cannot switch back and forth from the "initial" state.
                    case 301:
                        //If the selected element is a start node then they cannot remove it from the start node...
                        if ( element.ID.ToLower() == bp.Structure.StartElementId.ToLower() ) {
                            e.Cancel = true;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        private void comboPerformer_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateElement();
        }


        private void ElementLevelSelect_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateElement();
        }

        #region "Tool Strip items"


        private void toolStripButton1_ButtonClick( System.Object sender, System.EventArgs e ) {
            this.AddResource();
        }
        #endregion

        private void LblMapResourceId_Click( System.Object sender, System.EventArgs e ) {

        }

        private void BtnSelectMapResource_Click( System.Object sender, System.EventArgs e ) {

        }

        private void BtnPlaceRoleOnMap_Click( System.Object sender, System.EventArgs e ) {
            // Uses the current role id; PlaceRoleOnMap ignores an empty one.
            this.PlaceRoleOnMap( this.GetCurrentRoleId() );
        }

        private void mapRenderer1_DoubleClick( System.Object sender, System.EventArgs e ) {
        }

        private void linkLabel1_LinkClicked( System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e ) {
            // Opens the map selection dialog from the link label.
            this.SelectMap();
        }

        private void removeToolStripMenuItem_Click( System.Object sender, System.EventArgs e ) {
            string RoleId = this.GetCurrentRoleId();
            // Properties are removed only when a role is current; the selected items of
            // ListRoleProps give the property names.
            if ( RoleId != "" ) {
                this.RemoveRoleProperty( RoleId, this.ListRoleProps.SelectedItems );
            }
        }

        private void RolePropertyContext_Opening( System.Object sender, System.ComponentModel.CancelEventArgs e ) {
            // The menu is cancelled only when there is no current role and also no selected
            // property; if either is present, it opens.
            if ( this.GetCurrentRoleId() == "" & this.ListRoleProps.SelectedItems.Count == 0 ) {
                e.Cancel = true;
            }
        }

        private void NedElementNotes_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateElement();
        }

        private void nedElementNonSim_Validated( System.Object sender, System.EventArgs e ) {
            this.UpdateElement();
        }

        private void userCreatedResourceToolStripMenuItem_Click( object sender, EventArgs e ) {
            // Adds a user-created resource through AddUserCreatedResource.
            this.AddUserCreatedResource();
        }
    }
}
