using System.Windows.Forms;

namespace SimpleTools.Validators
{
    /// <summary>
    /// How serious a validation problem is, from most to least serious. Each problem's severity is
    /// printed in its issue report.
    /// </summary>
    public enum ProblemSeverity
    {
        /// <summary>
        /// Critical severity. <code>Task.Challenge</code> and <code>Deployment.Corona</code> cannot
        /// launch if there is a problem of this severity.
        /// </summary>
        Critical,

        /// <summary>
        /// Ignorable severity. There is no bar to any principal controls if there is an
        /// ignorable problem, but if "validate" is called there will be global and tab warnings.
        /// Further, this problem severity is a guarantee that the user with this current
        /// configuration will experience an error in testing. Here only makes sense for WebCT
        /// or public corona. 
        /// </summary>
        Ignorable,

        /// <summary>
        /// Warning, used as an addendum to tab exclamation icon warnings and as a deployment
        /// specific thing. No perceived bar to deployment.
        /// </summary>
        Warning,
    }
}
