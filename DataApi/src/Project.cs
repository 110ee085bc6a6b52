/*
 * Represents a project that is stored as an XML manifest.xml file inside a project folder and read
 * back from it. Save creates the folder when needed and calls WriteProject, which serializes the
 * whole object to a temporary file and then replaces the manifest with it. LoadProjectFromFile
 * checks that the folder exists, deserializes the manifest with empty handlers for unknown
 * content, then sets Path and calls AttachEvents on the loaded object. Path is kept out of the
 * XML, so it is known only after Save or a load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using DataApi.Collections;
using DataApi.Exceptions;

namespace DataApi
{
    [XmlRoot("project", Namespace = "")]
    public class Project
    {
        protected const string MANIFEST_FILENAME = "manifest.xml";
        string _Path = "";
        List<string> _Authors;
        BlueprintCollection bpc;
        string _ID = "";
        string _Name = "";

        public Project()
        {
            #region Logging - DEBUG
            Logger.Write("Project Object Created");
            #endregion
            bpc = new BlueprintCollection();
            // Every new project gets a fresh GUID, which is replaced whenever ID is set
            // afterwards, as the two-argument constructor and deserialization of an id element do.
            _ID = System.Guid.NewGuid().ToString();
            _Authors = new List<string>();
            AttachEvents();
        }


        /// <summary>
        /// Subscribes to the blueprint collection currently held in bpc; a collection assigned
        /// later through the Blueprints setter has no subscription unless this runs again.
        /// </summary>
        private void AttachEvents()
        {
            bpc.BluePrintAdded += new BlueprintCollection.BluePrintAddedDelegate(bpc_BluePrintAdded);
        }

        private void DetachEvents()
        { }

        void bpc_BluePrintAdded(Blueprint bp)
        { 
        }

        /// <summary>
        /// Chaining to the parameterless constructor sets up the collections and event first, then
        /// overwrites the generated ID with the given one.
        /// </summary>
        public Project(string ID, string Name)
            : this()
        {
            this.ID = ID;
            this.Name = Name;
        }
        
        #region Load Events
        /// <summary>
        /// These handlers receive notice of unknown or unreferenced XML content during loading and
        /// take no action on it.
        /// </summary>
        private static void xs_UnknownNode(object sender, XmlNodeEventArgs e)
        {
        }

        private static void xs_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
        }

        private static void xs_UnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }

        private static void xs_UnknownElement(object sender, XmlElementEventArgs e)
        {
        }
        #endregion

        [XmlElement("id")]
        public string ID { get { return _ID; } set { _ID = value; } }
        [XmlElement("name")]
        public string Name { get { return _Name; } set { _Name = value; } }

        public List<string> Authors
        {
            get { return _Authors; }
            set { _Authors = value; }
        }


        /// <summary>
        /// Excluded from serialization so the folder location is not written into the manifest;
        /// Save and LoadProjectFromFile set it.
        /// </summary>
        [XmlIgnore]
        public string Path { get { return _Path; } set { _Path = value; } }

        public BlueprintCollection Blueprints { get { return bpc; } set { bpc = value; } }

        public void Save(string path)
        {
            // An empty path throws InvalidProjectFileNameException; any other path is written to,
            // creating the folder first when it is missing.
            if (path != "")
            {

                if (Directory.Exists(path))
                {
                    // Alright to overwrite
                    WriteProject(path);

                }
                else
                {
                    // Need to create
                    Directory.CreateDirectory(path);
                    WriteProject(path);
                }

                // The stored path changes only after the write returned without throwing.
                _Path = path;
                return;
            }
            throw new InvalidProjectFileNameException(this);
        }
        private void WriteProject(string FolderPath)
        {
            string ManifestFilePath = System.IO.Path.Combine(FolderPath, MANIFEST_FILENAME);

            // Serializing to a temporary file first leaves any existing manifest in place until
            // the full XML has been written.
            string TempFile = System.IO.Path.GetTempFileName();
            XmlSerializer xs = new XmlSerializer(typeof(Project));
            XmlTextWriter xtw = new XmlTextWriter(TempFile,System.Text.Encoding.UTF8);
            
            xs.Serialize(xtw, this);
            xtw.Close();

            // File.Move throws when the destination exists, so an old manifest is deleted before
            // the move.
            if (File.Exists(ManifestFilePath))
                File.Delete(ManifestFilePath);
            File.Move(TempFile, ManifestFilePath);

        }

        public static Project LoadProjectFromFile(string FolderPath)
        {
            #region Logging - DEBUG
            Logger.Write("Loading Project from File: " + FolderPath);
            #endregion
            if (!Directory.Exists(FolderPath))
            {
                #region Logging - DEBUG
                Logger.Write("Folder \"" + FolderPath + "\" does not exist!");
                #endregion
                // A missing folder throws, while a folder without a manifest returns null at the
                // end, so callers must handle both outcomes.
                throw new ArgumentException("The Folder " + FolderPath + " must exist", "FolderPath");
            }


            string ManifestFilePath = System.IO.Path.Combine(FolderPath, MANIFEST_FILENAME);
            #region Logging - DEBUG
            Logger.Write("Path for Project Manifest File is \"" + ManifestFilePath + "\"");
            #endregion

            if (File.Exists(ManifestFilePath))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Project));

                // The stream is closed whether or not deserialization succeeds.
                FileStream fs = new FileStream(ManifestFilePath, FileMode.Open);
                XmlReader xmlR = XmlReader.Create(fs);

                //Unknown Events
                xs.UnknownElement += new XmlElementEventHandler(xs_UnknownElement);
                xs.UnknownAttribute += new XmlAttributeEventHandler(xs_UnknownAttribute);
                xs.UnreferencedObject += new UnreferencedObjectEventHandler(xs_UnreferencedObject);
                xs.UnknownNode += new XmlNodeEventHandler(xs_UnknownNode);

                Project returnProject;
                try
                {
                    // If deserialization throws, the stream is still closed by the finally block
                    // and the exception reaches the caller.
                    returnProject = (Project)xs.Deserialize(xmlR);
                }
                finally
                {
                    fs.Close();
                }

                // Path is not in the XML, so the loaded project learns its location here.
                returnProject.Path = FolderPath;
                returnProject.AttachEvents();

                return returnProject;
            }
            #region Logging - DEBUG
            Logger.Write("Path for Project Manifest File does not exist!");
            #endregion
            return null;
        }

    }
}
