using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.AcceptDisplay
{
    /// <summary>
    /// The paragraphs that ADIS.cs performs and does not hold, and its literal pool. The cursor
    /// is kept as the 0-based big-endian words at 250 (line) and 252 (column), which 63 reports
    /// 1-based; byte 80 carries the function code and status, and Adersave keeps it over an error.
    /// </summary>
    public partial class ADIS
    {
        // The save half of 120: the five panel words are kept until 120 puts them back.
        [SpecialName]
        private void _MF_PERFORM_1106_119(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            savedPanelParam1 = CompX.Load16bit(_MF_WSBLOCK, 4418);
            savedPanelParam2 = CompX.Load16bit(_MF_WSBLOCK, 4424);
            savedPanelParam3 = CompX.Load16bit(_MF_WSBLOCK, 4426);
            savedPanelParam4 = CompX.Load16bit(_MF_WSBLOCK, 4420);
            savedPanelParam5 = CompX.Load16bit(_MF_WSBLOCK, 4422);
            panelParamsSaved = 1;
        }

        // The status at 80 after a request: a nonzero code is an error, kept in Adersave so that
        // the error display (44) can put it back.
        [SpecialName]
        private void _MF_PERFORM_1106_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[80] != 0)
            {
                Aderror_0000CBEF = 1;
                Adersave_0000CC35 = _MF_WSBLOCK[80];
            }
            else
            {
                Aderror_0000CBEF = 0;
            }
        }

        // The error display: the bell, and the cursor kept while the message is shown.
        [SpecialName]
        private void _MF_PERFORM_1106_64(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_1106_83(ref _MF_LCDATA);
            Cursave_000112ED = CompX.Load16bit(_MF_WSBLOCK, 250);
            Colcursave_00011353 = CompX.Load16bit(_MF_WSBLOCK, 252);
        }

        // After the error: the saved cursor comes back, and the error flag goes with the code
        // that 44 restored to 80.
        [SpecialName]
        private void _MF_PERFORM_1106_66(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            CompX.Store16bit((short)Cursave_000112ED, _MF_WSBLOCK, 250);
            CompX.Store16bit((short)Colcursave_00011353, _MF_WSBLOCK, 252);
            _MF_PERFORM_1106_79(ref _MF_LCDATA);
            Aderror_0000CBEF = 0;
        }

        // Reads the screen cursor into the words at 250 and 252.
        [SpecialName]
        private void _MF_PERFORM_1106_86(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] pos = new byte[2];
            ScreenAPI.CBL_GET_CSR_POS(new Reference(pos, 0, 2, -1744830464));
            if (pos[0] == 255)
                pos[0] = pos[1] = 0;
            CompX.Store16bit((short)pos[0], _MF_WSBLOCK, 250);
            CompX.Store16bit((short)pos[1], _MF_WSBLOCK, 252);
        }

        // Sets the screen cursor from the words at 250 and 252.
        [SpecialName]
        private void _MF_PERFORM_1106_79(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            byte[] pos = new byte[] { _MF_WSBLOCK[251], _MF_WSBLOCK[253] };
            ScreenAPI.CBL_SET_CSR_POS(new Reference(pos, 0, 2, -1744830464));
        }

        // The display step: Fldsize bytes of the field in parameter 1 go to the screen at the
        // cursor; with byte 256 set (the update display of 76) the cursor moves past the field.
        [SpecialName]
        private void _MF_PERFORM_1106_92(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Fldsize_0000F563 == 0 || _MF_LCDATA.param1Data == null)
                return;
            byte[] pos = new byte[] { _MF_WSBLOCK[251], _MF_WSBLOCK[253] };
            CompX.Store16bit((short)Fldsize_0000F563, _MF_WSBLOCK, 81);
            ScreenAPI.CBL_WRITE_SCR_CHARS(new Reference(pos, 0, 2, -1744830464), new Reference(_MF_LCDATA.param1Data, _MF_LCDATA.param1Offset + Sfleadp_0000F4DC, Fldsize_0000F563, -1744830464), new Reference(_MF_WSBLOCK, 81, 2, 168017921));
            if (_MF_WSBLOCK[256] == 1)
            {
                CompX.Store16bit((short)(CompX.Load16bit(_MF_WSBLOCK, 252) + Fldsize_0000F563), _MF_WSBLOCK, 252);
                _MF_PERFORM_1106_79(ref _MF_LCDATA);
            }
        }

        // The offset handed to CBL_XB9 is the field's lead position, 1-based.
        [SpecialName]
        private void _MF_PERFORM_1106_97(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            CompX.Store16bit((short)(Sfleadp_0000F4DC + 1), _MF_WSBLOCK, 146);
        }

        // Request 184 (at 1507) goes with the first free entry of the 34-byte table at 1509: byte
        // 80 is set to it, 1-based, as 94 expects.
        [SpecialName]
        private void _MF_PERFORM_1106_175(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[80] = 1;
            while (_MF_WSBLOCK[80] < 33 && _MF_WSBLOCK[1509 + _MF_WSBLOCK[80] - 1] == 255)
                _MF_WSBLOCK[80] = (byte)(_MF_WSBLOCK[80] + 2);
        }

        // Code 6 (72): 255 in byte 80 when the field is at its end (the column word at 252 has
        // reached the field size), else 0.
        [SpecialName]
        private void _MF_PERFORM_1106_52(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[80] = (byte)(CompX.Load16bit(_MF_WSBLOCK, 252) >= Fldsize_0000F563 ? 255 : 0);
        }

        // 95's two steps before the entry is cleared: the word at 82 is the entry of the cursor
        // column (1-based), and 85 puts the cursor there.
        [SpecialName]
        private void _MF_PERFORM_1106_101(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            CompX.Store16bit((short)(CompX.Load16bit(_MF_WSBLOCK, 252) + 1), _MF_WSBLOCK, 82);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_85(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1106_79(ref _MF_LCDATA);
        }

        // After the panel requests of 106: the panel is closed, and the screen is read again.
        [SpecialName]
        private void _MF_PERFORM_1106_140(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            panelOpen = 0;
            panelId = 0;
        }

        [SpecialName]
        private void _MF_PERFORM_1106_28(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1106_86(ref _MF_LCDATA);
        }

        // 177's counter wrap: byte 84 (set to 112) is reduced by 153 and the cursor is shown.
        [SpecialName]
        private void _MF_PERFORM_1106_176(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1106_153(ref _MF_LCDATA);
            _MF_PERFORM_1106_79(ref _MF_LCDATA);
        }

        // 37's dispatch on 3362: 1 moves the cursor one column on, 3 one back, 2 and 32 end the
        // field (actionCode 2) with the cursor after it.
        [SpecialName]
        private void _MF_PERFORM_1106_108(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            ushort col = CompX.Load16bit(_MF_WSBLOCK, 252);
            if (col + 1 < Fldsize_0000F563)
                CompX.Store16bit((short)(col + 1), _MF_WSBLOCK, 252);
            _MF_PERFORM_1106_79(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_109(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            ushort col = CompX.Load16bit(_MF_WSBLOCK, 252);
            if (col > 0)
                CompX.Store16bit((short)(col - 1), _MF_WSBLOCK, 252);
            _MF_PERFORM_1106_79(ref _MF_LCDATA);
        }

        [SpecialName]
        private void _MF_PERFORM_1106_110(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            CompX.Store16bit((short)Fldsize_0000F563, _MF_WSBLOCK, 252);
            _MF_PERFORM_1106_79(ref _MF_LCDATA);
        }

        static ADIS()
        {
            // The pool holds the initial values that INITDAT copies (offsets 65 to 868). Where no
            // paragraph reads a value, it is the working storage's own initial value, spaces,
            // except the two-byte words at 0 and 8 (offsets 134 and 65), which start at 0 like the
            // other counters; the values that the paragraphs' calls show are set below.
            byte[] pool = new byte[869];
            Alphanumeric.InitBlock(pool, 0, (byte)32, 869);
            pool[65] = pool[66] = 0;
            pool[134] = pool[135] = 0;
            // 461 (WS 2040) the CBL_XF6 functions of 163: 0 packs (2040), 1 unpacks (2041); 1 is
            // also CBL_XA1's function in 100.
            pool[461] = 0;
            pool[462] = 1;
            // 481 (WS 2066) CBL_XB9's indicator in 94: linkage data (10, high nibble), kept as the
            // target (low nibble) of the de-editing move (184) that follows.
            pool[481] = 0xA1;
            // 495 (WS 2082) and 505 (WS 2092) the CBL_XF6 formats of 163: from offset 0, eight
            // elements, one bit each for the byte at 181 and two bits each for the word at 3614.
            byte[] bits = { 0, 8, 1, 1, 1, 1, 1, 1, 1, 1 };
            byte[] pairs = { 0, 8, 2, 2, 2, 2, 2, 2, 2, 2 };
            System.Array.Copy(bits, 0, pool, 495, 10);
            System.Array.Copy(pairs, 0, pool, 505, 10);
            _MF_LITBLOCK = pool;
        }
    }
}
