/*
 * Reports an invalid project filename with a fixed message and keeps a reference to the project
 * for the handler.
 */
using System;

namespace DataApi.Exceptions
{
	public class InvalidProjectFileNameException : System.Exception
	{
		public const string INVALID_PROJECT_FILENAME_MESSAGE = "Project's filename is invalid.";

		private Project _Project;

		public InvalidProjectFileNameException(Project Project)
			: base(INVALID_PROJECT_FILENAME_MESSAGE)
		{
			_Project = Project;
		}

		public Project Project
		{
			get {return _Project;}
		}
	}
}
