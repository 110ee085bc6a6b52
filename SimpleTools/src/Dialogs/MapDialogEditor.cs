/*
 * Modal form that shows a blueprint's map image in a MapEditorControl so the user can position a
 * marker for one role. The public constructor resolves the image path and preloads the marker from
 * the role's "x" and "y" properties. Clicking OK copies the control's coordinates into
 * _coordinates and closes the form with OK. Cancel leaves _coordinates at PointF.Empty, so callers
 * read Coordinates only after checking DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools.Dialogs
{
    /// <summary>
    /// Lets the user place a role's marker on the blueprint's map by clicking on it.
    /// </summary>
    public class MapDialogEditor : System.Windows.Forms.Form
    {
        private SimpleTools.Controls.MapEditorControl mapEditorControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Private, so the form is built through the public constructor, which reaches
        /// InitializeComponent through this().
        /// </summary>
        private MapDialogEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Shows the map resource of Blueprint, resolved against BlueprintFolder, with the marker at
        /// the role's "x" and "y" properties when both are set.
        /// </summary>
        public MapDialogEditor(RoleDef Role, string BlueprintFolder, Blueprint Blueprint) : this()
        {
            this.Text = "Place " + Role.Name + " on Map";

            // Stays empty when the blueprint has no usable map resource, and the empty path is
            // still handed to the control.
            string mapPath = "";
            // The ID must be non-empty and present in Resources, because the indexer on the next
            // line is used only after this check.
            if (Blueprint.MapResourceId != "" && Blueprint.Resources.Contains(Blueprint.MapResourceId))
            {
                ResourceDef resource = Blueprint.Resources[Blueprint.MapResourceId];
                // Content is resolved relative to BlueprintFolder. For example, folder C:\bp and
                // content map.png give C:\bp\map.png, and a rooted Content replaces the folder.
                mapPath = System.IO.Path.Combine(BlueprintFolder, resource.Content);
            }
            this.mapEditorControl1.SetMapImagePath(mapPath);

            // BpWindow writes these with float.ToString(), so they are read back with the current
            // culture.
            if (Role.Properties.ContainsKey("x") && Role.Properties.ContainsKey("y"))
            {
                // Both keys are required, so a role with only "x" gets no preset marker.
                // float.Parse throws FormatException on text it cannot read.
                this.mapEditorControl1.Coordinates = new PointF(float.Parse(Role.Properties["x"]), float.Parse(Role.Properties["y"]));
            }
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
            this.mapEditorControl1 = new SimpleTools.Controls.MapEditorControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mapEditorControl1
            // 
            this.mapEditorControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapEditorControl1.Location = new System.Drawing.Point(0, 0);
            this.mapEditorControl1.MarkerColour = System.Drawing.Color.Yellow;
            this.mapEditorControl1.Name = "mapEditorControl1";
            this.mapEditorControl1.Size = new System.Drawing.Size(624, 401);
            this.mapEditorControl1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ButtonOk);
            this.panel1.Controls.Add(this.ButtonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 401);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 40);
            this.panel1.TabIndex = 1;
            // 
            // ButtonOk
            // 
            this.ButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOk.Location = new System.Drawing.Point(456, 9);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 0;
            this.ButtonOk.Text = "&OK";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.Location = new System.Drawing.Point(537, 9);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // MapDialogEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.mapEditorControl1);
            this.Controls.Add(this.panel1);
            this.Name = "MapDialogEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Place Role on Map";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// PointF.Empty is (0, 0), which a cancelled dialog returns and which looks the same as a
        /// real placement at the origin.
        /// </summary>
        private PointF _coordinates = PointF.Empty;

        #region Properties

        /// <summary>
        /// Marker position in pixels of the full-size map image. Set only when OK is clicked.
        /// </summary>
        public PointF Coordinates
        {
            get { return _coordinates; }
        }
        #endregion

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            // The only point where the control's position is copied out, so moves made before a
            // Cancel are discarded.
            this._coordinates = this.mapEditorControl1.Coordinates;
            this.DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
