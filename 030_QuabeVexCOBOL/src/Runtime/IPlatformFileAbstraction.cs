/*
 * File operations routed through the platform. There are three OpenFileStream overloads: access
 * and share only, then a buffer size with either an async flag or FileCacheOptions. There is also
 * device opening that returns a StreamInfo with an autoFlush choice, plus existence checks, copy,
 * move, delete and FileInfo lookup.
 */
using System.IO;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    interface IPlatformFileAbstraction
    {
        FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare);

        FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare, int bufferSize, bool useASync);

        FileStream OpenFileStream(string fileName, FileMode mode, FileAccess faccess, FileShare fshare, int buffersize, FileCacheOptions options);

        StreamInfo OpenDevice(string fileName, FileMode mode, FileAccess access, FileShare share, bool autoFlush);

        bool FileExists(string fileName);

        void FileCopy(string fromFileName, string toFileName, bool overwrite);

        void FileMove(string fromFileName, string toFileName);

        void FileDelete(string fileName);

        System.IO.FileInfo GetFileInfo(string fileName);
    }
}
