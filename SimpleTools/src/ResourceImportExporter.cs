using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools
{
    /// <summary>
    /// Reads and writes resources as tab separated lines, one resource a line: name, reference
    /// name, content type, content and whether the player can see it.
    /// </summary>
    class ResourceImportExporter
    {
        List<ResourceDef> _items = new List<ResourceDef>();

        public void Import()
        {
            _items.Clear();
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Title = "Select file containing Resources";
            OFD.InitialDirectory = Properties.Settings.Default.Libraryfolder;
            OFD.Filter = "Tab Separated Value|*.txt|All Files|*.*";

            if (OFD.ShowDialog() != DialogResult.OK)
                return;
            foreach (string line in File.ReadAllLines(OFD.FileName))
            {
                // Each imported resource gets a new ID.
                string[] split = line.Split('\t');
                ResourceDef r = new ResourceDef(split[0]);
                r.ReferenceName = split[1];
                r.ContentType = split[2];
                r.Content = split[3];
                r.PlayerVisible = bool.Parse(split[4]);
                _items.Add(r);
            }
        }

        public void Export()
        {
            if (_items.Count == 0)
            {
                MessageBox.Show("There are no items to export");
                return;
            }

            SaveFileDialog SFD = new SaveFileDialog();
            SFD.InitialDirectory = Properties.Settings.Default.Libraryfolder;
            SFD.Title = "Save Resources as Templates";
            SFD.Filter = "Tab Separated Value|*.txt|All Files|*.*";

            if (SFD.ShowDialog() != DialogResult.OK)
                return;
            List<string> lines = new List<string>();
            foreach (ResourceDef r in _items)
            {
                lines.Add(string.Format("{0}\t{1}\t{2}\t{3}\t{4}", r.Name, r.ReferenceName, r.ContentType, r.Content, r.PlayerVisible));
            }
            File.WriteAllLines(SFD.FileName, lines.ToArray());
        }

        /// <summary>
        /// List to import into, or list to export from
        /// </summary>
        public List<ResourceDef> Items
        {
            get { return _items; }
            set { _items = value; }
        }
    }
}
