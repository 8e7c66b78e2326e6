using System;
using System.Reflection;

namespace LorraTec.Extensions
{
    /// <summary>
    /// Helpers for raising delegates and reading attributes of enum values.
    /// </summary>
    public static class Extensions
    {
        #region SafeInvoke

        /// <summary>
        /// Invokes the action when it has subscribers; a null action does nothing.
        /// </summary>
        public static void SafeInvoke(this Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// Invokes the action with its argument when it has subscribers.
        /// </summary>
        public static void SafeInvoke<T>(this Action<T> action, T arg)
        {
            if (action != null)
            {
                action(arg);
            }
        }

        /// <summary>
        /// Invokes the action with its two arguments when it has subscribers.
        /// </summary>
        public static void SafeInvoke<T1, T2>(this Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            if (action != null)
            {
                action(arg1, arg2);
            }
        }

        /// <summary>
        /// Invokes the action with its three arguments when it has subscribers.
        /// </summary>
        public static void SafeInvoke<T1, T2, T3>(this Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3)
        {
            if (action != null)
            {
                action(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// Raises the event handler with the given sender and arguments when it has subscribers.
        /// </summary>
        public static void SafeInvoke(this EventHandler handler, object sender, EventArgs args)
        {
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// The attribute of type T on this enum member, or null when the member has none.
        /// </summary>
        public static T GetAttributeOfType<T>(this Enum value) where T : Attribute
        {
            var member = value.GetType().GetField(value.ToString());
            return member == null ? null : member.GetCustomAttribute<T>(false);
        }

        #endregion
    }
}
