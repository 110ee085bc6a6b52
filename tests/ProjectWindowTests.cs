/*
 * Each test gets a fresh project window, because xUnit constructs the class once per test and the
 * constructor shows the window. Dispose only hides it again. The tests invoke the window's private
 * methods through Ui.Call, and Ui.Answering answers the modal prompts those methods raise, in the
 * order they appear. Each test then checks whether pw.Project is still the same object and whether
 * the title ends with " *".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataApi;
using Xunit;

namespace SimpleTools.Tests
{
    /// <summary>
    /// The project window as it starts, with a new project holding one blueprint.
    /// </summary>
    public class ProjectWindowTests : IDisposable
    {
        ProjectWindow pw;

        public ProjectWindowTests()
        {
            pw = new ProjectWindow();
            pw.Show();
        }

        public void Dispose()
        {
            pw.Hide();
        }

        static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString());
        }

        [Fact]
        public void OpeningAnotherProjectKeepsTheChangesWhenSaveAsIsCancelled()
        {
            string other = NewFolder();
            new Project("P2", "Other").Save(other);
            Project changed = pw.Project;
            // Renaming the blueprint in its MDI child makes the project unsaved, so opening
            // another project has to ask about the changes first.
            Ui.Get<TextBox>(pw.MdiChildren.OfType<BpWindow>().Single(), "TextBpName").Text = "Intake";

            // The first prompt is answered Yes and the second is cancelled. The current project is
            // then expected to stay in place with its " *" mark still showing.
            Ui.Answering(() => Ui.Call(pw, "OpenProject", other),
                f => f.DialogResult = DialogResult.Yes,
                f => f.DialogResult = DialogResult.Cancel);

            Assert.Same(changed, pw.Project);
            Assert.EndsWith(" *", pw.Text);
        }

        [Fact]
        public void ADamagedManifestIsReportedAndTheProjectKept()
        {
            string damaged = NewFolder();
            Directory.CreateDirectory(damaged);
            // The manifest is cut off in the middle of a closing tag, so it is not well-formed
            // XML. Exactly one prompt, the error report, is expected and answered with OK.
            File.WriteAllText(Path.Combine(damaged, "manifest.xml"), "<Project><name>Demo</nam");
            Project current = pw.Project;

            Ui.Answering(() => Ui.Call(pw, "OpenProject", damaged),
                f => f.DialogResult = DialogResult.OK);

            Assert.Same(current, pw.Project);
        }

        [Fact]
        public void CopyingAStructureToANewBlueprintMarksTheProjectChanged()
        {
            Blueprint source = pw.Project.Blueprints.Single();
            Ui.Call(pw.MdiChildren.OfType<BpWindow>().Single(), "AddElement");
            // Saving here clears the changed state, so the " *" checked at the end can only come
            // from the copy.
            pw.Project.Save(NewFolder());
            pw.SaveProject();

            // The copy dialog takes the first blueprint in bpList as its source. The new blueprint
            // is expected to receive the one element added above.
            Ui.Answering(() => Ui.Call(pw, "CopyBlueprintNedToNewBlueprint"),
                f => { Ui.Get<ListBox>(f, "bpList").SelectedIndex = 0; ((Button)f.AcceptButton).PerformClick(); });

            Assert.Equal(1, pw.Project.Blueprints.Single(bp => bp != source).Structure.Count);
            Assert.EndsWith(" *", pw.Text);
        }
    }
}
