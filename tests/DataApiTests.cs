/*
 * Tests the DataApi model without any window. A project holding a blueprint with elements, a role,
 * a resource and a variable is saved and loaded back, and the test checks that each piece returns
 * intact. Bad save and load locations are also checked. The collection tests cover duplicate ids
 * being refused, the linked ordering of the structure collection, role names being found only
 * while their role is present, and resource ids being renumbered by ReIndexIDs.
 */
using System;
using System.IO;
using System.Linq;
using DataApi;
using DataApi.Collections;
using DataApi.Exceptions;
using Xunit;

namespace SimpleTools.Tests
{
    public class ProjectTests
    {
        static string NewFolder()
        {
            // Each call returns a new GUID-named path under the temp folder and does not create
            // it.
            return Path.Combine(Path.GetTempPath(), "st-" + Guid.NewGuid().ToString());
        }

        [Fact]
        public void SavedProjectLoadsBackWithItsBlueprint()
        {
            Project p = new Project("P1", "Demo");
            p.Authors.Add("Ann");
            Blueprint bp = p.Blueprints.AddBluePrint("Intake");
            Element first = new Element();
            first.Name = "Start";
            first.Level = 2;
            first.Performer = "Clerk";
            bp.Structure.AddElement(first);
            Element second = new Element();
            second.Name = "Next";
            // Inserting after the first element's id gives the order Start, Next, which the reload
            // must keep.
            bp.Structure.InsertAfterElement(second, first.ID);
            RoleDef role = bp.Roles.AddRole("Clerk");
            role.Properties.Add("x", "10");
            ResourceDef letter = new ResourceDef("Letter");
            letter.ReferenceName = "letter";
            letter.ContentType = "text/html";
            letter.Content = "documents/letter.html";
            letter.PlayerVisible = true;
            bp.Resources.AddResource(letter);
            first.AddResource(letter.ID, role.ID);
            first.RelatedResources.Add(letter.ID);
            bp.Variables.AddVariable("Client", "Bob");
            string folder = NewFolder();

            p.Save(folder);
            // The project loads from the same folder it was saved to, and its Path is that folder.
            Project loaded = Project.LoadProjectFromFile(folder);

            Assert.Equal(folder, loaded.Path);
            Assert.Equal("Demo", loaded.Name);
            Assert.Equal(new[] { "Ann" }, loaded.Authors);
            Blueprint lbp = loaded.Blueprints[bp.ID];
            Assert.Equal("Intake", lbp.Name);
            Assert.Equal(new[] { "Start", "Next" }, lbp.Structure.Select(e => e.Name));
            // The structure indexer returns a LinkedListNode, so the element is reached through
            // Value.
            Element lfirst = lbp.Structure[first.ID].Value;
            Assert.Equal(2, lfirst.Level);
            Assert.Equal("Clerk", lfirst.Performer);
            Assert.Equal(role.ID, lfirst.Resources[letter.ID]);
            Assert.Equal(new[] { letter.ID }, lfirst.RelatedResources);
            Assert.Equal("Clerk", lbp.Roles[role.ID].Name);
            Assert.Equal("10", lbp.Roles[role.ID].Properties["x"]);
            ResourceDef lletter = lbp.Resources[letter.ID];
            Assert.Equal("letter", lletter.ReferenceName);
            Assert.Equal("text/html", lletter.ContentType);
            Assert.Equal("documents/letter.html", lletter.Content);
            Assert.True(lletter.PlayerVisible);
            Assert.Equal("Bob", lbp.Variables["Client"].Value);
        }

        [Fact]
        public void SaveAndLoadRefuseBadLocations()
        {
            Assert.Throws<InvalidProjectFileNameException>(() => new Project().Save(""));
            // A folder that does not exist throws. The existing empty folder on the next lines
            // gives null instead.
            Assert.Throws<ArgumentException>(() => Project.LoadProjectFromFile(NewFolder()));
            string empty = NewFolder();
            Directory.CreateDirectory(empty);
            Assert.Null(Project.LoadProjectFromFile(empty));
        }
    }

