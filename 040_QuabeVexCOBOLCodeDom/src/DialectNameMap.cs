/*
 * Maps checker dialect directive names to display names and checker flag values, in both
 * directions. The constructor fills one dictionary keyed by directive name. Lookups by directive
 * use the dictionary, while lookups by display name or by flag scan all entries and return the
 * first match. Unknown or null input yields an empty string or CHK_DIALECT.NONE rather than an
 * exception. A shared instance is created lazily through Instance, though the public constructor
 * also allows separate maps.
 */
using System.Collections.Generic;

namespace QuabeVex.COBOL.CodeDom
{
    public sealed class DialectNameMap
    {
        private static DialectNameMap g_theInstance;
        public Dictionary<string, SDialectMap> DialectMap { get; private set; }

        public DialectNameMap()
        {
            DialectMap = new Dictionary<string, SDialectMap>();
            //Add your dialect names here
            AddDialectInfoToMap("MVS", "COBOL for MVS", CHK_DIALECT.BIT_MVS);
            AddDialectInfoToMap("COBOL371", "COBOL/370 release 1", CHK_DIALECT.BIT_COBOL370);
            AddDialectInfoToMap("DOSVS", "DOS/VS COBOL", CHK_DIALECT.BIT_DOSVS);
            AddDialectInfoToMap("ENTCOBOL", "Enterprise COBOL for z/OS", CHK_DIALECT.BIT_ENTCOBOL);
            AddDialectInfoToMap("MF", "Non-mainframe", CHK_DIALECT.BIT_MF);
            AddDialectInfoToMap("OS390", "COBOL for OS/390", CHK_DIALECT.BIT_OS390);
            AddDialectInfoToMap("OSVS", "OS/VS COBOL", CHK_DIALECT.BIT_OSVS);
            AddDialectInfoToMap("VSC22", "VS COBOL II release 2.0", CHK_DIALECT.BIT_VSC2);
            AddDialectInfoToMap("VSC23", "VS COBOL II release 3.x", CHK_DIALECT.BIT_VSC2R3);
            // VSC23 and VSC24 share the same flag, so a reverse lookup by that flag gives
            // whichever of the two the scan reaches first.
            AddDialectInfoToMap("VSC24", "VS COBOL II release 4.0", CHK_DIALECT.BIT_VSC2R3);
            AddDialectInfoToMap("DOTNET", ".NET COBOL", CHK_DIALECT.BIT_DOTNET);
        }

        private void AddDialectInfoToMap(string checkerDialectDirective, string ideDisplayName, CHK_DIALECT checkerBit)
        {
            SDialectMap dialectMap = new SDialectMap();
            dialectMap.CheckerDialectName = checkerDialectDirective;
            dialectMap.IdeDialectDisplayName = ideDisplayName;
            dialectMap.CheckerDialectBit = checkerBit;
            // A repeated directive name keeps its first entry and the later one is dropped.
            if (!DialectMap.ContainsKey(checkerDialectDirective))
                DialectMap.Add(checkerDialectDirective, dialectMap);
        }


        public string GetDialectDisplayName(string checkerDialectDirective)
        {
            SDialectMap sdmObj;
            if ((checkerDialectDirective != null) && DialectMap.TryGetValue(checkerDialectDirective, out sdmObj))
            {
                return sdmObj.IdeDialectDisplayName;
            }
            return string.Empty;
        }

        public CHK_DIALECT GetDialectCheckerFlag(string checkerDialectDirective)
        {
            SDialectMap sdmObj;
            if ((checkerDialectDirective != null) && DialectMap.TryGetValue(checkerDialectDirective, out sdmObj))
            {
                return sdmObj.CheckerDialectBit;
            }
            return CHK_DIALECT.NONE;
        }

        public string GetDialectCheckerName(string ideDirectiveDisplayName)
        {
            foreach (var dialect in DialectMap.Values)
            {
                // Display names match without regard to case. A null argument matches no entry and
                // gives an empty string.
                if (dialect.IdeDialectDisplayName.Equals(ideDirectiveDisplayName,
                        System.StringComparison.OrdinalIgnoreCase))
                {
                    return dialect.CheckerDialectName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Compares flags for plain equality, not as bit masks, so a combined value matches no
        /// entry and yields an empty string.
        /// </summary>
        public string GetDialectCheckerName(CHK_DIALECT dialectCheckerBit)
        {
            foreach (var dialect in DialectMap.Values)
            {
                if (dialect.CheckerDialectBit == dialectCheckerBit)
                {
                    return dialect.CheckerDialectName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Every call after the first returns the same map, so changes made to DialectMap through
        /// it are seen by all users of Instance.
        /// </summary>
        public static DialectNameMap Instance        // Our singleton instance
        {
            get
            {
                //Instance doesn't exist yet, so create a new one.
                if (g_theInstance == null)
                {
                    g_theInstance = new DialectNameMap();
                }
                return g_theInstance;   //return the singleton instance
            }
        }
    }

    public class SDialectMap
    {
        public string CheckerDialectName { get; set; }

        public string IdeDialectDisplayName { get; set; }

        public CHK_DIALECT CheckerDialectBit { get; set; }
    }
}
