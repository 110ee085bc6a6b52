/*
 * Builds a project with one blueprint, adds an element named Start, inserts E2 after Start and E3
 * after E2, and walks the chain from Start after each change. The blueprint is kept for the BP
 * property.
 */
namespace DataApi.Tests
{
    public class TestBp
    {
        Blueprint _bp;

        public void Test1()
        {
            Project p = new Project();
            Blueprint bp = new Blueprint("Test BP", p);
            p.Blueprints.AddBluePrint(bp);

            Element el1 = new Element();
            el1.Name = "Start";
            bp.Structure.AddElement(el1);

            Element e2 = new Element();
            e2.Name = "E2";
            bp.Structure.InsertAfterElement(e2, el1.ID);

            Dump(el1);
            Element e3 = new Element();
            e3.Name = "E3";
            bp.Structure.InsertAfterElement(e3, e2.ID);

            Dump(el1);
            // Inserting e2 a second time, when it is already in the structure, runs inside an
            // empty catch, so any exception it raises does not end the test.
            try
            {
                bp.Structure.InsertAfterElement(e2, el1.ID);
                Dump(el1);
            }
            catch { }

            _bp = bp;
        }

        /// <summary>
        /// Follows NextElement recursively until it reaches null; it produces no output, only the
        /// traversal.
        /// </summary>
        public void Dump(Element e)
        {
            if (e.NextElement != null)
                Dump(e.NextElement);
        }

        public Blueprint BP { get { return _bp; } }
    }
}
