/*
 * Carries the clashing name alongside a fixed message. Having no access modifier, the class is
 * internal to its assembly, and ConflictingName can be changed after construction.
 */
using System;

namespace DataApi.Exceptions
{
	class RoleAlreadyExistsException : System.ApplicationException
	{
		private const string DEFAULT_MESSAGE = "A Role with that name already exists in this blueprint";
		private string _ConflictingName = "";

		public RoleAlreadyExistsException(string Name)
			:
			base(DEFAULT_MESSAGE)
		{
			_ConflictingName = Name;
		}

		public string ConflictingName
		{
			get{ return _ConflictingName;}
			set{ _ConflictingName = value;}
		}
	}
}
