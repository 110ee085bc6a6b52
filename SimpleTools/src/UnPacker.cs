using System;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace SimpleTools
{
    public class UnPacker
    {
        string _SourceFile = "";

        string _ProjectPath = "";

        /// <summary>
        /// Constructs an instance with the name of the source file
        /// </summary>
        /// <param name="SourceFile"></param>
        public UnPacker(string SourceFile)
        {
            _SourceFile = SourceFile;
        }

        /// <summary>
        /// Unpacks a packed or "exported" project into a user selected folder.
        /// NB The folder is itself created within the specified folder, named after the SourceFile.
        /// eg, on selection of unpack in folder UnpackFiles:
        /// UnpackFiles\Sourcefilename\Sourcefilename.ecprj is created if all goes well.
        /// If a Project already exists at this location, the user is asked whether to overwrite it.
        /// </summary>
        /// <returns></returns>
        public bool UnPack()
        {
            bool retVal = false;
            // A missing package file reports an error and returns false without showing the folder
            // dialog.
            if (File.Exists(_SourceFile))
            {
                FolderBrowserDialog FBD = new FolderBrowserDialog();
                FBD.Description = "Please select a folder to unpack the project into.";
                FBD.RootFolder = Environment.SpecialFolder.Desktop;
                // Starts browsing in the configured projects folder when it exists, otherwise on
                // the desktop.
                if (Directory.Exists(Properties.Settings.Default.ProjectsFolder))
                    FBD.SelectedPath = Properties.Settings.Default.ProjectsFolder;
                else
                    FBD.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (FBD.ShowDialog() == DialogResult.OK)
                {
                    //get name of folder
                    string FolderPath = FBD.SelectedPath;

                    //get part of source file
                    string FileName = Path.GetFileNameWithoutExtension(_SourceFile);

                    //combine the above to get the name
                    FolderPath = Path.Combine(FolderPath, FileName);

                    // The project is unpacked into a subfolder named after the package file
                    // without its extension, so "Demo.zip" in "C:\P" goes to "C:\P\Demo".
                    if (Directory.Exists(FolderPath))
                    {
                        // No is the default button, so pressing Enter keeps the existing project.
                        if (MessageBox.Show("A Project of the same name already exists there. Overwrite?",
                            "Overwrite?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                            return false;
                        else
                        {
                            // The whole existing folder is deleted recursively before extraction.
                            // Files that are not in the package do not survive.
                            Directory.Delete(FolderPath, true);
                        }
                    }
                    FastZip fZip = new FastZip();
                    try
                    {
                        // The ".*" regular expression matches every entry name, so all entries are
                        // extracted.
                        fZip.ExtractZip(_SourceFile, FolderPath, ".*");
                        retVal = true;
                        // ProjectPath is only set after a successful extraction and stays empty
                        // otherwise.
                        _ProjectPath = FolderPath;
                    }
                    catch
                    {
                        Report("An error occurred whilst unpacking the Project");
                        retVal = false;
                    }
                }
                else
                    retVal = false;
            }
            else
                Report("Project Package does not exist!");
            return retVal;
        }

        private void Report(string Message)
        {
            MessageBox.Show(Message, "Problem Unpacking Project");
        }

        /// <summary>
        /// Returns the path to the project
        /// </summary>
        public string ProjectPath
        {
            get { return _ProjectPath; }
        }
    }
}
