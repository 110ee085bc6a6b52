/*
 * Holds one role's settings: a name, several variable names, a shared flag, a directory value that
 * starts as "1", and a dictionary of string properties. Each instance receives a new GUID as its
 * ID, and the static idCounter rises by one on every construction.
 */
using System;
using System.Xml.Serialization;
using DataApi.Collections;

namespace DataApi
{
    public class RoleDef
    {
        static int idCounter = 0;

        string _ID;
        bool _sharedRole;
        string _name;
        string _nameVar;
        string _addvar;
        string _physVar;
        string _dirRule = "1";
        SerializableDictionary<string, string> _Props = new SerializableDictionary<string, string>();

        public RoleDef()
        {
            _ID = Guid.NewGuid().ToString();
            idCounter++;
        }

        public RoleDef(string Name)
            : this()
        {
            _name = Name;
        }

        /// <summary>
        /// Builds an independent role with the same settings but a new GUID, so the copy never
        /// shares the original's ID.
        /// </summary>
        public RoleDef Copy()
        {
            RoleDef RoleCopy = new RoleDef(this.Name);
            RoleCopy.NameVariable = this.NameVariable;
            RoleCopy.AddressVariable = this.AddressVariable;
            RoleCopy.PhysicalAddressVariable = this.PhysicalAddressVariable;
            // Entries go into the copy's own new dictionary, so adding or removing properties on
            // either role later leaves the other unchanged.
            foreach (var kvp in _Props)
            {
                if (!RoleCopy.Properties.ContainsKey(kvp.Key))
                    RoleCopy.Properties.Add(kvp.Key, kvp.Value);
            }

            RoleCopy.SharedRole = this.SharedRole;
            RoleCopy.DirectoryVariable = this.DirectoryVariable;

            return RoleCopy;
        }

        [XmlElement("ID",typeof(string))]
        public string ID { get { return _ID; } set { _ID = value; } }
        public bool SharedRole { get { return _sharedRole; } set { _sharedRole = value; } }
        [XmlElement("Name", typeof(string))]
        public string Name { get { return _name; } set { _name = value; } }        
        public string NameVariable { get { return _nameVar; } set { _nameVar = value; } }
        public string AddressVariable { get { return _addvar; } set { _addvar = value; } }
        public string PhysicalAddressVariable { get { return _physVar; } set { _physVar = value; } }
        public string DirectoryVariable { get { return _dirRule; } set { _dirRule = value; } }
        public SerializableDictionary<string, string> Properties { get { return _Props; } set { _Props = value; } }
    }
}
