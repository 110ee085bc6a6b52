using System.Windows.Forms;

namespace SimpleTools.Controls
{
    /// <summary>
    /// A select box whose list can be extended with a newly created role.
    /// </summary>
    public class UpdatableSelectBox : ComboBox
    {
        public delegate void CreateNewRoleCallbackDelegate(string RoleId);
    }
}
