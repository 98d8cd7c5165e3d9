/*
 * Reflows a text buffer into lines of fixed width and calls a native routine, all on behalf of the
 * callable entry point p. The methods share one 8360-byte working-storage block: text at offset
 * 120, a word scratch area at 4120 and a reflow output area at 6120 (each 2000 bytes), and a
 * request area at 8224. The word scanner _MF_PERFORM_1176_8 feeds the reflow step
 * _MF_PERFORM_1176_5, which copies its result back over the text. _MF_PERFORM_1176_7 passes pinned
 * pointers into the block to the native routine. All positions are 1-based shorts.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using System.Runtime.CompilerServices;

[QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Settings(16387, 2052, 0)]
public partial class DSNTIAR : QuabeVex.COBOL.Program.IObjectControl
{
    /// <summary>
    /// Set by the native call and returned by p; p runs its second step only while this is zero.
    /// </summary>
    internal int returnCode;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ObjectControl _MF_control;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public virtual ObjectControl _MF_CONTROL
    {
        get
        {
            return this._MF_control;
        }

        set
        {
            this._MF_control = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;

    [SpecialName]
    internal void _MF_DUMMY()
    {
        return;
    }

    [SpecialName]
    private void _MF_PERFORM_1176_8(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        // Blanking the whole word area keeps bytes from a longer earlier word out of the new one.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK1, (int)(4120), (byte)32, (int)(2000));
        this.wordLength = (short)(0);
        // If no delimiter is found, wordEnd stays past the text end, so the check after the loop
        // leaves textPosition beyond the text and the caller stops.
        this.wordEnd = (short)((this.textLength) + (1));
        this.bracketCount = (short)(0);
        while (true)
        {
            // Leading spaces and zero bytes are skipped, because nothing is appended while
            // wordLength is still zero.
            if (this.textPosition > this.textLength)
            {
                break;
            }

            bool b1 = (int)(_MF_WSBLOCK1[120 + ((this.textPosition) - 1)]) != 32;
            if (b1)
            {
                b1 = (int)(_MF_WSBLOCK1[120 + ((this.textPosition) - 1)]) != 0;
            }

            if (b1)
            {
                this.wordLength += (short)(1);
                _MF_WSBLOCK1[4120 + ((this.wordLength) - 1)] = _MF_WSBLOCK1[120 + ((this.textPosition) - 1)];
                // A double quote or '[' raises bracketCount, and a later space ends the word only
                // at a count of 0 or 2. With a single open quote, spaces stay inside the word.
                bool b2 = (int)(_MF_WSBLOCK1[120 + ((this.textPosition) - 1)]) == 34;
                if (!b2)
                {
                    b2 = (int)(_MF_WSBLOCK1[120 + ((this.textPosition) - 1)]) == 91;
                }

                if (b2)
                {
                    this.bracketCount += (short)(1);
                }

                // A ']' ends the word at once and is kept as its last byte; wordLength is already
                // at least 1 here.
                if ((int)(_MF_WSBLOCK1[120 + ((this.textPosition) - 1)]) == 93 && this.wordLength > 0)
                {
                    this.wordEnd = this.textPosition;
                    this.textPosition = (short)((this.textLength) + (1));
                    this.bracketCount = (short)(0);
                }
            }
            else
            {
                if (this.wordLength > 0)
                {
                    bool b = this.bracketCount == 0 || this.bracketCount == 2;
                    if (b)
                    {
                        this.wordEnd = this.textPosition;
                        // Setting textPosition past the end forces the loop to exit, although the
                        // increment at the loop bottom still runs.
                        this.textPosition = (short)((this.textLength) + (1));
                        this.bracketCount = (short)(0);
                    }
                    else
                    {
                        // Inside an open quote or bracket, the space or zero byte becomes part of
                        // the word.
                        this.wordLength += (short)(1);
                        _MF_WSBLOCK1[4120 + ((this.wordLength) - 1)] = _MF_WSBLOCK1[120 + ((this.textPosition) - 1)];
                    }
                }
            }

            this.textPosition += (short)(1);
        }

        bool b3 = this.wordLength > 0;
        if (b3)
        {
            b3 = this.wordEnd <= this.textLength;
        }

        // For text "AB CD" (length 5) starting at 1, the word "AB" ends at the space in column 3,
        // so textPosition is set to 3 and the caller's increment moves it on to 4.
        if (b3)
        {
            this.textPosition = this.wordEnd;
        }

        return;
    }

    [SpecialName]
    private void _MF_PERFORM_1176_5(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        // A width of zero leaves the text exactly as it is.
        bool b1 = this.lineWidth != 0;
        if (b1)
        {
            this.textPosition = (short)(1);
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK1, (int)(6120), (byte)32, (int)(2000));
            this.lineColumn = (short)(0);
            this.outputPosition = (short)(1);
            while (true)
            {
                if (this.textPosition > this.textLength)
                {
                    break;
                }

                _MF_PERFORM_1176_8(ref _MF_LCDATA);
                // Byte 8 of the block decides whether the extra per-word step runs before the word
                // is placed.
                bool b2 = _MF_WSBLOCK1[8] == 74;
                if (b2)
                {
                    _MF_PERFORM_1176_9(ref _MF_LCDATA);
                }

                this.columnAfterWord = (short)((this.lineColumn) + (this.wordLength));
                // With lineWidth 10, lineColumn 7 and a 4-letter word, 11 >= 10, so outputPosition
                // skips the 3 remaining columns and the word starts a new line.
                bool b3 = this.columnAfterWord >= this.lineWidth;
                if (b3)
                {
                    this.outputPosition += (short)((this.lineWidth) - (this.lineColumn));
                    this.lineColumn = (short)(0);
                }

                // Words beginning with '[' are consumed but not written to the output.
                bool b4 = _MF_WSBLOCK1[4120] != 91;
                if (b4)
                {
                    Buffer.BlockCopy(_MF_WSBLOCK1, 4120, _MF_WSBLOCK1, (6120) + ((this.outputPosition) - 1), (int)(this.wordLength));
                    // One column is left after each word; it stays blank because the output area
                    // was filled with spaces.
                    this.outputPosition += (short)((this.wordLength + 1));
                    this.lineColumn += (short)((this.wordLength + 1));
                }

                this.textPosition += (short)(1);
            }

            // The new length counts up to and including the separator after the last word.
            this.textLength = (short)((this.outputPosition - 1));
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK1, (int)(120), (byte)32, (int)(2000));
            // The text area is blanked first, so nothing from the longer original text survives
            // past the copied length.
            Buffer.BlockCopy(_MF_WSBLOCK1, 6120, _MF_WSBLOCK1, 120, (int)(this.textLength));
        }

        return;
    }

    [SpecialName]
    private void _MF_PERFORM_1176_7(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        // The session id is read on every call and passed as the last argument.
        this.sessionId = SessionAPI.CBL_DOTNET_SESSION_ID();

        try
        {
            // Pinning keeps the managed block from moving while the native routine holds pointers
            // to the request area and the text.
            this.returnCode = Module.ILOGINTP(this.firstArgument, this.secondArgument, Pinner.Pin(_MF_WSBLOCK1, (int)(8224), this), Pinner.Pin(_MF_WSBLOCK1, (int)(120), this), (long)(this.sessionId));
        }
        finally
        {
            // Unpinning sits in finally, so both regions are released even if the native call
            // throws.
            Pinner.UnPin(_MF_WSBLOCK1, (int)(8224), this);
            Pinner.UnPin(_MF_WSBLOCK1, (int)(120), this);
        }

        return;
    }

    [Callable]
    public int p(Reference sqlca, Reference messageArea, Reference lineLength)
    {
        DSNTIAR._MF_LCTYPE_1 _MF_LCDATA = default(DSNTIAR._MF_LCTYPE_1);
        RunUnitThread _MF_LCTHREAD = default(RunUnitThread);

        try
        {
            // ProgramEnter is paired with ProgramExit in finally, so every exit path leaves the
            // runtime state balanced.
            _MF_LCTHREAD = Control.ProgramEnter(this);
            _MF_INITDAT_00000498(ref _MF_LCDATA);
            {
                // Only each caller buffer's array and offset are recorded; later steps reach the
                // caller's data through them.
                _MF_LCDATA.sqlcaBytes = sqlca.Bytes;
                _MF_LCDATA.sqlcaIndex = sqlca.Index;
            }

            {
                _MF_LCDATA.messageBytes = messageArea.Bytes;
                _MF_LCDATA.messageIndex = messageArea.Index;
            }

            {
                _MF_LCDATA.lineLengthBytes = lineLength.Bytes;
                _MF_LCDATA.lineLengthIndex = lineLength.Index;
            }

            // The second step runs only if the first left returnCode at zero.
            _MF_PERFORM_1176_0(ref _MF_LCDATA);
            bool b = 0 == this.returnCode;
            if (b)
            {
                _MF_PERFORM_1176_1(ref _MF_LCDATA);
            }
        }

        finally
        {
            Control.ProgramExit(_MF_LCTHREAD);
        }

        return returnCode;
    }

    /// <summary>
    /// Per-call record of the three caller buffers, passed by ref to every step.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
        public byte[] sqlcaBytes;

        public int sqlcaIndex;

        public byte[] messageBytes;

        public int messageIndex;

        public byte[] lineLengthBytes;

        public int lineLengthIndex;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _MF_FIRST_TIME_1;

    /// <summary>
    /// Allocated once per instance in the constructor, so its contents persist between calls on the
    /// same instance.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _MF_WSBLOCK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private static readonly byte[] _MF_LITBLOCK;

    private short textLength;

    private short textPosition;

    private short lineColumn;

    private short outputPosition;

    private short wordLength;

    private short columnAfterWord;

    private short auxIndex1;

    private short auxIndex2;

    private int counter;

    private short bracketCount;

    private short wordEnd;

    private ushort secondArgument;

    private short lineWidth;

    private ushort firstArgument;

    private long sessionId;

    private byte indicatorA;

    private byte indicatorB;

    private ushort workValue1;

    private ushort workValue2;

    private byte textByte;

    private ushort workHalfword;

    /// <summary>
    /// IsFlagS and IsFlagD test the same byte 24 against different values, so at most one of them
    /// is true at a time.
    /// </summary>
    [SpecialName]
    private bool IsFlagS()
    {
        return this._MF_WSBLOCK[24] == 83;
    }

    [SpecialName]
    private bool IsFlagD()
    {
        return this._MF_WSBLOCK[24] == 68;
    }

    /// <summary>
    /// Resets the first-time marker so the next call is treated as a first call.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (this._MF_FIRST_TIME_1 != 0)
        {
            this._MF_FIRST_TIME_1 = 0;
        }

        return;
    }

    public DSNTIAR()
    {
        this._MF_FIRST_TIME_1 = 0;
        // 8360 bytes spans the offsets used above, up to the request area at 8224.
        _MF_WSBLOCK = new byte[8360];
    }
}

internal class Module
{
    /// <summary>
    /// SetLastError lets callers read the native error code through Marshal.GetLastWin32Error after
    /// the call.
    /// </summary>
    [DllImport("ODBCRW32.DLL", EntryPoint="ILOGINTP", SetLastError = true)]
    public static extern int ILOGINTP(ushort requestCode, ushort requestLength, nint buffer, nint text, long sessionId);
}
