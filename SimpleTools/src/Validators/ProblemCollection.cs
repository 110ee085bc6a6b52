using System;
using System.Collections;
using System.Collections.Generic;
namespace SimpleTools.Validators
{
    /// <summary>
    /// A collection of problems from a form. Implements an <code>IEnumerable</code>.
    /// </summary>
    public class ProblemCollection : IEnumerable<Problem>
    {
        /// <summary>
        /// The list is created again in the constructor, so this initial instance is only
        /// discarded.
        /// </summary>
        List<Problem> _pc = new List<Problem>();

        #region Constructor

        /// <summary>
        /// Creates a new <code>ProblemCollection</code> with no problems in it.
        /// </summary>
        public ProblemCollection()
        {
            _pc = new List<Problem>();
        }

        #endregion

        #region Collection Stuff

        /// <summary>
        /// Gets or sets the problem at the given index.
        /// </summary>
        public Problem this[int Index]
        {
            get
            {
                // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the list.
                return _pc[Index];
            }
            set
            {
                _pc[Index] = value;
            }
        }

        /// <summary>
        /// Adds a problem to the collection.
        /// </summary>
        /// <param name="Problem">The problem to add.</param>
        public void Add(Problem Problem)
        {
            // Duplicates and null are accepted; nothing checks them.
            _pc.Add(Problem);
        }

        /// <summary>
        /// Creates a problem from the given values and adds it to the collection.
        /// </summary>
        public void Add(string ID, string Name, string Message, ProblemSeverity Severity, string Category)
        {
            Problem p = new Problem(ID, Name, Message, Severity, Category);
            this.Add(p);
        }

        /// <summary>
        /// Returns the enumerator for this class; a custom enumerator wouldn't do much.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Problem> GetEnumerator()
        {
            // Problems are enumerated in the order they were added.
            return _pc.GetEnumerator();
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion
    }
}
