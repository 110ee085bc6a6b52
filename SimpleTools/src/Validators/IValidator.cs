using System.Collections.Generic;

namespace SimpleTools.Validators
{
    /// <summary>
    /// Represents a validateable object.
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// The problem collection.
        /// </summary>
        ProblemCollection Problems { get;}

        /// <summary>
        /// The children validatable objects under this one.
        /// </summary>
        List<IValidator> Children { get;}

        /// <summary>
        /// The child method for validating code.
        /// </summary>
        void Validate();
    }
}
