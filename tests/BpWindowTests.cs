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
        public void MovingAnElementMarksTheSavedProjectChanged()
        {
            Ui.Call(bw, "AddElement");
            Ui.Call(bw, "AddElement");
            pw.Project.Save(Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString()));
            pw.SaveProject();
            Assert.False(pw.Text.EndsWith(" *"));
            string second = bw.Blueprint.Structure.Last().ID;

            // The user clicks the second element, then the left arrow the diagram draws beside it
            NarrativeEventDiagramControl.NedControl ned = Ui.Get<NarrativeEventDiagramControl.NedControl>(bw, "nedControl1");
            ned.GetNedImage();
            ClickDiagram(ned, Ui.Get<System.Collections.Generic.Dictionary<string, DrawElementInfo>>(ned, "DrawElements")[second].Bounds);
            ClickDiagram(ned, Ui.Get<System.Drawing.Rectangle>(ned, "larrowBounds"));

            Assert.Equal(second, bw.Blueprint.Structure.First().ID);
            Assert.EndsWith(" *", pw.Text);
        }

        // Draws the diagram as the screen shows it, then clicks the middle of a place on it
        static void ClickDiagram(NarrativeEventDiagramControl.NedControl Ned, System.Drawing.RectangleF At)
        {
            Ned.GetNedImage();
            Ui.Call(Ned, "pictureBox1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, (int)(At.X + At.Width / 2), (int)(At.Y + At.Height / 2), 0));
        }

        [Fact]
        public void SelectingARoleMovesTheMapMarkerToItsPlace()
        {
            Ui.Call(bw, "AddRole");
            Ui.Call(bw, "AddRole");
            RoleDef placed = bw.Blueprint.Roles.First();
            placed.Properties["x"] = (12.5f).ToString();
            placed.Properties["y"] = "40";
            ListView roles = Ui.Get<ListView>(bw, "BpRolesList");
            Controls.MapEditorControl map = Ui.Get<Controls.MapEditorControl>(bw, "mapRenderer1");

            roles.SelectedItems.Clear();
            roles.Items[0].Selected = true;
            Assert.Equal(new System.Drawing.PointF(12.5f, 40), map.Coordinates);
            roles.Items[0].Selected = false;
            roles.Items[1].Selected = true;
            Assert.Equal(System.Drawing.PointF.Empty, map.Coordinates);
        }

        [Fact]
        public void ClearingTheRolePanelLeavesTheRoleAsItWas()
        {
            Ui.Call(bw, "AddRole");
            RoleDef role = bw.Blueprint.Roles.Single();
            Ui.Get<ComboBox>(bw, "SelectedRoleNameVar").Text = "{ClerkName}";
            Ui.Get<Button>(bw, "ButtonUpdateRole").PerformClick();

            // A click on empty space in the list, then the validation the window does as it closes
            Ui.Get<ListView>(bw, "BpRolesList").SelectedItems.Clear();
            Assert.Equal("", Ui.Get<ComboBox>(bw, "SelectedRoleNameVar").Text);
            bw.ValidateChildren();

            Assert.Equal("{ClerkName}", role.NameVariable);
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
