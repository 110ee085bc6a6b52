using System;
using System.Windows.Forms;

namespace SimpleTools
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. A project folder given as the first
        /// argument is opened at start.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length > 0)
            {
                Application.Run(new ProjectWindow(args[0]));
            }
            else
            {
                Application.Run(new ProjectWindow());
            }
        }

        /// <summary>
        /// Writes the message with a time stamp to standard output.
        /// </summary>
        public static void WriteLog(string Message)
        {
            Console.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + Message);
        }
    }
}
