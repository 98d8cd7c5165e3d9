using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    /// <summary>
    /// The long password prompt of the file handler's client (FHRDRLNGPWD): its paragraphs,
    /// first-call setup and literal pool. As PasswordReader, with PIC X(100) fields: PAR1 (PIC X
    /// COMP-X) is the function on entry (optionFlag; 1 also asks for the user-id) and the length
    /// of the password typed on return; PAR2 the user-id and PAR3 the password, space-filled.
    /// Result is 0 when the entry ended with Enter and 1 when it was abandoned with Escape (or
    /// the input ended); the field being read then keeps what it held. Working storage (216): 0 the
    /// user-id typed (100), 100 the password typed (100), 200 the key read, 201 the count of
    /// characters, 202 the key that ended the entry, 203 1 when the entry is read as a line.
    /// </summary>
    public partial class LongPasswordReader
    {
        // 0: "User-id: ", 9: "Password: ".
        private static readonly byte[] _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes("User-id: Password: ");

        private void _MF_INITDAT_0000056A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(_MF_WSBLOCK, 0, (byte)32, 200);
                Result = 0;
            }
        }

        /// <summary>The prompt: the user-id (shown as typed) when the option is set, then the password (not shown).</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Result = 0;
            optionFlag = _MF_LCDATA.PAR1;
            if (IsOptionSet())
            {
                ConsoleIO.Write(_MF_LITBLOCK, 0, 9, this);
                _MF_PERFORM_1386_3(0, true, ref _MF_LCDATA);
                if (_MF_WSBLOCK[202] == 27)
                {
                    _MF_LCDATA.PAR1 = 0;
                    Result = 1;
                    return;
                }
                Buffer.BlockCopy(_MF_WSBLOCK, 0, _MF_LCDATA._MF_LINK_PAR2, _MF_LCDATA._MF_LNKO_PAR2, 100);
            }
            ConsoleIO.Write(_MF_LITBLOCK, 9, 10, this);
            _MF_PERFORM_1386_3(100, false, ref _MF_LCDATA);
            if (_MF_WSBLOCK[202] == 27)
            {
                _MF_LCDATA.PAR1 = 0;
                Result = 1;
                return;
            }
            Buffer.BlockCopy(_MF_WSBLOCK, 100, _MF_LCDATA._MF_LINK_PAR3, _MF_LCDATA._MF_LNKO_PAR3, 100);
            _MF_LCDATA.PAR1 = _MF_WSBLOCK[201];
        }

        [System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1386_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_1386_1(ref _MF_LCDATA);
            return false;
        }

        /// <summary>
        /// Reads one 100-byte field into working storage at the offset. On a terminal it reads key
        /// by key (CBL_READ_KBD_CHAR, which does not echo) and shows the key only when echo is
        /// asked; Backspace takes back a character. Input that is not a terminal, or a run unit
        /// with no screen window (the caller's assembly sets no AcceptDisplay), is read a line at a
        /// time (ACCEPT); only a terminal echoes that line.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1386_3(int offset, bool echo, ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Alphanumeric.InitBlock(_MF_WSBLOCK, offset, (byte)32, 100);
            _MF_WSBLOCK[201] = 0;
            _MF_WSBLOCK[202] = 13;
            _MF_WSBLOCK[203] = Console.IsInputRedirected ? (byte)1 : (byte)0;
            if (_MF_WSBLOCK[203] == 0)
            {
                try
                {
                    KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 200, 1, -1744830464));
                }
                catch (NotImplementedException)
                {
                    _MF_WSBLOCK[203] = 1;
                }
            }
            if (_MF_WSBLOCK[203] == 1)
            {
                string line = ConsoleIO.ReadLine();
                if (line == null)
                {
                    _MF_WSBLOCK[202] = 27;
                    return;
                }
                Helper.MoveStringToAlpha(_MF_WSBLOCK, offset, 100, line, this);
                _MF_WSBLOCK[201] = (byte)Math.Min(line.Length, 100);
                return;
            }
            while (true)
            {
                byte key = _MF_WSBLOCK[200];
                if (key == 0)
                {
                    // A function key: its second byte is read and dropped.
                    KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 200, 1, -1744830464));
                }
                else if (key == 13 || key == 10 || key == 27)
                {
                    _MF_WSBLOCK[202] = key == 27 ? (byte)27 : (byte)13;
                    break;
                }
                else if (key == 8 || key == 127)
                {
                    if (_MF_WSBLOCK[201] > 0)
                    {
                        _MF_WSBLOCK[201]--;
                        _MF_WSBLOCK[offset + _MF_WSBLOCK[201]] = 32;
                        if (echo)
                        {
                            ConsoleIO.Write("\b \b");
                        }
                    }
                }
                else if (_MF_WSBLOCK[201] < 100)
                {
                    _MF_WSBLOCK[offset + _MF_WSBLOCK[201]] = key;
                    _MF_WSBLOCK[201]++;
                    if (echo)
                    {
                        ConsoleIO.Write(_MF_WSBLOCK, 200, 1, this);
                    }
                }
                KeyboardAPI.CBL_READ_KBD_CHAR(new Reference(_MF_WSBLOCK, 200, 1, -1744830464));
            }
            ConsoleIO.WriteLine("");
        }
    }
}
