/*
 * Turns help requests into local file paths: a shared instance, created on first use and rooted at
 * the application's help folder, maps the home page to index.htm and each keyword to a lowercased
 * file named by a format pattern.
 */
namespace SimpleTools
{
    public class HelpHandler
    {
        static HelpHandler _HelpHandler;
        string _Path = "";
        /// <summary>
        /// The format takes the keyword as {0}; for example "Save" becomes kwhelp\kw-save.htm under
        /// the help root.
        /// </summary>
        string _KeywordFileFormat = DEFAULT_KEYWORD_FILE;
        const string DEFAULT_KEYWORD_FILE = @"kwhelp\kw-{0}.htm";

        public HelpHandler(string HelpPath)
        {
            _Path = HelpPath;
        }

        public HelpHandler(string HelpPath, string KeywordFileFormat)
            : this(HelpPath)
        {
            _KeywordFileFormat = KeywordFileFormat;
        }

        protected string Home()
        {
            return System.IO.Path.Combine(_Path, "index.htm");
        }

        protected string GetKeywordPath(string Keyword)
        {
            Keyword = Keyword.ToLower();
            string file = string.Format(_KeywordFileFormat,Keyword);
            string path = System.IO.Path.Combine( _Path, file);
            if (System.IO.File.Exists(path))
                return path;
            // If the keyword file does not exist, the result is a blank page rather than a
            // missing-file path.
            return "about:blank";
        }

        static HelpHandler CheckHelpHandler()
        {
            // The shared instance is built once with only the default keyword format, so the
            // static lookups cannot use a custom format.
            if (_HelpHandler == null)
            {
                // currently, this is good for installed and development (if help is copied)
                _HelpHandler = new HelpHandler(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, @"help\"));
            }
            return _HelpHandler;
        }

        public static string GetHelpHomeUrl()
        {
            return CheckHelpHandler().Home();
        }
        public static string GetHelpKeyWord(string keyword)
        {
            return CheckHelpHandler().GetKeywordPath(keyword);
        }
    }
}
