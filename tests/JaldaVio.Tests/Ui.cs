using System;
using System.Reflection;

namespace JaldaVio.Tests
{
    /// <summary>Reaches the private parts of a screen, as a user's clicks and keys would.</summary>
    static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Click(object owner, string button) => Field<System.Windows.Forms.Button>(owner, button).PerformClick();
    }
}
