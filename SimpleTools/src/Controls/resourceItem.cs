namespace SimpleTools.Controls
{
    /// <summary>
    /// A resource as listed in list boxes and combos: its ID, shown by its name.
    /// </summary>
    public class resourceItem
    {
        private string _Id;
        private string _Name;

        public resourceItem(string Id, string Name)
        {
            _Id = Id;
            _Name = Name;
        }

        public string Id
        {
            get { return _Id; }
        }

        public override string ToString()
        {
            return _Name;
        }
    }
}
