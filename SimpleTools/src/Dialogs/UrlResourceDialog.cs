/*
 * Collects a URL resource's name, reference name, URL and player visibility. The parameterless
 * constructor starts with blank fields for a new resource. The ResourceDef constructor fills the
 * controls from an existing resource and puts its ID in the title. Control values are copied into
 * the backing fields only when OK is clicked. So after Cancel the properties return empty strings
 * and false, even when editing.
 */
using System;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Asks for the name, reference name, URL and player visibility of a URL resource.
    /// </summary>
    public class UrlResourceDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtResourceName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtResourceRefName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.CheckBox chkPlayerCanSee;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialised to empty strings so the properties never return null before OK.
        /// </summary>
        private string _resourceName = "";
        private string _refName = "";
        private string _Url = "";
        private bool _playerCanSee;

        public UrlResourceDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Starts from an existing resource, whose Content is its URL.
        /// </summary>
        public UrlResourceDialog(ResourceDef Resource) : this()
        {
            // Chaining to this() runs InitializeComponent first, so the controls exist before they
            // are filled here.
            this.Text = "Edit Resource #" + Resource.ID;
            this.txtResourceName.Text = Resource.Name;
            this.txtResourceRefName.Text = Resource.ReferenceName;
            // The resource's Content field holds its URL.
            this.txtUrl.Text = Resource.Content;
            this.chkPlayerCanSee.Checked = Resource.PlayerVisible;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only base.Dispose does any work
            // here.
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
            this.txtResourceRefName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.chkPlayerCanSee = new System.Windows.Forms.CheckBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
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
            // txtResourceRefName
            // 
            this.txtResourceRefName.Location = new System.Drawing.Point(105, 38);
            this.txtResourceRefName.Name = "txtResourceRefName";
            this.txtResourceRefName.Size = new System.Drawing.Size(381, 20);
            this.txtResourceRefName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "URL:";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(105, 64);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(381, 20);
            this.txtUrl.TabIndex = 5;
            // 
            // chkPlayerCanSee
            // 
            this.chkPlayerCanSee.AutoSize = true;
            this.chkPlayerCanSee.Location = new System.Drawing.Point(105, 90);
            this.chkPlayerCanSee.Name = "chkPlayerCanSee";
            this.chkPlayerCanSee.Size = new System.Drawing.Size(98, 17);
            this.chkPlayerCanSee.TabIndex = 6;
            this.chkPlayerCanSee.Text = "Player can see";
            this.chkPlayerCanSee.UseVisualStyleBackColor = true;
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
            // UrlResourceDialog
            // 
            this.AcceptButton = this.ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(580, 119);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtResourceName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtResourceRefName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.chkPlayerCanSee);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "UrlResourceDialog";
            this.Text = "URL Resource";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties

        /// <summary>
        /// These return the values captured at OK, not the live control text.
        /// </summary>
        public String ResourceName
        {
            get { return _resourceName; }
        }

        public String RefName
        {
            get { return _refName; }
        }

        public String Url
        {
            get { return _Url; }
        }

        public bool PlayerCanSee
        {
            get { return _playerCanSee; }
        }
        #endregion

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            // The text is copied exactly as typed, with no trimming or checks, so empty values are
            // accepted.
            this._resourceName = txtResourceName.Text;
            this._refName = txtResourceRefName.Text;
            this._Url = txtUrl.Text;
            this._playerCanSee = chkPlayerCanSee.Checked;
            // Setting DialogResult closes the modal form.
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // The designer already gives ButtonCancel DialogResult.Cancel, so this line sets the
            // same result again.
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
