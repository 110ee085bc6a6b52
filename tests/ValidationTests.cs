/*
 * These tests build a project with deliberate faults, validate it, and check the problems reported
 * at project level and by the single child BlueprintValidator. Each problem is compared by
 * severity, category and ID, in order. Validate runs twice, so any problem repeated by the second
 * run would break the exact lists. The last test checks that the project window's report turns red
 * after a role with an empty name is added and ValidateProject is called.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataApi;
using SimpleTools.Validators;
using Xunit;

namespace SimpleTools.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void ValidatorsReportEachRuleOncePerRun()
        {
            Project p = new Project("P", "");
            Blueprint bp = p.Blueprints.AddBluePrint("");
            // A role with an empty name is expected to give the one Critical Role problem. Its ID
            // is left out of the comparison at 396.
            bp.Roles.AddRole("");
            Element npc = new Element();
            npc.Name = "Phone call";
            npc.Level = 2;
            // This level-2 element with the resource "gone" is expected to produce two warnings
            // carrying its ID.
            npc.AddResource("gone", "");
            bp.Structure.AddElement(npc);
            Element related = new Element();
            related.Name = "Meeting";
            // This related resource is not among the blueprint's resources, and one warning is
            // expected for it.
            related.RelatedResources.Add("gone too");
            bp.Structure.AddElement(related);
            ProjectValidator v = new ProjectValidator(p);

            v.Validate();
            v.Validate();

            Assert.Equal(new[] { "Critical Project Definition" }, v.Problems.Select(pr => pr.Severity + " " + pr.Category));
            BlueprintValidator bv = (BlueprintValidator)v.Children.Single();
            Assert.Same(bp, bv.Blueprint);
            // The expected order is the blueprint first, then its role, then the elements in the
            // order they were added to the structure.
            Assert.Equal(new[] { "Warning Blueprint " + bp.ID, "Critical Role", "Warning Blueprint " + npc.ID, "Warning Blueprint " + npc.ID, "Warning Blueprint " + related.ID },
                bv.Problems.Select(pr => pr.Severity + " " + pr.Category + (pr.Category == "Role" ? "" : " " + pr.ID)));
        }

        [Fact]
        public void TheProjectWindowKeepsItsReportCurrent()
        {
            ProjectWindow pw = new ProjectWindow();
            // The report is expected to start green for the new project and to become red after
            // validating the role that has an empty name.
            ValidationReportForm report = Ui.Get<ValidationReportForm>(pw, "vrf");
            Label status = Ui.Get<Label>(report, "projectStatus");
            Assert.Same(pw, report.MdiParent);
            Assert.Equal(Color.Green, status.BackColor);

            pw.Project.Blueprints.Single().Roles.AddRole("");
            Ui.Call(pw, "ValidateProject");

            Assert.Equal(Color.Red, status.BackColor);
            pw.Dispose();
        }
    }
}
