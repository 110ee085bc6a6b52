/*
 * Keeps a blueprint's ordered elements in two places that must stay in step: elementTable maps
 * each element ID to its element, and a LinkedList holds the order. Additions and insertions check
 * the table first, so an ID can appear only once, then place the element in the list. Removals
 * drop the element from both. Finding the node for an ID goes from the table to the element, then
 * scans the list with Find, which compares by reference because Element does not override Equals.
 * Most changes to the order raise StructureChanged, but Clear and the indexer setter do not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataApi.Collections;
using System.Xml.Serialization;

namespace DataApi.Collections
{

	/// <summary>
	/// Represents the underlying order of this thing
	/// (for example, list lines etc)
	/// </summary>
	public class StructureCollection : IEnumerable<Element>
	{
		protected SerializableDictionary <string, Element> elementTable ;
		protected LinkedList<Element> _Structure;

		public  delegate void StructureChangedEventDelegate();
		public event EventHandler<EventArgs> StructureChanged;

		/// <summary>
		/// Only Clear writes these. StartElementId and EndElementId read the ends of the list
		/// instead.
		/// </summary>
		protected string _StartElementId = "";
		protected string _EndElementId = "";

		/// <summary>
		/// Static, so it is shared by every StructureCollection. Walk numbers from it and
		/// ReIndexIDs resets it to zero.
		/// </summary>
		private static int IndexCounter = 0;
		public StructureCollection()
			
		{
			elementTable = new SerializableDictionary<string, Element >();
			_Structure = new  LinkedList<Element>();
		}

			
		/// <summary>
		/// Each clone gets a fresh GUID from Element's constructor, so the copy keeps the order but
		/// none of the IDs. No StructureChanged subscribers are carried over, and an empty
		/// structure yields an empty collection.
		/// </summary>
		public StructureCollection Clone()
		{
			StructureCollection s = new StructureCollection();
	
			LinkedListNode<Element> node = _Structure.First;
			if (node == null)
				return s;
			LinkedListNode<Element> cloneNode = s._Structure.AddFirst(node.Value.Clone());
			s.elementTable.Add(cloneNode.Value.ID, cloneNode.Value);
			node = node.Next;

			while (node != null)
			{
				Element e = node.Value.Clone();
				s.elementTable.Add(e.ID, e);
				cloneNode = s._Structure.AddAfter(cloneNode, e);
					
				node = node.Next;
			}
			
			return s;
		}


		#region Enumerator
		public IEnumerator<Element> GetEnumerator() 
		{
			return _Structure.GetEnumerator();
		}
		
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
		{
			return _Structure.GetEnumerator();
		}

		#endregion

		[XmlIgnore]
		public int Count
		{
			get{ return _Structure.Count ; }
		}


		public void Clear()
		{
			elementTable = new SerializableDictionary<string, Element>();
			_Structure = new  LinkedList<Element>();
			_EndElementId = "";
			_StartElementId = "";
		}
		/// <summary>
		/// XmlSerializer fills IEnumerable types through a public Add such as this one. Objects
		/// that are not Element are dropped silently.
		/// </summary>
		public void Add(Object o)
		{
			try
			{
				Element e = (Element) o;
				this.AddElement(e);
			}
			catch(InvalidCastException)
			{
			}
		}
		
		public void Add(string Id, Element e) { }



		/// <summary>
		/// Returns null for an empty or unknown ID. The setter swaps the element in both the list
		/// node and the table, but keeps ElementId as the table key whatever ID the new element
		/// carries.
		/// </summary>
		public LinkedListNode<Element> this [string ElementId] 
		{
			get{
				if ( ElementId != "" && elementTable.ContainsKey(ElementId) == true )
				{
					return _Structure.Find(elementTable[ElementId]);
				}
				return null;
			}
			set{
				if ( ElementId == "" || elementTable.ContainsKey(ElementId) == false )
				{
					throw new Exception("Element does not exist");
				}
				else
				{
                    _Structure.Find(elementTable[ElementId]).Value = value.Value;
                    elementTable[ElementId] = value.Value;
				}
			}
		}
		public string EndElementId
		{
			get
			{

				// Returns null, not an empty string, when the list is empty.
				if ( _Structure.Last != null )
				{
					return _Structure.Last.Value.ID;
				}
				return null;
			}
		}

		public string StartElementId
		{
			get
			{

				if ( _Structure.First != null )
				{
					return _Structure.First.Value.ID;
				}
				return null;
			}
		}
		   
		/// <summary>
		/// A duplicate ID leaves the table and the list unchanged, yet StructureChanged is still
		/// raised.
		/// </summary>
		public void AddElement(Element Element)
		{
		    /*
			 * Add the Element to the table
			 */
			if ( AddElementToTable(Element) == true )
			{
				/*
				 * Add the Element to the end of a list
				 */
				this._Structure.AddLast(Element);
			}
		
            IssueStructureChangedEvent();
        }

		/// <summary>
		/// Returns false without storing when the ID is taken, which tells callers to skip the list
		/// insertion.
		/// </summary>
		private bool AddElementToTable(Element Element)
		{
			/*
			 * Add the Element to the table
			 */
			if ( elementTable.ContainsKey(Element.ID) == false )
			{
				elementTable.Add(Element.ID, Element);
			}
			else
			{
				//oops, already used
				return false;
			}
			return true;
		}


		/*
		 * insert methods, where Element is inserted pointwise
		 */
		public void InsertBeforeElement(Element Element, string InsertBeforePoint)
		{
			// The overload below adds the element to the table.
            InsertBeforeElement(Element, _Structure.Find(elementTable[InsertBeforePoint]).Value);
		}


        /// <summary>
        /// InsertBeforePoint must already be in the list, or Find returns null and AddBefore
        /// throws. A duplicate element ID makes the call a no-op with no event.
        /// </summary>
        public void InsertBeforeElement(Element Element, Element InsertBeforePoint)
        {
            if (AddElementToTable(Element) == true)
            {
                _Structure.AddBefore(_Structure.Find(InsertBeforePoint), Element);
                IssueStructureChangedEvent();
            }

        }


		/// <summary>
		/// An unknown InsertAfterPoint ID makes the table lookup throw KeyNotFoundException. A
		/// duplicate element ID makes the call a no-op with no event.
		/// </summary>
		public void InsertAfterElement(Element Element, string InsertAfterPoint)
		{
			if ( AddElementToTable(Element) == true)
			{
                _Structure.AddAfter(_Structure.Find(elementTable[InsertAfterPoint]), Element);
                IssueStructureChangedEvent();
			}
		}


        /// <summary>
        /// Unlike the other inserts, this one throws when the element's ID is already in use.
        /// </summary>
        public void InsertAfterElement(Element Element, Element InsertAfterPoint)
        {
            if (elementTable.ContainsKey(Element.ID) == true)
            {
                throw new Exception("ID already in use");
            }
            elementTable.Add(Element.ID, Element);

            // InsertAfterPoint must be in the list, since AddAfter needs its node.
            _Structure.AddAfter(_Structure.Find(InsertAfterPoint), Element);
            IssueStructureChangedEvent();
        }
		

		/*
		 * move and remove methods
		 */
		public void MoveLeft (Element element)
		{
			// The element must be in the list, or Find returns null and reading Previous throws.
			// Moving the first element does nothing and raises no event. Example: for A,B,C,
			// MoveLeft(C) takes B as the target, removes C to leave A,B, then inserts C before B,
			// giving A,C,B.
			LinkedListNode<Element> target = _Structure.Find(element).Previous;
			if (target == null)
				return;
			_Structure.Remove(element);
			_Structure.AddBefore(target, element);
            IssueStructureChangedEvent();
        }

		/// <summary>
		/// Works like MoveLeft in the other direction: for A,B,C, MoveRight(A) yields B,A,C. The
		/// last element stays put and raises no event.
		/// </summary>
		public void MoveRight(Element element)
		{
			LinkedListNode<Element> target = _Structure.Find(element).Next;
			if (target == null)
				return;
			_Structure.Remove(element);
			_Structure.AddAfter(target, element);
            IssueStructureChangedEvent();
        }


		/// <summary>
		/// An unknown ID makes the table lookup throw KeyNotFoundException before anything changes.
		/// </summary>
		public void RemoveElement(string ID)
		{
			/*remove element from the linked list*/
			Element Element = elementTable[ID];
				
			_Structure.Remove(Element);

			/*remove element from hash*/
			elementTable.Remove(ID);

            IssueStructureChangedEvent();
        }

		public void RemoveElement(Element Element)
		{
			RemoveElement(Element.ID);
		}
	
		
		/// <summary>
		/// Only resets the shared counter. Existing element IDs are left as they are.
		/// </summary>
		public void ReIndexIDs()
		{
			IndexCounter = 0;
		}

		/// <summary>
		/// Renames e and each element reached through NextElement to STRUCTREF_ followed by the
		/// counter. For example, a chain of three starting at zero becomes STRUCTREF_0, STRUCTREF_1
		/// and STRUCTREF_2. The elementTable keys are not updated.
		/// </summary>
		private void Walk(Element e)
		{
			e.ID = "STRUCTREF_" + IndexCounter.ToString();	
			IndexCounter++;
	
			if ( e.NextElement != null )
			Walk(e.NextElement);
		
		}

		/// <summary>
		/// Does nothing when no handler is attached.
		/// </summary>
		protected void IssueStructureChangedEvent()
		{
			if (StructureChanged != null)
				StructureChanged(this, EventArgs.Empty);

		}


	}

	

}
