using System;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Argument checks used by the IDE utilities and the build tasks. Every check throws on failure.
    /// </summary>
    public static class Guard
    {
        public static void ArgumentNotNull(object argument, string argumentName)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        public static void ArgumentNotNullOrEmptyString(string argument, string argumentName)
        {
            ArgumentNotNull(argument, argumentName);
            if (argument.Length == 0)
            {
                throw new ArgumentException(string.Format("String argument '{0}' should not be empty.", argumentName), argumentName);
            }
        }
    }
}
