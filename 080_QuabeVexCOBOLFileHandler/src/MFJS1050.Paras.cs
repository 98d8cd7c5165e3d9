using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// MFJS1050's paragraphs that its callers use and no file held: the code-set steps of a
    /// condition compared in EBCDIC (5, 18, 23), the compare of two fields of different type or
    /// length (17), the current date of a DATE operand (8) and the load of a full date field (67143_3).
    /// </summary>
    public partial class MFJS1050
    {
        /// <summary>
        /// An operand that is checked for digits (the constant at 5488) comes in EBCDIC: it is
        /// turned back into ASCII in place (length big-endian at 512).
        /// </summary>
        private void _MF_PERFORM_346_5(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Reference field = new Reference(_MF_LCDATA.convertBytes, _MF_LCDATA.convertIndex, (int)CompX.Load32bitU(_MF_WSBLOCK, 512, 4));
            CharAPI.CBL_EBC_2_ASC(field, field, (int)CompX.Load32bitU(_MF_WSBLOCK, 512, 4));
        }

        /// <summary>
        /// A character operand of a condition compared in EBCDIC: the copy at convertBytes (length
        /// big-endian at 512) is turned into EBCDIC in place.
        /// </summary>
        private void _MF_PERFORM_346_23(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Reference field = new Reference(_MF_LCDATA.convertBytes, _MF_LCDATA.convertIndex, (int)CompX.Load32bitU(_MF_WSBLOCK, 512, 4));
            CharAPI.CBL_ASC_2_EBC(field, field, (int)CompX.Load32bitU(_MF_WSBLOCK, 512, 4));
        }

        /// <summary>
        /// The record fields copied to 629 and 757 (length 5152) are compared in EBCDIC when the
        /// conversion flag is on: both copies are turned into EBCDIC.
        /// </summary>
        private void _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int length = (int)Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
            Reference left = new Reference(_MF_WSBLOCK, 629, length);
            Reference right = new Reference(_MF_WSBLOCK, 757, length);
            CharAPI.CBL_ASC_2_EBC(left, left, length);
            CharAPI.CBL_ASC_2_EBC(right, right, length);
        }

        /// <summary>
        /// Fields of different length or type (346_3's third case): compared as characters, the
        /// shorter padded with spaces; 5096 = 0 equal, 1 left lower, 2 left higher (the codes
        /// 346_4 sets from the same compare).
        /// </summary>
        private void _MF_PERFORM_346_17(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int compare = Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.recordBytes, _MF_LCDATA.recordIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1,
                _MF_LCDATA.recordBytes, _MF_LCDATA.recordIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 5160, 4) - 1,
                (int)Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4), (int)Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4));
            _MF_WSBLOCK[5096] = (byte)(compare > 0 ? 1 : compare < 0 ? 2 : 0);
        }

        /// <summary>
        /// A DATE operand (codes 60-79): today's date, YYYYMMDD, at 5424, compared with the
        /// 8-byte field at 5162 by 346_4.
        /// </summary>
        private void _MF_PERFORM_346_8(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Display.Store32bitUAlpha((uint)Date.GetDateLong(), _MF_WSBLOCK, 5424, 8, 8);
        }

        /// <summary>
        /// Full date fields (types 174-179): the field (offset and length in the field entry) is
        /// put after a two-byte century place in the 18-byte area at 5929, which the caller hands
        /// out; the year starts at 5904 = 2 and the length is kept at 5908.
        /// </summary>
        private void _MF_PERFORM_67143_3(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            int length = (int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex + 4, 4);
            if (length > 16)
            {
                length = 16;
            }
            Alphanumeric.InitBlock(_MF_WSBLOCK, 5929, (byte)32, 18);
            System.Buffer.BlockCopy(_MF_LCDATA.recordBytes, _MF_LCDATA.recordIndex + (int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex, 4) - 1, _MF_WSBLOCK, 5931, length);
            Comp5.Store32bit(2, _MF_WSBLOCK, 5904);
            Comp5.Store32bit(length, _MF_WSBLOCK, 5908);
        }
    }
}
