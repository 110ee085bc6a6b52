using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        /// <summary>
        /// Runs Act while the windows it opens modally are answered in turn, each by the next of
        /// Answers, as the user answers them. A window beyond those is cancelled, and fails the
        /// test, as does an answer left over.
        /// </summary>
        public static void Answering(Action Act, params Action<Form>[] Answers)
        {
            Queue<Action<Form>> answers = new Queue<Action<Form>>(Answers);
            List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            List<string> unexpected = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (modal == null)
                {
                    return;
                }
                seen.Add(modal);
                if (answers.Count > 0)
                {
                    answers.Dequeue()(modal);
                }
                else
                {
                    unexpected.Add(modal.Text);
                    modal.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                Act();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(unexpected);
            Assert.Empty(answers);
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
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
