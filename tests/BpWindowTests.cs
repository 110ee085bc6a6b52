using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataApi;
using Xunit;

namespace SimpleTools.Tests
{
    /// <summary>
    /// The blueprint editor as the project window opens it for the project's first blueprint.
    /// </summary>
    public class BpWindowTests : IDisposable
    {
        ProjectWindow pw;
        BpWindow bw;

        public BpWindowTests()
        {
            pw = new ProjectWindow();
            pw.Show();
            bw = pw.MdiChildren.OfType<BpWindow>().Single();
        }

        public void Dispose()
        {
            pw.Hide();
        }

        [Fact]
        public void NamingTheBlueprintRenamesItsWindowAndMarksTheProjectChanged()
        {
            Ui.Get<TextBox>(bw, "TextBpName").Text = "Intake";

            Assert.Equal("Intake", bw.Blueprint.Name);
            Assert.Equal("Intake", bw.Text);
            Assert.EndsWith(" *", pw.Text);
        }

        [Fact]
        public void AnElementAddedAfterASelectedOneTakesItsLevel()
        {
            ComboBox levels = Ui.Get<ComboBox>(bw, "ElementLevelSelect");
            Button update = Ui.Get<Button>(bw, "UpdateElementButton");
            Ui.Call(bw, "AddElement");
            levels.SelectedItem = levels.Items.Cast<NedLevels>().Single(l => l.Level == 2);
            update.PerformClick();
            Ui.Call(bw, "AddElement");
            // A staff element that follows a non-player one is followed by a plain staff element.
            levels.SelectedItem = levels.Items.Cast<NedLevels>().Single(l => l.Level == 301);
            update.PerformClick();
            Ui.Call(bw, "AddElement");

            Assert.Equal(new[] { 2, 301, 3 }, bw.Blueprint.Structure.Select(e => e.Level));
        }

        [Fact]
        public void UpdatingARoleWritesItsRoleDef()
        {
            Ui.Call(bw, "AddRole");
            RoleDef role = bw.Blueprint.Roles.Single();
            Assert.Equal(role.ID, Ui.Get<TextBox>(bw, "SelectedRoleId").Text);
            Ui.Get<TextBox>(bw, "SelectedRoleName").Text = "Clerk";
            Ui.Get<ComboBox>(bw, "SelectedRoleNameVar").Text = "{ClerkName}";
            Ui.Get<ComboBox>(bw, "SelectedRoleAddressVar").Text = "{ClerkMail}";
            Ui.Get<ComboBox>(bw, "SelectedRoleLocationVar").Text = "{ClerkHome}";
            Ui.Get<ComboBox>(bw, "SelectedRoleDirVar").Text = "0";
            Ui.Get<Button>(bw, "ButtonUpdateRole").PerformClick();

            Assert.Equal("Clerk", role.Name);
            Assert.Equal("{ClerkName}", role.NameVariable);
            Assert.Equal("{ClerkMail}", role.AddressVariable);
            Assert.Equal("{ClerkHome}", role.PhysicalAddressVariable);
            Assert.Equal("0", role.DirectoryVariable);
            Assert.Equal("Clerk", Ui.Get<ListView>(bw, "BpRolesList").Items.Cast<ListViewItem>().Single().Text);
        }

        [Fact]
        public void AFileFromOutsideTheProjectIsStoredRelativeToTheBlueprintFolder()
        {
            string project = Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString());
            pw.Project.Save(project);
            string outside = Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString() + ".html");
            File.WriteAllText(outside, "<p>letter</p>");

            string content = (string)Ui.Call(bw, "ProcessResourceFileName", outside);

            Assert.Equal(Path.Combine("documents", Path.GetFileName(outside)), content);
            Assert.True(File.Exists(Path.Combine(Path.Combine(project, bw.Blueprint.ID), content)));
        }
    }
}
