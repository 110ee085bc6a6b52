using System;

namespace SimpleTools
{
    /// <summary>
    /// Event data naming the element selected in the narrative event diagram; empty when none is.
    /// </summary>
    public class SelectedElementChangedEventArgs : EventArgs
    {
        private string _ElementId;

        public SelectedElementChangedEventArgs(string ElementId)
        {
            _ElementId = ElementId;
        }

        public string ElementId
        {
            get { return _ElementId; }
        }
    }
}
