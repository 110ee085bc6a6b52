/*
 * Describes one asset: a GUID ID, a display name, a reference name, a content type, content, a
 * player-visibility flag and a list of tags. A new resource is named after its own ID until a name
 * is given. Tags are exchanged as a comma-separated string through SetTags and GetTags. Copy makes
 * a duplicate with a new ID.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using DataApi.Collections;

namespace DataApi
{
    /// <summary>
    /// Info about a particular media file in assets directory
    /// </summary>
    [XmlRoot("ResourceDef")]
    public class ResourceDef
    {
        #region Static class members

        /// <summary>
        /// Shared by all resources and incremented once for each construction. IndexCounter reads
        /// and overwrites it.
        /// </summary>
        private static int idCounter = 0;
        public static int IndexCounter
        {
            get { return idCounter; }
            set { idCounter = value; }
        }
        #endregion

        #region Public Properties
        private string _Id = "";

        private string _name= "";

        private string _refName = "";

        private string _contenttype;

        private string _content = "";

        public string ID
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string ReferenceName
        {
            get { return _refName; }
            set { _refName = value; }
        }
        public string ContentType
        {
            get { return _contenttype; }
            set { _contenttype = value; }
        }
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// Creator and Icon return fixed values and their setters discard input, so Copy cannot
        /// carry them over.
        /// </summary>
        public string Creator
        {
            get { return "Not Implemented"; }
            set { }
        }
        public string Icon
        {
            get { return ""; }
            set { }
        }

        private bool _playervisible;
        public bool PlayerVisible
        {
            get { return _playervisible; }
            set { _playervisible = value; }
        }
        #endregion
        private List<string> _tags = new List<string>();

        public List<string> Tags
        {
            get { return _tags; }
        }

        /// <summary>
        /// Appends each comma-separated part not already present, without trimming. For example,
        /// SetTags("x,y") then SetTags("y, z") leaves x, y and " z", and GetTags then returns "x,y,
        /// z". Existing tags are never removed here.
        /// </summary>
        public void SetTags(string tagstring)
        {
            string[] tags = tagstring.Split(',');
            foreach (string t in tags)
                if (!_tags.Contains(t)) _tags.Add(t);
        }
        public string GetTags()
        {
            return string.Join(",", _tags.ToArray());
        }

        #region Constructors
        public ResourceDef()
        {
            _Id = Guid.NewGuid().ToString();
            idCounter++;
            // Until a name is assigned, the name equals the GUID ID.
            _name = _Id;
        }
        public ResourceDef(string Name):this()
        {
            _name = Name;
        }
        /// <summary>
        /// The copy gets a new GUID ID and starts with no tags.
        /// </summary>
        public ResourceDef Copy()
        {
            ResourceDef r = new ResourceDef(this.Name);
            r.ReferenceName = this.ReferenceName;
            r.Icon = this.Icon;
            r.Creator = this.Creator;
            r.ContentType = this.ContentType;
            r.Content = this.Content;
            r.PlayerVisible = this.PlayerVisible;
            return r;
        }
        #endregion

    }

}
