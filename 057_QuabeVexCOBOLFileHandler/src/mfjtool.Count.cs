using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class mfjtool
    {
        /// <summary>
        /// Literal pool: the report line head of COUNT (0, 14 bytes) and the DD_ prefix that names the
        /// file of a ddname in the environment (14, 3 bytes).
        /// </summary>
        static mfjtool() {
            _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes("RECORD COUNT: DD_");
        }
        /// <summary>
        /// First-call setup of the seven 216-byte file control areas (FCD3) from 53064: each is a
        /// closed line-sequential file (open mode 128), all share the 2048-byte record area at 2192,
        /// and area n takes its file name from the 256-byte buffer at n × 256. The first-time flag is
        /// then set, so _MF_CANCEL closes whatever is left open.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00000116(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            if( _MF_FIRST_TIME_1 == 0 ) {
                for( int area = 0; area < 7; area++ ) {
                    int fcd = 53064 + area * 216;
                    Array.Clear(ar, fcd, 216);
                    CompX.Store32bitU(216, ar, fcd + 2, 2);
                    ar[fcd + 4] = 1;
                    ar[fcd + 7] = 128;
                    CompX.Store32bitU(2048, ar, fcd + 96, 4);
                    Comp5.Store64bit(Reference.GetPointer64(ar, 2192, 0, this), ar, fcd + 160);
                    Comp5.Store64bit(Reference.GetPointer64(ar, area * 256, 0, this), ar, fcd + 168);
                }
                ic = 0;
                _MF_FIRST_TIME_1 = 1;
            }
        }
        /// <summary>
        /// Puts the file of an 8-byte, blank-padded ddname into the name buffer of the area at fcd:
        /// the value of the environment variable DD_ddname when it is set, else the ddname itself.
        /// </summary>
        [SpecialName]
        private void _MF_ASSIGN_DD(int fcd, byte[] ddname, int ddnameOffset) {
            byte[] ar = _MF_WSBLOCK;
            int nameOffset = (fcd - 53064) / 216 * 256;
            string dd = System.Text.Encoding.ASCII.GetString(ddname, ddnameOffset, 8).TrimEnd(' ', '\0');
            EnvVar.SetName(System.Text.Encoding.ASCII.GetString(_MF_LITBLOCK, 14, 3) + dd, this);
            string value = EnvVar.GetEnvVar(this);
            if( EnvVar.IsOnException(this) || string.IsNullOrEmpty(value) ) {
                value = dd;
            }
            Alphanumeric.InitBlock(ar, nameOffset, 32, 256);
            Helper.MoveStringToAlpha(ar, nameOffset, 256, value, this);
            CompX.Store32bitU((uint)Math.Min(value.Length, 256), ar, fcd + 54, 2);
        }
        /// <summary>
        /// ICECOUNT (COUNT FROM(ddname)): the first parameter (kg) is the FROM ddname, 8 bytes. Its
        /// records are read through the area at 53280 and counted in gx; the report line
        /// "RECORD COUNT: " and the count in 15 digits is then written to TOOLMSG through the area at
        /// 53496. When TOOLMSG is not open yet (a direct CALL rather than a run of the tool), it is
        /// opened for this line and closed again.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_278_209(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] ar = _MF_WSBLOCK;
            gx = 0;
            _MF_ASSIGN_DD(53280, _MF_LCDATA.kg, _MF_LCDATA.kh);
            ie(0, ref _MF_LCDATA);
            if( 50 < ar[53280] ) {
                throw new COBOLFileHandlingException(ar, 53280);
            }
            while (true) {
                ie(245, ref _MF_LCDATA);
                // Status 1x is the end of the file.
                if( 49 == ar[53280] ) break;
                if( 50 < ar[53280] ) {
                    throw new COBOLFileHandlingException(ar, 53280);
                }
                gx++;
            }
            ie(128, ref _MF_LCDATA);
            if( 50 < ar[53280] ) {
                throw new COBOLFileHandlingException(ar, 53280);
            }
            bool opened = false;
            if( ar[53503] >= 128 ) {
                _MF_ASSIGN_DD(53496, System.Text.Encoding.ASCII.GetBytes("TOOLMSG "), 0);
                ig(1, ref _MF_LCDATA);
                if( 50 < ar[53496] ) {
                    throw new COBOLFileHandlingException(ar, 53496);
                }
                opened = true;
            }
            _MF_PERFORM_278_138(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LITBLOCK, 0, ar, 2192, 14);
            ulong count = gx;
            for( int digit = 14; digit >= 0; digit-- ) {
                ar[2206 + digit] = (byte)(48 + (int)(count % 10));
                count /= 10;
            }
            CompX.Store32bitU(29, ar, 53496 + 88, 4);
            CompX.Store32bitU(1, ar, 53558, 2);
            ig(243, ref _MF_LCDATA);
            if( 50 < ar[53496] ) {
                throw new COBOLFileHandlingException(ar, 53496);
            }
            if( opened ) {
                ig(128, ref _MF_LCDATA);
                if( 50 < ar[53496] ) {
                    throw new COBOLFileHandlingException(ar, 53496);
                }
            }
            ic = 0;
        }
    }
}
