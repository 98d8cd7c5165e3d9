using System;
using System.Globalization;
using QuabeVex.IDE.Util;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// Checks identifiers against the reserved words of one dialect and against the character rules
    /// below.
    /// </summary>
    public class COBOLIdentifierValidator
    {
        /// <summary>
        /// A leading escape marks a reserved word used deliberately as an identifier.
        /// </summary>
        public const string Escape = "#";

        public ReservedWords ReservedWords { get; private set; }

        public QuabeVex.COBOL.ReservedWord.Dialect Dialect { get; private set; }

        public COBOLIdentifierValidator(ReservedWords reservedWords, QuabeVex.COBOL.ReservedWord.Dialect dialect)
        {
            ReservedWords = reservedWords;
            Dialect = dialect;
        }

        /// <summary>
        /// Created lazily with every dialect allowed; two threads racing here can each build an
        /// instance.
        /// </summary>
        private static COBOLIdentifierValidator _default = null; // not thread safe!
        public static COBOLIdentifierValidator Default
        {
            get
            {
                if (_default == null)
                {
                    _default = new COBOLIdentifierValidator(COBOL.CodeDom.ReservedWords.Instance, QuabeVex.COBOL.ReservedWord.Dialect.DialectAll);
                }
                return _default;
            }
        }

        /// <summary>
        /// Checks for validity as per Production Rules Reference (10.4.1)
        /// </summary>
        /// <param name="value">The identifier to be validated</param>
        /// <returns></returns>
        public bool ValidateIdentifier(string value)
        {
            Guard.ArgumentNotNull(value, "value");
            // A reserved word is reported as an invalid identifier here, before any character check.
            if (LookupReservedWord(value))
            {
                return (false);
            }
            return ValidateIdentifierCharacters(value);
        }

        /// <summary>
        /// Checks against reserved word list.
        /// </summary>
        /// <param name="value">Reserved word to check against list</param>
        /// <returns>true if reserved word is found in the list, false otherwise</returns>
        public bool LookupReservedWord(string value)
        {
            Guard.ArgumentNotNull(value, "value");
            // Words are upper-cased with the invariant culture, so the reserved word table must
            // hold upper-case keys.
            return (ReservedWords.LookupWord(value.ToUpper(CultureInfo.InvariantCulture), Dialect));
        }

        /// <summary>
        /// Checks for validity as per Production Rules Reference (10.4.1)
        /// </summary>
        /// <param name="value">The identifier to be validated</param>
        /// <returns></returns>
        public static bool ValidateIdentifierCharacters(string value)
        {
            // Both flags must be set: "numeric" is set by any letter or digit, "alpha" by a letter
            // or underscore. So "123" fails, "A1" passes, and "_" alone fails.
            bool numeric = false;
            bool alpha = false;

            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (Char.IsLetterOrDigit(c))
                {
                    numeric = true;
                    if (char.IsLetter(c))
                    {
                        alpha = true;
                    }
                }
                else if (c == '_')
                {
                    alpha = true;
                }
                else if (c == '-' || c == '.')
                {
                    if (i == 0 || i == value.Length - 1)
                    {
                        return (false);
                    }
                }
                else if (c == ' ')
                {
                    return (false);
                }
            }

            return (numeric && alpha);
        }

        /// <summary>
        /// Only tests for the escape prefix; the rest of the word is not checked.
        /// </summary>
        public static bool IsValidReservedWordIdentifier(string value)
        {
            return (value.StartsWith(Escape));
        }
    }
}
