/*
 * Stores role definitions keyed by RoleDef ID, plus a parallel list of role names that answers
 * name lookups without walking the roles. AddRole and RemoveRole keep the two stores in step. The
 * list allows the same name more than once, and removing a role removes one matching name.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections;

namespace DataApi.Collections
{
	public class RoleCollection : IEnumerable<RoleDef>	{
	

		private SerializableDictionary<string, RoleDef> _roles;
        [XmlIgnore]
        private List<string> roleNames;

		public RoleCollection()
		{
			_roles = new SerializableDictionary<string, RoleDef>();
            roleNames = new List<string>();
		}
		public int Count
		{
			get{ return _roles.Count ; }
		}

		public bool Contains(string RoleId)
		{
			return _roles.ContainsKey(RoleId);
		}

        /// <summary>
        /// roleNames holds the name each role had when it was added.
        /// </summary>
        public bool ContainsRoleName(string RoleName)
        {
            if (roleNames.Contains(RoleName))
            return true;

            return false;
        }
       
		/// <summary>
		/// Unlike the other collections here, the cast is not guarded, so a non-RoleDef argument
		/// throws InvalidCastException to the caller.
		/// </summary>
		public void Add(Object o)
		{
				RoleDef r = (RoleDef) o;
				this.AddRole(r);
		}

		/// <summary>
		/// Does no ID check of its own. A clashing ID makes Dictionary.Add throw ArgumentException,
		/// and in that case the name is never recorded.
		/// </summary>
		public RoleDef AddRole(string Name)
		{
			RoleDef r = new RoleDef(Name);
			_roles.Add(r.ID, r);
			roleNames.Add(Name);

			return r;
		}

		public void AddRole(RoleDef Role)
		{

			// A duplicate ID throws before either store is touched.
			if ( _roles.ContainsKey(Role.ID) == true )
			{
				throw new Exception("Blueprint already added to project");
			}

			_roles.Add(Role.ID, Role);
			roleNames.Add(Role.Name);
		}

		
		public void RemoveRole(string ID)
		{
			if ( _roles.ContainsKey(ID) == true)
			{
				// The name is read from the stored RoleDef, so it must be removed before the role
				// leaves the dictionary.
				roleNames.Remove(_roles[ID].Name);
				_roles.Remove(ID);
			}
		}

		/// <summary>
		/// Returns null for an unknown ID instead of throwing. The setter adds or replaces without
		/// touching roleNames.
		/// </summary>
		public RoleDef this [string ID] 
		{
			get{
				if ( _roles.ContainsKey(ID) == true )
				{
					return _roles[ID];
				}
				return null;
			}
			set{
				_roles[ID] = value;
			}
		}

		#region IEnumerable<RoleDef> Members

		public IEnumerator<RoleDef> GetEnumerator()
		{
			return _roles.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return _roles.Values.GetEnumerator();
		}

		#endregion
	}
}