    public class CollectionTests
    {
        [Fact]
        public void CollectionsRefuseADuplicateId()
        {
            Blueprint bp = new Blueprint("B");
            BlueprintCollection bps = new BlueprintCollection();
            bps.AddBluePrint(bp);
            // xUnit's Throws matches the exact type, so each duplicate must raise a plain
            // Exception.
            Assert.Throws<Exception>(() => bps.AddBluePrint(bp));

            ResourceDef r = bp.Resources.AddResource("R");
            Assert.Throws<Exception>(() => bp.Resources.AddResource(r));

            RoleDef role = bp.Roles.AddRole("Role");
            Assert.Throws<Exception>(() => bp.Roles.AddRole(role));

            bp.Variables.AddVariable("V", "1");
            // A variable is refused when its name, here "V", is already present, even with a
            // different value.
            Assert.Throws<Exception>(() => bp.Variables.AddVariable("V", "2"));
        }

        [Fact]
        public void StructureInsertsMovesAndRemovesInOrder()
        {
            StructureCollection s = new StructureCollection();
            Element a = new Element(); a.Name = "a";
            Element b = new Element(); b.Name = "b";
            Element c = new Element(); c.Name = "c";
            s.AddElement(a);
            s.InsertAfterElement(c, a.ID);
            // Inserting after a again puts b between a and c, giving abc.
            s.InsertAfterElement(b, a.ID);
            Assert.Equal("abc", string.Concat(s.Select(e => e.Name)));

            s.MoveLeft(a);
            s.MoveRight(c);
            // Moving the first element left, or the last one right, leaves the order as it was.
            Assert.Equal("abc", string.Concat(s.Select(e => e.Name)));
            s.MoveRight(a);
            Assert.Equal("bac", string.Concat(s.Select(e => e.Name)));

            s.RemoveElement(a.ID);
            Assert.Equal("bc", string.Concat(s.Select(e => e.Name)));
            Assert.Null(s[a.ID]);
            Assert.Equal(b.ID, s.StartElementId);
            // After a is removed, the start and end ids follow the remaining ends, b and c.
            Assert.Equal(c.ID, s.EndElementId);

            // Inserted before an id or after an element, or put in place of one, an element is
            // found by its id
            Element d = new Element(); d.Name = "d";
            Element e2 = new Element(); e2.Name = "e";
            // a is inserted before c, giving bac, and d is then inserted after the element a,
            // giving badc.
            s.InsertBeforeElement(a, c.ID);
            s.InsertAfterElement(d, a);
            Assert.Equal("badc", string.Concat(s.Select(e => e.Name)));
            Assert.Same(d, s[d.ID].Value);
            // Setting a node under d's id puts e2 in d's place, and d's id now finds e2. An id
            // that is not present throws.
            s[d.ID] = new System.Collections.Generic.LinkedListNode<Element>(e2);
            Assert.Equal("baec", string.Concat(s.Select(e => e.Name)));
            Assert.Same(e2, s[d.ID].Value);
            Assert.Throws<Exception>(() => s["none"] = new System.Collections.Generic.LinkedListNode<Element>(d));
            // Removing by d's id removes e2, which now holds that id, leaving bac.
            s.RemoveElement(d.ID);
            Assert.Equal("bac", string.Concat(s.Select(e => e.Name)));
        }

        [Fact]
        public void RoleNamesAreKnownWhileTheirRolesAreIn()
        {
            RoleCollection roles = new RoleCollection();
            RoleDef clerk = roles.AddRole("Clerk");
            // A role added as a RoleDef is found by name just as one added by name is.
            roles.AddRole(new RoleDef("Judge"));

            Assert.True(roles.ContainsRoleName("Clerk"));
            Assert.True(roles.ContainsRoleName("Judge"));
            roles.RemoveRole(clerk.ID);
            Assert.False(roles.ContainsRoleName("Clerk"));
        }

        [Fact]
        public void ReIndexNumbersResourcesFromZero()
        {
            ResourceCollection rc = new ResourceCollection();
            rc.AddResource("one");
            rc.AddResource("two");
            rc.AddResource("three");

            rc.ReIndexIDs();

            // The ids are sorted first, so the check does not depend on the order in which the
            // collection yields them.
            Assert.Equal(new[] { "RES_0", "RES_1", "RES_2" }, rc.Select(r => r.ID).OrderBy(id => id));
            Assert.True(rc.Contains("RES_2"));
            // The static counter is left at the number of renumbered resources.
            Assert.Equal(3, ResourceDef.IndexCounter);
        }
    }
}
