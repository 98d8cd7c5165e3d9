/*
 * Takes a caller's address, a requested new size and a 12-byte feedback area, and works on block
 * headers kept in a heap file whose handle, end offset, free list and segment table live in the
 * shared external area MF-LE-EXTERNAL. The entry point binds the arguments into a per-call
 * _MF_LCTYPE_1, runs the _MF_PERFORM_169_* routines in turn, and traces the arguments and return
 * code when trace flags are set. The shrink routine walks segment chains of 21-byte headers and
 * finds the one whose stored address matches and whose flag is 1. It cuts that block down to a
 * multiple of eight bytes and gives the rest to a free neighbour or to a newly written free
 * header. Routines pass offsets, lengths and file status through instance fields, so the order of
 * calls matters.
 */
using System;
using QuabeVex.COBOL.Program;

[QuabeVex.COBOL.Info.Settings(0, 19620, 0)]
[QuabeVex.COBOL.Info.Callable]
[QuabeVex.COBOL.Info.Charset("ASCII")]
public partial class CEECZST : IObjectControl
{
    /// <summary>
    /// Offsets into _MF_WSBLOCK. The word at TraceFlags is tested against bit masks, and trace
    /// output appears only while the word at TraceSuppress is zero.
    /// </summary>
    private const int TraceSuppress = 48;
    private const int TraceFlags = 52;
    /// <summary>
    /// Either of these two bits turns on the detailed file-access trace lines.
    /// </summary>
    private const uint DetailTrace = 4096u | 2048u;
    /// <summary>
    /// Sixteen digit characters copied from the literal block on first call; _MF_PERFORM_169_3
    /// indexes this table by a nibble value from 0 to 15.
    /// </summary>
    private const int HexDigits = 696;
    /// <summary>
    /// Targets of the edit helpers: two-character fields at EditedByte and EditedByte2,
    /// nine-character fields spaced nine apart from EditedOffset to EditedHostAddress, and
    /// four-character fields at EditedShort and EditedShort2.
    /// </summary>
    private const int EditedByte = 712;
    private const int EditedByte2 = 714;
    private const int EditedOffset = 716;
    private const int EditedLength = 725;
    private const int EditedNext = 734;
    private const int EditedSize = 743;
    private const int EditedDataOffset = 752;
    private const int EditedHostAddress = 761;
    private const int EditedShort = 770;
    private const int EditedShort2 = 774;
    private const int StatusText = 778;
    private const int ArgumentText = 788;
    /// <summary>
    /// Four-byte work area where ResolveBlockAddress puts the block address before it becomes a
    /// Reference.
    /// </summary>
    private const int PointerArea = 824;
    /// <summary>
    /// Four slots, each holding a 21-byte header image. SavedHeader keeps the block header across a
    /// split, LookupHeader receives segment and free-list headers, BlockHeader the candidate block
    /// and NeighbourHeader the next header in its chain.
    /// </summary>
    private const int SavedHeader = 832;
    private const int LookupHeader = 856;
    private const int BlockHeader = 880;
    private const int NeighbourHeader = 904;
    /// <summary>
    /// Header record layout: a next-header offset (4 bytes, read through Comp5) at 0, a flag byte
    /// at 4, a big-endian size at 5, a native address at 9, a big-endian host address at 13 and a
    /// data offset at 17, for 21 bytes in all.
    /// </summary>
    private const int HeaderLength = 21;
    private const int HeaderFlag = 4;
    private const int HeaderSize = 5;
    private const int HeaderNativeAddress = 9;
    private const int HeaderHostAddress = 13;
    private const int HeaderData = 17;
    /// <summary>
    /// Trace line buffer. It is filled with Space before each line, and the Append helpers write at
    /// positions relative to TraceLine.
    /// </summary>
    private const int TraceLine = 944;
    private const int TraceLineLength = 1000;
    /// <summary>
    /// HexText receives up to 100 space-padded hex characters, HexValue is the 32-bit value
    /// _MF_PERFORM_169_3 consumes, and HexWork holds its current nibble.
    /// </summary>
    private const int HexText = 1944;
    private const int HexValue = 2044;
    private const int HexWork = 2048;
    /// <summary>
    /// Twelve-byte copy of the caller's feedback area, read by the feedback trace.
    /// </summary>
    private const int FeedbackCopy = 3312;
    private const byte Space = 64;
    /// <summary>
    /// Type code given to every Reference built here over alphanumeric data.
    /// </summary>
    private const int AlphanumericReference = -1207959552;

    /// <summary>
    /// Offsets into the external area: a flag byte, a storage-location byte, the 2-byte file
    /// handle, the current file end, the free-list head, a 2-byte one-based heap index, and a table
    /// of 24-byte entries whose first four bytes start a segment chain.
    /// </summary>
    private const int ExternalMvsExpress = 664;
    private const int ExternalStorageFlag = 714;
    private const int ExternalFileHandle = 790;
    private const int ExternalFileEnd = 794;
    private const int ExternalFreeList = 798;
    private const int ExternalHeapIndex = 813;
    private const int ExternalHeapTable = 835;

    /// <summary>
    /// found and satisfied are set to 1 by _MF_PERFORM_169_8, when it matches a block and when the
    /// block ends up at the requested size.
    /// </summary>
    private byte found;
    private byte satisfied;
    /// <summary>
    /// Result of the last CBL_READ_VFILE or CBL_WRITE_VFILE call; a nonzero value becomes the
    /// file-error feedback.
    /// </summary>
    private uint fileStatus;
    /// <summary>
    /// roundedSize is the requested size rounded up to a multiple of 8, built from doubleWords and
    /// sizeRemainder.
    /// </summary>
    private uint roundedSize;
    private uint blockLength;
    private ushort sizeRemainder;
    private uint doubleWords;
    /// <summary>
    /// File offset of the header slot chosen by _MF_PERFORM_169_15.
    /// </summary>
    private uint headerOffset;
    private uint dataOffset;
    /// <summary>
    /// Next link, size and data offset of the free header written for the tail of a split block.
    /// </summary>
    private uint splitNext;
    private uint splitSize;
    private uint splitData;
    private uint newHeaderOffset;
    /// <summary>
    /// Cursors for the outer segment chain and the inner block chain in _MF_PERFORM_169_8.
    /// </summary>
    private uint segmentOffset;
    private uint entryOffset;
    /// <summary>
    /// recordOffset and recordLength describe the header record being read or written, and the
    /// trace lines report them too.
    /// </summary>
    private uint recordOffset;
    private uint neighbourOffset;
    private uint recordLength;
    /// <summary>
    /// amode 0 means addresses are matched and resolved as native values; any other value uses host
    /// addresses. _MF_PERFORM_169_7 sets it.
    /// </summary>
    private ushort amode;
    private byte storageAmode;
    private ushort setAmode;
    private ushort spareWord;
    private byte codesetDirection;
    private byte parentAscii;
    private uint traceId;
    private uint traceSubId;
    /// <summary>
    /// A loop counter shared by both hex formatters, so neither may call the other inside its loop.
    /// </summary>
    private uint loopIndex;
    private uint hexPosition;
    private uint hexLength;
    private byte highNibble;
    private byte lowNibble;
    private byte highDigit;
    private byte lowDigit;
    /// <summary>
    /// Keeps returnCode across the exit trace, because the hex formatter resets returnCode to zero.
    /// </summary>
    private uint savedReturnCode;
    internal int returnCode;

