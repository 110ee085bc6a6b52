/*
 * Edits the application settings held in Properties.Settings.Default. The constructor copies each
 * stored value into its control. The two Browse buttons share one FolderBrowserDialog, opening it
 * at the matching text box's path and writing back only a confirmed choice. OK writes every
 * control back, turns the tag lines into a StringCollection, calls Save and closes with
 * DialogResult.OK. Cancel closes without writing, so the stored settings stay as they were. No
 * AcceptButton or CancelButton is set, so only the two buttons close the form this way.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace SimpleTools
{
    /// <summary>
    /// Edits the user settings. OK saves them through Properties.Settings.Default; Cancel saves
    /// nothing.
    /// </summary>
    public class SettingsWindow : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label LabelProjectsFolder;
        private System.Windows.Forms.TextBox TextProjectsFolder;
        private System.Windows.Forms.Button ButtonBrowseProjectsFolder;
        private System.Windows.Forms.CheckBox CheckAlwaysStartInProjectFolder;
        private System.Windows.Forms.Label LabelLibraryFolder;
        private System.Windows.Forms.TextBox TextLibraryFolder;
        private System.Windows.Forms.Button ButtonBrowseLibraryFolder;
        private System.Windows.Forms.Label LabelCommentaryTags;
        private System.Windows.Forms.Label LabelCommentaryTagsHint;
        private System.Windows.Forms.TextBox TextCommentaryTags;
        private System.Windows.Forms.Label LabelFocusHighlightInterval;
        private System.Windows.Forms.NumericUpDown NumericFocusHighlightInterval;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SettingsWindow()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Reads from the same settings object that ButtonOk_Click writes to.
            Properties.Settings settings = Properties.Settings.Default;
            this.TextProjectsFolder.Text = settings.ProjectsFolder;
            this.CheckAlwaysStartInProjectFolder.Checked = settings.AlwaysStartInProjectFolder;
            this.TextLibraryFolder.Text = settings.Libraryfolder;
            // The StringCollection is copied into an array of exactly Count entries so it can fill
            // the box's Lines, one tag a line.
            string[] tags = new string[settings.DefaultCommentaryTags.Count];
            settings.DefaultCommentaryTags.CopyTo(tags, 0);
            this.TextCommentaryTags.Lines = tags;
            // NumericUpDown.Value throws if the number lies outside Minimum..Maximum. Here that
            // range is 0 (the default Minimum) to int.MaxValue, so a negative stored interval
            // would throw.
            this.NumericFocusHighlightInterval.Value = settings.FocusHightlightInterval;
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
            this.LabelProjectsFolder = new System.Windows.Forms.Label();
            this.TextProjectsFolder = new System.Windows.Forms.TextBox();
            this.ButtonBrowseProjectsFolder = new System.Windows.Forms.Button();
            this.CheckAlwaysStartInProjectFolder = new System.Windows.Forms.CheckBox();
            this.LabelLibraryFolder = new System.Windows.Forms.Label();
            this.TextLibraryFolder = new System.Windows.Forms.TextBox();
            this.ButtonBrowseLibraryFolder = new System.Windows.Forms.Button();
            this.LabelCommentaryTags = new System.Windows.Forms.Label();
            this.LabelCommentaryTagsHint = new System.Windows.Forms.Label();
            this.TextCommentaryTags = new System.Windows.Forms.TextBox();
            this.LabelFocusHighlightInterval = new System.Windows.Forms.Label();
            this.NumericFocusHighlightInterval = new System.Windows.Forms.NumericUpDown();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NumericFocusHighlightInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelProjectsFolder
            // 
            this.LabelProjectsFolder.AutoSize = true;
            this.LabelProjectsFolder.Location = new System.Drawing.Point(12, 15);
            this.LabelProjectsFolder.Name = "LabelProjectsFolder";
            this.LabelProjectsFolder.Size = new System.Drawing.Size(82, 13);
            this.LabelProjectsFolder.TabIndex = 0;
            this.LabelProjectsFolder.Text = "Projects Folder:";
            // 
            // TextProjectsFolder
            // 
            this.TextProjectsFolder.Location = new System.Drawing.Point(170, 12);
            this.TextProjectsFolder.Name = "TextProjectsFolder";
            this.TextProjectsFolder.Size = new System.Drawing.Size(220, 20);
            this.TextProjectsFolder.TabIndex = 1;
            // 
            // ButtonBrowseProjectsFolder
            // 
            this.ButtonBrowseProjectsFolder.Location = new System.Drawing.Point(396, 10);
            this.ButtonBrowseProjectsFolder.Name = "ButtonBrowseProjectsFolder";
            this.ButtonBrowseProjectsFolder.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseProjectsFolder.TabIndex = 2;
            this.ButtonBrowseProjectsFolder.Text = "Browse...";
            this.ButtonBrowseProjectsFolder.UseVisualStyleBackColor = true;
            this.ButtonBrowseProjectsFolder.Click += new System.EventHandler(this.ButtonBrowseProjectsFolder_Click);
            // 
            // CheckAlwaysStartInProjectFolder
            // 
            this.CheckAlwaysStartInProjectFolder.AutoSize = true;
            this.CheckAlwaysStartInProjectFolder.Location = new System.Drawing.Point(170, 38);
            this.CheckAlwaysStartInProjectFolder.Name = "CheckAlwaysStartInProjectFolder";
            this.CheckAlwaysStartInProjectFolder.Size = new System.Drawing.Size(178, 17);
            this.CheckAlwaysStartInProjectFolder.TabIndex = 3;
            this.CheckAlwaysStartInProjectFolder.Text = "Always start in projects folder";
            this.CheckAlwaysStartInProjectFolder.UseVisualStyleBackColor = true;
            // 
            // LabelLibraryFolder
            // 
            this.LabelLibraryFolder.AutoSize = true;
            this.LabelLibraryFolder.Location = new System.Drawing.Point(12, 67);
            this.LabelLibraryFolder.Name = "LabelLibraryFolder";
            this.LabelLibraryFolder.Size = new System.Drawing.Size(73, 13);
            this.LabelLibraryFolder.TabIndex = 4;
            this.LabelLibraryFolder.Text = "Library Folder:";
            // 
            // TextLibraryFolder
            // 
            this.TextLibraryFolder.Location = new System.Drawing.Point(170, 64);
            this.TextLibraryFolder.Name = "TextLibraryFolder";
            this.TextLibraryFolder.Size = new System.Drawing.Size(220, 20);
            this.TextLibraryFolder.TabIndex = 5;
            // 
            // ButtonBrowseLibraryFolder
            // 
            this.ButtonBrowseLibraryFolder.Location = new System.Drawing.Point(396, 62);
            this.ButtonBrowseLibraryFolder.Name = "ButtonBrowseLibraryFolder";
            this.ButtonBrowseLibraryFolder.Size = new System.Drawing.Size(75, 23);
            this.ButtonBrowseLibraryFolder.TabIndex = 6;
            this.ButtonBrowseLibraryFolder.Text = "Browse...";
            this.ButtonBrowseLibraryFolder.UseVisualStyleBackColor = true;
            this.ButtonBrowseLibraryFolder.Click += new System.EventHandler(this.ButtonBrowseLibraryFolder_Click);
            // 
            // LabelCommentaryTags
            // 
            this.LabelCommentaryTags.AutoSize = true;
            this.LabelCommentaryTags.Location = new System.Drawing.Point(12, 93);
            this.LabelCommentaryTags.Name = "LabelCommentaryTags";
            this.LabelCommentaryTags.Size = new System.Drawing.Size(133, 13);
            this.LabelCommentaryTags.TabIndex = 7;
            this.LabelCommentaryTags.Text = "Default Commentary Tags:";
            // 
            // LabelCommentaryTagsHint
            // 
            this.LabelCommentaryTagsHint.AutoSize = true;
            this.LabelCommentaryTagsHint.Location = new System.Drawing.Point(12, 110);
            this.LabelCommentaryTagsHint.Name = "LabelCommentaryTagsHint";
            this.LabelCommentaryTagsHint.Size = new System.Drawing.Size(80, 13);
            this.LabelCommentaryTagsHint.TabIndex = 8;
            this.LabelCommentaryTagsHint.Text = "(one tag a line)";
            // 
            // TextCommentaryTags
            // 
            this.TextCommentaryTags.AcceptsReturn = true;
            this.TextCommentaryTags.Location = new System.Drawing.Point(170, 90);
            this.TextCommentaryTags.Multiline = true;
            this.TextCommentaryTags.Name = "TextCommentaryTags";
            this.TextCommentaryTags.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextCommentaryTags.Size = new System.Drawing.Size(220, 100);
            this.TextCommentaryTags.TabIndex = 9;
            // 
            // LabelFocusHighlightInterval
            // 
            this.LabelFocusHighlightInterval.AutoSize = true;
            this.LabelFocusHighlightInterval.Location = new System.Drawing.Point(12, 201);
            this.LabelFocusHighlightInterval.Name = "LabelFocusHighlightInterval";
            this.LabelFocusHighlightInterval.Size = new System.Drawing.Size(148, 13);
            this.LabelFocusHighlightInterval.TabIndex = 10;
            this.LabelFocusHighlightInterval.Text = "Focus Highlight Interval (ms):";
            // 
            // NumericFocusHighlightInterval
            // 
            this.NumericFocusHighlightInterval.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.NumericFocusHighlightInterval.Location = new System.Drawing.Point(170, 199);
            this.NumericFocusHighlightInterval.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NumericFocusHighlightInterval.Name = "NumericFocusHighlightInterval";
            this.NumericFocusHighlightInterval.Size = new System.Drawing.Size(80, 20);
            this.NumericFocusHighlightInterval.TabIndex = 11;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Location = new System.Drawing.Point(315, 235);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 12;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(396, 235);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 13;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // SettingsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 270);
            this.Controls.Add(this.LabelProjectsFolder);
            this.Controls.Add(this.TextProjectsFolder);
            this.Controls.Add(this.ButtonBrowseProjectsFolder);
            this.Controls.Add(this.CheckAlwaysStartInProjectFolder);
            this.Controls.Add(this.LabelLibraryFolder);
            this.Controls.Add(this.TextLibraryFolder);
            this.Controls.Add(this.ButtonBrowseLibraryFolder);
            this.Controls.Add(this.LabelCommentaryTags);
            this.Controls.Add(this.LabelCommentaryTagsHint);
            this.Controls.Add(this.TextCommentaryTags);
            this.Controls.Add(this.LabelFocusHighlightInterval);
            this.Controls.Add(this.NumericFocusHighlightInterval);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.NumericFocusHighlightInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void ButtonBrowseProjectsFolder_Click(object sender, System.EventArgs e)
        {
            // Seeding SelectedPath with the current text opens the browser at that folder.
            this.folderBrowserDialog1.SelectedPath = this.TextProjectsFolder.Text;
            // If the browser is cancelled, the text box keeps its old value.
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.TextProjectsFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void ButtonBrowseLibraryFolder_Click(object sender, System.EventArgs e)
        {
            // Same shared dialog as for the projects folder, seeded from the library path instead.
            this.folderBrowserDialog1.SelectedPath = this.TextLibraryFolder.Text;
            if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.TextLibraryFolder.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            // Every field is assigned before the single Save below, so Save persists all of them
            // together.
            Properties.Settings settings = Properties.Settings.Default;
            settings.ProjectsFolder = this.TextProjectsFolder.Text;
            settings.AlwaysStartInProjectFolder = this.CheckAlwaysStartInProjectFolder.Checked;
            settings.Libraryfolder = this.TextLibraryFolder.Text;
            // One tag a line; blank lines are skipped.
            StringCollection tags = new StringCollection();
            foreach (string line in this.TextCommentaryTags.Lines)
            {
                // Whitespace-only lines count as blank, and kept tags are stored trimmed. For
                // example, lines " a ", "   " and "b" store "a" and "b". Duplicate tags are kept.
                if (line.Trim() != "")
                {
                    tags.Add(line.Trim());
                }
            }
            settings.DefaultCommentaryTags = tags;
            // The control's range is 0 to int.MaxValue, so the cast from decimal always fits in an
            // int.
            settings.FocusHightlightInterval = (int)this.NumericFocusHighlightInterval.Value;
            // Save writes the values to the settings store; without it the changes last only for
            // this run.
            settings.Save();

            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written back, and the values loaded into the controls are discarded.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
