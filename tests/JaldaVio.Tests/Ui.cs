using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldaVio.Tests
{
    /// <summary>Reaches the private parts of a screen, as a user's clicks and keys would.</summary>
    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string button) => Field<Button>(owner, button).PerformClick();

        /// <summary>Lets the form's thread handle its messages until the condition holds, for ten seconds at most.</summary>
        public static bool Pump(Func<bool> condition)
        {
            for (var end = DateTime.Now.AddSeconds(10); !condition() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            // Checks once more so a condition met during the last pump still counts, and false
            // means ten seconds passed.
            return condition();
        }
    }
}
