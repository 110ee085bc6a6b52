/*
 * A WinForms control that edits a list of strings and renders it as a select formula for the
 * processing-instruction editor. Items arrive from a formula parsed by the constructor, from text
 * typed into the box, or from a text file, and leave through Formula or an exported file. The
 * ListBox itself is the only store of items, and the Remove button's enabled state is set from
 * whether it holds any. Import and export cast Parent to PiEditorHost for their starting folder,
 * so they need the control to sit directly inside such a host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ProcessingInstructionEditorLib
{
    /// <summary>
    /// This is a list instruction.
    /// </summary>
    public partial class ListInstruction : UserControl, IProcessingInstruction
    {

        public ListInstruction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses the text between the first "(" and the next ")", taking each double-quoted run as
        /// one item; for example #select("a","b") gives the filter "a","b" and the items a and b.
        /// </summary>
        public ListInstruction(string formula) 
            : this()
        {
            int startIndex = formula.IndexOf("(");
            int endIndex = formula.IndexOf(")", startIndex + 1);
            string filter = formula.Substring(startIndex + 1, endIndex - startIndex - 1);
            Regex regex = new Regex("\"(.*?)\"", RegexOptions.Singleline);


            MatchCollection matches = regex.Matches(filter);
            string result = "";
            foreach (Match match in matches)
            {
                result = match.Groups[1].Value;
                if (result.EndsWith("\""))
                {
                    result = result.Substring(0, result.Length - 1);
                }
                if (result.StartsWith("\""))
                {
                    result = result.Substring(1);
                }
                items.Items.Add(result);
            }

            // Remove starts enabled only when parsing produced at least one item.
            if (items.Items.Count > 0)
            {
                BtnRemoveItem.Enabled = true;
            }
            else
            {
                BtnRemoveItem.Enabled = false;
            }
        }

        /// <summary>
        /// Text is added as typed, including an empty string; clearing the box readies it for the
        /// next entry.
        /// </summary>
        private void AddItem(string item)
        {
            items.Items.Add(item);
            txtNewItem.Text = "";
            BtnRemoveItem.Enabled = true;
        }

        private void RemoveItem(int Index)
        {
            if (Index >= 0)
            {
                items.Items.RemoveAt(Index);
            }

        }

        private void BtnAddItem_Click(object sender, EventArgs e)
        {
            AddItem(txtNewItem.Text);
        }

        /// <summary>
        /// With no selection the click removes nothing and only disables the button.
        /// </summary>
        private void BtnRemoveItem_Click(object sender, EventArgs e)
        {
            if (items.SelectedIndex != -1 && items.Items.Count != 0)
            {
                RemoveItem(items.SelectedIndex);
            }
            else
            {
                BtnRemoveItem.Enabled = false;
            }
        }

        /// <summary>
        /// Quotes each item and joins them with commas, so items a and b give #select("a","b") and
        /// an empty list gives #select(); this is the shape the constructor parses back.
        /// </summary>
        protected string GetFormula()
        {
            List<string> quotedItems = new List<string>();

            foreach (string itemstring in items.Items)
            {
                quotedItems.Add("\"" + itemstring + "\"");
            }

            string[] items_array = new string[quotedItems.Count];
            quotedItems.CopyTo(items_array);

            return "#select(" + String.Join(",", items_array) + ")";
        }

        public string Formula
        {
            get
            {
                return GetFormula();
            }
        }

        private void txtNewItem_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lines from the chosen file are trimmed and appended after any existing items rather than
        /// replacing them. The finally block closes the reader even when reading throws, but the
        /// exception still propagates to the caller.
        /// </summary>
        private void ImportList()
        {
            PiEditorHost ed = (PiEditorHost)this.Parent;
            openFileDialog1.InitialDirectory = ed.LibraryFolder;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {

                StreamReader sr = null;
                try
                {
                    sr = File.OpenText(openFileDialog1.FileName);

                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        items.Items.Add(line.Trim());
                        line = sr.ReadLine();
                    }
                }
                finally
                {
                    if (sr != null) sr.Close();
                }
                if (items.Items.Count > 0)
                {
                    BtnRemoveItem.Enabled = true;                   
                }
                else
                {
                    BtnRemoveItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Writes one item per line, creating or overwriting the chosen file, in the same line
        /// format that ImportList reads back.
        /// </summary>
        private void ExportList()
        {
            PiEditorHost ed = (PiEditorHost)this.Parent;
            saveFileDialog1.InitialDirectory = ed.LibraryFolder;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = null;
                try
                {
                    sw = File.CreateText(saveFileDialog1.FileName);

                    foreach (string it in items.Items)
                    {
                        sw.WriteLine(it);
                    }
                }
                finally
                {
                    if (sw != null) sw.Close();
                }                
            }
        }

        /// <summary>
        /// Pressing Enter in the text box adds its text the same way the Add Item button does.
        /// </summary>
        private void txtNewItem_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Enter))
            {
                AddItem(txtNewItem.Text);
            }
        }

        private void ListInstruction_Load(object sender, EventArgs e)
        {

        }

        private void BtnImportList_Click(object sender, EventArgs e)
        {
            ImportList();
        }

        private void BtnExportList_Click(object sender, EventArgs e)
        {
            ExportList();
        }
    }
}
