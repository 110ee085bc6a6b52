using System;
using System.Windows.Forms;

namespace ProcessingInstructionEditorLib
{
    /// <summary>
    /// Dialog for a named formula: a name box and below it the editor for the formula. A formula
    /// that starts with "#select" is edited as a list, any other as plain text.
    /// </summary>
    public class PiEditorHost : System.Windows.Forms.Form
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVarName;
        private System.Windows.Forms.TextBox txtFormula;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;

        /// <summary>
        /// The list editor when the formula is a #select, otherwise null and the text box is used.
        /// </summary>
        private IProcessingInstruction _Editor = null;
        private string _VarName = "";
        private string _Formula = "";
        private string _LibraryFolder = "";

        public PiEditorHost()
        {
            InitializeComponent();
        }

        public PiEditorHost(string Formula)
            : this("", Formula)
        {
        }

        public PiEditorHost(string Name, string Formula)
            : this()
        {
            this.txtVarName.Text = Name;
            if (Formula.StartsWith("#select"))
            {
                // ListInstruction reads LibraryFolder through its Parent, so it sits directly in
                // this form's Controls.
                ListInstruction li = new ListInstruction(Formula);
                li.Location = this.txtFormula.Location;
                this.Controls.Add(li);
                this.txtFormula.Visible = false;
                _Editor = li;
            }
            else
            {
                this.txtFormula.Text = Formula;
            }
        }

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
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtVarName = new System.Windows.Forms.TextBox();
            this.txtFormula = new System.Windows.Forms.TextBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // txtVarName
            // 
            this.txtVarName.Location = new System.Drawing.Point(53, 12);
            this.txtVarName.Name = "txtVarName";
            this.txtVarName.Size = new System.Drawing.Size(225, 20);
            this.txtVarName.TabIndex = 1;
            // 
            // txtFormula
            // 
            this.txtFormula.Location = new System.Drawing.Point(0, 40);
            this.txtFormula.Multiline = true;
            this.txtFormula.Name = "txtFormula";
            this.txtFormula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtFormula.Size = new System.Drawing.Size(278, 271);
            this.txtFormula.TabIndex = 2;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(290, 10);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 3;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(290, 39);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 4;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // PiEditorHost
            // 
            this.AcceptButton = this.ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(377, 317);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtVarName);
            this.Controls.Add(this.txtFormula);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PiEditorHost";
            this.Text = "Edit Formula";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Properties
        public string VarName
        {
            get { return _VarName; }
        }

        public string Formula
        {
            get { return _Formula; }
        }

        /// <summary>
        /// Folder that the list editor's import and export start in.
        /// </summary>
        public string LibraryFolder
        {
            get { return _LibraryFolder; }
            set { _LibraryFolder = value; }
        }
        #endregion

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Name and formula are copied only here, so they are read after the dialog returns OK.
            this._VarName = txtVarName.Text;
            this._Formula = (_Editor != null) ? _Editor.Formula : txtFormula.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
