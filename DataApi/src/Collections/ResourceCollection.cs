/*
 * Keeps ResourceDef objects keyed by their ID string and offers lookup, add, remove and
 * enumeration over the stored values. AddResource refuses a resource whose ID is already present
 * by throwing, while the indexer setter writes the entry with no such check. ReIndexIDs rebuilds
 * the whole dictionary, renaming every resource to "RES_" plus its position and resetting the
 * static ResourceDef.IndexCounter to the number of resources.
 */
using System;
using System.Collections.Generic;
using DataApi;

namespace DataApi.Collections
{
    public class ResourceCollection:IEnumerable<ResourceDef>
    {
        SerializableDictionary<string, ResourceDef> _Resources;

        public ResourceCollection()
        {
            _Resources = new SerializableDictionary<string, ResourceDef>();
        }

        public Int32 Count { get { return _Resources.Count; } }

        public bool Contains(string ID)
        {
            return _Resources.ContainsKey(ID);
        }

        /// <summary>
        /// Scans values in dictionary enumeration order and returns the first ResourceDef whose
        /// ReferenceName equals Name, or null when none matches; it returns the resource itself,
        /// not its ID.
        /// </summary>
        public ResourceDef FindIdByName(string Name)
        {
            foreach (ResourceDef rd in _Resources.Values)
            {
                if (rd.ReferenceName == Name)
                    return rd;
            }
            return null;
        }

        /// <summary>
        /// An object that is not a ResourceDef is dropped without notice, but an ID conflict raised
        /// by AddResource still propagates, since only InvalidCastException is caught.
        /// </summary>
        public void Add(Object o)
        {
            try
            {
                ResourceDef resource = (ResourceDef)o;
                AddResource(resource);
            }
            catch (InvalidCastException)
            { }
        }

        public ResourceDef AddResource(string Name)
        {
            ResourceDef resource = new ResourceDef(Name);
            AddResource(resource);
            return resource;
        }
        public void AddResource(ResourceDef resource)
        {
            // IDs must be unique within the collection; a duplicate throws instead of overwriting
            // the existing entry.
            if (_Resources.ContainsKey(resource.ID))
                throw new Exception("Resource ID Conflict. ID already used in blueprint");
            _Resources.Add(resource.ID, resource);
        }

        /// <summary>
        /// Removing an ID that is not present does nothing.
        /// </summary>
        public void Remove(string ID)
        {
            if (_Resources.ContainsKey(ID))
                _Resources.Remove(ID);
        }

        [System.Xml.Serialization.XmlIgnore]
        public ResourceDef this[string ID]
        {
            get { return _Resources[ID]; }
            set { _Resources[ID] = value; }
        }

        #region IEnumerable<ResourceDef> Members

        public IEnumerator<ResourceDef> GetEnumerator()
        {
            return _Resources.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _Resources.Values.GetEnumerator();
        }

        #endregion

        public void ReIndexIDs()
        {
            // The values are copied out first because the dictionary is cleared and refilled under
            // new keys; for three resources the result is RES_0, RES_1, RES_2.
            List<ResourceDef> NewR = new List<ResourceDef>();
            NewR.AddRange(_Resources.Values);
            ResourceDef.IndexCounter = 0;
            int i = 0;
            _Resources.Clear();
            foreach(ResourceDef resource in NewR)
            {
                resource.ID = "RES_" + i;
                i++;
                _Resources.Add(resource.ID, resource);
            }
            // After the loop i equals the resource count, 3 in the example, so IndexCounter
            // continues from there.
            ResourceDef.IndexCounter = i;
        }
    }
}
