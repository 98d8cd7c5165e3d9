// Stand-in for the Office core interop (office.dll): the language settings of the running Office,
// here the culture of the machine for every kind of language id.
using System.Globalization;

namespace Microsoft.Office.Core
{
    public class LanguageSettings
    {
        public int this[MsoAppLanguageID id]
        {
            get { return CultureInfo.CurrentCulture.LCID; }
        }
    }
}
