/*
 * Reports a bad blueprint filename and keeps it. For example, a.xml gives the message "a.xml does
 * not exist/is invalid".
 */
using System;

namespace DataApi.Exceptions
{
	public class InvalidBlueprintFilenameException : System.Exception
	{
		private string _Filename;
		public InvalidBlueprintFilenameException(string Filename):base(Filename + " does not exist/is invalid")
		{
			_Filename = Filename;
		}

		public string FileName
		{
			get {return _Filename; }
		}
	}
}
