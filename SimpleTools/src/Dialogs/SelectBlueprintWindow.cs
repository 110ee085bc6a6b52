/*
 * Shows a list of blueprints and returns the ID of the one picked. Each entry is a resourceItem
 * built from a blueprint's ID and name. OK stays disabled until a row is selected, and clicking it
 * reads the ID back from the selected entry. The collection constructor copies the collection into
 * an array in enumeration order and defers to the array constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SimpleTools.Controls;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Lets the user pick one blueprint. Callers may set Text to a more specific title.
    /// </summary>
    public class SelectBlueprintWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListBox bpList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This stays null until OK is clicked, so after Cancel SelectedBlueprintId returns null.
        /// </summary>
        private string selectedBlueprintId;

        public SelectBlueprintWindow(DataApi.Collections.BlueprintCollection Blueprints) : this(new List<DataApi.Blueprint>(Blueprints).ToArray())
        {
        }

        public SelectBlueprintWindow(DataApi.Blueprint[] Blueprints)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // BeginUpdate and EndUpdate suspend redrawing while items are added, so a long list
            // paints once.
            this.bpList.BeginUpdate();
            foreach (DataApi.Blueprint bp in Blueprints)
            {
                this.bpList.Items.Add(new resourceItem(bp.ID, bp.Name));
            }
            this.bpList.EndUpdate();
        }

        #region Public Properties
        /// <summary>
        /// ID of the selected blueprint, set when OK is clicked.
        /// </summary>
        public string SelectedBlueprintId
        {
            get { return selectedBlueprintId; }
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
            this.bpList = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bpList
            // 
            this.bpList.FormattingEnabled = true;
            this.bpList.Location = new System.Drawing.Point(12, 12);
            this.bpList.Name = "bpList";
            this.bpList.Size = new System.Drawing.Size(300, 238);
            this.bpList.TabIndex = 0;
            this.bpList.SelectedIndexChanged += new System.EventHandler(this.bpList_SelectedIndexChanged);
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
            // SelectBlueprintWindow
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(411, 262);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.bpList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectBlueprintWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Blueprint";
            this.ResumeLayout(false);

        }
        #endregion

        private void bpList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Keeping OK disabled then means
            // btnOK_Click only runs with an item to cast.
            this.btnOK.Enabled = this.bpList.SelectedIndex != -1;
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            selectedBlueprintId = ((resourceItem)this.bpList.SelectedItem).Id;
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
