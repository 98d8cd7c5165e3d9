using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldmain
    {
        /// <summary>
        /// The PERFORM-range mainline; the code is the first section in its high half and the
        /// last in its low half (0 there means the first section alone). true means the program
        /// has ended (GOBACK), as the callers read it.
        /// <list type="bullet">
        /// <item>0, PROCESS-FILE: the rebuild itself, through rbldsub with the option block at
        /// 10352, the file's FCD at 10424 and the FCD of the new file at 10640.</item>
        /// <item>1, MAIN (from <c>ep</c>): takes the 600-byte command, reads the options and the
        /// names, sets up the FCD, asks the file for its attributes (x"0006" through 346_18),
        /// checks the options (346_4, which runs 0 and 4 itself for a
        /// plain rebuild), checks the keys (346_5), then runs 0 and 4.</item>
        /// <item>3, ERROR-EXIT (346_12, errorLevel 1; 346_16, errorLevel 2): shows the message at
        /// 12042 and ends with errorLevel as the status.</item>
        /// <item>4, FINISH: shows the result (346_8), checks the file (346_7, 346_6) when options
        /// changed it in place, replays the transaction log when one is named (346_10/11), and ends.</item>
        /// </list>
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_62(int range, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            int last = range & 0xFFFF;
            int section = range >> 16;
            if (last == 0)
                last = section;
            for (; section <= last; section++)
            {
                bool ended;
                if (section == 0)
                    ended = _MF_SECTION_PROCESS_FILE(ref _MF_LCDATA);
                else if (section == 1)
                    ended = _MF_SECTION_MAIN(ref _MF_LCDATA);
                else if (section == 3)
                    ended = _MF_SECTION_ERROR_EXIT(ref _MF_LCDATA);
                else if (section == 4)
                    ended = _MF_SECTION_FINISH(ref _MF_LCDATA);
                else
                    ended = false;
                if (ended)
                    return true;
            }
            return false;
        }

        private bool _MF_SECTION_MAIN(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The separators of this system: the switch character follows the directory
            // separator ("-" where it is "/", "/" where it is "\"), the other one is the
            // alternative switch.
            ws[12576] = (byte)System.IO.Path.PathSeparator;
            ws[12584] = (byte)System.IO.Path.DirectorySeparatorChar;
            ws[12592] = (byte)System.IO.Path.AltDirectorySeparatorChar;
            ws[944] = dirSeparatorIsSlash() ? (byte)45 : (byte)47;
            ws[952] = dirSeparatorIsSlash() ? (byte)47 : (byte)45;
            ws[960] = ws[944];
            Alphanumeric.InitBlock(ws, 11392, (byte)32, 600);
            System.Buffer.BlockCopy(_MF_LCDATA.param1Bytes, _MF_LCDATA.param1Index, ws, 11392, System.Math.Min(600, _MF_LCDATA.param1Bytes.Length - _MF_LCDATA.param1Index));
            // The scan position (860), the counters and lengths of the options (800-859) start at 0.
            Alphanumeric.InitBlock(ws, 800, (byte)0, 64);
            // Every run starts from clear flags, options and FCDs: no message, no option given ("  " at 922,
            // 255 for the new organization and type), mode convert (346_60 makes it rebuild when
            // nothing is converted), an indexed file.
            Alphanumeric.InitBlock(ws, 898, (byte)0, 30);
            ws[922] = 32; ws[923] = 32;
            Alphanumeric.InitBlock(ws, 10352, (byte)0, 504);
            Alphanumeric.CopyBlock(ws, 10352, _MF_LITBLOCK, 42, 2);
            Alphanumeric.CopyBlock(ws, 10384, _MF_LITBLOCK, 460, 9);
            Alphanumeric.InitBlock(ws, 9964, (byte)32, 256);
            ws[12394] = 0;
            Alphanumeric.CopyBlock(ws, 12042, _MF_LITBLOCK, 32, 2);
            this.newNameLength = 0;
            this.outputFormat = 255;
            this.outputFileType = 255;
            ws[10429] = 2;
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, 11392, _MF_LITBLOCK, 2, 600, 1) == 0)
            {
                // No command: the help pages.
                _MF_PERFORM_346_14(ref _MF_LCDATA);
                return true;
            }

            // The options and the file's name, then the options after it.
            if (_MF_PERFORM_346_9(ref _MF_LCDATA) || _MF_PERFORM_346_15(ref _MF_LCDATA))
                return true;
            Alphanumeric.InitBlock(ws, 9448, (byte)32, 256);
            System.Buffer.BlockCopy(ws, 9192, ws, 9448, 256);
            // A second name is the new file's; a third names the transaction log to replay.
            Alphanumeric.InitBlock(ws, 9706, (byte)32, 256);
            ws[10856] = 0; ws[10857] = 0; ws[10858] = 0; ws[10859] = 0;
            if (ws[902] != 32 && ws[902] != 0)
            {
                _MF_PERFORM_346_44(ref _MF_LCDATA);
                if (_MF_PERFORM_346_9(ref _MF_LCDATA) || _MF_PERFORM_346_15(ref _MF_LCDATA))
                    return true;
                System.Buffer.BlockCopy(ws, 9192, ws, 9706, 256);
                this.newNameLength = (ushort)((ws[800] << 8) + ws[801]);
                if (ws[902] != 32 && ws[902] != 0)
                {
                    _MF_PERFORM_346_44(ref _MF_LCDATA);
                    if (_MF_PERFORM_346_9(ref _MF_LCDATA) || _MF_PERFORM_346_15(ref _MF_LCDATA))
                        return true;
                    Comp5.Store32bit((ws[800] << 8) + ws[801], ws, 10856);
                    System.Buffer.BlockCopy(ws, 9192, ws, 10860, 256);
                }
            }
            // A machine named with -Z (at 9964) goes in front of both names (346_17).
            if (Alphanumeric.CompareAlphaToAllAlpha(ws, 9964, _MF_LITBLOCK, 2, 256, 1) != 0 && _MF_PERFORM_346_17(ref _MF_LCDATA))
                return true;

            // The file's FCD: version 1, closed, the name at 9448, the record area at 12400, the
            // key area at 1192 (the keys of -K when the file gives none).
            Alphanumeric.InitBlock(ws, 12400, (byte)0, 176);
            ws[10426] = 0; ws[10427] = 216; ws[10428] = 1; ws[10431] = 128;
            int nameLength = 256;
            while (nameLength > 1 && ws[9448 + nameLength - 1] == 32)
                nameLength--;
            if (Alphanumeric.CompareAlphaToAlpha(ws, 9448, _MF_LITBLOCK, 3, 2, 2) != 0)
            {
                ws[10478] = (byte)(nameLength >> 8);
                ws[10479] = (byte)nameLength;
            }
            Comp5.Store64bit(Reference.GetPointer64(ws, 12400, 0, this), ws, 10584);
            Comp5.Store64bit(Reference.GetPointer64(ws, 9448, 0, this), ws, 10592);
            Comp5.Store64bit(Reference.GetPointer64(ws, 1192, 0, this), ws, 10608);
            if (0 != this.newNameLength)
            {
                int newLength = 256;
                while (newLength > 1 && ws[9706 + newLength - 1] == 32)
                    newLength--;
                this.newNameLength = (ushort)newLength;
            }

            // The file's own attributes: the file-info request on a copy of its FCD at 968, with
            // the key area at 1192, gives its organization, format (977, which 346_4 checks a
            // given type against), record lengths and keys; the file's FCD takes them when the
            // file answers. Keys given with -k (kept at keyBlock by 346_52) stay at 1192. A file
            // that cannot be opened (status "3x": not there, no access) ends the run with its
            // status, as the open in rbldsub would; a file of an organisation the request does not
            // serve goes on with the options' attributes.
            System.Buffer.BlockCopy(ws, 10424, ws, 968, 216);
            Alphanumeric.InitBlock(ws, 1192, (byte)0, 8000);
            Comp5.Store64bit(Reference.GetPointer64(ws, 1192, 0, this), ws, 1152);
            System.Buffer.BlockCopy(_MF_LITBLOCK, 0, ws, 11992, 2);
            this.@_MF_PERFORM_346_18(ref _MF_LCDATA);
            // An ESDS (ESDSSUB's file of format 15 or 16) keeps each record's RBA in front of it,
            // its last key (one part at 0, 4 or 8 bytes long), which 346_4 and rbldsub drop when
            // the type changes; read before the keys of -K take 1192.
            int keys = (ws[1198] << 8) + ws[1199], part = 1192 + (int)CompX.Load32bitU(ws, 1192 + 16 * keys, 2);
            this.rbaKeyed = (byte)(keys > 0 && CompX.Load32bitU(ws, 1190 + 16 * keys, 2) == 1 && CompX.Load32bitU(ws, part + 2, 4) == 0 && CompX.Load32bitU(ws, part + 6, 4) == (ws[977] == 16 ? 8u : 4u) ? 1 : 0);
            if (ws[12394] == 1)
                System.Buffer.BlockCopy(_MF_LCDATA.keyBlockBytes, _MF_LCDATA.keyBlockIndex, ws, 1192, (_MF_LCDATA.keyBlockBytes[_MF_LCDATA.keyBlockIndex] << 8) + _MF_LCDATA.keyBlockBytes[_MF_LCDATA.keyBlockIndex + 1]);
            if (ws[968] == 48)
            {
                System.Buffer.BlockCopy(ws, 968, ws, 10424, 216);
            }
            else if (ws[968] == 51)
            {
                System.Buffer.BlockCopy(ws, 968, ws, 10424, 2);
                this.returnCode = 1;
                return _MF_PERFORM_346_62(262144, ref _MF_LCDATA);
            }

            if (_MF_PERFORM_346_4(ref _MF_LCDATA))
                return true;
            // The keys of the new file are checked against its type (346_5) when they are given,
            // when the type changes and when a key is added (-K:a, -K:v: 10395 2).
            if (ws[12394] == 1 || ws[10433] != ws[10649] || ws[10395] == 2)
            {
                if (_MF_PERFORM_346_5(ref _MF_LCDATA))
                    return true;
            }
            if (_MF_PERFORM_346_62(0, ref _MF_LCDATA))
                return true;
            return _MF_PERFORM_346_62(262144, ref _MF_LCDATA);
        }

        private bool _MF_SECTION_PROCESS_FILE(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[10644] != 1)
            {
                // 346_4 set up no new file (a plain rebuild): the new file is the file itself.
                System.Buffer.BlockCopy(ws, 10424, ws, 10640, 216);
            }
            if (_MF_CIPTR_2 == null)
                _MF_CIPTR_2 = Control.Load(typeof(rbldsub).TypeHandle, this);
            this.returnCode = ((rbldsub)_MF_CIPTR_2).bar(new Reference(ws, 10352, 72), new Reference(ws, 10424, 216), new Reference(ws, 10640, 216));
            return false;
        }

        private bool _MF_SECTION_ERROR_EXIT(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            this.lineFeed = 1;
            this.@_MF_PERFORM_346_13(ref _MF_LCDATA);
            this.returnCode = this.errorLevel;
            _MF_STORE_STATUS(ref _MF_LCDATA);
            return true;
        }

        private bool _MF_SECTION_FINISH(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            int status = this.returnCode;
            this.@_MF_PERFORM_346_8(ref _MF_LCDATA);
            this.returnCode = status;
            if (0 == status && ws[924] == 1 && false == this.modeCheck() && 0 == this.newNameLength)
            {
                // The file changed in place (a new file leaves it as it was) is opened once to show
                // that it can be (346_7) and, when it opens, once more with the request at 107 (346_6).
                this.@_MF_PERFORM_346_7(ref _MF_LCDATA);
                if (ws[968] == 48)
                    this.@_MF_PERFORM_346_6(ref _MF_LCDATA);
            }
            if (0 == status && Comp5.Load32bitU(ws, 10856, 4) != 0u)
            {
                // The log to replay: its name (kept at 10860 by MAIN) goes back to 9192, from
                // where 346_11 hands it on; 346_10 first checks that the log is there.
                System.Buffer.BlockCopy(ws, 10860, ws, 9192, 256);
                ws[10860 + (int)Comp5.Load32bitU(ws, 10856, 4)] = 0;
                this.@_MF_PERFORM_346_10(ref _MF_LCDATA);
                if (0 == this.returnCode)
                    this.@_MF_PERFORM_346_11(ref _MF_LCDATA);
                status = this.returnCode;
            }
            this.returnCode = status;
            _MF_STORE_STATUS(ref _MF_LCDATA);
            return true;
        }

        /// <summary>
        /// The 2-byte status argument: "00" when the run ended well, else the FCD's file status,
        /// or "9" and the return code for an error of the command.
        /// </summary>
        private void _MF_STORE_STATUS(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_LCDATA.param2Bytes == null)
                return;
            byte[] ws = _MF_WSBLOCK;
            if (0 == this.returnCode)
            {
                _MF_LCDATA.param2Bytes[_MF_LCDATA.param2Index] = 48;
                _MF_LCDATA.param2Bytes[_MF_LCDATA.param2Index + 1] = 48;
            }
            else if (ws[10424] >= 49 && ws[10424] <= 57)
            {
                System.Buffer.BlockCopy(ws, 10424, _MF_LCDATA.param2Bytes, _MF_LCDATA.param2Index, 2);
            }
            else
            {
                _MF_LCDATA.param2Bytes[_MF_LCDATA.param2Index] = 57;
                _MF_LCDATA.param2Bytes[_MF_LCDATA.param2Index + 1] = unchecked((byte)this.returnCode);
            }
        }
    }
}
