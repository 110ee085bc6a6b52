/*
 * These tests drive three dialogs and the map editor control the way a user would. Each test shows
 * the form, types into or clicks its child controls by name, and presses the accept button, then
 * checks what the form exposes. Ui.Get and Ui.Call reach private fields and methods through
 * reflection. No state is shared between tests: each one builds its own form and disposes it.
 * MapEditorTests writes its own two-colour PNG into the temp folder.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataApi;
using DataApi.Collections;
using ProcessingInstructionEditorLib;
using SimpleTools.Controls;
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
            // Here the formula holds no #select, so the text box stays in use and Formula is
            // expected to return the edit exactly as typed.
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
            // This constructor is given only a formula. Because the formula is a #select, the host
            // is expected to swap its text box for a ListInstruction, which the assertion at 41
            // checks. The variable name is typed in afterwards.
            PiEditorHost host = new PiEditorHost("#select(\"red\",\"dark blue\")");
            host.Show();
            ListInstruction list = host.Controls.OfType<ListInstruction>().Single();
            host.Controls["txtVarName"].Text = "Colour";
            // Typing "green" and clicking the update button is expected to append a third option.
            // The formula after accepting then lists all three quoted options, and "dark blue"
            // keeps its inner space.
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
            // Passing b's ID as already chosen means the list is expected to offer only a and c.
            SelectResourceDialog d = new SelectResourceDialog(resources, new[] { b.ID });
            d.SelectMode = SelectResourceDialog.SelectModeEnum.Single;
            d.Show();
            CheckedListBox list = Ui.Get<CheckedListBox>(d, "resList");

            Assert.Equal(new[] { "a", "c" }, list.Items.Cast<object>().Select(i => i.ToString()));
            // In Single mode, checking both items should leave only the last one checked. That is
            // c, so it is the only ID returned.
            list.SetItemChecked(0, true);
            list.SetItemChecked(1, true);
            ((Button)d.AcceptButton).PerformClick();

            Assert.Equal(new[] { c.ID }, d.SelectedResourceIds);
            d.Dispose();
        }
    }

    public class MapEditorTests
    {
        // A map whose left half is red and right half blue
        static string NewMap(int Width, int Height)
        {
            // A GUID-based name keeps each test's map file separate from the others in the shared
            // temp folder.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "st-" + System.Guid.NewGuid().ToString() + ".png");
            using (Bitmap map = new Bitmap(Width, Height))
            using (Graphics g = Graphics.FromImage(map))
            {
                g.FillRectangle(Brushes.Red, 0, 0, Width / 2, Height);
                // The width Width - Width / 2 covers the right half even for odd widths. For
                // example, at 201 the red part covers 100 columns and the blue part covers 101
                // columns starting at x = 100.
                g.FillRectangle(Brushes.Blue, Width / 2, 0, Width - Width / 2, Height);
                map.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        [Fact]
        public void TheMarkerAndAPartialRepaintFollowTheMapsScale()
        {
            MapEditorControl control = new MapEditorControl();
            control.Size = new Size(100, 100);
            PictureBox box = Ui.Get<PictureBox>(control, "pictureBox1");
            box.Dock = DockStyle.None;
            box.Size = new Size(100, 100);
            // The coordinates are given in map pixels. A 200×200 map shown in a 100×100 box has a
            // scale of 0.5, so the marker's client position is expected to be (50, 20).
            control.Coordinates = new PointF(100, 40);

            control.SetMapImagePath(NewMap(200, 200));

            Assert.Equal(new PointF(50, 20), Ui.Get<PointF>(control, "_ClientCoords"));
            using (Bitmap screen = new Bitmap(100, 100))
            using (Graphics g = Graphics.FromImage(screen))
            {
                // The paint is clipped to columns 60–99. At a scale of 0.5 the blue half starts at
                // client x = 50, so pixel (70, 80) comes out blue only if a partial repaint uses
                // the same scale as the whole view.
                g.SetClip(new Rectangle(60, 0, 40, 100));
                Ui.Call(control, "pictureBox1_Paint", box, new PaintEventArgs(g, new Rectangle(60, 0, 40, 100)));
                Assert.Equal(Color.Blue.ToArgb(), screen.GetPixel(70, 80).ToArgb());
            }
            control.Dispose();
        }
    }
}
