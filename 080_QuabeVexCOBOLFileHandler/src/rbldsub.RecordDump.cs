/*
 * Dumps records and copies or rebuilds files for rbldsub, with every method sharing the
 * working-storage array _MF_WSBLOCK and the _MF_LCTYPE_1 blocks passed by ref. _MF_PERFORM_346_41
 * sets the bbq and bbs blocks and fields at 2560 and 2604 to 2614, then either copies into the
 * file bbs describes or works on bbq's own file, returning true when its caller must stop.
 * _MF_PERFORM_346_136 calls bap with 1, writes header lines and, on each pass while 346_22 leaves
 * 48 in bbq's first byte, a prefix line of numbers formatted by 346_97 and three dump lines from
 * 346_139, then calls bap with 128. _MF_PERFORM_346_137 passes the bytes of bck one per call to
 * baq in the same way. Both first run 346_138, which builds at 32648 the name whose pointer they
 * store before their first call.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.FileHandler;
namespace QuabeVex.COBOL.FileHandler
{

    public partial class rbldsub : IObjectControl
    {
        /// <summary>
        /// Sets the bbq and bbs blocks and the working-storage fields, then picks a path by whether
        /// bbq+9 is 8, 9 or 16 or the 64-bit values at offset 168 differ, and by the byte at
        /// bbo+43. Returns true as soon as any callee returns true, so the caller stops; false
        /// means every step ran.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_346_41(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            // 346_56 runs only when byte 7 of bbo is 1; 346_50 below runs every time.
            if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 7] == 1) {
                _MF_PERFORM_346_56(ref _MF_LCDATA);
            }
            _MF_PERFORM_346_50(ref _MF_LCDATA);
            // Defaults for the two-byte fields at 2604, 2606 and 2608; the branch for type 9 below
            // overwrites all three.
            System.Buffer.BlockCopy(_MF_LITBLOCK, 427, _MF_WS, 2604, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 427, _MF_WS, 2606, 2);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 429, _MF_WS, 2608, 2);
            // WS[490] is set for these four values of bbq+9 and left as it was for any other.
            if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 4 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 8 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 12 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 16) {
                _MF_WS[490] = 1;
            }
            _MF_LCDATA.bbq[_MF_LCDATA.bbr + 6] = 8;
            // A file that holds its index, or any file copied into a new file of another name
            // (the FCDs name two buffers, as 346_43 tests): the records are copied; the branch
            // below works on the index of the file itself.
            if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 8 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 9 || _MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 16 || Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8) != Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 168, 8)) {
                // When either block has 9 at offset 9, the three fields take other literals, and
                // WS[2615] and bbo+42 are cleared.
                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr + 9] == 9 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 9) {
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 309, _MF_WS, 2604, 2);
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 341, _MF_WS, 2606, 2);
                    _MF_WS[2615] = 0;
                    System.Buffer.BlockCopy(_MF_LITBLOCK, 323, _MF_WS, 2608, 2);
                    _MF_LCDATA.bbo[_MF_LCDATA.bbp + 42] = 0;
                }
                // The new file keeps the FCD rbldmain built for it (its name, type and keys); it
                // takes dynamic access, as the input above, so the copy may write it (as 346_43).
                _MF_LCDATA.bbs[_MF_LCDATA.bbt + 6] = 8;
                // The two bytes at 2560 are set before the callees below; case 1 and the default
                // case set them again before 346_45.
                System.Buffer.BlockCopy(_MF_LITBLOCK, 431, _MF_WS, 2560, 2);
                switch (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43]) {
                    case 1:
                        // Case 1 sets bytes 11 and 28 of bbq before 346_44 runs.
                        _MF_LCDATA.bbq[_MF_LCDATA.bbr + 11] = 4;
                        _MF_LCDATA.bbq[_MF_LCDATA.bbr + 28] = 6;
                        if (_MF_PERFORM_346_44(ref _MF_LCDATA)) return true;
                        // Copies the 64-bit value at bbq+168 into bbs+168, so the two blocks agree
                        // on the value whose difference can choose this branch.
                        Comp5.Store64bit((long) Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 168, 8), _MF_LCDATA.bbs, _MF_LCDATA.bbt + 168);
                        _MF_LCDATA.bbs[_MF_LCDATA.bbt + 23] = 64;
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 105, _MF_WS, 2560, 2);
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 433, _MF_WS, 2610, 2);
                        if (_MF_PERFORM_346_45(ref _MF_LCDATA)) return true;
                        // The case began with 1 at bbo+43, so WS[2614] is set unless 346_44 or
                        // 346_45 changed that byte.
                        if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] < 2) _MF_WS[2614] = 1;
                        break;
                    case 2:
                    case 3:
                        // Cases 2 and 3 skip 346_44 and 346_45; 346_57 must run before 346_43.
                        _MF_PERFORM_346_57(ref _MF_LCDATA);
                        if (_MF_PERFORM_346_43(ref _MF_LCDATA)) return true;
                        // The new file takes each record (429, as above): 346_43 leaves 421, the
                        // write of a rebuild in place, whose records are in the file already.
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 429, _MF_WS, 2608, 2);
                        if (_MF_PERFORM_346_58(ref _MF_LCDATA)) return true;
                        // Entered with 2 or 3 at bbo+43, so WS[2614] is set only if a callee
                        // lowered that byte below 2.
                        if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] < 2) _MF_WS[2614] = 1;
                        break;
                    default:
                        // Any other value of bbo+43 (0 or above 3) runs 346_44, 346_57, 346_45 and
                        // 346_58 in that order, stopping at the first that returns true.
                        if (_MF_PERFORM_346_44(ref _MF_LCDATA)) return true;
                        _MF_PERFORM_346_57(ref _MF_LCDATA);
                        // The literal for 2560 depends on bbs+9: 15 or 16 takes offset 307, any
                        // other value 107.
                        if (_MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 15 || _MF_LCDATA.bbs[_MF_LCDATA.bbt + 9] == 16) {
                            System.Buffer.BlockCopy(_MF_LITBLOCK, 307, _MF_WS, 2560, 2);
                        }
                        else {
                            System.Buffer.BlockCopy(_MF_LITBLOCK, 107, _MF_WS, 2560, 2);
                        }
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 433, _MF_WS, 2610, 2);
                        if (_MF_PERFORM_346_45(ref _MF_LCDATA)) return true;
                        if (_MF_PERFORM_346_58(ref _MF_LCDATA)) return true;
                        // Only 0 at bbo+43 makes this test true here, unless a callee changed the
                        // byte.
                        if (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43] < 2) _MF_WS[2614] = 1;
                        break;
                }
            }
            else {
                // Reached when bbq+9 is none of 8, 9 and 16 and the values at offset 168 agree.
                switch (_MF_LCDATA.bbo[_MF_LCDATA.bbp + 43]) {
                    case 2:
                    case 3:
                        // Follows the 64-bit pointer at bbq+176 and moves the number of bytes held
                        // at bbq+56 into the 256-byte field at 3528; ayz keeps that length.
                        Reference _MF_REFERENCE_8 = Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 176, 8), 0, this);
                        _MF_LCDATA.bcq = _MF_REFERENCE_8.Bytes;
                        _MF_LCDATA.bcr = _MF_REFERENCE_8.Index;
                        Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bcq, _MF_LCDATA.bcr, _MF_WS, 3528, (int) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 56, 2), 256);
                        ayz = (uint) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 56, 2);
                        _MF_PERFORM_346_57(ref _MF_LCDATA);
                        // WS[491] counts passes through here; being a byte, it wraps from 255 to
                        // 0.
                        _MF_WS[491] = (byte) (_MF_WS[491] + 1);
                        // Only when 346_43 returns false is the text under bbs's pointer at +176
                        // moved, with the length at bbs+56, into the 256-byte field at 4304.
                        if (_MF_PERFORM_346_43(ref _MF_LCDATA)) return true;
                        else
                        {
                            Reference _MF_REFERENCE_32 = Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 176, 8), 0, this);
                            _MF_LCDATA.bcw = _MF_REFERENCE_32.Bytes;
                            _MF_LCDATA.bcx = _MF_REFERENCE_32.Index;
                            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bcw, _MF_LCDATA.bcx, _MF_WS, 4304, (int) CompX.Load32bitU(_MF_LCDATA.bbs, _MF_LCDATA.bbt + 56, 2), 256);
                        }
                        break;
                    default:
                        // Only when the first byte of bbq is 48 after this 346_22 call do the
                        // second call and the ayq test follow.
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 153, _MF_WS, 2560, 2);
                        _MF_PERFORM_346_22(ref _MF_LCDATA);
                        if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] == 48) {
                            ayq = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 13];
                            // Integer division by 8: any byte from 96 to 103 at bbq+13 gives 12
                            // and takes the branch below; 95 gives 11 and does not.
                            ayq = (byte) (ayq / 8);
                            System.Buffer.BlockCopy(_MF_LITBLOCK, 44, _MF_WS, 2560, 2);
                            _MF_PERFORM_346_22(ref _MF_LCDATA);
                            if (12 == ayq) {
                                Alphanumeric.CopyBlock(_MF_WS, 2898, _MF_LITBLOCK, 388, 2);
                                _MF_PERFORM_346_53(ref _MF_LCDATA);
                                baj = 1;
                                // This path returns true whatever 346_13 returns, so nothing after
                                // it runs when ayq is 12.
                                if (_MF_PERFORM_346_13(ref _MF_LCDATA)) return true;
                                else return true;
                            }
                        }
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 331, _MF_WS, 2560, 2);
                        if (_MF_PERFORM_346_44(ref _MF_LCDATA)) return true;
                        // Copies the first 216 bytes of the bbq block over the bbs block, then
                        // marks WS[493].
                        System.Buffer.BlockCopy(_MF_LCDATA.bbq, _MF_LCDATA.bbr, _MF_LCDATA.bbs, _MF_LCDATA.bbt, 216);
                        _MF_WS[493] = 1;
                        System.Buffer.BlockCopy(_MF_LITBLOCK, 433, _MF_WS, 2610, 2);
                        break;
                }
            }
            // Reached only when no callee returned true.
            return false;
        }
        /// <summary>
        /// Points the block at 34056 to the name from 346_138 and to the one-byte field at 352,
        /// calls baq with 1, passes bytes of bck to baq with 243 one per call, and ends with
        /// baq(128). After each baq call a first byte above 50 in that block raises
        /// COBOLFileHandlingException.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_137(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_PERFORM_346_138(ref _MF_LCDATA);
            _MF_WS[34056 + 28] = 0;
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 32648, 0, this), _MF_WS, 34056 + 168);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 352, 0, this), _MF_WS, 34056 + 160);
            baq(1, ref _MF_LCDATA);
            if (50 < _MF_WS[34056]) throw new COBOLFileHandlingException(_MF_WS, 34056);
            // The counter at 4936 starts from a literal; the loop runs while it is below the
            // four-byte count at bbq+88, each pass putting the byte of bck at the counter's offset
            // into WS[352].
            Alphanumeric.CopyBlock(_MF_WS, 4936, _MF_LITBLOCK, 31, 4);
            while (Comp5.Load32bitU(_MF_WS, 4936, 4) < ((uint) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, 4))) {
                _MF_WS[352] = _MF_LCDATA.bck[_MF_LCDATA.bcl + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1];
                // The two-byte field at 34056+62 is set to 1 before each call with 243.
                CompX.Store32bitU(1, _MF_WS, 34056 + 62, 2);
                baq(243, ref _MF_LCDATA);
                if (50 < _MF_WS[34056]) throw new COBOLFileHandlingException(_MF_WS, 34056);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 4936, 4) + 1, _MF_WS, 4936);
            }
            baq(128, ref _MF_LCDATA);
            if (50 < _MF_WS[34056]) throw new COBOLFileHandlingException(_MF_WS, 34056);
        }
        /// <summary>
        /// Turns WS[4948] into a hex digit stored at 89 plus the counter at 4936: 0 to 9 add 48 (7
        /// becomes '7'), 10 to 15 add 55 (11 becomes 66, 'B'). Both callers pass only values from 0
        /// to 15.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_140(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            if (_MF_WS[4948] <= 9) {
                _MF_WS[4948] = (byte) (_MF_WS[4948] + 48);
            }
            else {
                _MF_WS[4948] = (byte) (_MF_WS[4948] + 55);
            }
            _MF_WS[89 + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1] = _MF_WS[4948];
        }
        /// <summary>
        /// Dumps azm bytes of bck as three lines written through bap with 243: characters, then
        /// high nibbles, then low nibbles, byte i at offset 89+i of the line at 64 in all three. A
        /// byte of 74 shows as 'J', '4' and 'A'. The first line keeps what the caller left before
        /// offset 89; the other two start from 281 spaces.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_139(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS, 4936, _MF_LITBLOCK, 31, 4);
            while (Comp5.Load32bitU(_MF_WS, 4936, 4) != azm) {
                _MF_WS[4948] = _MF_LCDATA.bck[_MF_LCDATA.bcl + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1];
                // Bytes outside 32 to 126 show as 46 ('.'), so the character line holds only
                // printable ASCII.
                if (_MF_WS[4948] < 32 || _MF_WS[4948] > 126) _MF_WS[4948] = 46;
                _MF_WS[89 + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1] = _MF_WS[4948];
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 4936, 4) + 1, _MF_WS, 4936);
            }
            CompX.Store32bitU(1, _MF_WS, 33840 + 62, 2);
            bap(243, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
            // Blanks all 281 bytes, the caller's prefix included, before the nibble lines.
            Alphanumeric.InitBlock(_MF_WS, 64, (byte) 32, 281);
            Alphanumeric.CopyBlock(_MF_WS, 4936, _MF_LITBLOCK, 31, 4);
            while (Comp5.Load32bitU(_MF_WS, 4936, 4) != azm) {
                _MF_WS[4948] = _MF_LCDATA.bck[_MF_LCDATA.bcl + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1];
                // High nibble: 0xA7 divided by 16 gives 10, printed as 'A'.
                _MF_WS[4948] = (byte) (_MF_WS[4948] / 16);
                _MF_PERFORM_346_140(ref _MF_LCDATA);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 4936, 4) + 1, _MF_WS, 4936);
            }
            CompX.Store32bitU(1, _MF_WS, 33840 + 62, 2);
            bap(243, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
            Alphanumeric.InitBlock(_MF_WS, 64, (byte) 32, 281);
            Alphanumeric.CopyBlock(_MF_WS, 4936, _MF_LITBLOCK, 31, 4);
            while (Comp5.Load32bitU(_MF_WS, 4936, 4) != azm) {
                _MF_WS[4948] = 15;
                // Low nibble: 0xA7 masked with 15 gives 7.
                _MF_WS[4948] = (byte) (_MF_WS[4948] & _MF_LCDATA.bck[_MF_LCDATA.bcl + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1]);
                _MF_PERFORM_346_140(ref _MF_LCDATA);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 4936, 4) + 1, _MF_WS, 4936);
            }
            CompX.Store32bitU(1, _MF_WS, 33840 + 62, 2);
            bap(243, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
        }
        /// <summary>
        /// Calls BA0000_PACK_NUMBER on an instance of rbldsub loaded once through Control.Load and
        /// cached in _MF_CIPTR_12. The value at 4912 and the fields at 4936 and 4940 go in by ref
        /// and are written back, so the call may change the counter other methods share; callers
        /// read its text from the 16-byte field at 4800. The result lands in baj.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_97(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            rbldsub _MF_THIS = this;
            rbldsub _MF_THIS_4;
            if (_MF_CIPTR_12 != null) _MF_THIS_4 = (rbldsub) _MF_CIPTR_12;
            else {
                _MF_CIPTR_12 = Control.Load(typeof(rbldsub).TypeHandle, this);
                _MF_THIS_4 = (rbldsub) _MF_CIPTR_12;
            }
            ulong _MF_TEMP_1 = Comp5.Load64bitU(_MF_WS, 4912, 8);
            Reference _MF_REFERENCE_1 = new Reference(_MF_WS, 4696, 18, unchecked((int) 0x98000000));
            Reference _MF_REFERENCE_2 = new Reference(_MF_WS, 4800, 16, unchecked((int) 0x98000000));
            uint _MF_TEMP_4 = Comp5.Load32bitU(_MF_WS, 4936, 4);
            uint _MF_TEMP_5 = Comp5.Load32bitU(_MF_WS, 4940, 4);
            _MF_THIS.baj = _MF_THIS_4.BA0000_PACK_NUMBER(ref _MF_TEMP_1, _MF_REFERENCE_1, _MF_REFERENCE_2, ref _MF_TEMP_4, ref _MF_TEMP_5);
            Comp5.Store64bit((long) _MF_TEMP_1, _MF_WS, 4912);
            Comp5.Store32bit((int) _MF_TEMP_4, _MF_WS, 4936);
            Comp5.Store32bit((int) _MF_TEMP_5, _MF_WS, 4940);
        }
        /// <summary>
        /// Builds at 32648 azl bytes from bco, one literal byte, then the text 346_97 makes from
        /// 4912. When the four bytes at 4800+4 all match literal 35, only the last 8 bytes are
        /// appended, else all 12. With azl of 5, the literal sits at 32653 and the number starts at
        /// 32654.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_138(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.bco, _MF_LCDATA.bcp, _MF_WS, 32648, (int) azl, 265);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 435, _MF_WS, 32648 + (int) azl + 1 - 1, 1);
            _MF_PERFORM_346_97(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WS, 4800 + 4, _MF_LITBLOCK, 35, 4, 1) == 0) {
                System.Buffer.BlockCopy(_MF_WS, 4800 + 8, _MF_WS, 32648 + (int) azl + 2 - 1, 8);
            }
            else {
                System.Buffer.BlockCopy(_MF_WS, 4800 + 4, _MF_WS, 32648 + (int) azl + 2 - 1, 12);
            }
        }
        /// <summary>
        /// After bap(1) on the name from 346_138, writes a header line, a blank line and the
        /// 281-byte line at 5072, then on each pass a prefix line and the three lines of 346_139,
        /// and ends with bap(128). azm and azq are read from bbq once, before the loop.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_136(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            _MF_PERFORM_346_138(ref _MF_LCDATA);
            _MF_WS[33840 + 28] = 0;
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 32648, 0, this), _MF_WS, 33840 + 168);
            Comp5.Store64bit(Reference.GetPointer64(_MF_WS, 64, 0, this), _MF_WS, 33840 + 160);
            bap(1, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
            // Header: 41 bytes from 5024, with the 12 bytes of number text from 346_138's call
            // laid over from offset 75.
            Alphanumeric.MoveAlphaToAlpha(_MF_WS, 5024, _MF_WS, 64, 41, 281);
            System.Buffer.BlockCopy(_MF_WS, 4800 + 4, _MF_WS, 75, 12);
            // Only the last two decimal digits are kept: 123 at bbq+60 prints as 23.
            Display.Store32bitUU((uint) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 60, 2) % 100, _MF_WS, 93, 2);
            Display.Store32bitUU((uint) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, 4) % 100, _MF_WS, 103, 2);
            // azm bytes of bck are dumped and compared on each pass; azq decides whether the
            // second number is printed.
            azm = (uint) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 66, 2);
            azq = _MF_LCDATA.bbq[_MF_LCDATA.bbr + 15];
            CompX.Store32bitU(1, _MF_WS, 33840 + 62, 2);
            bap(243, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
            Alphanumeric.InitBlock(_MF_WS, 64, (byte) 32, 281);
            CompX.Store32bitU(1, _MF_WS, 33840 + 62, 2);
            bap(243, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
            System.Buffer.BlockCopy(_MF_WS, 5072, _MF_WS, 64, 281);
            CompX.Store32bitU(1, _MF_WS, 33840 + 62, 2);
            bap(243, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
            // The buffer at 10008 keeps the previous pass's bck for the comparison below; the
            // first pass compares against azm zero bytes.
            Alphanumeric.InitBlock(_MF_WS, 10008, (byte) 0, (int) azm);
            while (true) {
                System.Buffer.BlockCopy(_MF_LITBLOCK, 436, _MF_WS, 2560, 2);
                _MF_PERFORM_346_22(ref _MF_LCDATA);
                // The loop runs while 346_22 leaves 48 in the first byte of bbq; any other value
                // ends it.
                if (_MF_LCDATA.bbq[_MF_LCDATA.bbr] != 48) break;
                Alphanumeric.InitBlock(_MF_WS, 64, (byte) 32, 281);
                // First number: the four-byte value at bbq+88; four bytes of its text from 4800+12
                // start the line.
                Comp5.Store64bit((long) (uint) CompX.Load32bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 88, 4), _MF_WS, 4912);
                _MF_PERFORM_346_97(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MF_WS, 4800 + 12, _MF_WS, 64, 4);
                if (0 != azq) {
                    Alphanumeric.CopyBlock(_MF_WS, 5016, _MF_LITBLOCK, 31, 4);
                    // azn bytes that follow the azm dumped bytes of bck are placed at offset azo
                    // within the four bytes at 5016, read big-endian: bytes 0, 0, 1, 2 give 258.
                    System.Buffer.BlockCopy(_MF_LCDATA.bck, _MF_LCDATA.bcl + (int) azm + 1 - 1, _MF_WS, 5016 + (int) azo + 1 - 1, (int) azn);
                    Comp5.Store64bit((long) (uint) ((((_MF_WS[5016] << 8) + _MF_WS[5017] << 8) + _MF_WS[5018] << 8) + _MF_WS[5019]), _MF_WS, 4912);
                    _MF_PERFORM_346_97(ref _MF_LCDATA);
                    System.Buffer.BlockCopy(_MF_WS, 4800 + 12, _MF_WS, 69, 4);
                }
                // Third number: the eight-byte value at bbq+128, whose 12 bytes of text go from
                // offset 74.
                Comp5.Store64bit((long) CompX.Load64bitU(_MF_LCDATA.bbq, _MF_LCDATA.bbr + 128, 8), _MF_WS, 4912);
                _MF_PERFORM_346_97(ref _MF_LCDATA);
                System.Buffer.BlockCopy(_MF_WS, 4800 + 4, _MF_WS, 74, 12);
                // Offset 87 gets 60 when this bck is greater than the previous one and 61 when
                // equal; a lower one keeps the space of the blanked line.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl, _MF_WS, 10008, (int) azm) > 0) {
                    _MF_WS[87] = 60;
                }
                else {
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.bck, _MF_LCDATA.bcl, _MF_WS, 10008, (int) azm) == 0) {
                        _MF_WS[87] = 61;
                    }
                }
                // Saves this bck for the next pass's comparison before 346_139 dumps it.
                System.Buffer.BlockCopy(_MF_LCDATA.bck, _MF_LCDATA.bcl, _MF_WS, 10008, (int) azm);
                _MF_PERFORM_346_139(ref _MF_LCDATA);
            }
            bap(128, ref _MF_LCDATA);
            if (50 < _MF_WS[33840]) throw new COBOLFileHandlingException(_MF_WS, 33840);
        }
        /// <summary>
        /// Reads hex digits from the field at 4800, starting at the index in the counter at 4936,
        /// into the 64-bit value at 4912, taking upper- and lower-case A to F. A space ends the
        /// scan with the counter on it; any other non-digit sets the counter to -1. From a value of
        /// 0, the text '1f ' gives 31 and moves the counter two places.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_346_135(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] _MF_WS = _MF_WSBLOCK;
            Alphanumeric.CopyBlock(_MF_WS, 4912, _MF_LITBLOCK, 15, 8);
            while (true) {
                _MF_WS[4948] = _MF_WS[4800 + (int) Comp5.Load32bitU(_MF_WS, 4936, 4) + 1 - 1];
                if (_MF_WS[4948] >= 48 && _MF_WS[4948] <= 57) {
                    _MF_WS[4948] = (byte) (_MF_WS[4948] - 48);
                }
                else {
                    if (_MF_WS[4948] >= 65 && _MF_WS[4948] <= 70) {
                        _MF_WS[4948] = (byte) (_MF_WS[4948] - 55);
                    }
                    else {
                        if (_MF_WS[4948] >= 97 && _MF_WS[4948] <= 102) {
                            _MF_WS[4948] = (byte) (_MF_WS[4948] - 87);
                        }
                        else {
                            if (_MF_WS[4948] != 32) Comp5.Store32bit(-1, _MF_WS, 4936);
                            break;
                        }
                    }
                }
                // Shifts in one digit; the value holds 64 bits, so past 16 digits the oldest fall
                // off the top.
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_WS, 4912, 8) * 16L, _MF_WS, 4912);
                Comp5.Store64bit((long) Comp5.Load64bitU(_MF_WS, 4912, 8) + _MF_WS[4948], _MF_WS, 4912);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_WS, 4936, 4) + 1, _MF_WS, 4936);
            }
        }
    }
}
