using System.Linq;
using System.Windows.Forms;
using DataApi;
using DataApi.Collections;
using ProcessingInstructionEditorLib;
using SimpleTools.Dialogs;
using Xunit;

namespace SimpleTools.Tests
{
    public class DialogTests
    {
        [Fact]
        public void PiEditorHostEditsAPlainFormulaAsText()
        {
            PiEditorHost host = new PiEditorHost("Greeting", "Hello");
            host.Show();
            host.Controls["txtFormula"].Text = "Hello there";
            ((Button)host.AcceptButton).PerformClick();

            Assert.Equal(DialogResult.OK, host.DialogResult);
            Assert.Equal("Greeting", host.VarName);
            Assert.Equal("Hello there", host.Formula);
            host.Dispose();
        }

        [Fact]
        public void PiEditorHostEditsASelectFormulaAsAList()
        {
            PiEditorHost host = new PiEditorHost("#select(\"red\",\"dark blue\")");
            host.Show();
            ListInstruction list = host.Controls.OfType<ListInstruction>().Single();
            host.Controls["txtVarName"].Text = "Colour";
            list.Controls["txtNewItem"].Text = "green";
            ((Button)list.Controls["btnUpdateItem"]).PerformClick();
            ((Button)host.AcceptButton).PerformClick();

            Assert.False(host.Controls["txtFormula"].Visible);
            Assert.Equal("Colour", host.VarName);
            Assert.Equal("#select(\"red\",\"dark blue\",\"green\")", host.Formula);
            host.Dispose();
        }

        [Fact]
        public void SelectResourceDialogLeavesOutTheChosenAndKeepsOneCheckInSingleMode()
        {
            ResourceCollection resources = new ResourceCollection();
            ResourceDef a = resources.AddResource("a"); a.ReferenceName = "a";
            ResourceDef b = resources.AddResource("b"); b.ReferenceName = "b";
            ResourceDef c = resources.AddResource("c"); c.ReferenceName = "c";
            SelectResourceDialog d = new SelectResourceDialog(resources, new[] { b.ID });
            d.SelectMode = SelectResourceDialog.SelectModeEnum.Single;
            d.Show();
            CheckedListBox list = Ui.Get<CheckedListBox>(d, "resList");

            Assert.Equal(new[] { "a", "c" }, list.Items.Cast<object>().Select(i => i.ToString()));
            list.SetItemChecked(0, true);
            list.SetItemChecked(1, true);
            ((Button)d.AcceptButton).PerformClick();

            Assert.Equal(new[] { c.ID }, d.SelectedResourceIds);
            d.Dispose();
        }
    }
}
