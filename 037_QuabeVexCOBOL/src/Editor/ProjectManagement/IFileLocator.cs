/*
 * Turns a copy file name that is not found on disk into a resolved path.
 */
namespace QuabeVex.COBOL.Editor.ProjectManagement
{
    public interface IFileLocator
    {
        string ResolveFile(string fileName);
    }
}
