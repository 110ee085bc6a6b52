/*
 * Thrown by RolePropertyCollection.Add for a taken name. For example, Color gives "Color already
 * exists as a property."
 */
using System;

namespace DataApi.Exceptions
{
	public class PropertyAlreadyExistsException : ApplicationException
	{
		public PropertyAlreadyExistsException(string Name) : base(Name + " already exists as a property.") { }
	}
}
