/*
 * Describes one directives record: its file name, directive text, raw bytes, id, parent id, next
 * record id, and start and end values. The block constructor fills these through SetInfo.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public partial class DirectivesInfo
    {
        public unsafe DirectivesInfo(_I2dir_block* block, string filename, string directives,byte[] rawdata)
        {
            SetInfo(block, filename, directives,rawdata);
        }

        public DirectivesInfo()
        {
        }

        public string Filename => _filename;

        public string Directives => _directives;

        public int Next => _next;

        public int Id => _id;

        public int ParentId => _parentid;

        public int Start => _start;

        public int End => _end;

        /// <summary>
        /// Returns the stored array itself, so changes a caller makes to it show up in this object.
        /// </summary>
        public byte[] Rawdata => _rawdata;

        #region "Protected and Private declarations"
        private int _next;
        private string _filename;
        private string _directives;
        private int _id;
        private int _parentid;
        private int _start;
        private int _end;
        private byte[] _rawdata;
        #endregion
    }
}
