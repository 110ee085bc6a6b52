using System;
using System.IO;
using DataApi;
using Xunit;

namespace SimpleTools.Tests
{
    public class ExampleResourceTests
    {
        /// <summary>
        /// Needs the registry's MIME database, which stubs/mime-registry.sh writes.
        /// </summary>
        [Fact]
        public void AnExampleSetHoldsTheHtmlResourcesWithTheirVariablesSubstituted()
        {
            string folder = Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString());
            Project p = new Project();
            Blueprint bp = p.Blueprints.AddBluePrint("Intake");
            bp.Variables.AddVariable("Client", "Bob");
            ResourceDef letter = bp.Resources.AddResource("Letter.html");
            letter.ContentType = "text/html";
            letter.Content = Path.Combine("documents", "letter.html");
            p.Save(folder);
            Directory.CreateDirectory(Path.Combine(folder, bp.ID, "documents"));
            File.WriteAllText(Path.Combine(folder, bp.ID, letter.Content), "Dear {Client}");
            string output = folder + "-examples";

            // The resources' content lies below the project folder and the blueprint ID, as the
            // project window hands it on.
            new ExampleResourceGenerator(bp, output, Path.Combine(folder, bp.ID)).GenerateExampleSet();

            Assert.Equal("Dear Bob", File.ReadAllText(Path.Combine(output, "Intake_" + bp.ID, "Letter.html")));
        }
    }
}
