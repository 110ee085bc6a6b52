namespace ProcessingInstructionEditorLib
{
    partial class ListInstruction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.items = new System.Windows.Forms.ListBox();
            this.btnUpdateItem = new System.Windows.Forms.Button();
            this.BtnRemoveItem = new System.Windows.Forms.Button();
            this.txtNewItem = new System.Windows.Forms.TextBox();
            this.BtnImportList = new System.Windows.Forms.Button();
            this.BtnExportList = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // items
            // 
            this.items.FormattingEnabled = true;
            this.items.Location = new System.Drawing.Point(9, 36);
            this.items.Name = "items";
            this.items.Size = new System.Drawing.Size(180, 225);
            this.items.TabIndex = 1;
            // 
            // btnUpdateItem
            // 
            this.btnUpdateItem.Location = new System.Drawing.Point(195, 4);
            this.btnUpdateItem.Name = "btnUpdateItem";
            this.btnUpdateItem.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateItem.TabIndex = 2;
            this.btnUpdateItem.Text = "&Add Item";
            this.btnUpdateItem.UseVisualStyleBackColor = true;
            this.btnUpdateItem.Click += new System.EventHandler(this.BtnAddItem_Click);
            // 
            // BtnRemoveItem
            // 
            this.BtnRemoveItem.Location = new System.Drawing.Point(195, 36);
            this.BtnRemoveItem.Name = "BtnRemoveItem";
            this.BtnRemoveItem.Size = new System.Drawing.Size(75, 23);
            this.BtnRemoveItem.TabIndex = 3;
            this.BtnRemoveItem.Text = "&Remove Item";
            this.BtnRemoveItem.UseVisualStyleBackColor = true;
            this.BtnRemoveItem.Click += new System.EventHandler(this.BtnRemoveItem_Click);
            // 
            // txtNewItem
            // 
            this.txtNewItem.Location = new System.Drawing.Point(9, 6);
            this.txtNewItem.Name = "txtNewItem";
            this.txtNewItem.Size = new System.Drawing.Size(180, 20);
            this.txtNewItem.TabIndex = 0;
            this.txtNewItem.TextChanged += new System.EventHandler(this.txtNewItem_TextChanged);
            this.txtNewItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewItem_KeyDown);
            // 
            // BtnImportList
            // 
            this.BtnImportList.Location = new System.Drawing.Point(196, 211);
            this.BtnImportList.Name = "BtnImportList";
            this.BtnImportList.Size = new System.Drawing.Size(75, 23);
            this.BtnImportList.TabIndex = 4;
            this.BtnImportList.Text = "Import...";
            this.BtnImportList.UseVisualStyleBackColor = true;
            this.BtnImportList.Click += new System.EventHandler(this.BtnImportList_Click);
            // 
            // BtnExportList
            // 
            this.BtnExportList.Location = new System.Drawing.Point(196, 238);
            this.BtnExportList.Name = "BtnExportList";
            this.BtnExportList.Size = new System.Drawing.Size(75, 23);
            this.BtnExportList.TabIndex = 5;
            this.BtnExportList.Text = "Export...";
            this.BtnExportList.UseVisualStyleBackColor = true;
            this.BtnExportList.Click += new System.EventHandler(this.BtnExportList_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ListInstruction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnExportList);
            this.Controls.Add(this.BtnImportList);
            this.Controls.Add(this.txtNewItem);
            this.Controls.Add(this.BtnRemoveItem);
            this.Controls.Add(this.btnUpdateItem);
            this.Controls.Add(this.items);
            this.Name = "ListInstruction";
            this.Size = new System.Drawing.Size(278, 271);
            this.Load += new System.EventHandler(this.ListInstruction_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox items;
        private System.Windows.Forms.Button btnUpdateItem;
        private System.Windows.Forms.Button BtnRemoveItem;
        private System.Windows.Forms.TextBox txtNewItem;
        private System.Windows.Forms.Button BtnImportList;
        private System.Windows.Forms.Button BtnExportList;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
