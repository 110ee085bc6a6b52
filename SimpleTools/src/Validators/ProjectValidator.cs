using System.Collections.Generic;
using DataApi;

namespace SimpleTools.Validators
{
    /// <summary>
    /// Validates a project's definition, with a BlueprintValidator child for each blueprint.
    /// </summary>
    public class ProjectValidator : IValidator
    {
        private Project _Project;
        private ProblemCollection _Problems = new ProblemCollection();
        private List<IValidator> _Children = new List<IValidator>();

        public ProjectValidator(Project Project)
        {
            _Project = Project;
        }

        public ProblemCollection Problems { get { return _Problems; } }

        public List<IValidator> Children { get { return _Children; } }

        /// <summary>
        /// Each run starts from nothing, so validating twice lists each problem once.
        /// </summary>
        public void Validate()
        {
            _Problems = new ProblemCollection();
            _Children = new List<IValidator>();

            // Save As refuses a project without a name.
            if (_Project.Name == "")
            {
                _Problems.Add(_Project.ID, "Project", "The project has no name.", ProblemSeverity.Critical, "Project Definition");
            }

            foreach (Blueprint bp in _Project.Blueprints)
            {
                BlueprintValidator bv = new BlueprintValidator(bp);
                bv.Validate();
                _Children.Add(bv);
            }
        }
    }
}