    private ObjectControl _MF_control;
    /// <summary>
    /// Program instances loaded lazily: _MF_CIPTR_2 caches CODESET and _MF_CIPTR_3 caches CGPIINFO.
    /// </summary>
    protected internal IObjectControl _MF_CIPTR_1;
    protected internal IObjectControl _MF_CIPTR_2;
    protected internal IObjectControl _MF_CIPTR_3;
    protected internal IObjectControl _MF_CIPTR_4;
    protected internal IObjectControl _MF_CIPTR_5;
    protected internal IObjectControl _MF_CIPTR_6;
    protected internal IObjectControl _MF_CIPTR_7;
    protected internal IObjectControl _MF_CIPTR_8;
    /// <summary>
    /// Zero until _MF_INITDAT_000000A9 has done its one-time setup; _MF_CANCEL sets it back to zero
    /// so the next call repeats that setup.
    /// </summary>
    private int _MF_FIRST_TIME_1;
    /// <summary>
    /// Per-instance working storage of 3328 bytes holding trace text, header images and hex work
    /// areas; the constants above are offsets into it.
    /// </summary>
    private byte[] _MF_WSBLOCK;
    /// <summary>
    /// Read-only literal bytes, copied into trace lines, edit pictures and feedback codes by offset
    /// and length.
    /// </summary>
    private static readonly byte[] _MF_LITBLOCK;

    public virtual ObjectControl _MF_CONTROL
    {
        get { return _MF_control; }
        set { _MF_control = value; }
    }

    /// <summary>
    /// Only allocates working storage; the first call fills it.
    /// </summary>
    public CEECZST()
    {
        _MF_FIRST_TIME_1 = 0;
        _MF_WSBLOCK = new byte[3328];
    }

    [QuabeVex.COBOL.Info.Callable]
    public int _CEECZST(Reference address, Reference newSize, Reference FC)
    {
        _MF_LCTYPE_1 lc = default(_MF_LCTYPE_1);
        RunUnitThread thread = default(RunUnitThread);
        try
        {
            thread = Control.ProgramEnter(this);
            // Runs the one-time setup and binds the external area for this call.
            _MF_INITDAT_000000A9(ref lc);
            lc.addressBytes = address.Bytes;
            lc.addressOffset = address.Index;
            lc.sizeBytes = newSize.Bytes;
            lc.sizeOffset = newSize.Index;
            lc._MF_LINK_FC = FC.Bytes;
            lc._MF_LNKO_FC = FC.Index;
            // blockBytes stays null until ResolveBlockAddress maps the caller's address.
            lc.blockBytes = null;
            lc.blockOffset = 0;
            byte[] ws = _MF_WSBLOCK;
            if (lc._MF_LINK_FC == null)
            {
                // no feedback area passed: use working storage as a stand-in
                lc._MF_LINK_FC = ws;
                lc._MF_LNKO_FC = 0;
            }
            _MF_PERFORM_169_0(ref lc);
            // The follow-up routine runs only when all 12 feedback bytes equal the single literal
            // byte at offset 712.
            if (Alphanumeric.CompareAlphaToAllAlpha(lc._MF_LINK_FC, lc._MF_LNKO_FC, _MF_LITBLOCK, 712, 12, 1) == 0)
            {
                _MF_PERFORM_169_1(ref lc);
            }
            _MF_PERFORM_169_2(ref lc);
            // If working storage stood in for the feedback area, the reference is cleared again so
            // the trace below skips the feedback line.
            if (Reference.CompareAddressToAddress(ws, 0, lc._MF_LINK_FC, lc._MF_LNKO_FC))
            {
                lc._MF_LINK_FC = null;
            }
            // Exit tracing needs bit 4096 of the trace word, and TraceActive(1) below also needs
            // bit 1 and a zero suppress word.
            if ((4096u & Comp5.Load32bitU(ws, TraceFlags, 4)) != 0u)
            {
                savedReturnCode = (uint)returnCode;
                if (TraceActive(1u))
                {
                    BeginTrace(99u);
                    if (lc.sizeBytes != null)
                    {
                        // The size is shown as nine display digits after reducing it modulo
                        // 1000000000, so 1234567890 keeps only 234567890.
                        Display.Store32bitLSE(LoadBigEndian(lc.sizeBytes, lc.sizeOffset) % 1000000000, ws, ArgumentText, 9);
                    }
                    else
                    {
                        // When no size argument is passed, ten literal bytes fill the field
                        // instead.
                        Alphanumeric.CopyBlock(ws, ArgumentText, _MF_LITBLOCK, 680, 10);
                    }
                    if (lc.addressBytes != null)
                    {
                        // The address goes through HexValue and comes out as eight hex digits in
                        // HexText.
                        Comp5.Store32bit((int)Comp5.Load32bitU(lc.addressBytes, lc.addressOffset, 4), ws, HexValue);
                        _MF_PERFORM_169_3(ref lc);
                    }
                    else
                    {
                        // When no address is passed, a five-byte literal is moved into the
                        // 100-byte HexText.
                        Alphanumeric.MoveAlphaToAlphaE(_MF_LITBLOCK, 675, ws, HexText, 5, 100);
                    }
                    // Each Append returns the next free position, so the line is a label, the hex
                    // text up to its first space, a second label and the size field.
                    int position = AppendLiteral(0, 713, 13);
                    position = AppendField(position, HexText, MeasureHexText());
                    position = AppendLiteral(position, 702, 10);
                    AppendField(position, ArgumentText, 10);
                    _MF_PERFORM_169_4(ref lc);
                    if (lc._MF_LINK_FC != null)
                    {
                        // The feedback area is copied first because _MF_PERFORM_169_5 reads the
                        // copy, not the caller's bytes.
                        Buffer.BlockCopy(lc._MF_LINK_FC, lc._MF_LNKO_FC, ws, FeedbackCopy, 12);
                        _MF_PERFORM_169_5(ref lc);
                    }
                    // The second trace line shows the saved return code.
                    Display.Store32bitLSE((int)savedReturnCode % 1000000000, ws, StatusText, 9);
                    Alphanumeric.InitBlock(ws, TraceLine, Space, TraceLineLength);
                    position = AppendLiteral(0, 726, 3);
                    AppendField(position, StatusText, 10);
                    _MF_PERFORM_169_4(ref lc);
                }
                // Restores the code that the hex formatting may have overwritten.
                returnCode = (int)savedReturnCode;
            }
        }
        finally
        {
            Control.ProgramExit(thread);
        }
        return returnCode;
    }

