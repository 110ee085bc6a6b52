/*
 * Runs a project validation and shows its problems in a grouped list view, with a coloured status
 * line. A project arrives through the constructor or Validate. DoValidation clears the list,
 * builds a ProjectValidator over that project, runs it and passes it to DisplayResults.
 * DisplayResults files the project's own problems under the designer-made project group, then
 * WalkProblems recurses through child validators and adds one group per blueprint. Both methods
 * share hasCritical and hasWarnings, which pick the status text and colour, and the last validator
 * stays in v for printing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SimpleTools.Validators;

namespace SimpleTools.Validators
{
	/// <summary>
	/// Summary description for ValidationReportForm.
	/// </summary>
	public class ValidationReportForm : System.Windows.Forms.Form
	{
		#region Private Properties
		
		private object _ValidationObject;
		private ValidationType vType = ValidationType.Project;
		private IValidator v;
		
		#endregion

		private enum ValidationType
		{
			Project,
			BluePrint
		}


		/// <summary>
		/// Set by DisplayResults and WalkProblems across the whole validator tree, and reset only
		/// at the start of DisplayResults.
		/// </summary>
		private bool hasCritical = false;
		private bool hasWarnings = false;
		private IContainer components;
    private ListView ValidationResults;
    private ColumnHeader Message;
    private ColumnHeader Category;
    private ColumnHeader Severity;
    private ColumnHeader Item;
    private Label label1;
    private Label projectStatus;
    private Button btnPrint;

		#region Conctructors
		public ValidationReportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

		}

		/// <summary>
		/// Only stores the project; nothing is validated until DoValidation runs.
		/// </summary>
		public ValidationReportForm(DataApi.Project Project) : this()
		{
			vType = ValidationType.Project;
			_ValidationObject = Project;
		}

		#endregion

		#region Event Handlers

		private void ValidationReportForm_Load(object sender, System.EventArgs e)
		{
		}	

		#endregion

		#region Public Methods
		
		public void Validate(DataApi.Project Project)
		{
			vType = ValidationType.Project;
			_ValidationObject = Project;
			this.DoValidation();
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Casts _ValidationObject to a Project, so a project must have been supplied by the
		/// constructor or Validate before this runs.
		/// </summary>
		private void DoValidation()
		{
			//Clear ListView
			this.ValidationResults.Items.Clear();
			//Create a Validator
			v = new ProjectValidator((DataApi.Project)this._ValidationObject);
			//Start the Validation
			v.Validate();
			//Output the Results
			DisplayResults(v);
		}

		private void DisplayResults(IValidator v)
		{
			hasCritical = false;
			hasWarnings = false;
			foreach(Problem p in v.Problems)
			{
				ListViewItem lvi;
				lvi = this.ValidationResults.Items.Add(p.Name);
				if(p.Severity == ProblemSeverity.Critical) hasCritical = true;
				if(p.Severity == ProblemSeverity.Warning) hasWarnings = true;
				// Looked up by the name "GroupProject", which the designer gives the Project
				// group.
				lvi.Group = this.ValidationResults.Groups["GroupProject"];
				lvi.SubItems.Add(p.Message);
				lvi.SubItems.Add(p.Severity.ToString());
				lvi.SubItems.Add(p.Category);
				lvi.SubItems.Add(p.ID);
			}
			// Each child's own problems and further children are added by the recursion.
			foreach(IValidator child in v.Children)
			{
				this.WalkProblems(child);
			}

			// Critical outranks warnings: one warning plus one critical problem anywhere in the
			// tree gives the red message.
			if(hasCritical)
			{
				projectStatus.Text = "Critical Problems. This Project should not be deployed in this state.";
				projectStatus.BackColor = Color.Red;
			}
			else if(hasWarnings)
			{
				projectStatus.Text = "Some issues detected. You may wish to fix these.";
				projectStatus.BackColor = Color.Yellow;
			}
			else
			{
				projectStatus.Text = "No Critical Problems. This Project can be deployed.";
				projectStatus.BackColor = Color.Green;
			}
		}

		private void WalkProblems(IValidator v)
		{
			// Every child validator reached here is cast to BlueprintValidator, and the cast
			// throws for any other type.
			BlueprintValidator bv = (BlueprintValidator)v;
			string BpName = (bv.Blueprint.Name == "" ? "Unnamed" : bv.Blueprint.Name);
            // The group key is the blueprint ID and the header uses the name or "Unnamed". Deeper
            // children get their own flat groups rather than nested ones.
            ListViewGroup gb = this.ValidationResults.Groups.Add(bv.Blueprint.ID, "Blueprint: " + BpName);
			foreach(Problem p in v.Problems)
			{
				ListViewItem lvi;
				lvi = this.ValidationResults.Items.Add(p.Name);
				if(p.Severity == ProblemSeverity.Critical)
				{
					hasCritical = true;
				}
				if(p.Severity == ProblemSeverity.Warning)
				{
					hasWarnings = true;
				}
				lvi.Group = gb;
				lvi.SubItems.Add(p.Message);
				lvi.SubItems.Add(p.Severity.ToString());
				lvi.SubItems.Add(p.Category);
			}
			foreach(IValidator child in v.Children)
			{
				this.WalkProblems(child);
			}
		}

		private void JumpTo(string ItemName, string Category)
		{
			ProjectWindow p = (ProjectWindow)this.MdiParent;
			switch(Category.ToLower())
			{
				case "project definition":
					break;
				case "blueprint":
					break;
				case "role":
					break;
			}
		}
		#endregion

		private void StartValidation_Click(object sender, System.EventArgs e)
		{
			this.DoValidation();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// Prints from the validator kept by the latest DoValidation run, cast to
			// ProjectValidator.
			SimpleTools.IssuesPrinter ip = new SimpleTools.IssuesPrinter((ProjectValidator)v);
			ip.Print(true);
		}

		private void ValidationResults_ItemActivate(object sender, System.EventArgs e)
		{
				if(this.ValidationResults.SelectedItems.Count > 0)
				{
					foreach(ListViewItem item in this.ValidationResults.SelectedItems)
					{
							// Every row holds name, message, severity and category, so the
							// category is the fourth sub-item.
							this.JumpTo(item.Text, item.SubItems[3].Text);
					}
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
        ListViewGroup listViewGroup1 = new ListViewGroup("Project", HorizontalAlignment.Left);
        this.ValidationResults = new ListView();
        this.Item = new ColumnHeader();
        this.Message = new ColumnHeader();
        this.Severity = new ColumnHeader();
        this.Category = new ColumnHeader();
        this.label1 = new Label();
        this.projectStatus = new Label();
        this.btnPrint = new Button();
        this.SuspendLayout();
        // 
        // ValidationResults
        // 
        this.ValidationResults.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.ValidationResults.Columns.AddRange(new ColumnHeader[] {
            this.Item,
            this.Message,
            this.Severity,
            this.Category});
        this.ValidationResults.FullRowSelect = true;
        listViewGroup1.Header = "Project";
        listViewGroup1.Name = "GroupProject";
        this.ValidationResults.Groups.AddRange(new ListViewGroup[] {
            listViewGroup1});
        this.ValidationResults.Location = new Point(13, 12);
        this.ValidationResults.Name = "ValidationResults";
        this.ValidationResults.Size = new Size(441, 360);
        this.ValidationResults.TabIndex = 0;
        this.ValidationResults.UseCompatibleStateImageBehavior = false;
        this.ValidationResults.View = View.Details;
        this.ValidationResults.ItemActivate += new EventHandler(this.ValidationResults_ItemActivate);
        // 
        // Item
        // 
        this.Item.Text = "Item";
        this.Item.Width = 101;
        // 
        // Message
        // 
        this.Message.Text = "Message";
        this.Message.Width = 189;
        // 
        // Severity
        // 
        this.Severity.DisplayIndex = 3;
        this.Severity.Text = "Severity";
        this.Severity.Width = 73;
        // 
        // Category
        // 
        this.Category.DisplayIndex = 2;
        this.Category.Text = "Category";
        this.Category.Width = 73;
        // 
        // label1
        // 
        this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.label1.AutoSize = true;
        this.label1.Location = new Point(12, 383);
        this.label1.Name = "label1";
        this.label1.Size = new Size(76, 13);
        this.label1.TabIndex = 1;
        this.label1.Text = "Project Status:";
        // 
        // projectStatus
        // 
        this.projectStatus.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
        this.projectStatus.BorderStyle = BorderStyle.Fixed3D;
        this.projectStatus.Location = new Point(95, 382);
        this.projectStatus.Name = "projectStatus";
        this.projectStatus.Size = new Size(278, 21);
        this.projectStatus.TabIndex = 2;
        this.projectStatus.Text = "label2";
        // 
        // btnPrint
        // 
        this.btnPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.btnPrint.Location = new Point(379, 378);
        this.btnPrint.Name = "btnPrint";
        this.btnPrint.Size = new Size(75, 23);
        this.btnPrint.TabIndex = 3;
        this.btnPrint.Text = "Print";
        this.btnPrint.UseVisualStyleBackColor = true;
        this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
        // 
        // ValidationReportForm
        // 
        this.ClientSize = new Size(466, 412);
        this.Controls.Add(this.btnPrint);
        this.Controls.Add(this.projectStatus);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.ValidationResults);
        this.Name = "ValidationReportForm";
        this.Text = "Validation Results";
        this.Load += new EventHandler(this.ValidationReportForm_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
	}
}
