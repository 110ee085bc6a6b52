/*
 * Shows blueprint resources as HTML in an embedded web browser. A resource id is looked up in the
 * blueprint, and its file is read relative to BasePath. Variables are then substituted by the
 * Variabliser. Next, href/src links whose file name matches another blueprint resource are
 * rewritten to BasePath-based paths. Finally the HTML is handed to the browser as a string. A
 * blueprint must be assigned before any open, since the lookup, the selection dialog and link
 * rewriting all use it. Reload and Show Codes reopen the last id, and Home/Back/Forward pass
 * straight to the browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using SimpleTools.Validators;

namespace SimpleTools
{
    public class ResourceWebViewer : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStripContainer toolStripContainer1;
        private WebBrowser Browser;
        private ToolStrip toolStrip1;
        private ToolStripButton MainOpenResource;
        private ToolStripButton MainBack;
        private ToolStripButton MainForward;
        private ToolStripButton MainHome;
        private ToolStripButton MainReload;
        private ToolStripButton ToggleCodesBtn;
        /// <summary>
        /// Stays null until a blueprint is assigned through the constructor or the property.
        /// </summary>
        private DataApi.Blueprint _Blueprint = null;
        /// <summary>
        /// Starts empty, so Path.Combine("", "a.html") gives "a.html", which is then resolved
        /// against the process's current directory.
        /// </summary>
        private string _BasePath = "";
        /// <summary>
        /// Rebuilt each time Blueprint is set, and it carries the ShowCodes flag between opens.
        /// </summary>
        private Validators.Variabliser _variabliser;
        /// <summary>
        /// Before the first open this is still empty, and Reload or Show Codes would look up "" in
        /// the resources.
        /// </summary>
        private string _currentResourceId = "";


        #region Constructors
        public ResourceWebViewer()
        {
            InitializeComponent();           
        }

        public ResourceWebViewer(DataApi.Blueprint BluePrint) : this()
        {
            // Assigns through the property so the Variabliser is built as well.
            this.Blueprint = BluePrint;
        }
        #endregion

        #region Public Properties
        /// <remarks>
        /// The blueprint definitionss are used for navigation and
        /// Variabliser substitution
        /// </remarks>
        public DataApi.Blueprint Blueprint
        {
            get
            {
                return _Blueprint;
            }
            set
            {
                // Setting the blueprint rebuilds the substitution helper from its variables, so a
                // null blueprint throws here.
                _Blueprint = value;
                _variabliser = new Variabliser(_Blueprint.Variables);
            }
        }

        /// <summary>
        /// Write-only, and it should be set before opening because both the page path and the
        /// rewritten links are combined with it.
        /// </summary>
        public string BasePath
        {
            set
            {
                _BasePath = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loads the specified Resource (by ID)
        /// </summary>
        public void OpenResource(string ResourceId)
        {
            // The id is remembered before loading so Reload and Show Codes can reopen the same
            // resource.
            this._currentResourceId = ResourceId;
            DataApi.ResourceDef resource = _Blueprint.Resources[ResourceId];
            // Content is read as a path relative to BasePath; Path.Combine returns Content alone
            // when it is already rooted.
            string Path = System.IO.Path.Combine(this._BasePath, resource.Content);
            // Reads the whole file at once. If the file is missing this throws before DocumentText
            // is set, so the browser keeps its previous page.
            string text = System.IO.File.ReadAllText(Path);
            // The toggle state is read on every open, so changing it only shows after the page is
            // reloaded.
            _variabliser.ShowCodes = this.ToggleCodesBtn.Checked;
            string OutputText = _variabliser.Substitute(text);
            // Variables are substituted before links are rewritten, so links produced by
            // substitution are rewritten too.
            OutputText = ReplaceLinks(OutputText);
            // The HTML is given as a string, not as a file path, so the page has no folder of its
            // own to resolve relative links against.
            this.Browser.DocumentText = OutputText;
        }

        /// <summary>
        /// Allows the user to select a resource from the project.
        /// Opens in a Dialog
        /// </summary>
        public void OpenResource()
        {
            SimpleTools.Dialogs.SelectResourceDialog srd = new SimpleTools.Dialogs.SelectResourceDialog();
            srd.SelectMode = SimpleTools.Dialogs.SelectResourceDialog.SelectModeEnum.Single;
            srd.RefreshResources(_Blueprint.Resources);
            // Cancelling leaves the current page and _currentResourceId unchanged.
            if(srd.ShowDialog() == DialogResult.OK)
            {
                // Single select mode means only the first selected id is opened.
                this.OpenResource(srd.SelectedResourceIds[0]);
            }
        }
        #endregion

    
        #region Private Methods

        #region substitution
        private string ReplaceLinks(string input)
        {
            Regex r;
            //Regex to replace links; the lazy match ends each link at its own closing quote.
            r = new Regex(@"(href|src)=(""|')(.*?)(""|')");
            // For href="img/a.png" the groups are 1 = href, 2 = ", 3 = img/a.png and 4 = ".
            // Matching is case-sensitive and allows no spaces around "=". An apostrophe inside a
            // double-quoted link ends the match early.
            return r.Replace(input,EvaluateLink);
        }

        private string EvaluateLink(Match m)
        {
            string link = m.Groups[3].Value;
            // Links containing a backslash are treated as local paths already and are left
            // unchanged.
            if(link.Contains(@"\"))
            {
                return m.ToString();
            }
            // Only the file name is matched against the blueprint resources; for "img/a.png" the
            // lookup is for "a.png".
            string fname = System.IO.Path.GetFileName(link);
            
            // Returns the matching resource definition, or null when no resource has that name.
            DataApi.ResourceDef file = this._Blueprint.Resources.FindIdByName(fname);
            
            if(file == null)
            {
                return m.ToString();
            }
            
            // A matched link is rebuilt as attribute, quote, BasePath plus Content, then the
            // closing quote.
            string newLink = System.IO.Path.Combine(this._BasePath,file.Content);
            // With BasePath C:\site and Content pages\a.png, the link src='img/a.png' becomes
            // src='C:\site\pages\a.png', keeping its original quotes.
            return m.Groups[1].Value + "=" + m.Groups[2].Value+newLink
                +m.Groups[4].Value;
        }
        #endregion

        #region Browser Control methods
        /// <summary>
        /// Goes to the browser's configured home page, not to a blueprint resource.
        /// </summary>
        private void GoHome()
        {
            this.Browser.GoHome();
        }

        private void GoBack()
        {
            // The bool result from WebBrowser, false when there is no history, is ignored.
            this.Browser.GoBack();
        }


        private void GoForward()
        {
            this.Browser.GoForward();
        }

        #endregion
        #endregion
        
        #region Event Handlers
        private void MainBack_Click(object sender, System.EventArgs e)
        {
            this.GoBack();
        }

        private void MainForward_Click(object sender, System.EventArgs e)
        {
            this.GoForward();
        }

        private void MainOpenResource_Click(object sender, System.EventArgs e)
        {
            this.OpenResource();
        }

        private void MainHome_Click(object sender, System.EventArgs e)
        {
            this.GoHome();
        }

        private void MainReload_Click(object sender, System.EventArgs e)
        {
            // Rereads the file from disk, so edits to the resource file appear after a reload.
            this.OpenResource(this._currentResourceId);
        }

        private void Browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
        }

        private void ToggleCodesBtn_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click fires, so the reopen picks up
            // the new state.
            this.OpenResource(_currentResourceId);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
          // Only designer components are disposed here; the browser and toolstrip are disposed by
          // the base class as child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceWebViewer));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.Browser = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.MainOpenResource = new System.Windows.Forms.ToolStripButton();
            this.MainHome = new System.Windows.Forms.ToolStripButton();
            this.MainBack = new System.Windows.Forms.ToolStripButton();
            this.MainForward = new System.Windows.Forms.ToolStripButton();
            this.MainReload = new System.Windows.Forms.ToolStripButton();
            this.ToggleCodesBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.Browser);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(586, 427);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(586, 452);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // Browser
            // 
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.Browser.Name = "Browser";
            this.Browser.Size = new System.Drawing.Size(586, 427);
            this.Browser.TabIndex = 1;
            this.Browser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.Browser_Navigating);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainOpenResource,
            this.MainHome,
            this.MainBack,
            this.MainForward,
            this.MainReload,
            this.ToggleCodesBtn});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(460, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // MainOpenResource
            // 
            this.MainOpenResource.Image = ((System.Drawing.Image)(resources.GetObject("MainOpenResource.Image")));
            this.MainOpenResource.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MainOpenResource.Name = "MainOpenResource";
            this.MainOpenResource.Size = new System.Drawing.Size(101, 22);
            this.MainOpenResource.Text = "Open Resource";
            this.MainOpenResource.Click += new System.EventHandler(this.MainOpenResource_Click);
            // 
            // MainHome
            // 
            this.MainHome.Image = ((System.Drawing.Image)(resources.GetObject("MainHome.Image")));
            this.MainHome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MainHome.Name = "MainHome";
            this.MainHome.Size = new System.Drawing.Size(54, 22);
            this.MainHome.Text = "Home";
            this.MainHome.Click += new System.EventHandler(this.MainHome_Click);
            // 
            // MainBack
            // 
            this.MainBack.Image = ((System.Drawing.Image)(resources.GetObject("MainBack.Image")));
            this.MainBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MainBack.Name = "MainBack";
            this.MainBack.Size = new System.Drawing.Size(49, 22);
            this.MainBack.Text = "Back";
            this.MainBack.Click += new System.EventHandler(this.MainBack_Click);
            // 
            // MainForward
            // 
            this.MainForward.Image = ((System.Drawing.Image)(resources.GetObject("MainForward.Image")));
            this.MainForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MainForward.Name = "MainForward";
            this.MainForward.Size = new System.Drawing.Size(67, 22);
            this.MainForward.Text = "Forward";
            this.MainForward.Click += new System.EventHandler(this.MainForward_Click);
            // 
            // MainReload
            // 
            this.MainReload.Image = ((System.Drawing.Image)(resources.GetObject("MainReload.Image")));
            this.MainReload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MainReload.Name = "MainReload";
            this.MainReload.Size = new System.Drawing.Size(60, 22);
            this.MainReload.Text = "Reload";
            this.MainReload.Click += new System.EventHandler(this.MainReload_Click);
            // 
            // ToggleCodesBtn
            // 
            this.ToggleCodesBtn.CheckOnClick = true;
            this.ToggleCodesBtn.Image = ((System.Drawing.Image)(resources.GetObject("ToggleCodesBtn.Image")));
            this.ToggleCodesBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToggleCodesBtn.Name = "ToggleCodesBtn";
            this.ToggleCodesBtn.Size = new System.Drawing.Size(86, 22);
            this.ToggleCodesBtn.Text = "&Show Codes";
            this.ToggleCodesBtn.Click += new System.EventHandler(this.ToggleCodesBtn_Click);
            // 
            // ResourceWebViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 452);
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "ResourceWebViewer";
            this.Text = "ResourceWebViewer";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
