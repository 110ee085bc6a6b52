/*
 * Collects the metadata for one file resource in a modal form and returns it through read-only
 * properties. Each public constructor fills the controls first, either from a bare file path or
 * from an existing ResourceDef. The values stay in the controls while the dialog is open. Only the
 * OK handler copies them into the backing fields and sets DialogResult, so the properties read
 * empty strings and false after Cancel or after closing the window. The Browse button replaces the
 * file name box text with the path picked in the open-file dialog.
 */
using System;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Asks for the name, reference name, content type, player visibility and file of a file
    /// resource.
    /// </summary>
    public class ResourceMetaDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtResourceName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReferenceName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboContentType;
        private System.Windows.Forms.CheckBox chkPlayerCanSee;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button ButtonBrowse;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These keep their defaults until OK is clicked, so after Cancel a caller gets "" and
        /// false rather than whatever was typed.
        /// </summary>
        private string _resourceName = "";
        private string _referenceName = "";
        private string _contentType = "";
        private bool _playerCanSee;
        private string _filename = "";

        /// <summary>
        /// Builds the controls. Both public constructors chain here first because they write into
        /// controls that exist only after InitializeComponent.
        /// </summary>
        private ResourceMetaDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Starts from a file to add: the file's name, without its folder, is used as both the
        /// resource name and the reference name.
        /// </summary>
        public ResourceMetaDialog(string FileName) : this()
        {
            // Path.GetFileName keeps the extension, so "C:\docs\intro.html" puts "intro.html" in
            // both name boxes, while the file name box keeps the full path.
            this.txtResourceName.Text = System.IO.Path.GetFileName(FileName);
            this.txtReferenceName.Text = System.IO.Path.GetFileName(FileName);
            this.txtFileName.Text = FileName;
        }

        /// <summary>
        /// Starts from an existing resource. The file name box holds the resource's Content as
        /// stored, so Filename comes back unchanged unless the user browses to another file.
        /// </summary>
        public ResourceMetaDialog(ResourceDef Resource, string ProjectFilePath) : this()
        {
            this.txtResourceName.Text = Resource.Name;
            this.txtReferenceName.Text = Resource.ReferenceName;
            // Setting Text rather than selecting an item lets a content type outside the five
            // listed entries show as stored.
            this.cboContentType.Text = Resource.ContentType;
            this.chkPlayerCanSee.Checked = Resource.PlayerVisible;
            this.txtFileName.Text = Resource.Content;
            // Only the browse dialog starts in this folder; the other constructor leaves
            // InitialDirectory at its default.
            this.openFileDialog1.InitialDirectory = ProjectFilePath;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtResourceName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtReferenceName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboContentType = new System.Windows.Forms.ComboBox();
            this.chkPlayerCanSee = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.ButtonBrowse = new System.Windows.Forms.Button();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Resource Name:";
            // 
            // txtResourceName
            // 
            this.txtResourceName.Location = new System.Drawing.Point(105, 12);
            this.txtResourceName.Name = "txtResourceName";
            this.txtResourceName.Size = new System.Drawing.Size(381, 20);
            this.txtResourceName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Reference Name:";
            // 
            // txtReferenceName
            // 
            this.txtReferenceName.Location = new System.Drawing.Point(105, 38);
            this.txtReferenceName.Name = "txtReferenceName";
            this.txtReferenceName.Size = new System.Drawing.Size(381, 20);
            this.txtReferenceName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Content Type:";
            // 
            // cboContentType
            // 
            this.cboContentType.FormattingEnabled = true;
            this.cboContentType.Items.AddRange(new object[] {
            "text/html",
            "application/rtf",
            "text/plain",
            "image/jpeg",
            "image/png"});
            this.cboContentType.Location = new System.Drawing.Point(105, 64);
            this.cboContentType.Name = "cboContentType";
            this.cboContentType.Size = new System.Drawing.Size(200, 21);
            this.cboContentType.TabIndex = 5;
            // 
            // chkPlayerCanSee
            // 
            this.chkPlayerCanSee.AutoSize = true;
            this.chkPlayerCanSee.Location = new System.Drawing.Point(105, 91);
            this.chkPlayerCanSee.Name = "chkPlayerCanSee";
            this.chkPlayerCanSee.Size = new System.Drawing.Size(98, 17);
            this.chkPlayerCanSee.TabIndex = 6;
            this.chkPlayerCanSee.Text = "Player can see";
            this.chkPlayerCanSee.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "File Name:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(105, 116);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(300, 20);
            this.txtFileName.TabIndex = 8;
            // 
            // ButtonBrowse
            // 
            this.ButtonBrowse.Location = new System.Drawing.Point(411, 114);
            this.ButtonBrowse.Name = "ButtonBrowse";
            this.ButtonBrowse.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowse.TabIndex = 9;
            this.ButtonBrowse.Text = "&Browse...";
            this.ButtonBrowse.UseVisualStyleBackColor = true;
            this.ButtonBrowse.Click += new System.EventHandler(this.ButtonBrowse_Click);
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(492, 12);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 10;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(492, 41);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 11;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ResourceMetaDialog
            // 
            this.AcceptButton = this.ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(580, 149);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtResourceName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtReferenceName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboContentType);
            this.Controls.Add(this.chkPlayerCanSee);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.ButtonBrowse);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ResourceMetaDialog";
            this.Text = "Resource";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties

        /// <summary>
        /// These properties return the values captured in ButtonOk_Click, so check DialogResult
        /// before trusting them.
        /// </summary>
        public String ResourceName
        {
            get { return _resourceName; }
        }

        public String ReferenceName
        {
            get { return _referenceName; }
        }

        public String ContentType
        {
            get { return _contentType; }
        }

        public bool PlayerCanSee
        {
            get { return _playerCanSee; }
        }

        /// <summary>
        /// The text of the file name box: a full path after browsing, otherwise the name the
        /// dialog was started with.
        /// </summary>
        public String Filename
        {
            get { return _filename; }
        }
        #endregion

        private void ButtonBrowse_Click(object sender, System.EventArgs e)
        {
            // Passing this as owner keeps the file dialog modal over this form; cancelling it
            // leaves the file name box as it was.
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFileName.Text = this.openFileDialog1.FileName;
            }
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            // All five values are taken together at the moment of OK, without checks, so empty
            // boxes come back as empty strings.
            this._resourceName = txtResourceName.Text;
            this._referenceName = txtReferenceName.Text;
            this._contentType = cboContentType.Text;
            this._playerCanSee = chkPlayerCanSee.Checked;
            this._filename = txtFileName.Text;
            // The OK button has no DialogResult of its own, so without this line the modal form
            // would stay open and ShowDialog would not return OK.
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // The Cancel button already carries DialogResult.Cancel and is the form's
            // CancelButton, so Escape lands here as well.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
