/*
 * Lets the user check resources from a list that leaves out the IDs passed in as already chosen,
 * and returns the checked IDs when OK is clicked. RefreshResources builds the list. It can be
 * called again, for example from a CreateNewResourceEvent handler after the New... button, and it
 * keeps the checks of IDs that are still listed. In Single mode, the ItemCheck handler unchecks
 * the other items whenever one becomes checked. The parameterless constructor leaves the list
 * empty until RefreshResources is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SimpleTools.Controls;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Lets the user check one or more resources, leaving out those already chosen.
    /// </summary>
    public class SelectResourceDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckedListBox resList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNew;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These are IDs that are never listed. The constructor sets them once and every
        /// RefreshResources reuses them; a null array makes RefreshResources throw when it copies
        /// it.
        /// </summary>
        private string[] alreadyChosen = new string[] {};
        /// <summary>
        /// This stays empty until OK, so after Cancel the property returns an empty array, not
        /// null.
        /// </summary>
        private string[] selectedResourceIds = new string[] {};
        /// <summary>
        /// The setter only stores the mode and does not clear existing checks, so switching to
        /// Single after several items are checked leaves them checked.
        /// </summary>
        private SelectModeEnum selectMode = SelectModeEnum.Multiple;

        public enum SelectModeEnum { Single, Multiple }

        /// <summary>
        /// Raised by the New... button; the sender is this dialog, so a handler can call
        /// RefreshResources on it.
        /// </summary>
        public event EventHandler CreateNewResourceEvent;

        public SelectResourceDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes an empty already-chosen list, so every resource is listed.
        /// </summary>
        public SelectResourceDialog(DataApi.Collections.ResourceCollection Resources) : this(Resources, new string[] {})
        {
        }

        public SelectResourceDialog(DataApi.Collections.ResourceCollection Resources, string[] alreadyChosen) : this()
        {
            this.alreadyChosen = alreadyChosen;
            RefreshResources(Resources);
        }

        #region Public Properties
        /// <summary>
        /// IDs of the checked resources, set when OK is clicked.
        /// </summary>
        public string[] SelectedResourceIds
        {
            get { return selectedResourceIds; }
        }

        /// <summary>
        /// In Single mode checking an item unchecks the others.
        /// </summary>
        public SelectModeEnum SelectMode
        {
            get { return selectMode; }
            set { selectMode = value; }
        }
        #endregion

        /// <summary>
        /// Lists the resources again, still leaving out the already chosen ones. Items that were
        /// checked stay checked.
        /// </summary>
        public void RefreshResources(DataApi.Collections.ResourceCollection Resources)
        {
            // Checked IDs are gathered before Items.Clear drops the check states. For example,
            // with A and B checked and a new C added, the rebuilt list shows A and B checked and C
            // unchecked.
            List<string> checkedIds = new List<string>();
            foreach (resourceItem item in this.resList.CheckedItems)
            {
                checkedIds.Add(item.Id);
            }
            // Contains on this copy is a linear search, run once per resource.
            List<string> chosenIds = new List<string>(alreadyChosen);

            this.resList.BeginUpdate();
            this.resList.Items.Clear();
            foreach (DataApi.ResourceDef resource in Resources)
            {
                if (!chosenIds.Contains(resource.ID))
                {
                    // Items show ReferenceName, not Name. A check comes back only when the same ID
                    // is listed again, so a resource gone from the collection loses its check.
                    this.resList.Items.Add(new resourceItem(resource.ID, resource.ReferenceName), checkedIds.Contains(resource.ID));
                }
            }
            this.resList.EndUpdate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.resList = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // resList
            // 
            this.resList.CheckOnClick = true;
            this.resList.FormattingEnabled = true;
            this.resList.Location = new System.Drawing.Point(12, 12);
            this.resList.Name = "resList";
            this.resList.Size = new System.Drawing.Size(300, 244);
            this.resList.TabIndex = 0;
            this.resList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.resList_ItemCheck);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(324, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(324, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(324, 84);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 3;
            this.btnNew.Text = "&New...";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // SelectResourceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 268);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.resList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectResourceDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Resources";
            this.ResumeLayout(false);

        }
        #endregion

        private void resList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so the item being checked is not yet in
            // CheckedIndices. Only a new check in Single mode needs work; unchecking is always
            // allowed.
            if (selectMode == SelectModeEnum.Single && e.NewValue == CheckState.Checked)
            {
                // Copied first, because unchecking changes CheckedIndices.
                List<int> others = new List<int>();
                foreach (int index in this.resList.CheckedIndices)
                {
                    if (index != e.Index)
                    {
                        others.Add(index);
                    }
                }
                foreach (int index in others)
                {
                    // This raises ItemCheck again, but with NewValue Unchecked, so the branch
                    // above does not recurse.
                    this.resList.SetItemChecked(index, false);
                }
            }
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // The event is null when no handler is attached, and the button then does nothing.
            if (CreateNewResourceEvent != null)
            {
                CreateNewResourceEvent(this, EventArgs.Empty);
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            List<string> ids = new List<string>();
            // IDs come back in list order, which follows the collection's enumeration order.
            foreach (resourceItem item in this.resList.CheckedItems)
            {
                ids.Add(item.Id);
            }
            selectedResourceIds = ids.ToArray();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel has no DialogResult of its own but is the form's CancelButton, so Escape
            // also ends here.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
