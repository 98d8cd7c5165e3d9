/*
 * Holds a file, its decoded FileType and the input and output CCSIDs it maps between;
 * ConvertOneUnicode.setMap compares inccsid to decide its map order.
 */
using System.IO;

namespace QuabeVex.COBOL.Runtime
{
    internal class CCSIDFileInfo
    {
        public FileInfo file { get; private set; }
        public FileType filetype { get; private set; }
        public uint inccsid { get; private set; }
        public uint outccsid { get; private set; }

        public CCSIDFileInfo(FileInfo file, FileType fileType, uint inccsid, uint outccsid)
        {
            this.file = file;
            this.filetype = fileType;
            this.inccsid = inccsid;
            this.outccsid = outccsid;
        }
    }
}
