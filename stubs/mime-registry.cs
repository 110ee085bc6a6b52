// Stand-in for the Windows registry's MIME database (HKEY_CLASSES_ROOT\MIME\Database\Content Type),
// which ExampleResourceGenerator and MapEditorControl read. Run by mime-registry.sh under Mono's
// csharp: it writes, through Mono's own registry, a key for each content type of Debian's
// /etc/mime.types (package media-types) with its first extension, dot first, as "Extension".
using System.IO;
using Microsoft.Win32;

RegistryKey database = Registry.ClassesRoot.CreateSubKey(@"MIME\Database\Content Type");
foreach (string line in File.ReadAllLines("/etc/mime.types"))
{
    string[] fields = line.Split(new char[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
    if (fields.Length < 2 || fields[0].StartsWith("#"))
        continue;
    RegistryKey type = database.CreateSubKey(fields[0]);
    type.SetValue("Extension", "." + fields[1]);
    type.Close();
}
database.Close();