    // Formats one byte of the feedback area as two hex digits.
    private void _MF_PERFORM_169_17(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Converts hexLength bytes starting at 2154 into 2*hexLength digits at 2054. It works from
        // the last byte backward, so each pair still lands in byte order.
        Alphanumeric.InitBlock(ws, 2054, Space, 100);
        highDigit = 0;
        lowDigit = 0;
        // With hexLength 1, hexPosition starts at 3 and drops to 1, so the pair is written at 2054
        // and 2055.
        hexPosition = hexLength * 2u + 1u;
        for (loopIndex = hexLength; loopIndex >= 1u; loopIndex--)
        {
            hexPosition -= 2u;
            ws[2254] = ws[2154 + (int)loopIndex - 1];
            byte value = ws[2254];
            // Splits the byte into nibbles. For 171, highNibble is 10 and lowNibble is 11, and
            // adding 1 gives the one-based indexes 11 and 12 into the digit table at 2257.
            highNibble = (byte)(value / 16u);
            lowNibble = (byte)(value - highNibble * 16u);
            highDigit = (byte)((1 + highNibble) % 100);
            lowDigit = (byte)((1 + lowNibble) % 100);
            ws[2255] = ws[2257 + highDigit - 1];
            ws[2256] = ws[2257 + lowDigit - 1];
            Buffer.BlockCopy(ws, 2255, ws, 2054 + (int)hexPosition - 1, 2);
        }
        // Leaves hexPosition as the digit count, which callers use as the length to move.
        hexPosition = hexLength * 2u;
    }

    private void _MF_PERFORM_169_16(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Formats the single byte at FeedbackCopy+4 as two hex digits in the two-byte field at
        // 2052.
        Alphanumeric.InitBlock(ws, 2052, Space, 2);
        hexLength = 1u;
        Alphanumeric.MoveAlphaToAlphaE(ws, FeedbackCopy + 4, ws, 2154, 1, 100);
        hexLength = 1u;
        _MF_PERFORM_169_17(ref _MF_LCDATA);
        // hexPosition is 2 at this point, so exactly the two digits are moved.
        Alphanumeric.MoveAlphaToAlphaE(ws, 2054, ws, 2052, (int)hexPosition, 2);
    }

