/*
 * Shows the given roles as an unchecked list in collection order and lets the user check any
 * number of them. Clicking OK copies the IDs of the checked roles into SelectedRoleIds and closes
 * the form with DialogResult.OK. Cancel or Escape closes it with DialogResult.Cancel, and the
 * property keeps its earlier value. A caller reads SelectedRoleIds after ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SimpleTools.Controls;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Lets the user check one or more roles.
    /// </summary>
    public class SelectRolesDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckedListBox roleList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts as an empty array, so a caller that reads it after Cancel gets no IDs rather than
        /// null.
        /// </summary>
        private string[] selectedRoleIds = new string[] {};

        public SelectRolesDialog(DataApi.Collections.RoleCollection Roles)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // BeginUpdate and EndUpdate stop the list redrawing on every added role.
            this.roleList.BeginUpdate();
            foreach (DataApi.RoleDef role in Roles)
            {
                this.roleList.Items.Add(new resourceItem(role.ID, role.Name));
            }
            this.roleList.EndUpdate();
        }

        #region Public Properties
        /// <summary>
        /// IDs of the checked roles, set when OK is clicked.
        /// </summary>
        public string[] SelectedRoleIds
        {
            get { return selectedRoleIds; }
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
            this.roleList = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // roleList
            // 
            this.roleList.CheckOnClick = true;
            this.roleList.FormattingEnabled = true;
            this.roleList.Location = new System.Drawing.Point(12, 12);
            this.roleList.Name = "roleList";
            this.roleList.Size = new System.Drawing.Size(300, 244);
            this.roleList.TabIndex = 0;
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
            // SelectRolesDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 268);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.roleList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRolesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Roles";
            this.ResumeLayout(false);

        }
        #endregion

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            List<string> ids = new List<string>();
            // CheckedItems keeps list order, and the foreach casts each item, so every item added
            // must be a resourceItem. With three roles where the first and third are checked, ids
            // ends up with two entries in that order.
            foreach (resourceItem item in this.roleList.CheckedItems)
            {
                ids.Add(item.Id);
            }
            // Each OK replaces the whole array, and with nothing checked it is empty.
            selectedRoleIds = ids.ToArray();
            // Setting DialogResult closes a form shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
