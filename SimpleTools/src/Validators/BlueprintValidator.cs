/*
 * Checks one blueprint and rebuilds its problem list from scratch on each Validate call. A
 * blueprint with an empty name gets a warning, and each role whose name is null or empty gets a
 * critical problem. For each structure element, a level 2 (NPC) element with an empty performer
 * gets a warning. So does every resource id the element uses that the blueprint's resource
 * collection lacks, where the ids come from the keys of the element's Resources map and from its
 * RelatedResources list. The results are read through Problems after Validate returns.
 */
using System.Collections.Generic;
using DataApi;
using NarrativeEventDiagramControl;

namespace SimpleTools.Validators
{
    /// <summary>
    /// Validates one blueprint: its name, its roles and the elements of its structure.
    /// </summary>
    public class BlueprintValidator : IValidator
    {
        private Blueprint _Blueprint;
        private ProblemCollection _Problems = new ProblemCollection();
        private List<IValidator> _Children = new List<IValidator>();

        public BlueprintValidator(Blueprint Blueprint)
        {
            _Blueprint = Blueprint;
        }

        public Blueprint Blueprint { get { return _Blueprint; } }

        public ProblemCollection Problems { get { return _Problems; } }

        public List<IValidator> Children { get { return _Children; } }

        public void Validate()
        {
            // A fresh collection makes a second run replace the first run's problems instead of
            // adding to them.
            _Problems = new ProblemCollection();

            if (_Blueprint.Name == "")
            {
                _Problems.Add(_Blueprint.ID, "Blueprint", "The blueprint has no name.", ProblemSeverity.Warning, "Blueprint");
            }

            // The blueprint editor refuses an empty role name.
            foreach (RoleDef role in _Blueprint.Roles)
            {
                if (role.Name == null || role.Name == "")
                {
                    // The role's ID also fills the name slot of the problem, because the name is
                    // the thing that is missing.
                    _Problems.Add(role.ID, role.ID, "You must provide a name for each role.", ProblemSeverity.Critical, "Role");
                }
            }

            foreach (Element element in _Blueprint.Structure)
            {
                // The diagram paints a level 2 (NPC) element without a performer red.
                if (element.Level == (int)NedControl.NedLevels.NPC && element.Performer == "")
                {
                    _Problems.Add(element.ID, element.Name, "This NPC element has no performer.", ProblemSeverity.Warning, "Blueprint");
                }

                // The keys are copied into a new list so that RelatedResources can be appended
                // without touching the element. An id found in both places is checked twice, so if
                // it is missing it is reported twice.
                List<string> ResourceIds = new List<string>(element.Resources.Keys);
                ResourceIds.AddRange(element.RelatedResources);
                foreach (string ResourceId in ResourceIds)
                {
                    if (!_Blueprint.Resources.Contains(ResourceId))
                    {
                        _Problems.Add(element.ID, element.Name, "Resource " + ResourceId + " no longer appears in the resources list.", ProblemSeverity.Warning, "Blueprint");
                    }
                }
            }
        }
    }
}
