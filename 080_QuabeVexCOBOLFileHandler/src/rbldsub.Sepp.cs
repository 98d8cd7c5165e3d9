using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub
    {
        // The nested program SEPP1000 (node _MF_NESTED_1; SEPP1000_COLD is _MF_NESTED_2): rbldsub
        // calls its FS_* entries for the byte-stream work on the new data and index files. The
        // runtime finds a nested program's entries among the non-public [Callable] methods of the
        // program class (RunUnit.GetNestedProgram), so they stand below; the two classes only name
        // the nodes. Each entry does its work through the runtime's byte-stream and file routines.
        private sealed class SEPP1000 { }

        private sealed class SEPP1000_COLD { }

        [Callable]
        private static int FS_CREATE_FILE(Reference name, ref byte access, ref byte deny, ref byte device, Reference handle)
        {
            return ByteStreamAPI.CBL_CREATE_FILE(name, ref access, ref deny, ref device, handle);
        }

        [Callable]
        private static int FS_WRITE_FILE(Reference handle, Reference offset, Reference count, ref byte flags, Reference buffer)
        {
            return ByteStreamAPI.CBL_WRITE_FILE(handle, offset, count, ref flags, buffer);
        }

        [Callable]
        private static int FS_CLOSE_FILE(Reference handle)
        {
            return ByteStreamAPI.CBL_CLOSE_FILE(handle);
        }

        [Callable]
        private static int FS_DELETE_FILE(Reference name)
        {
            return FileAPI.CBL_DELETE_FILE(name);
        }

        [Callable]
        private static int FS_CHECK_FILE_EXIST(Reference name, Reference details)
        {
            return FileAPI.CBL_CHECK_FILE_EXIST(name, details);
        }

        [Callable]
        private static int FS_SPLIT_FILENAME(Reference splitParams, Reference name)
        {
            return FileNameAPI.CBL_SPLIT_FILENAME(splitParams, name);
        }

        /// <summary>
        /// Puts the rebuilt files in place of the originals: the new data file (first name) over
        /// the original (second), then, when a new index file is named, the third over the fourth.
        /// </summary>
        [Callable]
        private static int FS_REPLACE_FILE(Reference newData, Reference oldData, Reference newIndex, Reference oldIndex)
        {
            int status = ReplaceFile(newData, oldData);
            if (status == 0 && newIndex.Bytes[newIndex.Index] != 32 && newIndex.Bytes[newIndex.Index] != 0)
                status = ReplaceFile(newIndex, oldIndex);
            return status;
        }

        private static int ReplaceFile(Reference newName, Reference oldName)
        {
            FileAPI.CBL_DELETE_FILE(oldName);
            return FileAPI.CBL_RENAME_FILE(newName, oldName);
        }
    }
}
