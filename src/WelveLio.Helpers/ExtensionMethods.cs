/*
 * Extension helpers that look up Visual Studio automation properties and commands by name, walking
 * each collection and matching names with ordinal, case-sensitive string equality.
 */
using EnvDTE;

namespace WelveLio.Helpers
{
    internal static class ExtensionMethods
    {
        #region EnvDTE.Properties

        /// <summary>
        /// A null collection yields false rather than an exception.
        /// </summary>
        public static bool Contains(this Properties Properties, string PropertyName)
        {
            if (Properties == null)
                return false;

            foreach (EnvDTE.Property p in Properties)
            {
                if (p.Name == PropertyName) return true;
            }

            return false;
        }

        public static bool Contains(this Commands Commands, string CommandName)
        {
            foreach (EnvDTE.Command c in Commands)
            {
                if (c.Name == CommandName) return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first property whose name matches, or null when none matches or the
        /// collection is null.
        /// </summary>
        public static EnvDTE.Property Item(this Properties Properties, string PropertyName)
        {
            if (Properties == null)
                return null;

            foreach (EnvDTE.Property p in Properties)
            {
                if (p.Name == PropertyName) return p;
            }

            return null;
        }

        public static void Remove(this EnvDTE.Commands Commands, string CommandName)
        {
            // The existence check means Delete runs only when a command with exactly this name is
            // present; otherwise nothing happens.
            if (Commands.Contains(CommandName))
            {
                Commands.Item(CommandName).Delete();
            }
        }

        #endregion
    }
}
