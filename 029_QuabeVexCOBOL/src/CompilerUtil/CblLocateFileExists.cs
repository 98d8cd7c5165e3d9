/*
 * Where a file lookup found its file; zero means not found.
 */
namespace QuabeVex.COBOL.CompilerUtil
{
    public enum CblLocateFileExists : int
    {
        FileNotFound = 0,
        FileFoundInAlreadyOpenLibrary = 1,
        FileFoundInLibrary = 2,
        FileFoundAsSeparateDiskFile = 3,
    }
}
