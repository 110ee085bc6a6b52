/*
 * Reads and writes role definitions as tab-separated text, one role per line, picking the file
 * through a dialog. Import empties the shared list and fills it from the chosen file, Export
 * writes that list out, and Items lets callers read or replace it between calls. The sixth field
 * packs a role's properties as key=value pairs joined by "|".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DataApi;

namespace SimpleTools
{
    class RoleImportExporter
    {
        List<RoleDef> _items = new List<RoleDef>();

        public RoleImportExporter()
        {
        }

        public void Import()
        {
            // The list is cleared before the dialog opens, so cancelling still leaves it empty.
            _items.Clear();
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Title = "Select file containing Roles";
            OFD.InitialDirectory = Properties.Settings.Default.Libraryfolder;
            OFD.Multiselect = false;
            OFD.Filter = "Tab Separated Value|*.txt|All Files|*.*";
            OFD.FilterIndex = 3;

            if (OFD.ShowDialog() == DialogResult.Cancel)
                return;
            StreamReader reader = null;
            try
            {
                reader = File.OpenText(OFD.FileName);
                string line = reader.ReadLine();
                while (line != null)
                {
                    // Each line must have at least six tab-separated fields. A shorter line, such
                    // as a blank one, is skipped.
                    string[] split = line.Split('\t');
                    if (split.Length < 6)
                    {
                        line = reader.ReadLine();
                        continue;
                    }

                    RoleDef role = new RoleDef();

                    // Fields are read by position, and any field after the sixth is ignored.
                    role.Name = split[0];
                    role.NameVariable = split[1];
                    role.AddressVariable = split[2];
                    role.PhysicalAddressVariable = split[3];
                    role.DirectoryVariable = split[4];

                    //parse properties shortcut
                    string[] pairs = split[5].Split('|');
                    // For example "a=1|b=x=y|" gives "a=1", "b=x=y" and a trailing empty piece,
                    // which the check below skips. A non-empty piece with no "=" throws, because
                    // bits then has one element.
                    for (int i = 0; i < pairs.Length; i++)
                    {
                        if (pairs[i] != "")
                        {
                            string[] bits = pairs[i].Split(new char[] { '=' }, 2);
                            // The key ends at the first "=", and the value keeps any later "=". A
                            // duplicate key throws if Properties is a dictionary.
                            role.Properties.Add(bits[0], bits[1]);
                        }
                    }

                    _items.Add(role);

                    line = reader.ReadLine();
                }
            }
            finally
            {
                // The reader is closed even when parsing throws, and roles read before the failure
                // stay in the list.
                if (reader != null)
                    reader.Close();
            }
        }

        public void Export()
        {
            // With an empty list no dialog is shown and no file is written.
            if (_items.Count == 0)
            {
                MessageBox.Show("There are no items to export");
                return;
            }

            SaveFileDialog SFD = new SaveFileDialog();
            SFD.InitialDirectory = Properties.Settings.Default.Libraryfolder;
            SFD.Title = "Save Roles as Templates";
            SFD.Filter = "Tab Separated Value|*.txt|All Files|*.*";
            SFD.FilterIndex = 3;
            StreamWriter writer = null;

            if (SFD.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                writer = new StreamWriter(SFD.FileName);
                foreach (RoleDef r in _items)
                {
                    //create a properties string
                    StringBuilder properties = new StringBuilder();
                    // Each pair ends with "|", so the field has a trailing "|" that Import skips.
                    // A key or value holding "|", "=" or a tab would not read back the same.
                    foreach (string Key in r.Properties.Keys)
                    {
                        properties.AppendFormat("{0}={1}|", Key, r.Properties[Key]);
                    }

                    // The field order matches the order Import reads.
                    string line = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", r.Name, r.NameVariable, r.AddressVariable, r.PhysicalAddressVariable, r.DirectoryVariable, properties.ToString());
                    writer.WriteLine(line);
                }
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// List to import into, or list to export from
        /// </summary>
        public List<RoleDef> Items
        {
            get { return _items; }
            // Import clears and refills the list object set here, so the caller's own list is
            // changed in place.
            set { _items = value; }
        }
    }
}
