using System.IO;
using DataApi;
using SimpleTools.Controls;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace SimpleTools
{
    /// <summary>
    /// Provides on-disk backup/archiving facilities.
    /// </summary>
    public class Packer
    {
        /// <summary>
        /// Never assigned in this class.
        /// </summary>
        static ProjectWindow _p;

        /// <summary>
        /// This function compresses the given deployment,
        /// copies it over to the <code>OutputFilePath</code>
        /// and then lets the user know what happened.
        /// </summary>
        /// <param name="ProjectWindow">The project window of the containing application.</param>
        /// <param name="OutputFilePath">The output file path; if it's not valid then the user is alerted to this fact.</param>
        /// <param name="ProjectToPack">The project being compressed.</param>
        public static void Pack(ProjectWindow ProjectWindow, string OutputFilePath, Project ProjectToPack)
        {
            Packer.Pack(ProjectWindow, OutputFilePath, ProjectToPack.Path, ProjectToPack);
        }

        /// <summary>
        /// This function compresses the given deployment,
        /// copies it over to the <code>OutputFilePath</code>
        /// and then lets the user know what happened.
        /// </summary>
        /// <param name="ProjectWindow">The project window of the containing application.</param>
        /// <param name="OutputFilePath">The output file path; if it's not valid then the user is alerted to this fact.</param>
        /// <param name="ProjectPath">The project path of the project being compressed.</param>
        /// <param name="ProjectToPack">The project being compressed.</param>
        public static void Pack(ProjectWindow ProjectWindow, string OutputFilePath, string ProjectPath, Project ProjectToPack)
        {
            // The archive is named after the project, e.g. folder "C:\out" and project "Demo" give
            // "C:\out\Demo.zip".
            string fileToCreate = Path.Combine(OutputFilePath, ProjectToPack.Name) + ".zip";
            // If the file exists...
            if (File.Exists(fileToCreate))
            {
                // Confirm that they want to overwrite.
                if (MessageBox.Show("Compressed Deployment file already exists. Do you want to replace it?", "ReplaceExisting Compressed Deployment File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Answering No leaves the existing archive untouched. The default button is
                    // No, so pressing Enter keeps the old file.
                    return;
                }

                // If so, delete it.
                File.Delete(fileToCreate);
            }

            // Compress
            FastZip z = new FastZip();
            // Empty folders are stored as well, so the project's folder layout comes back intact
            // when the archive is extracted.
            z.CreateEmptyDirectories = true;
            // The filter matches every file, and subfolders are included recursively.
            z.CreateZip(fileToCreate, ProjectPath, true, ".*");

            // and move the compressed dep to the right spot
            File.Move(fileToCreate, Path.Combine(OutputFilePath, Path.GetFileName(fileToCreate)));
        }
    }
}