    // Traces the feedback code.
    private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        Alphanumeric.InitBlock(ws, TraceLine, Space, TraceLineLength);
        // The two leading halfwords of the feedback copy are read as signed big-endian values and
        // edited to four characters each.
        EditFour(LoadBigEndian16(ws, FeedbackCopy), EditedShort);
        EditFour(LoadBigEndian16(ws, FeedbackCopy + 2), EditedShort2);
        _MF_PERFORM_169_16(ref _MF_LCDATA);
        // The four bytes at FeedbackCopy+8 are read big-endian and shown as eight hex digits.
        Comp5.Store32bit(LoadBigEndian(ws, FeedbackCopy + 8), ws, HexValue);
        _MF_PERFORM_169_3(ref _MF_LCDATA);
        // Line order: first halfword, a separator byte, second halfword, a label, the hex of byte
        // 4, a separator, bytes 5 to 7 as they are, a label and the hex of the last word.
        int position = AppendLiteral(0, 5, 4);
        position = AppendField(position, EditedShort, 4);
        position = AppendByte(position, 122);
        position = AppendField(position, EditedShort2, 4);
        position = AppendLiteral(position, 9, 3);
        position = AppendField(position, 2052, 2);
        position = AppendByte(position, 122);
        position = AppendField(position, FeedbackCopy + 5, 3);
        position = AppendLiteral(position, 9, 3);
        AppendField(position, HexText, 16);
        _MF_PERFORM_169_4(ref _MF_LCDATA);
    }

    // Formats the value at HexValue as eight hex digits at HexText.
    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Blanking first lets MeasureHexText stop right after the eight digits.
        Alphanumeric.InitBlock(ws, HexText, Space, 100);
        // Takes the low nibble eight times, filling positions 8 down to 1 and dividing HexValue by
        // 16 each pass. For 31, the last two positions get table entries 1 and 15 and the others
        // entry 0. HexValue ends at zero.
        for (loopIndex = 8u; loopIndex != 0u; loopIndex--)
        {
            Comp5.Store32bit((int)(Comp5.Load32bitU(ws, HexValue, 4) & 15u), ws, HexWork);
            // Clearing returnCode here is why the entry point saves it before tracing.
            returnCode = 0;
            ws[HexText + (int)loopIndex - 1] = ws[HexDigits + (int)Comp5.Load32bitU(ws, HexWork, 4)];
            Comp5.Store32bit((int)(Comp5.Load32bitU(ws, HexValue, 4) / 16u), ws, HexValue);
        }
    }

    // Converts the facility id of the feedback code when the caller runs in ASCII.
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Runs only when parentAscii is 1.
        if (IsParentAscii())
        {
            // CODESET gets direction 0, the four literal bytes copied to 936, and the three bytes
            // at offset 5 of the feedback area.
            codesetDirection = 0;
            Alphanumeric.CopyBlock(ws, 936, _MF_LITBLOCK, 12, 4);
            IObjectControl codeset = _MF_CIPTR_2;
            // CODESET is loaded once and then reused from _MF_CIPTR_2.
            if (codeset == null)
            {
                _MF_CIPTR_2 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
                codeset = _MF_CIPTR_2;
            }
            returnCode = ((QuabeVex.COBOL.FileHandler.CODESET)codeset)._CODESET(ref codesetDirection,
                new Reference(ws, 936, 4, 168345603),
                new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, AlphanumericReference));
        }
    }

    // Reads the block data from the heap file into the caller's storage.
    private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Maps the caller's address to the storage to read into; dataOffset and blockLength must
        // already hold the file offset and length.
        ResolveBlockAddress(ref _MF_LCDATA);
        if (TraceActive(DetailTrace))
        {
            BeginTrace(31u);
            EditLocation(ref _MF_LCDATA, dataOffset, blockLength);
            int position = AppendLiteral(0, 18, 31);
            AppendLocation(position);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        // Reads blockLength bytes at dataOffset straight into the caller's storage through the
        // resolved Reference.
        fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(FileHandle(ref _MF_LCDATA), dataOffset, blockLength,
            new Reference(_MF_LCDATA.blockBytes, _MF_LCDATA.blockOffset, 1, AlphanumericReference));
        if (TraceActive(DetailTrace))
        {
            BeginTrace(31u);
            EditNine((int)fileStatus, EditedOffset);
            int position = AppendLiteral(0, 64, 23);
            position = AppendLiteral(position, 87, 13);
            position = AppendField(position, EditedOffset, 9);
            position = AppendLiteral(position, 100, 11);
            AppendBlockData(position, ref _MF_LCDATA);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        // Any nonzero status replaces the feedback code with the file-error code.
        if (0u != fileStatus)
        {
            SetFileErrorFeedback(ref _MF_LCDATA);
        }
    }

    // Writes the caller's storage to the heap file.
    private void _MF_PERFORM_169_9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // The data goes 1024 bytes past the current file end recorded in the external area.
        dataOffset = Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + ExternalFileEnd, 4);
        dataOffset += 1024u;
        ResolveBlockAddress(ref _MF_LCDATA);
        if (TraceActive(DetailTrace))
        {
            EditLocation(ref _MF_LCDATA, dataOffset, blockLength);
            int position = AppendLiteral(0, 118, 24);
            position = AppendLiteral(position, 142, 9);
            position = AppendLocation(position);
            position = AppendLiteral(position, 151, 12);
            AppendBlockData(position, ref _MF_LCDATA);
        }
        fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_WRITE_VFILE(FileHandle(ref _MF_LCDATA), dataOffset, blockLength,
            new Reference(_MF_LCDATA.blockBytes, _MF_LCDATA.blockOffset, 1, AlphanumericReference));
        // The status trace uses its own mask, bit 128 or bit 2048.
        if (TraceActive(128u | 2048u))
        {
            BeginTrace(32u);
            StoreStatus();
            int position = AppendLiteral(0, 163, 37);
            AppendField(position, StatusText, 10);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        if (0u != fileStatus)
        {
            SetFileErrorFeedback(ref _MF_LCDATA);
        }
    }

    // Obtains a header slot: from the free list when there is one, else from the end of the file.
    private void _MF_PERFORM_169_15(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        byte[] external = _MF_LCDATA.externalBytes;
        int externalOffset = _MF_LCDATA.externalOffset;
        // With an empty free list (head 0), the slot is taken at the file end, which moves on by
        // 21 bytes. An end of 4096 gives headerOffset 4096 and a new end of 4117.
        if (Comp5.Load32bitU(external, externalOffset + ExternalFreeList, 4) == 0u)
        {
            headerOffset = Comp5.Load32bitU(external, externalOffset + ExternalFileEnd, 4);
            Comp5.Store32bit((int)Comp5.Load32bitU(external, externalOffset + ExternalFileEnd, 4) + HeaderLength, external, externalOffset + ExternalFileEnd);
            return;
        }
        // Otherwise the head is reused. Its header is read into LookupHeader, and its first four
        // bytes, the next free header, become the new head.
        headerOffset = Comp5.Load32bitU(external, externalOffset + ExternalFreeList, 4);
        recordOffset = Comp5.Load32bitU(external, externalOffset + ExternalFreeList, 4);
        recordLength = 21u;
        TraceRecordAccess(ref _MF_LCDATA, 200, 231, 6);
        fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(FileHandle(ref _MF_LCDATA), recordOffset, recordLength,
            new Reference(ws, LookupHeader, HeaderLength, AlphanumericReference));
        if (TraceActive(DetailTrace))
        {
            BeginTrace(31u);
            StoreStatus();
            EditLocation(ref _MF_LCDATA, recordOffset, recordLength);
            FormatHeaderFields(LookupHeader, ref _MF_LCDATA);
            int position = AppendLiteral(0, 239, 23);
            position = AppendLiteral(position, 262, 13);
            position = AppendField(position, StatusText, 10);
            position = AppendLiteral(position, 275, 8);
            position = AppendLocation(position);
            AppendHeaderFields(position, 283, 14, 297, 333, 8);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        if (0u != fileStatus)
        {
            SetFileErrorFeedback(ref _MF_LCDATA);
        }
        else
        {
            // The head advances only after a successful read, so a failed read leaves the free
            // list as it was.
            Buffer.BlockCopy(ws, LookupHeader, external, externalOffset + ExternalFreeList, 4);
        }
    }

    // Writes a new free header for the space cut off the block.
    private void _MF_PERFORM_169_14(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // The slot is obtained first, and a failed lookup returns before anything is written.
        _MF_PERFORM_169_15(ref _MF_LCDATA);
        if (!FeedbackIsSuccess(ref _MF_LCDATA))
        {
            return;
        }
        newHeaderOffset = headerOffset;
        // Builds the free header: all zeros, then next link splitNext, flag 0, big-endian size
        // splitSize and data offset splitData. The address fields stay zero.
        Alphanumeric.InitBlock(ws, BlockHeader, (byte)0, HeaderLength);
        Comp5.Store32bit((int)splitNext, ws, BlockHeader);
        ws[BlockHeader + HeaderFlag] = 0;
        StoreBigEndian(ws, BlockHeader + HeaderSize, (int)splitSize);
        Comp5.Store32bit((int)splitData, ws, BlockHeader + HeaderData);
        recordOffset = headerOffset;
        recordLength = 21u;
        WriteHeaderRecord(ref _MF_LCDATA, recordOffset, BlockHeader, 343, 25, 393, 25);
    }

    // Writes the block header back at its own offset.
    private void _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // recordOffset must hold the block header's own offset; _MF_PERFORM_169_8 restores it
        // before calling after a split.
        recordLength = 21u;
        WriteHeaderRecord(ref _MF_LCDATA, recordOffset, BlockHeader, 418, 24, 442, 24);
    }

    // Writes the neighbouring header.
    private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // neighbourOffset is the block's next link, set by the caller.
        recordLength = 21u;
        WriteHeaderRecord(ref _MF_LCDATA, neighbourOffset, NeighbourHeader, 466, 24, 490, 24);
    }

    // Reads the neighbouring header.
    private void _MF_PERFORM_169_11(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Reads the header that follows the block into NeighbourHeader so its flag and size can be
        // checked.
        recordLength = 21u;
        TraceRecordAccess(ref _MF_LCDATA, 514, 545, 4);
        fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(FileHandle(ref _MF_LCDATA), neighbourOffset, recordLength,
            new Reference(ws, NeighbourHeader, HeaderLength, AlphanumericReference));
        if (TraceActive(DetailTrace))
        {
            BeginTrace(31u);
            StoreStatus();
            FormatHeaderFields(BlockHeader, ref _MF_LCDATA);
            int position = AppendLiteral(0, 549, 23);
            position = AppendLiteral(position, 87, 13);
            position = AppendField(position, StatusText, 10);
            AppendHeaderFields(position, 572, 18, 386, 49, 9);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        if (0u != fileStatus)
        {
            SetFileErrorFeedback(ref _MF_LCDATA);
        }
    }

    // Finds the block for the caller's address and shrinks it in place where possible.
    private void _MF_PERFORM_169_8(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        byte[] external = _MF_LCDATA.externalBytes;
        int externalOffset = _MF_LCDATA.externalOffset;
        // The heap index is one-based, and anything outside 1..999 throws before the table is
        // read. Index 3 reads the entry at ExternalHeapTable+48.
        int heapIndex = (int)Comp5.Load32bitU(external, externalOffset + ExternalHeapIndex, 2) - 1;
        if (heapIndex >= 999 || heapIndex < 0)
        {
            throw new COBOLSubscriptOverflowException();
        }
        segmentOffset = Comp5.Load32bitU(external, externalOffset + ExternalHeapTable + heapIndex * 24, 4);
        // The outer loop walks segment headers by their next links, and the inner loop walks the
        // block headers chained from each segment's data-offset field.
        while (segmentOffset != 0u)
        {
            recordOffset = segmentOffset;
            recordLength = 21u;
            TraceRecordAccess(ref _MF_LCDATA, 590, 621, 6);
            fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(FileHandle(ref _MF_LCDATA), recordOffset, recordLength,
                new Reference(ws, LookupHeader, HeaderLength, AlphanumericReference));
            if (TraceActive(DetailTrace))
            {
                traceSubId = 0u;
                traceId = 31u;
                StoreStatus();
                FormatHeaderFields(LookupHeader, ref _MF_LCDATA);
                int position = AppendLiteral(0, 627, 23);
                position = AppendLiteral(position, 87, 13);
                position = AppendField(position, StatusText, 10);
                AppendHeaderFields(position, 283, 14, 297, 333, 8);
                _MF_PERFORM_169_4(ref _MF_LCDATA);
            }
            // A failed read ends the search with the file-error feedback already set.
            if (0u != fileStatus)
            {
                SetFileErrorFeedback(ref _MF_LCDATA);
                return;
            }
            // The next segment is taken before walking this segment's blocks.
            segmentOffset = Comp5.Load32bitU(ws, LookupHeader, 4);
            entryOffset = Comp5.Load32bitU(ws, LookupHeader + HeaderData, 4);
            while (entryOffset != 0u)
            {
                recordOffset = entryOffset;
                recordLength = 21u;
                TraceRecordAccess(ref _MF_LCDATA, 590, 545, 4);
                fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_READ_VFILE(FileHandle(ref _MF_LCDATA), recordOffset, recordLength,
                    new Reference(ws, BlockHeader, HeaderLength, AlphanumericReference));
                if (TraceActive(DetailTrace))
                {
                    BeginTrace(31u);
                    StoreStatus();
                    FormatHeaderFields(BlockHeader, ref _MF_LCDATA);
                    int position = AppendLiteral(0, 627, 23);
                    position = AppendLiteral(position, 87, 13);
                    position = AppendField(position, StatusText, 10);
                    AppendHeaderFields(position, 572, 18, 386, 49, 9);
                    _MF_PERFORM_169_4(ref _MF_LCDATA);
                }
                if (0u != fileStatus)
                {
                    SetFileErrorFeedback(ref _MF_LCDATA);
                    return;
                }
                // The next link is taken before the match test, so a block that does not match
                // moves on to the next one.
                entryOffset = Comp5.Load32bitU(ws, BlockHeader, 4);
                if (!IsRequestedBlock(ref _MF_LCDATA))
                {
                    continue;
                }

                // A match ends the whole search, because every path below returns.
                found = 1;
                blockLength = (uint)LoadBigEndian(ws, BlockHeader + HeaderSize);
                int currentSize = LoadBigEndian(ws, BlockHeader + HeaderSize);
                // The same size needs no change and counts as satisfied.
                if (currentSize >= 0 && RequestedSize(ref _MF_LCDATA) == currentSize)
                {
                    satisfied = 1;
                    return;
                }
                // A nonzero next link means there is a neighbour header to read. Without one, the
                // neighbour flag is set to 1 so the split path is taken.
                if (Comp5.Load32bitU(ws, BlockHeader, 4) != 0u)
                {
                    neighbourOffset = Comp5.Load32bitU(ws, BlockHeader, 4);
                    _MF_PERFORM_169_11(ref _MF_LCDATA);
                    if (!FeedbackIsSuccess(ref _MF_LCDATA))
                    {
                        return;
                    }
                }
                else
                {
                    ws[NeighbourHeader + HeaderFlag] = 1;
                }
                // A size not below the current one returns without change and without marking
                // satisfied.
                currentSize = LoadBigEndian(ws, BlockHeader + HeaderSize);
                if (currentSize >= 0 && RequestedSize(ref _MF_LCDATA) >= currentSize)
                {
                    return;
                }

                // round the requested size up to whole double words
                int requested = RequestedSize(ref _MF_LCDATA);
                // A request of 13 gives doubleWords 1 with remainder 5, so doubleWords becomes 2
                // and roundedSize 16; a request of 16 stays 16.
                doubleWords = (uint)(requested / 8);
                sizeRemainder = (ushort)(requested % 8);
                if (sizeRemainder != 0)
                {
                    doubleWords++;
                }
                roundedSize = (uint)(8L * doubleWords);
                // Space is cut off only while the rounded size is below the size
                // field. Otherwise the block is left unchanged and not marked satisfied.
                if ((long)roundedSize < (uint)LoadBigEndian(ws, BlockHeader + HeaderSize))
                {
                    if (ws[NeighbourHeader + HeaderFlag] == 0)
                    {
                        // the neighbour is free: hand it the space cut off
                        StoreBigEndian(ws, NeighbourHeader + HeaderSize,
                            LoadBigEndian(ws, NeighbourHeader + HeaderSize) + LoadBigEndian(ws, BlockHeader + HeaderSize));
                        StoreBigEndian(ws, NeighbourHeader + HeaderSize,
                            LoadBigEndian(ws, NeighbourHeader + HeaderSize) - (int)roundedSize);
                        Buffer.BlockCopy(ws, BlockHeader + HeaderData, ws, NeighbourHeader + HeaderData, 4);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(ws, NeighbourHeader + HeaderData, 4) + roundedSize), ws, NeighbourHeader + HeaderData);
                        // The neighbour is written before the block, so a failed write returns
                        // before the block header is rewritten.
                        _MF_PERFORM_169_12(ref _MF_LCDATA);
                        if (!FeedbackIsSuccess(ref _MF_LCDATA))
                        {
                            return;
                        }
                        StoreBigEndian(ws, BlockHeader + HeaderSize, (int)roundedSize);
                        _MF_PERFORM_169_13(ref _MF_LCDATA);
                        satisfied = 1;
                        return;
                    }

                    // otherwise split the block and chain a new free header behind it
                    uint blockOffset = recordOffset;
                    // The block header is saved because _MF_PERFORM_169_14 builds the new header
                    // in BlockHeader.
                    Buffer.BlockCopy(ws, BlockHeader, ws, SavedHeader, HeaderLength);
                    // The tail inherits the block's next link, so the block chains to the tail and
                    // the tail to the old next. A size of 40 rounded to 16 gives a tail of 24
                    // whose data starts 16 bytes later.
                    splitNext = Comp5.Load32bitU(ws, BlockHeader, 4);
                    splitSize = (uint)LoadBigEndian(ws, BlockHeader + HeaderSize);
                    splitSize -= roundedSize;
                    splitData = Comp5.Load32bitU(ws, BlockHeader + HeaderData, 4);
                    splitData += roundedSize;
                    _MF_PERFORM_169_14(ref _MF_LCDATA);
                    if (!FeedbackIsSuccess(ref _MF_LCDATA))
                    {
                        return;
                    }
                    Buffer.BlockCopy(ws, SavedHeader, ws, BlockHeader, HeaderLength);
                    // The restored block header now links to the new free header and keeps only
                    // the rounded size.
                    Comp5.Store32bit((int)newHeaderOffset, ws, BlockHeader);
                    StoreBigEndian(ws, BlockHeader + HeaderSize, (int)roundedSize);
                    recordOffset = blockOffset;
                    _MF_PERFORM_169_13(ref _MF_LCDATA);
                    satisfied = 1;
                }
                return;
            }
        }
    }

    // Determines the addressing mode of the caller.
    private void _MF_PERFORM_169_7(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        // Queries the current addressing mode into two bytes of working storage at 928.
        returnCode = QuabeVex.COBOL.Runtime.MfpmAPI.CBL_MF_GET_AMODE(new Reference(ws, 928, 2, 168017921));
        // When any of the three external flags match, CGPIINFO is asked for the mode through a
        // two-byte buffer that starts at 0; otherwise amode is 2.
        if (IsMvsExpress(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset)
            || IsPlatformSOrN(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset)
            || IsPlatformVOrU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset))
        {
            amode = 0;
            IObjectControl program = _MF_CIPTR_3;
            if (program == null)
            {
                _MF_CIPTR_3 = Control.Load(typeof(CGPIINFO).TypeHandle, this);
                program = _MF_CIPTR_3;
            }
            CGPIINFO info = (CGPIINFO)program;
            byte[] amodeValue = new byte[2];
            Comp5.Store16bit((short)amode, amodeValue, 0);
            returnCode = info.go(new Reference(amodeValue, 0, 2, 184664065));
            amode = (ushort)Comp5.Load32bitU(amodeValue, 0, 2);
        }
        else
        {
            amode = 2;
        }
        // storageAmode is 1 when amode is 1 or the external storage byte is 240, and 2 otherwise.
        if (IsAmode24())
        {
            storageAmode = 1;
        }
        else if (IsStorageBelow(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset))
        {
            storageAmode = 1;
        }
        else
        {
            storageAmode = 2;
        }
        // setAmode is 0 when storageAmode is 1, and 1 otherwise.
        if (IsStorage24())
        {
            setAmode = 0;
        }
        else
        {
            setAmode = 1;
        }
        if (TraceActive(4096u))
        {
            BeginTrace(7u);
            EditTwo(amode, EditedByte);
            EditTwo(storageAmode, EditedByte2);
            EditFour(setAmode, EditedShort);
            int position = AppendLiteral(0, 650, 6);
            position = AppendField(position, EditedByte, 2);
            position = AppendLiteral(position, 656, 5);
            position = AppendField(position, EditedByte2, 2);
            position = AppendLiteral(position, 661, 6);
            AppendField(position, EditedShort, 4);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
    }

    /// <summary>
    /// Writes recordLength bytes of the header image at headerArea to fileOffset, tracing under
    /// DetailTrace before and after with the given label pairs, and sets the file-error feedback on
    /// a nonzero status.
    /// </summary>
    private void WriteHeaderRecord(ref _MF_LCTYPE_1 _MF_LCDATA, uint fileOffset, int headerArea,
        int preLabel, int preLabelLength, int postLabel, int postLabelLength)
    {
        byte[] ws = _MF_WSBLOCK;
        if (TraceActive(DetailTrace))
        {
            BeginTrace(32u);
            EditLocation(ref _MF_LCDATA, recordOffset, recordLength);
            FormatHeaderFields(BlockHeader, ref _MF_LCDATA);
            int position = AppendLiteral(0, preLabel, preLabelLength);
            position = AppendLiteral(position, 275, 8);
            position = AppendLocation(position);
            AppendHeaderFields(position, 368, 18, 386, 49, 9);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        fileStatus = (uint)QuabeVex.COBOL.Runtime.HeapAPI.CBL_WRITE_VFILE(FileHandle(ref _MF_LCDATA), fileOffset, recordLength,
            new Reference(ws, headerArea, HeaderLength, AlphanumericReference));
        if (TraceActive(DetailTrace))
        {
            BeginTrace(32u);
            StoreStatus();
            EditLocation(ref _MF_LCDATA, recordOffset, recordLength);
            FormatHeaderFields(BlockHeader, ref _MF_LCDATA);
            int position = AppendLiteral(0, postLabel, postLabelLength);
            position = AppendLiteral(position, 87, 13);
            position = AppendField(position, StatusText, 10);
            position = AppendLiteral(position, 142, 9);
            position = AppendLocation(position);
            AppendHeaderFields(position, 368, 18, 386, 49, 9);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
        if (0u != fileStatus)
        {
            SetFileErrorFeedback(ref _MF_LCDATA);
        }
    }

    /// <summary>
    /// Emits the line before a header read for recordOffset and recordLength, with a 31-byte label
    /// and a suffix. It does nothing unless DetailTrace is active.
    /// </summary>
    private void TraceRecordAccess(ref _MF_LCTYPE_1 _MF_LCDATA, int label, int suffix, int suffixLength)
    {
        if (TraceActive(DetailTrace))
        {
            BeginTrace(31u);
            EditLocation(ref _MF_LCDATA, recordOffset, recordLength);
            int position = AppendLiteral(0, label, 31);
            position = AppendLocation(position);
            AppendLiteral(position, suffix, suffixLength);
            _MF_PERFORM_169_4(ref _MF_LCDATA);
        }
    }

    /// <summary>
    /// Turns the caller's four-byte address into a Reference over the block storage. With a nonzero
    /// amode the value first goes through CBL_MF_MF_TO_NATIVE in PointerArea; with amode 0 it is
    /// used as stored.
    /// </summary>
    private void ResolveBlockAddress(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        if (amode != 0)
        {
            Buffer.BlockCopy(_MF_LCDATA.addressBytes, _MF_LCDATA.addressOffset, ws, PointerArea, 4);
            returnCode = QuabeVex.COBOL.Runtime.MfpmAPI.CBL_MF_MF_TO_NATIVE(new Reference(ws, PointerArea, 4, -1627389952));
        }
        else
        {
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA.addressBytes, _MF_LCDATA.addressOffset, 4), ws, PointerArea);
        }
        Reference block = Reference.GetReference((int)Comp5.Load32bitU(ws, PointerArea, 4), 0, this);
        _MF_LCDATA.blockBytes = block.Bytes;
        _MF_LCDATA.blockOffset = block.Index;
    }

    /// <summary>
    /// Matches only headers whose flag is 1. amode 0 compares the caller's address with the
    /// native-address field; other modes compare big-endian values with the host-address field.
    /// </summary>
    private bool IsRequestedBlock(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        if (amode == 0)
        {
            return Comp5.Load32bitU(_MF_LCDATA.addressBytes, _MF_LCDATA.addressOffset, 4) == Comp5.Load32bitU(ws, BlockHeader + HeaderNativeAddress, 4)
                && ws[BlockHeader + HeaderFlag] == 1;
        }
        return LoadBigEndian(ws, BlockHeader + HeaderHostAddress) == LoadBigEndian(_MF_LCDATA.addressBytes, _MF_LCDATA.addressOffset)
            && ws[BlockHeader + HeaderFlag] == 1;
    }

    /// <summary>
    /// Reads the caller's new size as a signed big-endian 32-bit value on every call.
    /// </summary>
    private int RequestedSize(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        return LoadBigEndian(_MF_LCDATA.sizeBytes, _MF_LCDATA.sizeOffset);
    }

    /// <summary>
    /// Two-byte file handle from the external area, passed to every CBL_*_VFILE call.
    /// </summary>
    private ushort FileHandle(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        return (ushort)Comp5.Load32bitU(_MF_LCDATA.externalBytes, _MF_LCDATA.externalOffset + ExternalFileHandle, 2);
    }

    /// <summary>
    /// True when the first two feedback bytes equal the literal at 341. Callers stop on false, so a
    /// code already set before the call stops them too.
    /// </summary>
    private bool FeedbackIsSuccess(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        return Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 341, 2) == 0;
    }

    /// <summary>
    /// Overwrites bytes 0 to 7 of the feedback area from literals and one fixed byte; bytes 8 to 11
    /// keep their values.
    /// </summary>
    private void SetFileErrorFeedback(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 111, 2);
        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 113, 2);
        Buffer.BlockCopy(_MF_LITBLOCK, 115, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
        _MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 97;
    }

    /// <summary>
    /// True when any bit of flagMask is set in the trace word and the suppress word is zero; for an
    /// unsigned value, 0 &gt;= x holds only when x is 0.
    /// </summary>
    private bool TraceActive(uint flagMask)
    {
        byte[] ws = _MF_WSBLOCK;
        return (flagMask & Comp5.Load32bitU(ws, TraceFlags, 4)) != 0u
            && 0u >= Comp5.Load32bitU(ws, TraceSuppress, 4);
    }

    /// <summary>
    /// Sets the trace ids and blanks the line; call it before appending.
    /// </summary>
    private void BeginTrace(uint id)
    {
        traceSubId = 0u;
        traceId = id;
        Alphanumeric.InitBlock(_MF_WSBLOCK, TraceLine, Space, TraceLineLength);
    }

    /// <summary>
    /// Numeric-edits the value into nine characters after reducing it modulo 1000000000. EditFour
    /// and EditTwo do the same for 4 and 2 characters with their own edit pictures.
    /// </summary>
    private void EditNine(int value, int offset)
    {
        Edited.Store32bitNumericEditedE(value % 1000000000, _MF_WSBLOCK, offset, 9, _MF_LITBLOCK, 16, 2, _MF_LITBLOCK, 2);
    }

    private void EditFour(int value, int offset)
    {
        Edited.Store32bitNumericEditedE(value % 10000, _MF_WSBLOCK, offset, 4, _MF_LITBLOCK, 0, 2, _MF_LITBLOCK, 2);
    }

    private void EditTwo(int value, int offset)
    {
        Edited.Store32bitNumericEditedE(value % 100, _MF_WSBLOCK, offset, 2, _MF_LITBLOCK, 237, 2, _MF_LITBLOCK, 2);
    }

    /// <summary>
    /// Stores fileStatus as nine display digits in StatusText for the status trace.
    /// </summary>
    private void StoreStatus()
    {
        Display.Store32bitLSE((int)fileStatus % 1000000000, _MF_WSBLOCK, StatusText, 9);
    }

    /// <summary>
    /// Prepares the handle, offset and length fields that AppendLocation reads; offset and length
    /// come from the arguments.
    /// </summary>
    private void EditLocation(ref _MF_LCTYPE_1 _MF_LCDATA, uint offset, uint length)
    {
        EditFour(FileHandle(ref _MF_LCDATA), EditedShort);
        EditNine((int)offset, EditedOffset);
        EditNine((int)length, EditedLength);
    }

    /// <summary>
    /// Edits each header field into its display slot. The native address goes through HexValue into
    /// HexText and replaces any earlier hex text.
    /// </summary>
    private void FormatHeaderFields(int header, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        EditNine((int)Comp5.Load32bitU(ws, header, 4), EditedNext);
        EditTwo(ws[header + HeaderFlag], EditedByte);
        EditNine(LoadBigEndian(ws, header + HeaderSize), EditedSize);
        Comp5.Store32bit((int)Comp5.Load32bitU(ws, header + HeaderNativeAddress, 4), ws, HexValue);
        _MF_PERFORM_169_3(ref _MF_LCDATA);
        EditNine((int)Comp5.Load32bitU(ws, header + HeaderData, 4), EditedDataOffset);
        EditNine(LoadBigEndian(ws, header + HeaderHostAddress), EditedHostAddress);
    }

    private int AppendLocation(int position)
    {
        position = AppendField(position, EditedShort, 4);
        position = AppendLiteral(position, 49, 9);
        position = AppendField(position, EditedOffset, 9);
        position = AppendLiteral(position, 58, 6);
        return AppendField(position, EditedLength, 9);
    }

    /// <summary>
    /// Appends the fields FormatHeaderFields prepared, each after a label; only the first, flag and
    /// last labels vary by caller.
    /// </summary>
    private int AppendHeaderFields(int position, int firstLabel, int firstLabelLength, int flagLabel, int lastLabel, int lastLabelLength)
    {
        position = AppendLiteral(position, firstLabel, firstLabelLength);
        position = AppendField(position, EditedNext, 9);
        position = AppendLiteral(position, flagLabel, 7);
        position = AppendField(position, EditedByte, 2);
        position = AppendLiteral(position, 304, 7);
        position = AppendField(position, EditedSize, 9);
        position = AppendLiteral(position, 311, 12);
        position = AppendField(position, HexText, MeasureHexText());
        position = AppendLiteral(position, 323, 10);
        position = AppendField(position, EditedHostAddress, 9);
        position = AppendLiteral(position, lastLabel, lastLabelLength);
        return AppendField(position, EditedDataOffset, 9);
    }

    /// <summary>
    /// Copies the start of the block data into the rest of the line, at most blockLength bytes. At
    /// position 100 with blockLength 2000, only 900 bytes fit.
    /// </summary>
    private void AppendBlockData(int position, ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        int length = TraceLineLength - position;
        if ((int)blockLength < length)
        {
            length = (int)blockLength;
        }
        Alphanumeric.CopyBlock(_MF_WSBLOCK, TraceLine + position, _MF_LCDATA.blockBytes, _MF_LCDATA.blockOffset, length);
    }

    /// <summary>
    /// Each Append helper copies into TraceLine at position and returns position plus the count
    /// written, so calls chain.
    /// </summary>
    private int AppendLiteral(int position, int offset, int length)
    {
        Alphanumeric.CopyBlock(_MF_WSBLOCK, TraceLine + position, _MF_LITBLOCK, offset, length);
        return position + length;
    }

    private int AppendField(int position, int offset, int length)
    {
        Alphanumeric.CopyBlock(_MF_WSBLOCK, TraceLine + position, _MF_WSBLOCK, offset, length);
        return position + length;
    }

    private int AppendByte(int position, byte value)
    {
        _MF_WSBLOCK[TraceLine + position] = value;
        return position + 1;
    }

    /// <summary>
    /// Counts characters before the first Space, up to 100; eight digits followed by spaces give 8.
    /// </summary>
    private int MeasureHexText()
    {
        byte[] ws = _MF_WSBLOCK;
        int length = 0;
        do
        {
            if (ws[HexText + length] == Space)
            {
                break;
            }
            length++;
        } while (length < 100);
        return length;
    }

    /// <summary>
    /// Assembles four bytes, most significant first, into a signed int; the bytes 0, 0, 1, 2 give
    /// 258.
    /// </summary>
    private static int LoadBigEndian(byte[] bytes, int offset)
    {
        return (((bytes[offset] << 8) + bytes[offset + 1] << 8) + bytes[offset + 2] << 8) + bytes[offset + 3];
    }

    /// <summary>
    /// Sign-extends the first byte, so 255, 255 gives -1 and 0, 5 gives 5.
    /// </summary>
    private static int LoadBigEndian16(byte[] bytes, int offset)
    {
        return ((sbyte)bytes[offset] << 8) + bytes[offset + 1];
    }

    /// <summary>
    /// The inverse of LoadBigEndian: the most significant byte goes first.
    /// </summary>
    private static void StoreBigEndian(byte[] bytes, int offset, int value)
    {
        bytes[offset + 3] = (byte)value;
        bytes[offset + 2] = (byte)(value >> 8);
        bytes[offset + 1] = (byte)(value >> 16);
        bytes[offset] = (byte)(value >> 24);
    }

    /// <summary>
    /// Tests the first byte of the external area against two values.
    /// </summary>
    private bool IsPlatformSOrN(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 226 || _MF_ADDR[_MF_ADDO] == 213;
    }

    private bool IsPlatformVOrU(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO] == 229 || _MF_ADDR[_MF_ADDO] == 228;
    }

    /// <summary>
    /// Tests the second byte of the external area.
    /// </summary>
    private bool IsOptionYes(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + 1] == 232;
    }

    /// <summary>
    /// True when the flag byte at ExternalMvsExpress in the external area is 1.
    /// </summary>
    private bool IsMvsExpress(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + ExternalMvsExpress] == 1;
    }

    private bool IsStorageBelow(byte[] _MF_ADDR, int _MF_ADDO)
    {
        return _MF_ADDR[_MF_ADDO + ExternalStorageFlag] == 240;
    }

    private bool IsFound()
    {
        return 1 == found;
    }

    private bool IsSatisfied()
    {
        return 1 == satisfied;
    }

    /// <summary>
    /// The amode values 1 and 2 are the two that _MF_PERFORM_169_7 tests.
    /// </summary>
    private bool IsAmode24()
    {
        return amode == 1;
    }

    private bool IsAmode31()
    {
        return amode == 2;
    }

    private bool IsStorage24()
    {
        return 1 == storageAmode;
    }

    private bool IsStorage31()
    {
        return 2 == storageAmode;
    }

    /// <summary>
    /// Only a value of 1 turns on the CODESET conversion in _MF_PERFORM_169_2.
    /// </summary>
    private bool IsParentAscii()
    {
        return 1 == parentAscii;
    }

    /// <summary>
    /// On first call only, it writes fixed bytes at 16 to 24, clears the trace word, loads the
    /// digit table at HexDigits and at 2257, and zeroes every scalar field. On every call, it looks
    /// up MF-LE-EXTERNAL by name and stores it in the call's local data.
    /// </summary>
    private void _MF_INITDAT_000000A9(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        byte[] ws = _MF_WSBLOCK;
        if (_MF_FIRST_TIME_1 == 0)
        {
            _MF_FIRST_TIME_1 = 1;
            Alphanumeric.CopyBlock(ws, 16, _MF_LITBLOCK, 729, 8);
            ws[24] = 213;
            Alphanumeric.InitBlock(ws, TraceFlags, (byte)0, 4);
            Alphanumeric.CopyBlock(ws, HexDigits, _MF_LITBLOCK, 737, 16);
            found = 0;
            satisfied = 0;
            fileStatus = 0u;
            roundedSize = 0u;
            blockLength = 0u;
            sizeRemainder = 0;
            doubleWords = 0u;
            headerOffset = 0u;
            dataOffset = 0u;
            splitNext = 0u;
            splitSize = 0u;
            splitData = 0u;
            newHeaderOffset = 0u;
            segmentOffset = 0u;
            entryOffset = 0u;
            recordOffset = 0u;
            neighbourOffset = 0u;
            recordLength = 0u;
            amode = 0;
            storageAmode = 0;
            setAmode = 0;
            spareWord = 0;
            codesetDirection = 0;
            parentAscii = 0;
            traceId = 0u;
            traceSubId = 0u;
            loopIndex = 0u;
            hexPosition = 0u;
            hexLength = 0u;
            highNibble = 0;
            lowNibble = 0;
            Alphanumeric.CopyBlock(ws, 2257, _MF_LITBLOCK, 737, 16);
            highDigit = 0;
            lowDigit = 0;
            savedReturnCode = 0u;
            returnCode = 0;
        }
        Reference external = ExternalData.GetExternalData("MF-LE-EXTERNAL", 24797, this);
        _MF_LCDATA.externalBytes = external.Bytes;
        _MF_LCDATA.externalOffset = external.Index;
    }

    /// <summary>
    /// Clears the first-time flag so the next call redoes the setup; working storage is not
    /// cleared.
    /// </summary>
    public void _MF_CANCEL()
    {
        if (_MF_FIRST_TIME_1 != 0)
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }

    /// <summary>
    /// Per-call state passed by ref to each routine: the external area, the caller's address, size
    /// and feedback as array and offset pairs, and the resolved block storage.
    /// </summary>
    private struct _MF_LCTYPE_1
    {
        public byte[] externalBytes;
        public int externalOffset;
        public byte[] addressBytes;
        public int addressOffset;
        public byte[] sizeBytes;
        public int sizeOffset;
        public byte[] _MF_LINK_FC;
        public int _MF_LNKO_FC;
        public byte[] blockBytes;
        public int blockOffset;
    }
}
