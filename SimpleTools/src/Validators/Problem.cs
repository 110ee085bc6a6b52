namespace SimpleTools.Validators
{
    /// <summary>
    /// One problem found by a validator: the item it concerns, what is wrong, how serious it is
    /// and the part of the project it belongs to.
    /// </summary>
    public class Problem
    {
        private string _ID;
        private string _Name;
        private string _Message;
        private ProblemSeverity _Severity;
        private string _Category;

        public Problem(string ID, string Name, string Message, ProblemSeverity Severity, string Category)
        {
            _ID = ID;
            _Name = Name;
            _Message = Message;
            _Severity = Severity;
            _Category = Category;
        }

        public string ID { get { return _ID; } }
        public string Name { get { return _Name; } }
        public string Message { get { return _Message; } }
        public ProblemSeverity Severity { get { return _Severity; } }
        public string Category { get { return _Category; } }
    }
}
