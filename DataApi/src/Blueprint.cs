/*
 * Describes one blueprint: its identity, name, authors, a settings dictionary, and its collections
 * of structure elements, resources, roles and variables, all serialized as XML under a blueprint
 * root. Every constructor chains to the protected parameterless one, so each instance starts with
 * a fresh GUID ID, empty collections and five default properties. LoadBlueprintFromFile rebuilds
 * an instance from disk through XmlSerializer. The owning Project and FileExists are not part of
 * the XML, so the caller must set them after loading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using DataApi.Collections;
using System.Collections.Generic;

namespace DataApi
{
    /// <summary>
    /// A Blueprint consists of the following things
    /// 1) A unique ID
    /// 2) A name
    /// 3) a collection of roles
    /// 4) a collection of Resources
    /// 5) A structure of the Blueprint
    /// 6) A collection of variables
    /// The structure is divided into a master and simulation part,
    /// which are separated via NonSimulation on Element
    /// </summary>
    [Serializable, XmlRoot("blueprint")]
    public class Blueprint
    {
        #region StaticMembers
        /// <summary>
        /// Shared by all blueprints and incremented once for each construction.
        /// </summary>
        private static int idCounter = 0;
        public const string BLUEPRINT_FILE_NAME = "Blueprint.xml";

        /// <summary>
        /// Comma-separated list of the three folder names that follow, stored under the folders
        /// key.
        /// </summary>
        public const string DEFAULT_FOLDERS = "Received,Sent,Drafts";
        public const string DEFAULT_INBOX = "Received";
        public const string DEFAULT_SENT = "Sent";
        public const string DEFAULT_DRAFTS = "Drafts";
        /// <summary>
        /// Default value of the projectNameFormat property.
        /// </summary>
        public const string DEFAULT_PROJECT_NAME_FORMAT = "{CHAR_PLAYER}";
        #endregion

        #region Private backing fields
        /// <summary>
        /// Not serialized, because the Project property is marked XmlIgnore, so a loaded blueprint
        /// has no parent until one is assigned.
        /// </summary>
        private Project _Parent;
        private StructureCollection _Structure;

        protected VariableCollection _Variables;
        protected ResourceCollection _Resources;
        private RoleCollection _Roles;


        private int _DirectorySize;
        private List<string> _commentaryTags;

        protected string _Id;
        protected string _Name;
        private bool _master;
        private List<string> _Authors;
        protected bool _FileExists;

        private SerializableDictionary<string, string> _Properties;

        #endregion

        private string _mapResourceId = "";
        public string MapResourceId
        {
            get { return _mapResourceId; }
            set { _mapResourceId = value; }
        }
        /// <summary>
        /// Assigning a new dictionary replaces the five defaults added by the constructor, so keys
        /// such as INBOX exist afterwards only if the new dictionary has them.
        /// </summary>
        public SerializableDictionary<string, string> Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }
        /* for returning a parent to AD from embedment within him */
        [XmlIgnore]
        public Project Project
        {
            set
            {
                _Parent = value;
            }
            get
            {
                return _Parent;
            }
        }


        private string _Styles = "";
        public string Styles
        {
            get { return _Styles; }
            set { _Styles = value; }
        }

        private int _version;

        /// <summary>
        /// Holds week until another value is set or loaded.
        /// </summary>
        private string _period = "week";
        //A preset standard time period
        public string Period
        {
            get { return _period; }
            set { _period = value; }
        }

        #region Constructor
        /// <summary>
        /// The defaults are added with Dictionary.Add, which throws ArgumentException on a repeated
        /// key, so the five keys here must stay distinct.
        /// </summary>
        protected Blueprint()
        {
            _Id = Guid.NewGuid().ToString();
            idCounter++;
            _Structure = new StructureCollection();
            _Authors = new List<string>();
            _Variables = new VariableCollection();
            _Roles = new RoleCollection();
            _Resources = new ResourceCollection();

            _commentaryTags = new List<string>();
            _master = false;
            _Properties = new SerializableDictionary<string, string>();
            _Properties.Add("folders", DEFAULT_FOLDERS);
            _Properties.Add("INBOX", DEFAULT_INBOX);
            _Properties.Add("SENT", DEFAULT_SENT);
            _Properties.Add("DRAFTS", DEFAULT_DRAFTS);
            _Properties.Add("projectNameFormat", DEFAULT_PROJECT_NAME_FORMAT);
        }
        /// <summary>
        /// Runs the default setup first, then records the owning project.
        /// </summary>
        protected Blueprint(Project Project)
            : this()
        {
            _Parent = Project;
        }


        /// <summary>
        /// Create an empty blueprint set with Name, and all the other bits.
        /// </summary>
        /// <param name="Name"></param>
        public Blueprint(string Name)
            : this()
        {
            _Name = Name;
        }

        public Blueprint(string Name, Project Project)
            : this(Project)
        {
            _Name = Name;
        }
        #endregion

        #region BasicProperties
        public bool Master
        {
            get { return _master; }
            set { _master = value; }
        }
        public int DirectorySize
        {
            get { return _DirectorySize; }
            set { _DirectorySize = value; }
        }
        /// <summary>
        /// Starts at zero, and nothing in this class changes it.
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public string ID
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public List<string> Authors
        {
            get { return _Authors; }
            set { _Authors = value; }
        }

        /// <summary>
        /// These XmlElement names give the structure, resources and roles lowercase element names,
        /// while Variables and the other properties are written under their property names.
        /// </summary>
        [XmlElement("structure")]
        public StructureCollection Structure
        {
            get { return _Structure; }
            set { _Structure = value; }
        }
        [XmlElement("resources")]
        public ResourceCollection Resources
        {
            get { return _Resources; }
            set { _Resources = value; }
        }
        [XmlElement("roles")]
        public RoleCollection Roles
        {
            get { return _Roles; }
            set { _Roles = value; }
        }
        public VariableCollection Variables
        {
            get { return _Variables; }
            set { _Variables = value; }
        }
        /// <summary>
        /// Has no setter. XmlSerializer loads a read-only List property by adding items to the list
        /// the constructor created.
        /// </summary>
        public List<string> CommentaryTags
        {
            get { return _commentaryTags; }
        }
        /// <summary>
        /// Excluded from XML, so it is false after loading unless the caller sets it.
        /// </summary>
        [XmlIgnore]
        public bool FileExists { get { return _FileExists; } set { _FileExists = value; } }

        #endregion

        #region Load
        /// <summary>
        /// Returns null when the file does not exist. A malformed or mismatched document makes
        /// Deserialize throw InvalidOperationException.
        /// </summary>
        public static Blueprint LoadBlueprintFromFile(string filename)
        {
            if (File.Exists(filename))
            {
                XmlSerializer xs = new XmlSerializer(typeof(Blueprint));
                XmlReaderSettings settings = new XmlReaderSettings();
                // With DTDs prohibited, a document containing a DOCTYPE fails with XmlException.
                // The null resolver keeps the reader from fetching any external resource.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (StreamReader sr = new StreamReader(filename))
                using (XmlReader reader = XmlReader.Create(sr, settings))
                {
                    return (Blueprint)xs.Deserialize(reader);
                }
            }
            return null;
        }
        #endregion
    }

}
