/*
 * Models one node of a blueprint's structure: a GUID ID, a name, level, notes, performer, a
 * NonSimulation flag, a map from resource ID to sender, and a list of related resources. Optional
 * next and previous references link elements into a directed graph, but they are excluded from XML
 * and their setters raise no events. AddResource and RemoveResource raise ResourcesChanged only
 * when the map actually changes. Clone copies the descriptive fields under a new ID.
 */
using System;
using System.Collections.Generic;
using DataApi.Collections;
using System.Xml.Serialization;

namespace DataApi
{
    /* 
     * Elements form part of a mesh, the forward and back references 
     * form a directed graph.
     */

    [Serializable]
    public class Element
    {
        /// <summary>
        /// Shared across all elements and incremented once for each construction.
        /// </summary>
        private static int counter = 0;

        protected string _name;
        protected Element _next;
        protected Element _prev;
        protected SerializableDictionary<string, string> _resources;
        protected List<string> _relatedDocs;
        public event EventHandler NextElementChanged;
        public event EventHandler PreviousElementChanged;
        public event EventHandler ResourcesChanged;

        protected string _ID;
        protected int _Level;
        private string _notes = "";
        private string _performer = "";
        protected bool _nonSim;
        private bool _selected;

        /// <summary>
        /// Every element, including one built by Clone, starts with a new GUID ID. Loading from XML
        /// then overwrites it through the ID setter.
        /// </summary>
        public Element()
        {
            _ID = Guid.NewGuid().ToString();
            counter++;
            _resources = new SerializableDictionary<string, string>();
            _relatedDocs = new List<string>();
        }

        /// <summary>
        /// Copies Level, Name, NonSimulation, Notes and Performer. Resources, related resources,
        /// links and Selected are not carried over, and the copy's ID differs from the source's.
        /// </summary>
        public Element Clone()
        {
            Element newElement = new Element();
            newElement.Level = this.Level;
            newElement.Name = (string)this.Name.Clone();
            newElement.NonSimulation = this.NonSimulation;
            newElement.Notes = (string)this.Notes.Clone();
            newElement.Performer = (string)this.Performer.Clone();
            
            return newElement;
        }

        /// <summary>
        /// Not serialized, so a loaded element has no links until they are assigned again.
        /// Assigning does not raise NextElementChanged.
        /// </summary>
        [XmlIgnore]
        public Element NextElement
        {
            set
            {
                _next = value;
            }
            get
            {
                return _next;
            }
        }


        public string Notes
        {
                get { return this._notes; }
                set { this._notes = value; } 
        }

        public string Performer
        {
                get { return this._performer; }
                set { this._performer = value; }
        }


        /// <summary>
        /// Protected, so only this class or a subclass can raise the link events. The link property
        /// setters do not call these methods.
        /// </summary>
        protected void RaisePreviousElementChanged()
        {
            if (PreviousElementChanged != null)
                PreviousElementChanged(this, EventArgs.Empty);

        }

        protected void RaiseNextElementChanged()
        {
            if (NextElementChanged != null)
                NextElementChanged(this, EventArgs.Empty);
        }


        [XmlIgnore]
        public Element PreviousElement
        {
            set
            {
                _prev = value;
            }
            get
            {
                return _prev;

            }
        }


        /// <summary>
        /// Keys are resource IDs and values are the sender passed to AddResource. Replacing the
        /// dictionary through the setter raises no ResourcesChanged.
        /// </summary>
        public SerializableDictionary<string, string> Resources
        {
            get { return _resources; }
            set { _resources = value; }
        }

        public List<string> RelatedResources
        {
            get
            {
                return _relatedDocs;
            }
            set
            {
                _relatedDocs = value;
            }
        }
        public string Name
        {
            set
            {
                _name = value;
            }
            get
            {
                return _name;
            }
        }

        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public int Level
        {
            set
            {
                _Level = value;
            }
            get
            {
                return _Level;
            }
        }

        /// <summary>
        /// This flag splits the structure into its master and simulation parts, as the Blueprint
        /// class summary describes.
        /// </summary>
        public bool NonSimulation
        {
            get
            {
                return _nonSim;
            }
            set
            {
                _nonSim = value;
            }
        }	

        /*
         * Resource methods
         */

        public void AddResource(string ResourceId, string Sender)
        {
            // A resource ID already present throws before the event, so subscribers hear only of
            // real additions.
            if (!_resources.ContainsKey(ResourceId))
            {
                _resources.Add(ResourceId, Sender);
            }
            else
            {
                throw new Exception("Defined Resource Already Exists");
            }
            if (ResourcesChanged != null)
                ResourcesChanged(this, EventArgs.Empty);
        }

        public void RemoveResource(string ResourceId )
        {
            // A missing ID is ignored and raises no event.
            if (_resources.ContainsKey(ResourceId))
            {
                _resources.Remove(ResourceId);
                if (ResourcesChanged != null)
                    ResourcesChanged(this, EventArgs.Empty);
            }
     
        }

        /// <summary>
        /// Excluded from XML, so selection is not saved with the element.
        /// </summary>
        [XmlIgnore]
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }
    }
}
