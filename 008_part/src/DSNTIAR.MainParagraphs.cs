using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

// The main paragraphs of DSNTIAR: the checks and the native message call (1176-0), the output to
// the caller's message area (1176-1) and the cut of a double-byte word at the line end (1176-9).
// Working storage: 8 the double-byte flag ('J'), 24 the byte state of the scan ('S' single, 'D'
// after a lead byte), 120 the message text (2000), 4120 the word, 6120 the lines, 8224 the SQLCA.
// The message area is a halfword length (big-endian) and the text; the line length is S9(9) COMP.
public partial class DSNTIAR
{
    [SpecialName]
    private void _MF_INITDAT_00000498(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        if (this._MF_FIRST_TIME_1 == 0)
        {
            this._MF_FIRST_TIME_1 = 1;
        }

        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK1, 0, (byte)32, 120);
        this.returnCode = 0;
        this.textLength = (short)(0);
        this.lineWidth = (short)(0);
        this.workValue1 = (ushort)(0);
    }

    [SpecialName]
    private void _MF_PERFORM_1176_0(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        byte[] b = _MF_LCDATA.lineLengthBytes;
        int i = _MF_LCDATA.lineLengthIndex;
        int width = (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
        // Line lengths from 72 to 240 are valid; others give 8.
        if (width < 72 || width > 240)
        {
            this.returnCode = 8;
            return;
        }

        this.lineWidth = (short)(width);
        this.workValue1 = (ushort)((_MF_LCDATA.messageBytes[_MF_LCDATA.messageIndex] << 8) + _MF_LCDATA.messageBytes[_MF_LCDATA.messageIndex + 1]);
        // The area must hold at least one line; otherwise 12.
        if (this.workValue1 < this.lineWidth)
        {
            this.returnCode = 12;
            return;
        }

        Buffer.BlockCopy(_MF_LCDATA.sqlcaBytes, _MF_LCDATA.sqlcaIndex, _MF_WSBLOCK1, 8224, 136);
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_WSBLOCK1, 120, (byte)0, 2000);
        // Buffer size 2000 and no line breaking by the native routine: the lines are made here.
        this.firstArgument = (ushort)(2000);
        this.secondArgument = (ushort)(0);
        _MF_PERFORM_1176_7(ref _MF_LCDATA);
        // The native routine gives the text length, or a negative value when it failed (16).
        if (this.returnCode < 0)
        {
            this.returnCode = 16;
            return;
        }

        // The text is taken with its NUL, so that the last word ends inside it as every other does.
        this.textLength = (short)(this.returnCode + 1);
        this.returnCode = 0;
        // Shift-JIS lead bytes (0x81-0x9F, 0xE0-0xFC) in the text turn on the double-byte flag.
        _MF_WSBLOCK1[8] = 32;
        for (this.counter = 1; this.counter <= this.textLength; this.counter++)
        {
            this.textByte = _MF_WSBLOCK1[120 + this.counter - 1];
            if ((this.textByte >= 0x81 && this.textByte <= 0x9F) || (this.textByte >= 0xE0 && this.textByte <= 0xFC))
            {
                _MF_WSBLOCK1[8] = 74;
                break;
            }
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1176_1(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        _MF_PERFORM_1176_5(ref _MF_LCDATA);
        // The area is blank-filled, then takes as much of the text as fits; text left over gives 4.
        QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA.messageBytes, _MF_LCDATA.messageIndex + 2, (byte)32, this.workValue1);
        int length = Math.Min((int)this.textLength, (int)this.workValue1);
        Buffer.BlockCopy(_MF_WSBLOCK1, 120, _MF_LCDATA.messageBytes, _MF_LCDATA.messageIndex + 2, length);
        if (this.textLength > this.workValue1)
        {
            this.returnCode = 4;
        }
    }

    [SpecialName]
    private void _MF_PERFORM_1176_9(ref DSNTIAR._MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] _MF_WSBLOCK1 = this._MF_WSBLOCK;
        // A double-byte run has no blanks, so one word can be longer than a line. A word that
        // does not fit the rest of the line is cut after the last whole character that fits, and
        // the scan resumes after it.
        this.auxIndex2 = (short)(this.lineWidth - this.lineColumn - 1);
        if (this.wordLength <= this.auxIndex2 || this.auxIndex2 < 2)
        {
            return;
        }

        _MF_WSBLOCK1[24] = 83;
        this.workHalfword = (ushort)(0);
        for (this.auxIndex1 = 1; this.auxIndex1 <= this.auxIndex2; this.auxIndex1++)
        {
            this.textByte = _MF_WSBLOCK1[4120 + this.auxIndex1 - 1];
            if (IsFlagD())
            {
                _MF_WSBLOCK1[24] = 83;
                this.workHalfword = (ushort)(this.auxIndex1);
            }
            else if ((this.textByte >= 0x81 && this.textByte <= 0x9F) || (this.textByte >= 0xE0 && this.textByte <= 0xFC))
            {
                _MF_WSBLOCK1[24] = 68;
            }
            else
            {
                this.workHalfword = (ushort)(this.auxIndex1);
            }
        }

        if (this.workHalfword == 0)
        {
            return;
        }

        // The word's last byte: the byte before the one that ended it, the ']' itself, or the
        // end of the text.
        int last = this.textPosition > this.textLength ? this.textLength
            : (_MF_WSBLOCK1[120 + this.textPosition - 1] == 93 ? this.textPosition : this.textPosition - 1);
        int first = last - this.wordLength + 1;
        Alphanumeric.InitBlock(_MF_WSBLOCK1, 4120 + this.workHalfword, (byte)32, this.wordLength - this.workHalfword);
        this.wordLength = (short)(this.workHalfword);
        // The caller adds 1, so the next word starts at the first byte not taken.
        this.textPosition = (short)(first + this.wordLength - 1);
    }
}
