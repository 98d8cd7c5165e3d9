/*
 * Single method that returns the System.IO FileStream behind an object.
 */
using System.IO;

namespace QuabeVex.COBOL.Runtime
{
    public interface IGetFileStream
    {
        FileStream GetFileStream();
    }
}
