// Stand-in for the Office core interop (office.dll, Microsoft.Office.Core), which no registry
// serves: only the members the Excel programs call.
namespace Microsoft.Office.Core
{
    public enum MsoAppLanguageID
    {
        msoLanguageIDInstall = 1,
        msoLanguageIDUI = 2,
        msoLanguageIDHelp = 3,
        msoLanguageIDExeMode = 4,
        msoLanguageIDUIPrevious = 5
    }
}
