/*
 * Maps COBOL predefined type names to framework type names and, for the numeric types, to an
 * equivalent picture clause. A process-wide table is filled once in the static constructor and
 * exposed through CobolTypes; further instances start empty. Forward lookups by COBOL name go
 * through a dictionary keyed by ReservedWordString, so they ignore case. Reverse lookups by
 * framework name or picture text scan every entry and return the first match.
 */
using global::QuabeVex.COBOL;
using global::QuabeVex.COBOL.Info;
using global::QuabeVex.COBOL.ReservedWord;
using global::System.Collections;
using global::System.Collections.Generic;

namespace QuabeVex.COBOL.ReservedWord
{
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    public sealed class PredefinedTypes : IPredefinedTypes
    {
        private static readonly PredefinedTypes _cobolTypes;

        /// <summary>
        /// Keys are upper-cased on insert, and matching is also case-insensitive through
        /// ReservedWordString, so "Binary-Long" and "BINARY-LONG" land on the same entry.
        /// </summary>
        private Dictionary<ReservedWordString, PredefinedTypes.PredefinedType> _typeMap;
        public const string ListInterface = "System.Collections.Generic.IList`1";
        public const string DictionaryInterface = "System.Collections.Generic.IDictionary`2";
        public const string SetInterface = "System.Collections.Generic.ISet`1";

        static PredefinedTypes()
        {
            _cobolTypes = new PredefinedTypes();
            _cobolTypes.Add("binary-char", "System.SByte",
                            "PIC S9(2) COMP-5");
            _cobolTypes.Add("binary-char unsigned", "System.Byte",
                            "PIC 9(2) COMP-5");
            _cobolTypes.Add("binary-short", "System.Int16",
                            "PIC S9(4) COMP-5");
            _cobolTypes.Add("binary-short unsigned", "System.UInt16",
                            "PIC 9(4) COMP-5");
            _cobolTypes.Add("binary-long", "System.Int32",
                            "PIC S9(9) COMP-5");
            _cobolTypes.Add("binary-long unsigned", "System.UInt32",
                            "PIC 9(9) COMP-5");
            _cobolTypes.Add("binary-double", "System.Int64",
                            "PIC S9(18) COMP-5");
            _cobolTypes.Add("binary-double unsigned", "System.UInt64",
                            "PIC 9(18) COMP-5");
            _cobolTypes.Add("character", "System.Char");
            _cobolTypes.Add("float-short", "System.Single", "COMP-1");
            _cobolTypes.Add("float-long", "System.Double", "COMP-2");
            _cobolTypes.Add("condition-value", "System.Boolean");
            _cobolTypes.Add("decimal", "System.Decimal");
            _cobolTypes.Add("object", "System.Object");
            _cobolTypes.Add("string", "System.String");
            // Generic interface names keep their arity suffix, matching the ListInterface,
            // DictionaryInterface and SetInterface constants above.
            _cobolTypes.Add("list", "System.Collections.Generic.IList`1");
            _cobolTypes.Add("dictionary", "System.Collections.Generic.IDictionary`2");
            _cobolTypes.Add("set", "System.Collections.Generic.ISet`1");
        }

        public static IPredefinedTypes CobolTypes => _cobolTypes;

        public PredefinedTypes()
        {
            _typeMap = new Dictionary<ReservedWordString, PredefinedTypes.PredefinedType>();
        }

        /// <summary>
        /// A name already present is ignored, so the first mapping wins. cobolName must not be
        /// null, because it is upper-cased before use.
        /// </summary>
        public void Add(string cobolName, string frameworkName, string cdi2Name = null)
        {
            var key = new ReservedWordString(ToUpperInvariant(cobolName));
            if (_typeMap.ContainsKey(key))
                return;
            _typeMap.Add(key, new PredefinedType(cobolName, frameworkName, cdi2Name));
        }

        /// <summary>
        /// Example: "binary-long" returns "System.Int32", and a name missing from the map returns
        /// null. Multi-word names need exactly one space, as in "binary-long unsigned".
        /// </summary>
        public string GetFrameworkName(string cobolName)
        {
            return GetFrameworkName(new ReservedWordString(cobolName));
        }

        public string GetFrameworkName(ReservedWordString cobolName)
        {
            string result = null;
            if (_typeMap.TryGetValue(cobolName, out var predefinedType))
                result = predefinedType.FrameworkName;
            return result;
        }

        /// <summary>
        /// Compares the upper-cased argument with each entry's stored upper-cased picture text, so
        /// "pic s9(9) comp-5" yields "binary-long". Entries without picture text are skipped
        /// because their stored value stays null. A null argument throws when it is upper-cased.
        /// </summary>
        public string GetCobolNameFromCdi2Name(string cdi2Name)
        {
            string result = null;
            var upperInvariant = ToUpperInvariant(cdi2Name);
            using (var enumerator = _typeMap.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var predefinedType = enumerator.Current.Value;
                    if (predefinedType.Cdi2NameUpper == upperInvariant)
                    {
                        result = predefinedType.CobolName;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the other lookups, this comparison is exact and case-sensitive. The returned
        /// COBOL name keeps the casing it was added with.
        /// </summary>
        public string GetCobolNameFromFrameworkName(string frameworkName)
        {
            string result = null;
            using (var enumerator = _typeMap.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var predefinedType = enumerator.Current.Value;
                    if (predefinedType.FrameworkName == frameworkName)
                    {
                        result = predefinedType.CobolName;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Shared by Add and PredefinedType, so keys and stored picture text are normalised the
        /// same way.
        /// </summary>
        public static string ToUpperInvariant(string str) => str.ToUpperInvariant();
        [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
        [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
        public struct PredefinedType
        {
            public string CobolName;
            public string FrameworkName;
            public string Cdi2Name;
            public string Cdi2NameUpper;

            public PredefinedType(string cobolName, string frameworkName, string cdi2Name) : this()
            {
                CobolName = cobolName;
                FrameworkName = frameworkName;
                Cdi2Name = cdi2Name;
                // Leaving Cdi2NameUpper null keeps such entries out of the picture-text scan.
                if (cdi2Name == null)
                    return;
                Cdi2NameUpper = ToUpperInvariant(cdi2Name);
            }
        }
    }
}
