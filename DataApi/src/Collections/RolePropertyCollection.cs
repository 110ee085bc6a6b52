/*
 * Keeps a role's named string properties in a dictionary, with an indexer that adds or overwrites
 * and an Add that refuses an existing name. Copy builds an independent collection with the same
 * pairs. The public GetEnumerator lets foreach walk the pairs even though the class does not
 * implement IEnumerable.
 */
using System.Collections.Generic;
using DataApi.Exceptions;
using System.Xml.Serialization;

namespace DataApi.Collections
{
    public class RolePropertyCollection
    {

        SerializableDictionary<string, string> _props;

        public RolePropertyCollection()
        {
            _props = new SerializableDictionary<string, string>();
        }

        /// <summary>
        /// Reading a missing name throws KeyNotFoundException. Writing adds the name or overwrites
        /// its value.
        /// </summary>
        public string this[string Name]
        {
            get
            {
                return _props[Name];
            }
            set
            {
                if (_props.ContainsKey(Name))
                {
                    _props[Name] = value;
                }
                else
                {
                    _props.Add(Name, value);
                }
            }
        }

        public void Add(string Name, string Value)
        {
            // Throws PropertyAlreadyExistsException for a name already present, so overwriting has
            // to go through the indexer.
            if (!_props.ContainsKey(Name))
                this[Name] = Value;
            else
                throw new PropertyAlreadyExistsException(Name);
        }

        /// <summary>
        /// A missing name is ignored.
        /// </summary>
        public void Remove(string Name)
        {
            if (_props.ContainsKey(Name))
            {
                _props.Remove(Name);
            }
        }

        /// <summary>
        /// Strings are immutable, so copying the pairs into a new dictionary keeps later changes to
        /// either collection from showing in the other.
        /// </summary>
        public RolePropertyCollection Copy()
        {
            RolePropertyCollection pc = new RolePropertyCollection();
            foreach (string k in _props.Keys)
            {
                pc.Add(k, _props[k]);
            }
            return pc;
        }

        #region IEnumerable<RoleProperty> Members

        /// <summary>
        /// Live views of the dictionary: they reflect later changes, and enumerating them throws if
        /// the dictionary is modified meanwhile.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, string>.KeyCollection Keys
        {
            get
            {
                return _props.Keys;
            }
        }
        [XmlIgnore]
        public Dictionary<string, string>.ValueCollection Values
        {
            get
            {
                return _props.Values;
            }
        }

        public Dictionary<string, string>.Enumerator GetEnumerator()
        {
            return _props.GetEnumerator();
        }
        #endregion
    }
}
