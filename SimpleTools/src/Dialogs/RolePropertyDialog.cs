/*
 * Edits one role property as a name and value pair and returns both as text. The constructor first
 * fills the value list from the blueprint's variables, then puts in the given name and value. It
 * locks the name whenever one was given. OK copies both boxes into the backing fields read by the
 * properties; Cancel leaves them as empty strings.
 */
using System;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Asks for the name and value of a role property. The value list offers the blueprint's
    /// variables as "{Name}".
    /// </summary>
    public class RolePropertyDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPropertyName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboPropertyValue;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These stay "" until OK is clicked.
        /// </summary>
        private string _rolePropertyName = "";
        private string _rolePropertyValue = "";

        /// <summary>
        /// An empty Name means a new property. A non-empty Name is an existing property, whose
        /// name cannot be changed here.
        /// </summary>
        public RolePropertyDialog(string Name, string Value, Blueprint Blueprint)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // For example, variables Health and Score add "{Health}" and "{Score}". The combo box
            // stays editable, so any other value can still be typed. A null Blueprint throws here.
            foreach (VariableDef Item in Blueprint.Variables)
            {
                this.cboPropertyValue.Items.Add("{" + Item.Name + "}");
            }
            this.txtPropertyName.Text = Name;
            // Null and "" both leave the name editable. Any other name makes the box read-only, so
            // RolePropertyName returns it unchanged.
            this.txtPropertyName.ReadOnly = !String.IsNullOrEmpty(Name);
            // Text that matches no item still shows as typed.
            this.cboPropertyValue.Text = Value;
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
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboPropertyValue = new System.Windows.Forms.ComboBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Property Name:";
            // 
            // txtPropertyName
            // 
            this.txtPropertyName.Location = new System.Drawing.Point(98, 12);
            this.txtPropertyName.Name = "txtPropertyName";
            this.txtPropertyName.Size = new System.Drawing.Size(300, 20);
            this.txtPropertyName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Value:";
            // 
            // cboPropertyValue
            // 
            this.cboPropertyValue.FormattingEnabled = true;
            this.cboPropertyValue.Location = new System.Drawing.Point(98, 38);
            this.cboPropertyValue.Name = "cboPropertyValue";
            this.cboPropertyValue.Size = new System.Drawing.Size(300, 21);
            this.cboPropertyValue.TabIndex = 3;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(404, 12);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 4;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(404, 41);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // RolePropertyDialog
            // 
            this.AcceptButton = this.ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(492, 76);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPropertyName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboPropertyValue);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RolePropertyDialog";
            this.Text = "Role Property";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties

        public String RolePropertyName
        {
            get { return _rolePropertyName; }
        }

        public String RolePropertyValue
        {
            get { return _rolePropertyValue; }
        }
        #endregion

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            this._rolePropertyName = txtPropertyName.Text;
            this._rolePropertyValue = cboPropertyValue.Text;
            // The OK button has no DialogResult of its own; this assignment is what closes the
            // modal form with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

    }
}
