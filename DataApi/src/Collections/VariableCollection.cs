/*
 * Stores variable definitions keyed by variable name, so names are unique within a collection.
 * Every add goes through AddVariable(VariableDef), which throws when the name is taken. Looking up
 * an unknown name returns null, and removing one does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DataApi.Collections
{
	public class VariableCollection : IEnumerable<VariableDef>
	{
		/*
		 * Dictionary. Key is the variable name, so by
		 * definition they have unique names
		 */
		private SerializableDictionary<string, VariableDef> _Vars;

		public VariableCollection()
		{
			_Vars = new SerializableDictionary<string, VariableDef >();
		}

		/// <summary>
		/// Objects that are not VariableDef are dropped silently.
		/// </summary>
		public void Add(Object o)
		{
			try
			{
				VariableDef v = (VariableDef) o;
				AddVariable(v);
			}
			catch(InvalidCastException)
			{
			}
		}
				

		public VariableDef AddVariable(string Name)
		{

			VariableDef v = new VariableDef(Name);
			
			this.AddVariable(v);

			return v;
		}

		/// <summary>
		/// Unlike the one-argument overload, this one does not return the new definition.
		/// </summary>
		public void AddVariable(string Name, string Value)
		{

			VariableDef v = new VariableDef(Name, Value);
			this.AddVariable(v);
		}

		public void AddVariable(VariableDef Variable)
		{


			if ( _Vars.ContainsKey(Variable.Name) )
			{
				throw new Exception("Blueprint already added to project");
			}

			_Vars.Add(Variable.Name, Variable);
		}

		public void RemoveVariable(string ID)
		{
			if ( _Vars.ContainsKey(ID) )
			{
				_Vars.Remove(ID);
			}
		}
		

		/// <summary>
		/// The setter adds or replaces under the given key without checking it against value.Name.
		/// </summary>
		public VariableDef this [string ID] 
		{
			get{
				if ( _Vars.ContainsKey(ID) )
				{
					return _Vars[ID];
				}
				return null;
			}
			set{
				_Vars[ID] = value;
			}
		}

		#region IEnumerable<VariableDef> Members

		/// <summary>
		/// Order follows the dictionary's values, not necessarily insertion order.
		/// </summary>
		public IEnumerator<VariableDef> GetEnumerator()
		{
			return _Vars.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _Vars.Values.GetEnumerator();
		}

		#endregion
	}
}
