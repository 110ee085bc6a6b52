/*
 * Lets the user pick one resource from a combo box and returns its ID through SelectedResourceId.
 * The constructor lists every resource whose ID is not in the given ID array, and puts the first
 * given ID's reference name in the box text. Each selection change runs CheckOkState, which
 * enables OK only while an item is selected. Clicking OK stores the chosen item's Id and sets the
 * dialog result to OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using SimpleTools.Controls;

namespace SimpleTools.Dialogs
{
	/// <summary>
	/// Summary description for SelectResourceDialog.
	/// </summary>
	public class SelectSingleResourceDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		string selectedItem;
        private Button btnOK;
        private Button btnCancel;
        private ComboBox resList;
	
		public SelectSingleResourceDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		/// <summary>
		/// Passes an empty ID array, so every resource is listed and no text is preset.
		/// </summary>
		public SelectSingleResourceDialog(DataApi.Collections.ResourceCollection resources):this(resources, new string[] {})
		{
		}

		public SelectSingleResourceDialog(DataApi.Collections.ResourceCollection resources, string[] selectedResourceIDs):this()
		{
			this.resList.BeginUpdate();
			// IDs in this array are left out of the list. Example: resources r1, r2, r3 with IDs
			// {r2} give items r1 and r3.
			ArrayList selectedIds = new ArrayList(selectedResourceIDs);
			foreach(DataApi.ResourceDef resource in resources)
			{
				if(!selectedIds.Contains(resource.ID))
				{
					SimpleTools.Controls.resourceItem item = new resourceItem(resource.ID, resource.ReferenceName);
                    this.resList.Items.Add(item);
				}
			}
			this.resList.EndUpdate();
			// An empty array or an empty first entry skips this. Otherwise the first ID is looked
			// up through the collection's indexer, and its ReferenceName becomes the box text,
			// even though that resource is not among the items.
			if(selectedResourceIDs.Length > 0 && selectedResourceIDs[0] != "")
			{
				this.resList.Text = resources[selectedResourceIDs[0]].ReferenceName;
			}
		}

		private void SelectResourceDialog_Load(object sender, System.EventArgs e)
		{
		}

		
		#region Public Properties
		public string SelectedResourceId
		{
			get
			{
				return selectedItem;
			}
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			setItems();
			this.DialogResult = DialogResult.OK;
		}


		private void setItems()
		{
			// Relies on CheckOkState leaving OK enabled only while an item is selected, so
			// SelectedItem is a resourceItem here.
			selectedItem = ((SimpleTools.Controls.resourceItem)this.resList.SelectedItem).Id;
		}

		private void CheckOkState()
		{
			if(this.resList.SelectedIndex != -1)
			{
				this.btnOK.Enabled = true;
			}
			else 
			{
				this.btnOK.Enabled = false;
			}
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.resList = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(449, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(449, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // resList
            // 
            this.resList.FormattingEnabled = true;
            this.resList.Location = new System.Drawing.Point(12, 14);
            this.resList.Name = "resList";
            this.resList.Size = new System.Drawing.Size(430, 21);
            this.resList.TabIndex = 2;
            this.resList.SelectedIndexChanged += new System.EventHandler(this.resList_SelectedIndexChanged);
            // 
            // SelectSingleResourceDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 76);
            this.Controls.Add(this.resList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "SelectSingleResourceDialog";
            this.Text = "Select Resource";
            this.Load += new System.EventHandler(this.SelectResourceDialog_Load_1);
            this.ResumeLayout(false);

        }
        #endregion

        private void resList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CheckOkState();
        }

        private void SelectResourceDialog_Load_1(object sender, System.EventArgs e)
        {

        }

        private void resList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckOkState();
        }
	}
}
