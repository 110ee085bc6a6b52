/*
 * Holds blueprints keyed by their ID and announces additions and removals through BluePrintAdded
 * and BluePrintRemoved. AddBluePrint rejects a second blueprint with the same ID before storing
 * anything, and raises the event only after the store. Removal raises its event only when the ID
 * was present. The indexer setter writes straight into the dictionary and raises neither event.
 */
using System;
using System.Collections.Generic;

namespace DataApi.Collections
{
	[Serializable]
	public class BlueprintCollection : IEnumerable<Blueprint>
	{
		public delegate   void BluePrintAddedDelegate(Blueprint bp);
		public delegate void BluePrintRemovedDelegate (Blueprint bp);

		private Dictionary<string, Blueprint> _bps;

		public BlueprintCollection()
		{
			_bps = new Dictionary<string, Blueprint>();
		}

        public int Count()
        {
            return _bps.Count;
        }

        public bool Contains(string ID)
        {
            return _bps.ContainsKey(ID);
        }

		/// <summary>
		/// The InvalidCastException is caught, so an object that is not a Blueprint is dropped
		/// silently.
		/// </summary>
		public void Add(Object o)
		{
			try
			{
				Blueprint b = (Blueprint) o;
				this.AddBluePrint(b);
			}
			catch(InvalidCastException)
			{
			}
		}

		/// <summary>
		/// Builds a blueprint with a fresh GUID ID and the default properties, adds it, and returns
		/// it so the caller can fill it in.
		/// </summary>
		public Blueprint AddBluePrint(string Name)
		{

			Blueprint bp = new Blueprint(Name);
			
			this.AddBluePrint(bp);

			return bp;
		}

		public event BluePrintAddedDelegate BluePrintAdded;
		
		public void AddBluePrint(Blueprint bp)
		{


			// A duplicate ID throws before anything is stored, so subscribers never see the same
			// blueprint added twice.
			if ( _bps.ContainsKey(bp.ID) == true )
			{
				throw new Exception("Blueprint already added to project");
			}

            _bps.Add(bp.ID, bp);
	
			RaiseBluePrintAddedEvent(bp);
		}
		public event BluePrintRemovedDelegate BluePrintRemoved;

		public void RemoveBluePrint(string BluePrintId)
		{
			if ( _bps.ContainsKey(BluePrintId))
			{
                Blueprint bp = _bps[BluePrintId];
                
				_bps.Remove(BluePrintId);
                
				RaiseBluePrintRemovedEvent(bp);
			}
		}

		/// <summary>
		/// Reading an unknown ID throws KeyNotFoundException. Writing adds or replaces without the
		/// duplicate check and without raising either event.
		/// </summary>
		public Blueprint this [string BluePrintId] 
		{
			get{
				return _bps[BluePrintId];
			}
			set{
				_bps[BluePrintId] = value;
			}
		}
		/// <summary>
		/// Public, so callers can raise the event themselves. With no subscribers it does nothing.
		/// </summary>
		public void RaiseBluePrintAddedEvent(Blueprint b)
		{
			if ( BluePrintAdded != null )
			{
				BluePrintAdded(b);
			}
		}
		public void RaiseBluePrintRemovedEvent(Blueprint b)
		{
			if ( BluePrintRemoved != null )
			{
				BluePrintRemoved(b);
			}
		}


		#region IEnumerable<Blueprint> Members

		/// <summary>
		/// Order follows the dictionary's values, which is not guaranteed to match insertion order.
		/// </summary>
		public IEnumerator<Blueprint> GetEnumerator()
		{
			return _bps.Values.GetEnumerator();
		}
		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

	}
}
