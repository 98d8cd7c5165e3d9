using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class mfjs1080
    {
        /// <summary>
        /// Loads the input field (offset 492, length 496) as a number into the signed 31-digit
        /// work field at 158, which the numeric, edited and date writers read: a field whose last
        /// byte carries a sign nibble (x"A".."F") is packed decimal (two digits a byte, 496 * 2 - 1
        /// digits), any other is display digits.
        /// </summary>
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            var _MF_LCWSBLOCK = _MF_WSBLOCK;
            int start = _MF_LCDATA.inputIndex + (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 492, 4) - 1;
            int length = (int)Comp5.Load32bitU(_MF_LCWSBLOCK, 496, 4);
            if (length <= 0)
            {
                Alphanumeric.CopyBlock(_MF_LCWSBLOCK, 158, _MF_LITBLOCK, 4, 31);
                return;
            }
            BigDecimal value;
            if ((_MF_LCDATA.inputBytes[start + length - 1] & 0x0F) >= 0x0A && length <= 16)
            {
                value = BigDecimal.LoadComp3S(_MF_LCDATA.inputBytes, start, length * 2 - 1, 0);
            }
            else
            {
                value = BigDecimal.LoadDisplayU(_MF_LCDATA.inputBytes, start, length > 31 ? 31 : length, 0);
            }
            BigDecimal.StoreDisplayTI(value, _MF_LCWSBLOCK, 158, 31, 0);
        }
    }
}
