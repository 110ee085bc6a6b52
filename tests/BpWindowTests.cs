/*
 * Drives the blueprint editor through the project window that opens it, plus two helpers the
 * editor uses. xUnit builds a new instance for each test, so every test gets a freshly shown
 * ProjectWindow whose single BpWindow child it works on. Tests set control text, click buttons or
 * invoke handlers by name, then check the blueprint data, window captions or drawn pixels. The
 * diagram tests draw the NedControl before they read element or arrow rectangles from it and
 * before they click. FocusTimerTests checks that a timer that is stopped and restarted raises a
 * single Elapsed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataApi;
using NarrativeEventDiagramControl;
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
            // Single throws if the shown project window has no BpWindow child or more than one, so
            // the fixture fails before any test body runs.
            bw = pw.MdiChildren.OfType<BpWindow>().Single();
        }

        public void Dispose()
        {
            // Runs after each test because the class implements IDisposable, which xUnit honours.
            pw.Hide();
        }

        [Fact]
        public void NamingTheBlueprintRenamesItsWindowAndMarksTheProjectChanged()
        {
            // Setting the text alone is expected to rename the blueprint and the window and to add
            // " *" to the project title, with no button pressed.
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
            // The level box lists NedLevels objects, and Single picks the one whose Level is 2.
            levels.SelectedItem = levels.Items.Cast<NedLevels>().Single(l => l.Level == 2);
            update.PerformClick();
            Ui.Call(bw, "AddElement");
            // A staff element that follows a non-player one is followed by a plain staff element.
            levels.SelectedItem = levels.Items.Cast<NedLevels>().Single(l => l.Level == 301);
            update.PerformClick();
            Ui.Call(bw, "AddElement");

            // Worked through: the second element is added after the level 2 one and set to 301.
            // The third is added after the 301 element and comes out as 3 rather than 301.
            Assert.Equal(new[] { 2, 301, 3 }, bw.Blueprint.Structure.Select(e => e.Level));
        }

        [Fact]
        public void UpdatingARoleWritesItsRoleDef()
        {
            Ui.Call(bw, "AddRole");
            RoleDef role = bw.Blueprint.Roles.Single();
            // Adding a role selects it, so its id is already in the panel before any field is
            // edited.
            Assert.Equal(role.ID, Ui.Get<TextBox>(bw, "SelectedRoleId").Text);
            Ui.Get<TextBox>(bw, "SelectedRoleName").Text = "Clerk";
            Ui.Get<ComboBox>(bw, "SelectedRoleNameVar").Text = "{ClerkName}";
            Ui.Get<ComboBox>(bw, "SelectedRoleAddressVar").Text = "{ClerkMail}";
            Ui.Get<ComboBox>(bw, "SelectedRoleLocationVar").Text = "{ClerkHome}";
            Ui.Get<ComboBox>(bw, "SelectedRoleDirVar").Text = "0";
            // The click copies all five panel fields into the role and renames its list item,
            // which the following asserts check one by one.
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
            // Saving to a new temp folder first gives the project a location, and SaveProject then
            // clears the " *" mark. Any mark seen later must therefore come from the move.
            pw.Project.Save(Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString()));
            pw.SaveProject();
            Assert.False(pw.Text.EndsWith(" *"));
            string second = bw.Blueprint.Structure.Last().ID;

            // The user clicks the second element, then the left arrow the diagram draws beside it
            NarrativeEventDiagramControl.NedControl ned = Ui.Get<NarrativeEventDiagramControl.NedControl>(bw, "nedControl1");
            // Drawing fills DrawElements with the bounds of each element, which the click below
            // reads.
            ned.GetNedImage();
            ClickDiagram(ned, Ui.Get<System.Collections.Generic.Dictionary<string, DrawElementInfo>>(ned, "DrawElements")[second].Bounds);
            // With the second element selected, a click on its left arrow moves it before the
            // first, so it becomes the head of the structure.
            ClickDiagram(ned, Ui.Get<System.Drawing.Rectangle>(ned, "larrowBounds"));

            Assert.Equal(second, bw.Blueprint.Structure.First().ID);
            Assert.EndsWith(" *", pw.Text);
        }

        // Draws the diagram as the screen shows it, then clicks the middle of a place on it
        static void ClickDiagram(NarrativeEventDiagramControl.NedControl Ned, System.Drawing.RectangleF At)
        {
            Ned.GetNedImage();
            // The click handler is called directly with a left click at the rectangle's centre,
            // truncated to int. For example, X 10 and width 25 give x = 22.
            Ui.Call(Ned, "pictureBox1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, (int)(At.X + At.Width / 2), (int)(At.Y + At.Height / 2), 0));
        }

        [Fact]
        public void SelectingARoleMovesTheMapMarkerToItsPlace()
        {
            Ui.Call(bw, "AddRole");
            Ui.Call(bw, "AddRole");
            RoleDef placed = bw.Blueprint.Roles.First();
            // Coordinates are stored as strings: x goes through ToString in the current culture
            // and y is a whole number.
            placed.Properties["x"] = (12.5f).ToString();
            placed.Properties["y"] = "40";
            ListView roles = Ui.Get<ListView>(bw, "BpRolesList");
            Controls.MapEditorControl map = Ui.Get<Controls.MapEditorControl>(bw, "mapRenderer1");

            roles.SelectedItems.Clear();
            roles.Items[0].Selected = true;
            // The first role carries x and y, so the marker moves to (12.5, 40). The second role
            // has neither, so the marker falls back to PointF.Empty.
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
            // Clearing the selection empties the panel fields.
            Assert.Equal("", Ui.Get<ComboBox>(bw, "SelectedRoleNameVar").Text);
            // Validation with an empty panel must not write the blank fields back into the role
            // the panel last showed.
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

            // Example: a file named st-x.html outside the project comes back as
            // documents/st-x.html. It is copied under the project folder, inside the blueprint's
            // id folder.
            string content = (string)Ui.Call(bw, "ProcessResourceFileName", outside);

            Assert.Equal(Path.Combine("documents", Path.GetFileName(outside)), content);
            Assert.True(File.Exists(Path.Combine(Path.Combine(project, bw.Blueprint.ID), content)));
        }
    
        /// <summary>
        /// Adds the element straight to the structure, bypassing the window's own add handler. The
        /// name follows the level, so -100 gives "Level -100".
        /// </summary>
        Element AddElementAt(int Level)
        {
            Element e = new Element();
            e.Name = "Level " + Level;
            e.Level = Level;
            bw.Blueprint.Structure.AddElement(e);
            return e;
        }

        [Fact]
        public void TheDiagramDrawsEveryElementAfterALeadingBar()
        {
            AddElementAt(-100);
            AddElementAt(0);
            Element last = AddElementAt(1);
            NedControl ned = Ui.Get<NedControl>(bw, "nedControl1");
            // The bitmap matches the control's size and is cleared to white, so any black pixel
            // must come from DrawNed.
            Bitmap screen = new Bitmap(ned.Width, ned.Height);
            Graphics g = Graphics.FromImage(screen);
            g.Clear(Color.White);

            Ui.Call(ned, "DrawNed", g);

            RectangleF box = Ui.Get<Dictionary<string, DrawElementInfo>>(ned, "DrawElements")[last.ID].Bounds;
            // The pixel sampled is on the left edge of the last element's box, at half its height.
            Assert.Equal(Color.Black.ToArgb(), screen.GetPixel((int)box.X, (int)(box.Y + box.Height / 2)).ToArgb());
        }

        [Fact]
        public void TheDiagramImageHoldsTheWholeDiagramWhenScrolled()
        {
            for (int i = 0; i < 30; i++)
            {
                // i % 4 cycles the levels 0, 1, 2, 3 over thirty elements, which makes the diagram
                // wider than the control so the scroll bar has room.
                AddElementAt(i % 4);
            }
            NedControl ned = Ui.Get<NedControl>(bw, "nedControl1");
            int width = ned.GetNedImage().Width;
            HScrollBar scroll = Ui.Get<HScrollBar>(ned, "hScrollBar1");

            scroll.Value = scroll.Maximum;
            ned.Refresh();

            Assert.Equal(width, ned.GetNedImage().Width);
            // Refreshing at the far right must neither resize the image nor pull the scroll bar
            // back from its maximum.
            Assert.Equal(scroll.Maximum, scroll.Value);
        }

        [Fact]
        public void AClickWhereAnotherElementHadItsArrowSelectsAnew()
        {
            Element first = AddElementAt(1);
            Element second = AddElementAt(1);
            AddElementAt(1);
            NedControl ned = Ui.Get<NedControl>(bw, "nedControl1");
            Dictionary<string, DrawElementInfo> boxes = Ui.Get<Dictionary<string, DrawElementInfo>>(ned, "DrawElements");
            ned.GetNedImage();
            ClickDiagram(ned, boxes[second.ID].Bounds);
            // Drawing again while the second element is selected makes larrowBounds hold that
            // element's arrow.
            ned.GetNedImage();
            Rectangle secondsLeftArrow = Ui.Get<Rectangle>(ned, "larrowBounds");
            ClickDiagram(ned, boxes[first.ID].Bounds);

            // The first element has no left arrow, so the click lands on empty space
            ClickDiagram(ned, secondsLeftArrow);

            // The click on the old arrow position clears the selection, and the element order
            // stays unchanged.
            Assert.Equal("", ned.SelectedElementId);
            Assert.Equal(first.ID, bw.Blueprint.Structure.First().ID);
        }

        [Fact]
        public void RemovingADocumentWithNoneSelectedRemovesNothing()
        {
            Element e = AddElementAt(1);
            ResourceDef letter = bw.Blueprint.Resources.AddResource("letter");
            letter.ContentType = "text/html";
            e.AddResource(letter.ID, "");
            // The element's documents are on the second tab.
            Ui.Get<TabControl>(bw, "Tabs").SelectedIndex = 1;
            Ui.Get<NedControl>(bw, "nedControl1").SelectedElementId = e.ID;
            Button remove = Ui.Get<Button>(bw, "SelectedElementRemoveSelectedDoc");
            // The remove button is enabled even though no document is selected in the list.
            Assert.True(remove.Enabled);

            remove.PerformClick();

            Assert.True(e.Resources.ContainsKey(letter.ID));
        }

        [Fact]
        public void EditingACommentaryTagReplacesItAndEmptyListsIgnoreDoubleClicks()
        {
            bw.Blueprint.CommentaryTags.Add("urgent");
            Ui.Call(bw, "BuildCommentaryTagList");
            ListBox tags = Ui.Get<ListBox>(bw, "listCommentaryTags");
            tags.SelectedIndex = 0;

            Ui.Answering(() => Ui.Call(bw, "listCommentaryTags_DoubleClick", tags, EventArgs.Empty),
                f => { f.Controls["txtFormula"].Text = "very urgent"; ((Button)f.AcceptButton).PerformClick(); });
            // The first dialog sets txtFormula and accepts, which replaces the tag. The second
            // accepts the unchanged text and leaves one tag, not two.
            Assert.Equal(new[] { "very urgent" }, bw.Blueprint.CommentaryTags);
            tags.SelectedIndex = 0;
            Ui.Answering(() => Ui.Call(bw, "listCommentaryTags_DoubleClick", tags, EventArgs.Empty),
                f => ((Button)f.AcceptButton).PerformClick());
            Assert.Equal(new[] { "very urgent" }, bw.Blueprint.CommentaryTags);

            tags.SelectedIndex = -1;
            // With no tag selected, and for the authors list with a null sender, the double-click
            // handlers are expected to return without throwing.
            Ui.Call(bw, "listCommentaryTags_DoubleClick", tags, EventArgs.Empty);
            Ui.Call(bw, "ListAuthors_DoubleClick", null, EventArgs.Empty);
        }

        [Fact]
        public void AMapWhoseFileIsGoneShowsAMessage()
        {
            // The project is saved first so that the map's relative content path has a folder to
            // resolve against.
            pw.Project.Save(Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString()));
            ResourceDef map = bw.Blueprint.Resources.AddResource("map");
            map.Content = "documents/gone.png";
            bw.Blueprint.MapResourceId = map.ID;

            Ui.Call(bw, "DisplayBpInfo");

            Assert.Equal("Invalid Image Format", Ui.Get<string>(Ui.Get<Controls.MapEditorControl>(bw, "mapRenderer1"), "msg"));
        }

        [Fact]
        public void TheViewerPointsEachLinkOnALineAtItsResource()
        {
            ResourceDef style = bw.Blueprint.Resources.AddResource("style");
            style.ReferenceName = "style.css";
            style.Content = "documents/style.css";
            ResourceDef logo = bw.Blueprint.Resources.AddResource("logo");
            logo.ReferenceName = "logo.png";
            logo.Content = "documents/logo.png";
            ResourceWebViewer viewer = new ResourceWebViewer(bw.Blueprint);
            viewer.BasePath = "base";

            // Both links sit on one line, and each must be replaced.
            string page = (string)Ui.Call(viewer, "ReplaceLinks", "<link href=\"style.css\"><img src=\"logo.png\">");

            // Each reference name is replaced by BasePath combined with that resource's Content
            // path.
            Assert.Equal("<link href=\"" + Path.Combine("base", "documents/style.css") + "\"><img src=\"" + Path.Combine("base", "documents/logo.png") + "\">", page);
            viewer.Dispose();
        }
}

    public class FocusTimerTests
    {
        [Fact]
        public void ARestartedTimerRaisesOneElapsedATick()
        {
            FocusTimer timer = new FocusTimer(20, new Label());
            // With AutoReset off, each start can raise at most one Elapsed.
            timer.AutoReset = false;
            int ticks = 0;
            timer.Elapsed += delegate { ticks++; };

            timer.Start();
            timer.Stop();
            timer.Start();
            System.Threading.Thread.Sleep(300);

            // Start, stop and start again, then 300 ms of sleep, must yield exactly one Elapsed.
            Assert.Equal(1, ticks);
            timer.Dispose();
        }
    }
}
