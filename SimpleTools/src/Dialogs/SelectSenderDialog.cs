/*
 * Shows the given roles in a single-choice list and preselects the one whose ID matches the
 * current sender. OK is enabled only while an item is selected, and the selection-changed handler
 * keeps it in step. Clicking OK stores that item's Id in SelectedRoleId and closes the form with
 * DialogResult.OK. Cancel closes it without storing anything, so SelectedRoleId stays null.
 */
using System;
using System.Windows.Forms;
using SimpleTools.Controls;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Lets the user pick the role that sends a released resource.
    /// </summary>
    public class SelectSenderDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox roleList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stays null until OK is clicked.
        /// </summary>
        private string selectedRoleId;

        /// <summary>
        /// The role whose ID is currentSenderRoleId is selected; with no such role nothing is
        /// selected and OK stays disabled until the user picks one.
        /// </summary>
        public SelectSenderDialog(DataApi.Collections.RoleCollection Roles, string currentSenderRoleId)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.roleList.BeginUpdate();
            foreach (DataApi.RoleDef role in Roles)
            {
                int index = this.roleList.Items.Add(new resourceItem(role.ID, role.Name));
                // String == compares values. If several roles share the ID, each match overwrites
                // SelectedIndex, so the last one stays selected.
                if (role.ID == currentSenderRoleId)
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which enables OK for the
                    // preselected role. This works because InitializeComponent wires the handler
                    // before this loop runs.
                    this.roleList.SelectedIndex = index;
                }
            }
            this.roleList.EndUpdate();
        }

        #region Public Properties
        /// <summary>
        /// ID of the selected role, set when OK is clicked.
        /// </summary>
        public string SelectedRoleId
        {
            get { return selectedRoleId; }
        }
        #endregion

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
            this.roleList = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // roleList
            // 
            this.roleList.FormattingEnabled = true;
            this.roleList.Location = new System.Drawing.Point(12, 12);
            this.roleList.Name = "roleList";
            this.roleList.Size = new System.Drawing.Size(300, 238);
            this.roleList.TabIndex = 0;
            this.roleList.SelectedIndexChanged += new System.EventHandler(this.roleList_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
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
            // SelectSenderDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 262);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.roleList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSenderDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Sender";
            this.ResumeLayout(false);

        }
        #endregion

        private void roleList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            this.btnOK.Enabled = this.roleList.SelectedIndex != -1;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The item is cast to resourceItem, like every item added in the constructor. A
            // selection exists here because OK is enabled only while one does.
            selectedRoleId = ((resourceItem)this.roleList.SelectedItem).Id;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
