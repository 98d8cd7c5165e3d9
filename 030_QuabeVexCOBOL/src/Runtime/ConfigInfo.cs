/*
 * Maps each ConfigSectionId value to the path of the configuration section it names, using the
 * value's position in a fixed array.
 */
using System;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Web Site Application level Cloud Services Configuration
    /// </summary>
    public class ConfigInfo
    {
        /// <summary>
        /// Indexed by the integer value of ConfigSectionId, so the order of these entries must
        /// match that enum's numbering.
        /// </summary>
        static readonly string[] SectionNames = new string[] 
        { "QuabeVex.COBOL.Application/CloudServices/Azure/FileList",
           "QuabeVex.COBOL.Application/Switches",
          "QuabeVex.COBOL.Runtime/SerialPortDefaultOptions",
          "QuabeVex.COBOL.Runtime/Tunables",
          "QuabeVex.COBOL.Runtime/EntryPointMapper",
          "QuabeVex.COBOL.Application/Interop/PreLoad",
          "QuabeVex.COBOL.Application/Environment",
        };

        internal static string GetSectionName(ConfigSectionId section)
        {
            // A value outside 0 to 6 throws IndexOutOfRangeException, because the array has seven
            // entries.
            return SectionNames[(int)section];
        }
    }
}
