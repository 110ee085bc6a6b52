using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleTools.Tests
{
    /// <summary>
    /// Reaches the controls and members that a form keeps to itself, as its user reaches them
    /// through the window.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object Target, string Field)
        {
            return (T)Target.GetType().GetField(Field, Members).GetValue(Target);
        }

        public static object Call(object Target, string Method, params object[] Args)
        {
            MethodInfo m = Target.GetType().GetMethods(Members).Single(mi => mi.Name == Method && mi.GetParameters().Length == Args.Length);
            try
            {
                return m.Invoke(Target, Args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
