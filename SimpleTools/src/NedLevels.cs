namespace SimpleTools
{
    /// <summary>
    /// One choice of the element level selector: the level an element is drawn at and its caption.
    /// </summary>
    public class NedLevels
    {
        private int _Level;
        private string _Caption;

        public NedLevels(int Level, string Caption)
        {
            _Level = Level;
            _Caption = Caption;
        }

        public int Level
        {
            get { return _Level; }
        }

        public override string ToString()
        {
            return _Caption;
        }
    }
}
