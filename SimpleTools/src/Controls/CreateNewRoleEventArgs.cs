/*
 * Event data carrying a CreateNewRoleCallbackDelegate that is fixed at construction and exposed
 * read-only through Callback.
 */
using System;

namespace SimpleTools.Controls
{
    public class CreateNewRoleEventArgs : EventArgs
    {
        private UpdatableSelectBox.CreateNewRoleCallbackDelegate _Callback;

        public CreateNewRoleEventArgs(UpdatableSelectBox.CreateNewRoleCallbackDelegate Callback)
        {
            _Callback = Callback;
        }

        public UpdatableSelectBox.CreateNewRoleCallbackDelegate Callback
        {
            get
            {
                return _Callback;
            }
        }
    }
}
