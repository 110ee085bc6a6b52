/*
 * A modal dialog for editing a resource's reference name. When it is opened with a ResourceDef,
 * the title, ID and name box are filled from that resource. OK copies the box text into RefName
 * and closes with DialogResult.OK, and Cancel closes with DialogResult.Cancel. Callers read ID and
 * RefName after ShowDialog returns. The dialog itself never sets Url or PlayerCanSee.
 */
using System;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools.Dialogs
{
	/// <summary>
	/// Summary description for UserCreatedResourceDialog.
	/// </summary>
	public class UserCreatedResourceDialog : System.Windows.Forms.Form
	{
		private bool _playerCanSee;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtResourceRefName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button ButtonOk;
		private System.Windows.Forms.Button ButtonCancel;


		public UserCreatedResourceDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Chains to the parameterless constructor first, so the controls exist before the name box
		/// is filled.
		/// </summary>
		public UserCreatedResourceDialog(ResourceDef Resource) : this()
		{
			this.Text = "Edit Resource #" + Resource.ID;
			_ID = Resource.ID;
			// Only the box is filled here, not _refName, so RefName stays empty until OK is
			// pressed unless a caller sets it.
			this.txtResourceRefName.Text = Resource.ReferenceName;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtResourceRefName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.ButtonOk = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtResourceRefName
			// 
			this.txtResourceRefName.Location = new System.Drawing.Point(105, 12);
			this.txtResourceRefName.Name = "txtResourceRefName";
			this.txtResourceRefName.Size = new System.Drawing.Size(381, 20);
			this.txtResourceRefName.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 15);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(87, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Resource Name:";
			// 
			// ButtonOk
			// 
			this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			// UserCreatedResourceDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(580, 76);
			this.Controls.Add(this.txtResourceRefName);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.ButtonOk);
			this.Controls.Add(this.ButtonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "UserCreatedResourceDialog";
			this.Text = "User Created Resource Dialog";
			this.Load += new System.EventHandler(this.UrlResourceDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private string _ID="";
		private string _Url="";
		private string _refName="";


		private void UrlResourceDialog_Load(object sender, System.EventArgs e)
		{
		
		}

		#region Properties

		/// <summary>
		/// Resource identifier ( used to index the contents into a collection)
		/// </summary>
		public String ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		/// <summary>
		/// Url pointer to the resource itself.
		/// </summary>
		public String Url
		{
			get {return _Url;}
			set {_Url = value;}
		}

		public String RefName
		{
			get {return _refName;}
			set {_refName = value;}
		}

		public bool PlayerCanSee
		{
			get {return _playerCanSee;}
			set {_playerCanSee = value;}
		}
		#endregion

		private void ButtonOk_Click(object sender, System.EventArgs e)
		{

			// RefName takes the box text only on OK, so a cancelled dialog leaves RefName
			// unchanged.
			this._refName = txtResourceRefName.Text;

			// The button's own DialogResult is Cancel, and WinForms applies it before raising
			// Click. This assignment runs afterwards and is what makes the result OK and closes
			// the modal form.
			this.DialogResult =  DialogResult.OK;


		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult =  DialogResult.Cancel;
		}

	}
}
