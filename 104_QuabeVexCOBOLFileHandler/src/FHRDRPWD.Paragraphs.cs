using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The password prompt of the Fileshare client (FHRDRPWD; 105's PasswordReader is the same
    /// program): its paragraphs, first-call setup and literal pool. Linkage: PAR1 (PIC X COMP-X)
    /// is the function on entry (1 also asks for the user-id) and the length of the password
    /// typed on return; PAR2 the user-id and PAR3 the password, PIC X(20) each, space-filled.
    /// f is 0 when the entry ended with Enter and 1 when it was abandoned with Escape (or the
    /// input ended); the field being read then keeps what it held. Working storage (56): 0 the user-id
    /// typed (20), 20 the password typed (20), 40 the key read, 41 the count of characters,
    /// 42 the key that ended the entry, 43 1 when the entry is read as a line.
    /// </summary>
    public partial class FHRDRPWD
    {
        // 0: "User-id: ", 9: "Password: ".
        private static readonly byte[] _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes("User-id: Password: ");

        private void _MF_INITDAT_FHRDRPWD(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_LCDATA._MF_THREAD_ID = Control.ProgramEnter(this);
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 40);
                f = 0;
            }
        }

        /// <summary>The prompt: the user-id (shown as typed) when PAR1 is 1, then the password (not shown).</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_129_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            f = 0;
            if (_MF_LCDATA.PAR1 == 1)
            {
                ConsoleIO.Write(_MF_LITBLOCK, 0, 9, this);
                _MF_PERFORM_129_2(0, true, ref _MF_LCDATA);
                if (_MF_WSBLOCK[42] == 27)
                {
                    _MF_LCDATA.PAR1 = 0;
                    f = 1;
                    return;
                }
                Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_PAR2, _MF_LCDATA._MF_LNKO_PAR2, 20);
            }
            ConsoleIO.Write(_MF_LITBLOCK, 9, 10, this);
            _MF_PERFORM_129_2(20, false, ref _MF_LCDATA);
            if (_MF_WSBLOCK[42] == 27)
            {
                _MF_LCDATA.PAR1 = 0;
                f = 1;
                return;
            }
            Buffer.BlockCopy(_MF_WSBLOCK, 20, _MF_LCDATA._MF_LINK_PAR3, _MF_LCDATA._MF_LNKO_PAR3, 20);
            _MF_LCDATA.PAR1 = _MF_WSBLOCK[41];
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_129_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_129_0(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// Reads one 20-byte field into working storage at the offset. On a terminal it reads key
        /// by key (CBL_READ_KBD_CHAR, which does not echo) and shows the key only when echo is
        /// asked; Backspace takes back a character. Input that is not a terminal, or a run unit
        /// with no screen window (the caller's assembly sets no AcceptDisplay), is read a line at a
        /// time (ACCEPT); only a terminal echoes that line.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_129_2(int offset, bool echo, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.InitBlock(_MF_WSBLOCK, offset, (byte)32, 20);
            _MF_WSBLOCK[41] = 0;
            _MF_WSBLOCK[42] = 13;
            _MF_WSBLOCK[43] = Console.IsInputRedirected ? (byte)1 : (byte)0;
            if (_MF_WSBLOCK[43] == 0)
            {
                try
                {
                    KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 40, 1, -1744830464));
                }
                catch (NotImplementedException)
                {
                    _MF_WSBLOCK[43] = 1;
                }
            }
            if (_MF_WSBLOCK[43] == 1)
            {
                string line = ConsoleIO.ReadLine();
                if (line == null)
                {
                    _MF_WSBLOCK[42] = 27;
                    return;
                }
                Helper.MoveStringToAlpha(_MF_WSBLOCK, offset, 20, line, this);
                _MF_WSBLOCK[41] = (byte)Math.Min(line.Length, 20);
                return;
            }
            while (true)
            {
                byte key = _MF_WSBLOCK[40];
                if (key == 0)
                {
                    // A function key: its second byte is read and dropped.
                    KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 40, 1, -1744830464));
                }
                else if (key == 13 || key == 10 || key == 27)
                {
                    _MF_WSBLOCK[42] = key == 27 ? (byte)27 : (byte)13;
                    break;
                }
                else if (key == 8 || key == 127)
                {
                    if (_MF_WSBLOCK[41] > 0)
                    {
                        _MF_WSBLOCK[41]--;
                        _MF_WSBLOCK[offset + _MF_WSBLOCK[41]] = 32;
                        if (echo)
                        {
                            ConsoleIO.Write("\b \b");
                        }
                    }
                }
                else if (_MF_WSBLOCK[41] < 20)
                {
                    _MF_WSBLOCK[offset + _MF_WSBLOCK[41]] = key;
                    _MF_WSBLOCK[41]++;
                    if (echo)
                    {
                        ConsoleIO.Write(_MF_WSBLOCK, 40, 1, this);
                    }
                }
                KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 40, 1, -1744830464));
            }
            ConsoleIO.WriteLine("");
        }
    }
}
