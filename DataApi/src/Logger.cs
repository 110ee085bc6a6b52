/*
 * Holds one process-wide StreamWriter set through SetLogger. Every member is static, so all
 * callers share it.
 */
using System.IO;

namespace DataApi
{
	public class Logger
	{
		private static StreamWriter _out;

		public static  void SetLogger(StreamWriter Writer)
		{
			_out = Writer;
		}

		public static void Write(string Message)
		{
		}
		
	}
}
