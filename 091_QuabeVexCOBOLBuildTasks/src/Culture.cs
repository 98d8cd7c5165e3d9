using System;
using System.Globalization;
using System.IO;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Reads the culture out of a resource file name such as "Form1.fr.resx".
    /// </summary>
    internal static class Culture
    {
        /// <summary>
        /// The culture of an item and its name without the culture.
        /// </summary>
        internal struct ItemCultureInfo
        {
            internal string _culture;
            internal string _cultureNeutralFilename;
        }

        /// <summary>
        /// "Form1.fr.resx" gives culture "fr" and the neutral name "Form1.resx". A name whose
        /// middle part is no culture, or that is the same as the file it depends upon (e.g.
        /// "Form1.fr.resx" beside "Form1.fr.cbl"), keeps its whole name and has no culture.
        /// </summary>
        internal static ItemCultureInfo GetItemCultureInfo(string name, string dependentUponFilename)
        {
            var info = new ItemCultureInfo { _cultureNeutralFilename = name };
            string withoutExtension = Path.GetFileNameWithoutExtension(name);
            string cultureName = Path.GetExtension(withoutExtension).TrimStart('.');

            bool sameAsDependentUpon = !string.IsNullOrEmpty(dependentUponFilename) &&
                string.Equals(Path.GetFileNameWithoutExtension(dependentUponFilename), withoutExtension, StringComparison.OrdinalIgnoreCase);
            if (cultureName.Length > 0 && !sameAsDependentUpon && IsValidCultureString(cultureName))
            {
                info._culture = cultureName;
                info._cultureNeutralFilename = Path.Combine(Path.GetDirectoryName(name),
                    Path.GetFileNameWithoutExtension(withoutExtension) + Path.GetExtension(name));
            }
            return info;
        }

        private static bool IsValidCultureString(string cultureName)
        {
            try
            {
                return !CultureInfo.GetCultureInfo(cultureName).Equals(CultureInfo.InvariantCulture);
            }
            catch (CultureNotFoundException)
            {
                return false;
            }
        }
    }
}
