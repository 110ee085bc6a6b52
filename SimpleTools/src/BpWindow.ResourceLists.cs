/*
 * Paints resource rows in two owner-drawn list boxes, and forwards toolbar, menu, list and field
 * events to blueprint methods of the same form. Both draw handlers find the row's resourceItem by
 * its Id in bp.Resources and pick a layout from the resource's ContentType: "user" gets its name
 * plus a scaled icon, "url" gets a " (URL)" suffix, and anything else gets plain text. Only
 * DrawNedResourceItems adds the sender role, read from the element selected in nedControl1, so its
 * rows change with that selection. Menu handlers act on every selected row of BpResources, whose
 * Tag holds the resource id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SimpleTools.Controls;

namespace SimpleTools
{
    public partial class BpWindow : Form
    {
        /// <summary>
        /// Draws one row of the selected element's document list, adding who sends each document
        /// when the element links it to a role.
        /// </summary>
        void DrawNedResourceItems(object sender, DrawItemEventArgs e)
        {
            //adapted from http://support.microsoft.com/kb/810323

            if (e.Index != -1)
            {//everything is okay
                // Rows must be resourceItem objects; their Id is the key into bp.Resources, so a
                // row whose id is not there cannot be drawn.
                ListBox lb = (ListBox)sender;
                resourceItem ri = (resourceItem)lb.Items[e.Index];
                DataApi.ResourceDef r = this.bp.Resources[ri.Id];

                //draw backgound
                e.DrawBackground();

                //draw item
                string refname = r.ReferenceName;
                SizeF sz = SizeF.Empty;
                // Lower-casing makes the match case-insensitive, so "User" and "USER" both take
                // the icon branch.
                switch (r.ContentType.ToLower())
                {
                    case "user":
                        {
                            // The text width places the icon 3 pixels past the name, e.g. a name
                            // 40 pixels wide in a row starting at x = 2 puts the icon at x = 45.
                            sz = e.Graphics.MeasureString(refname, DefaultFont);
                            e.Graphics.DrawString(refname, DefaultFont, Brushes.Black, new Point(e.Bounds.Left, e.Bounds.Top));
                            // The icon is scaled to the row height while keeping its aspect ratio,
                            // e.g. a 16x32 image in a 20-pixel row is drawn 10 wide.
                            // Each read of the resource makes a new bitmap, so it is read once.
                            Bitmap icon = Properties.Resources.user_gray;
                            float s = (float)icon.Width / (float)icon.Height;
                            float h = e.Bounds.Height;
                            float w = h * s;

                            e.Graphics.DrawImage(
                                icon,
                                new RectangleF(e.Bounds.Left + sz.Width + 3, e.Bounds.Top, w, h));
                            icon.Dispose();
                        }

                        break;
                    case "url":
                        refname += " (URL)";
                        e.Graphics.DrawString(refname, DefaultFont, Brushes.Black, new Point(e.Bounds.Left, e.Bounds.Top));
                        break;
                    default:
                        // Role text is added only when the structure has an entry for the selected
                        // element; otherwise the plain name is drawn.
                        if (bp.Structure[nedControl1.SelectedElementId] != null)
                        {
                            var en = bp.Structure[nedControl1.SelectedElementId].Value;
                            // The element's Resources maps document id to role id.
                            if (en.Resources.ContainsKey(r.ID))
                            {
                                // An empty role id and a role id missing from bp.Roles both show "
                                // (Sender not set)"; a found role appends " by " and its Name, so
                                // "Invoice" becomes "Invoice by Clerk".
                                if (en.Resources[r.ID] == "")
                                {
                                    refname += " (Sender not set)";
                                }
                                else if (bp.Roles[en.Resources[r.ID]] != null)
                                {
                                    refname = refname + " by " + bp.Roles[en.Resources[r.ID]].Name;
                                }
                                else
                                {
                                    refname += " (Sender not set)";
                                }
                            }


                        }
                        e.Graphics.DrawString(refname, DefaultFont, Brushes.Black, new Point(e.Bounds.Left, e.Bounds.Top));
                        break;
                }
                // Drawn after whichever branch ran, so every real row shows focus the same way.
                e.DrawFocusRectangle();//always 
            }
            else
            {
                // Index is -1 when there is no item to paint, such as an empty list; only the
                // background and focus are drawn.
                e.DrawBackground();
                e.DrawFocusRectangle();

            }


        }

        /// <summary>
        /// Same layout as DrawNedResourceItems for user and URL resources, but other types show
        /// just the name, so these rows do not depend on the element selected in nedControl1.
        /// </summary>
        void DrawRelatedResources(object sender, DrawItemEventArgs e)
        {
            //adapted from http://support.microsoft.com/kb/810323
            e.DrawBackground();
            if (e.Index != -1)//everything is okay
            {
                ListBox lb = (ListBox)sender;
                resourceItem ri = (resourceItem)lb.Items[e.Index];
                DataApi.ResourceDef r = this.bp.Resources[ri.Id];


                //draw item
                string refname = r.ReferenceName;
                SizeF sz = SizeF.Empty;
                switch (r.ContentType.ToLower())
                {
                    case "user":
                        {
                            sz = e.Graphics.MeasureString(refname, DefaultFont);
                            e.Graphics.DrawString(refname, DefaultFont, Brushes.Black, new Point(e.Bounds.Left, e.Bounds.Top));
                            Bitmap icon = Properties.Resources.user_gray;
                            float s = (float)icon.Width / (float)icon.Height;
                            float h = e.Bounds.Height;
                            float w = h * s;

                            e.Graphics.DrawImage(
                                icon,
                                new RectangleF(e.Bounds.Left + sz.Width + 3, e.Bounds.Top, w, h));
                            icon.Dispose();
                        }

                        break;
                    case "url":
                        refname += " (URL)";
                        e.Graphics.DrawString(refname, DefaultFont, Brushes.Black, new Point(e.Bounds.Left, e.Bounds.Top));
                        break;
                    // Unlike the element list, no sender role is looked up here.
                    default:
                        e.Graphics.DrawString(refname, DefaultFont, Brushes.Black, new Point(e.Bounds.Left, e.Bounds.Top));
                        break;
                }


            }
            else
            {
                e.DrawBackground();
                e.DrawFocusRectangle();
            }
            e.DrawFocusRectangle();//always 


        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.ImportResources();
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            this.ExportResources();
        }


        private void ComboPeriod_Validated(object sender, EventArgs e)
        {
            // Period is copied from the combo text only when the control validates, which normally
            // happens as focus leaves it.
            bp.Period = ComboPeriod.Text;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Each selected row's Tag holds the resource id; selecting three rows opens three
            // resources in turn.
            foreach (ListViewItem li in BpResources.SelectedItems)
            {
                string rid = li.Tag.ToString();
                OpenResourceContent(bp.Resources[rid]);
            }

        }

        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            AddBlueprintProperty();
        }

        private void btnRemoveProperty_Click(object sender, EventArgs e)
        {
            // Each selected item's Text is passed as the property to remove, one call per selected
            // item.
            foreach (ListViewItem lvi in BpProperties.SelectedItems)
            {
                RemoveBlueprintProperty(lvi.Text);
            }
        }

        private void BpStyles_Validated(object sender, EventArgs e)
        {
            // The styles text is stored first so handlers of the change event see the new value.
            bp.Styles = BpStyles.Text;
            RaiseBpChangedEvent();
        }




        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void BpProperties_ItemActivate(object sender, EventArgs e)
        {
            // Activating several selected properties opens an editor for each, one after another.
            foreach (ListViewItem item in BpProperties.SelectedItems)
            {
                EditBlueprintProperty(item.Text);
            }
        }

        private void SelectedElementDocuments_DoubleClick(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, so a double-click on empty space does
            // nothing.
            var li = (resourceItem)SelectedElementDocuments.SelectedItem;
            if (li != null)
            {
                // After the sender is edited the side bar is rebuilt, which repaints this list so
                // the new role shows next to the document.
                EditResourceSender(nedControl1.SelectedElementId, li.Id);
                DisplayItemInSideBar(nedControl1.SelectedElementId);
            }

        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in BpResources.SelectedItems)
            {
                string rid = li.Tag.ToString();
                ViewResourceContent(bp.Resources[rid]);
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in BpResources.SelectedItems)
            {
                string rid = li.Tag.ToString();
                ViewMergedResourceContent(bp.Resources[rid]);
            }
        }

        private void RoleCheckShared_Validated(object sender, EventArgs e)
        {
            // Any earlier error mark on the checkbox is cleared before the new value is stored.
            errorProvider1.SetError(RoleCheckShared, "");

            // The shared flag is stored as the string "1" or "0" under the key "shared" for the
            // current role.
            this.UpdateRoleInfoInBp(GetCurrentRoleId(), "shared", RoleCheckShared.Checked ? "1" : "0");
        }

        private void editResourceInNotePad_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in BpResources.SelectedItems)
            {
                string rid = li.Tag.ToString();
                OpenResourceContentInTextEditor(bp.Resources[rid]);
            }
        }

        private void LocateResource_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem li in BpResources.SelectedItems)
            {
                string rid = li.Tag.ToString();
                DisplayResourceLocation(bp.Resources[rid]);
            }
        }

        private void listvars_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Any column click sets ascending order; the clicked column is not used.
            this.listvars.Sorting = SortOrder.Ascending;
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            this.BuildVarTable();
        }

        private void BpResources_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Groups are switched off before sorting, so the sorted rows show as one list.
            if (BpResources.ShowGroups)
            {
                BpResources.ShowGroups = false;
            }
            // Set the ListViewItemSorter property to a new ListViewItemComparer
            // object. Setting this property immediately sorts the 
            // ListView using the ListViewItemComparer object.
            this.BpResources.ListViewItemSorter = new ListViewItemComparer(e.Column);
            
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposing releases the designer's component container before the base form cleans up its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
