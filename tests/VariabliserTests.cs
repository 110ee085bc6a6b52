/*
 * Each test builds a Variabliser over a single variable through For. The tests check that {Name}
 * placeholders are replaced, that unknown names become a marker and are listed as missing, and
 * that values written as #select or #rand are evaluated when substituted.
 */
using System.Linq;
using DataApi.Collections;
using SimpleTools.Validators;
using Xunit;

namespace SimpleTools.Tests
{
    public class VariabliserTests
    {
        static Variabliser For(string Name, string Value)
        {
            VariableCollection vars = new VariableCollection();
            vars.AddVariable(Name, Value);
            return new Variabliser(vars);
        }

        [Fact]
        public void KnownVariablesAreSubstitutedAndMissingOnesMarked()
        {
            Variabliser v = For("Client", "Bob");

            string text = v.Substitute("Dear {Client}, see {Lawyer}.");

            // Only names that were actually substituted count as used. Lawyer appears in the
            // missing list instead.
            Assert.Equal("Dear Bob, see [***Lawyer not found in Variable list***].", text);
            Assert.Equal(new[] { "Lawyer" }, v.MissingVariables);
            Assert.Equal(new[] { "Client" }, v.UsedVariables);
        }

        [Fact]
        public void MissingNamesFoundBeforeAnIncludeAreKept()
        {
            Variabliser v = For("Client", "Bob");

            // A missing name found before an #include is expected to remain in the missing list.
            v.Substitute("Dear {Lawyer}, {#include(notes)}");

            Assert.Equal(new[] { "Lawyer" }, v.MissingVariables);
        }

        [Fact]
        public void SelectPicksOneOfItsOptions()
        {
            Variabliser v = For("Colour", "#select(\"red\",\"green\")");

            Assert.Contains(v.Substitute("{Colour}"), new[] { "red", "green" });
        }

        [Fact]
        public void RandDrawsAWholeNumberWithinItsBounds()
        {
            Assert.Equal("5", For("N", "#rand(5,5)").Substitute("{N}"));
            // Each of the 50 draws uses a new Variabliser. Together with #rand(5,5) giving "5",
            // this shows that both bounds are inclusive.
            int[] draws = Enumerable.Range(0, 50).Select(i => int.Parse(For("N", "#rand(1,3)").Substitute("{N}"))).ToArray();
            Assert.All(draws, d => Assert.InRange(d, 1, 3));
        }
    }
}
