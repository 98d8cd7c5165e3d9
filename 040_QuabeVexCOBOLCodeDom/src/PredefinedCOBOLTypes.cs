/*
 * Keeps a table of COBOL predefined type names with their .NET type names and, where there is one,
 * an equivalent PIC or COMP form. The constructor fills a dictionary keyed by the COBOL name and
 * ignores repeats. Lookups convert from the .NET name, from the COBOL name ignoring case, or from
 * the alternative form; each scans the entries and returns the first match or an empty string. A
 * shared instance is created lazily through Instance.
 */
using System.Collections.Generic;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// Singleton class in charge of keeping a map of predefined Cobol Types and their .net translation
    /// </summary>
    public sealed class PredefinedCOBOLTypes
    {
        private static PredefinedCOBOLTypes g_theInstance;

        public Dictionary<string, SPredefinedType> PredefinedTypesMap
        {
            get;
            private set;
        }

        public PredefinedCOBOLTypes()
        {
            PredefinedTypesMap = new Dictionary<string, SPredefinedType>();
            //Add your Cobol Type names here
            AddPredefinedTypeToList("binary-char", "System.SByte", "PIC S9(2) COMP-5");
            AddPredefinedTypeToList("binary-char unsigned", "System.Byte", "PIC 9(2) COMP-5");

            AddPredefinedTypeToList("binary-short", "System.Int16", "PIC S9(4) COMP-5");
            AddPredefinedTypeToList("binary-short unsigned", "System.UInt16", "PIC 9(4) COMP-5");

            AddPredefinedTypeToList("binary-long", "System.Int32", "PIC S9(9) COMP-5");
            AddPredefinedTypeToList("binary-long unsigned", "System.UInt32", "PIC 9(9) COMP-5");

            AddPredefinedTypeToList("binary-double", "System.Int64", "PIC S9(18) COMP-5");
            AddPredefinedTypeToList("binary-double unsigned", "System.UInt64", "PIC 9(18) COMP-5");

            AddPredefinedTypeToList("character", "System.Char", string.Empty);
            AddPredefinedTypeToList("float-short", "System.Single", "COMP-1");
            AddPredefinedTypeToList("float-long", "System.Double", "COMP-2");
            AddPredefinedTypeToList("condition-value", "System.Boolean", string.Empty);
            AddPredefinedTypeToList("decimal", "System.Decimal", string.Empty);
            AddPredefinedTypeToList("object", "System.Object", string.Empty);
            AddPredefinedTypeToList("string", "System.String", string.Empty);
            // This repeats the key "object", so AddPredefinedTypeToList drops it and "object"
            // keeps System.Object as its .NET name.
            AddPredefinedTypeToList("object", "object", string.Empty);

        }

        private void AddPredefinedTypeToList(string cobolName, string dotNetName, string altCobolName)
        {
            // The first entry for a COBOL name wins, and later ones with the same name are ignored
            // without error.
            if(PredefinedTypesMap.ContainsKey(cobolName))
            {
                return;
            }
            
            SPredefinedType newItem = new SPredefinedType
            {
                CobolTypeName = cobolName,
                DotNetTypeName = dotNetName,
                AlternativeCobolTypeName = altCobolName
            };
            PredefinedTypesMap.Add(cobolName, newItem);
        }


        public static PredefinedCOBOLTypes Instance        // Our singleton instance
        {
            get
            {
                //Instance doesn't exist yet, so create a new one.
                if (g_theInstance == null)
                {
                    g_theInstance = new PredefinedCOBOLTypes();
                }
                return g_theInstance;   //return the singleton instance
            }
        }

        public string GetCobolTypeName(string externalName)
        {
            // "object" is returned as it is, before the scan. System.Object also maps back to
            // "object" through the table.
            if (externalName == "object")
                return externalName; //special case

            // Matching is exact and case-sensitive, so "System.Int32" gives "binary-long" while
            // "system.int32" gives an empty string.
            foreach (SPredefinedType sptObj in PredefinedTypesMap.Values)
            {
                if (externalName == sptObj.DotNetTypeName)
                {
                    return sptObj.CobolTypeName;
                }
            }
            return string.Empty;
        }

        public string GetDotNetTypeName(string internalName)
        {
            foreach (KeyValuePair<string, SPredefinedType> kvp in PredefinedTypesMap)
            {
                // Scans with a case-insensitive comparison in the current culture instead of a key
                // lookup, so "BINARY-LONG" gives "System.Int32"; a null internalName throws
                // NullReferenceException.
                if (internalName.Equals(kvp.Key, System.StringComparison.CurrentCultureIgnoreCase))
                {
                    return kvp.Value.DotNetTypeName;
                }
            }
            return string.Empty;
        }

        public string GetCobolTypeNameFromAlternative(string alternativeName)
        {
            foreach (SPredefinedType sptObj in PredefinedTypesMap.Values)
            {
                // The alternative must match exactly, spacing and case included: "PIC S9(9)
                // COMP-5" gives "binary-long" and "COMP-1" gives "float-short".
                if (alternativeName == sptObj.AlternativeCobolTypeName)
                {
                    return sptObj.CobolTypeName;
                }
            }
            return string.Empty;
        }
    }

    public class SPredefinedType
    {
        public string CobolTypeName { get; set; }
        
        public string DotNetTypeName { get; set; }

        public string AlternativeCobolTypeName { get; set; }
    }
}
