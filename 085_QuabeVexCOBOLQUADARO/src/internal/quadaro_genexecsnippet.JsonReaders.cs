/*
 * Reads a JSON document held in working storage into two fixed fields, reporting each missing,
 * unexpected or unconvertible member through a lazily loaded xmlchk checker. A second method
 * merges up to 25 input records into a table of distinct names with a use count per name. A third
 * builds a text field from a 4-byte prefix, a field cut at its first byte 32, and an 8-byte
 * suffix. All three share the working-storage block _MF_WSBLOCK and pass results through the class
 * members bbv, bbw, bbe, bbf, bbg, bbh and bbo rather than through return values. The JSON reader
 * leaves its fatal outcome in bbv (0, or one of 100, 101, 104, 105 or 106) and ORs warning bits
 * into bbw, so a caller must look at both. bbe and bbo are never reset here, so repeated calls to
 * the merge extend the same table and counter.
 */
#pragma warning disable
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using global::System;
    
    
    public partial class quadaro_genexecsnippet : global::QuabeVex.COBOL.Program.IObjectControl
    {
        
        /// <summary>
        /// Parses the 63488-byte JSON text at the start of working storage and moves two members of
        /// one nested object into fixed fields. bbv ends as 101 when the buffer holds only the
        /// one-byte literal at offset 43, 100 on a parse error, 104 or 105 for rejected values, 106
        /// when no nested member was read, and 0 once one was. bbw collects warning bits: 1 missing
        /// member, 2 unread members, 32 value with no data, and 128 or 256 for conversion results.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_44(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            global::QuabeVex.IMRT.JSON.JSHandle handle;
            handle = default(global::QuabeVex.IMRT.JSON.JSHandle);
            global::QuabeVex.IMRT.JSON.JSNode node;
            node = default(global::QuabeVex.IMRT.JSON.JSNode);
            // These counters are filled only through the ref parameters of the JSON calls; line is
            // also what each message reports.
            uint infoLength = 0;
            uint infoFlags = 0;
            ushort valueType = 0;
            uint errorPosition = 0;
            uint errorColumn = 0;
            uint line = 0;
            uint column = 0;
            uint dataLength = 0;
            byte[] workingStorage;
            // Every offset used below indexes this shared working-storage block.
            workingStorage = _MF_WSBLOCK;
            global::QuabeVex.IMRT.JSON.JSNode parentNode;
            int conversionFlags;
            int setResult;
            global::QuabeVex.COBOL.Program.Reference data;
            data = global::QuabeVex.COBOL.Program.Reference.getNull();
            byte[] nameBuffer;
            // Eight-byte buffer that JSGetValueInfo fills for each value it inspects; the last
            // fill is what the unread-member and 104 messages pass to the checker.
            nameBuffer = new byte[8];
            // bbw starts empty on each call and only gains bits through OR, so warnings combine,
            // e.g. a missing member (1) plus a 701 conversion (128) gives 129.
            bbw = 0;
            // Compares the whole 63488-byte buffer against repetitions of the single literal byte
            // at offset 43; if every byte matches, there is nothing to parse.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 43, workingStorage, (0), 1, 63488) == 0))
            {
                // 101 also marks that JSReadBegin was never called, which is why the JSReadEnd at
                // the end is skipped for this code.
                bbv = 101;
                line = 0;
            }
            else
            {
                // The mode is set before JSReadBegin, which reads the same 63488 bytes that were
                // just checked.
                global::QuabeVex.IMRT.JSON.MFJson.JSSetMode(1544);
                handle = global::QuabeVex.IMRT.JSON.MFJson.JSReadBegin(new global::QuabeVex.COBOL.Program.Reference(workingStorage, (0), 63488), 63488);
                // Members are looked up relative to parentNode, which starts at the document root
                // and moves down one level only for the nested lookups.
                parentNode = handle.tree;
                // A nonzero return means the text failed to parse; a reported line of 0 is raised
                // to 1 so the message carries a real line number.
                if ((global::QuabeVex.IMRT.JSON.MFJson.JSGetErrorLocation(handle, ref errorPosition, ref errorColumn, ref line) != 0))
                {
                    if ((line == 0))
                    {
                        line = 1;
                    }
                    bbv = 100;
                }
                else
                {
                    // The do-while(false) lets each fatal outcome break straight to the reporting
                    // code below, which also skips the unread-member scan.
                    do
                    {
                        bbv = 106;
                        // Looks up the outer member, named by the 20-byte literal at offset 6034,
                        // directly under the root.
                        node = global::QuabeVex.IMRT.JSON.MFJson.JSGetObjectValue(handle, parentNode, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6034, 20), 0);
                        if ((node == global::QuabeVex.IMRT.JSON.JSNode.JNull))
                        {
                            bbw = (1 | bbw);
                            global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                            // The checker is cached in _MF_CIPTR_5 and loaded with this as owner
                            // only on first use; each report site in this method repeats the same
                            // pattern.
                            global::QuabeVex.COBOL.Program.IObjectControl checker;
                            checker = _MF_CIPTR_5;
                            if ((checker == null))
                            {
                                _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                checker = _MF_CIPTR_5;
                            }
                            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE(1, 20860, 0, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6034, 20));
                        }
                        else
                        {
                            global::QuabeVex.IMRT.JSON.JSNode savedParent;
                            // The root is saved here and restored after the nested reads, so
                            // parentNode refers to the root again once that branch finishes.
                            savedParent = parentNode;
                            // Fills valueType; type 0 is the only type this method descends into,
                            // and any other type at this level takes the data path below.
                            global::QuabeVex.IMRT.JSON.MFJson.JSGetValueInfo(handle, node, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8), ref infoLength, ref valueType, ref infoFlags);
                            if ((valueType != 0))
                            {
                                // For an outer value that is not type 0, data being present is
                                // fatal (104), while data being absent without a parser error is
                                // only warning 32 and leaves bbv at 106.
                                data = global::QuabeVex.IMRT.JSON.MFJson.JSGetData(handle, node, ref dataLength);
                                if ((data.Bytes == null))
                                {
                                    // An error location here turns the missing data into a fatal
                                    // 104 instead of a warning.
                                    if ((global::QuabeVex.IMRT.JSON.MFJson.JSGetErrorLocation(handle, ref errorPosition, ref errorColumn, ref line) != 0))
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    bbw = (32 | bbw);
                                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                                    global::QuabeVex.COBOL.Program.IObjectControl checker;
                                    checker = _MF_CIPTR_5;
                                    if ((checker == null))
                                    {
                                        _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                        checker = _MF_CIPTR_5;
                                    }
                                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE(32, 20860, line, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6034, 20));
                                }
                                else
                                {
                                    // Outer data present is fatal; the final report then names
                                    // this node through nameBuffer.
                                    bbv = 104;
                                    break;
                                }
                            }
                            else
                            {
                                // Descends, so the two nested lookups below search inside the
                                // outer member's node.
                                parentNode = node;
                                // First nested member, named by the 17-byte literal at offset
                                // 6054.
                                node = global::QuabeVex.IMRT.JSON.MFJson.JSGetObjectValue(handle, parentNode, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6054, 17), 0);
                                if ((node == global::QuabeVex.IMRT.JSON.JSNode.JNull))
                                {
                                    bbw = (1 | bbw);
                                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                                    global::QuabeVex.COBOL.Program.IObjectControl checker;
                                    checker = _MF_CIPTR_5;
                                    if ((checker == null))
                                    {
                                        _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                        checker = _MF_CIPTR_5;
                                    }
                                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE(1, 20860, 0, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6054, 17));
                                }
                                else
                                {
                                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueInfo(handle, node, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8), ref infoLength, ref valueType, ref infoFlags);
                                    // Type 0 is rejected as 104 and type 5 as 105 before any data
                                    // is read; either break also skips the second nested member.
                                    if ((valueType == 0))
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if ((valueType == 5))
                                    {
                                        bbv = 105;
                                        break;
                                    }
                                    // conversionFlags holds at most one warning bit for this
                                    // member; bbv is cleared because a nested member was found
                                    // with an acceptable type.
                                    conversionFlags = 0;
                                    bbv = 0;
                                    data = global::QuabeVex.IMRT.JSON.MFJson.JSGetData(handle, node, ref dataLength);
                                    if ((data.Bytes == null))
                                    {
                                        if ((global::QuabeVex.IMRT.JSON.MFJson.JSGetErrorLocation(handle, ref errorPosition, ref errorColumn, ref line) != 0))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        // No data and no parser error gives warning 32, and the
                                        // target field is not written.
                                        conversionFlags = 32;
                                    }
                                    else
                                    {
                                        // Converts the data into the 4-byte field at
                                        // working-storage offset 2394672, passing the value type
                                        // plus 382 (type 3 becomes 385); the other leading
                                        // arguments are fixed for this field.
                                        setResult = global::QuabeVex.IMRT.JSON.MFJson.JSSetCblValue(4, 16, 5, 0, 1, 9, 0, global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, (2394672), (4)), (valueType + 382u), data, dataLength);
                                        // Result 700 is fatal (104), 701 and 702 both map to
                                        // warning 128, and any other result is accepted without a
                                        // message.
                                        if ((setResult == 700))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        if ((setResult == 701))
                                        {
                                            conversionFlags = 128;
                                        }
                                        if ((setResult == 702))
                                        {
                                            conversionFlags = 128;
                                        }
                                    }
                                    // Reports the warning at this member's line, e.g. a 701 result
                                    // sets bbw |= 128 and sends a code-128 message naming the 6054
                                    // literal.
                                    if ((conversionFlags != 0))
                                    {
                                        bbw = (conversionFlags | bbw);
                                        global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                                        global::QuabeVex.COBOL.Program.IObjectControl checker;
                                        checker = _MF_CIPTR_5;
                                        if ((checker == null))
                                        {
                                            _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                            checker = _MF_CIPTR_5;
                                        }
                                        ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE(((uint)(conversionFlags)), 20860, line, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6054, 17));
                                    }
                                }
                                // The second nested member (20-byte literal at offset 6071) is
                                // looked up from the same parentNode even when the first one was
                                // missing or only drew a warning.
                                node = global::QuabeVex.IMRT.JSON.MFJson.JSGetObjectValue(handle, parentNode, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6071, 20), 0);
                                if ((node == global::QuabeVex.IMRT.JSON.JSNode.JNull))
                                {
                                    bbw = (1 | bbw);
                                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                                    global::QuabeVex.COBOL.Program.IObjectControl checker;
                                    checker = _MF_CIPTR_5;
                                    if ((checker == null))
                                    {
                                        _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                        checker = _MF_CIPTR_5;
                                    }
                                    ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE(1, 20860, 0, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6071, 20));
                                }
                                else
                                {
                                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueInfo(handle, node, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8), ref infoLength, ref valueType, ref infoFlags);
                                    if ((valueType == 0))
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if ((valueType == 5))
                                    {
                                        bbv = 105;
                                        break;
                                    }
                                    conversionFlags = 0;
                                    bbv = 0;
                                    data = global::QuabeVex.IMRT.JSON.MFJson.JSGetData(handle, node, ref dataLength);
                                    if ((data.Bytes == null))
                                    {
                                        if ((global::QuabeVex.IMRT.JSON.MFJson.JSGetErrorLocation(handle, ref errorPosition, ref errorColumn, ref line) != 0))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        conversionFlags = 32;
                                    }
                                    else
                                    {
                                        // Converts into the 128-byte field at offset 2394676,
                                        // directly after the 4-byte field (2394672 + 4); only
                                        // result 702 is checked here, mapping to warning 256.
                                        setResult = global::QuabeVex.IMRT.JSON.MFJson.JSSetCblValue(128, 19, 8, 0, 0, 0, 0, global::QuabeVex.COBOL.Program.Reference.getNull(), new global::QuabeVex.COBOL.Program.Reference(workingStorage, (2394676), (128)), (valueType + 382u), data, dataLength);
                                        if ((setResult == 702))
                                        {
                                            conversionFlags = 256;
                                        }
                                    }
                                    if ((conversionFlags != 0))
                                    {
                                        bbw = (conversionFlags | bbw);
                                        global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                                        global::QuabeVex.COBOL.Program.IObjectControl checker;
                                        checker = _MF_CIPTR_5;
                                        if ((checker == null))
                                        {
                                            _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                            checker = _MF_CIPTR_5;
                                        }
                                        ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE(((uint)(conversionFlags)), 20860, line, new global::QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 6071, 20));
                                    }
                                }
                            }
                            // Restores the root whether or not the nested branch ran.
                            parentNode = savedParent;
                        }
                        // Members the reader did not consume are walked here; finding the first
                        // one sets warning bit 2 once, and each one then gets its own code-2
                        // message.
                        node = global::QuabeVex.IMRT.JSON.MFJson.JSGetUnreadFirstValue(handle);
                        if ((node != null))
                        {
                            bbw = (2 | bbw);
                        }
                        while (true)
                        {
                            if ((node == null))
                            {
                                break;
                            }
                            // The member's info goes into nameBuffer, which MFCHK_JSONMESSAGE_PTR
                            // receives so the message can name the unread member.
                            global::QuabeVex.IMRT.JSON.MFJson.JSGetValueInfo(handle, node, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8), ref infoLength, ref valueType, ref infoFlags);
                            global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                            global::QuabeVex.COBOL.Program.IObjectControl checker;
                            checker = _MF_CIPTR_5;
                            if ((checker == null))
                            {
                                _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                checker = _MF_CIPTR_5;
                            }
                            ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker)).MFCHK_JSONMESSAGE_PTR(2, 20860, line, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8));
                            node = global::QuabeVex.IMRT.JSON.MFJson.JSGetUnreadNextValue(handle);
                        }
                    }
                    while (false);
                }
            }
            // Final report for a nonzero bbv; warnings already sent above are not repeated.
            if ((0 != bbv))
            {
                if ((bbv == 105))
                {
                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                }
                if ((bbv == 106))
                {
                    line = 0;
                }
                global::QuabeVex.COBOL.Program.IObjectControl checker;
                checker = _MF_CIPTR_5;
                if ((checker == null))
                {
                    _MF_CIPTR_5 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                    checker = _MF_CIPTR_5;
                }
                global::QuabeVex.COBOL.Xmlgen.xmlchk jsonChecker;
                jsonChecker = ((global::QuabeVex.COBOL.Xmlgen.xmlchk)(checker));
                int messageCode;
                messageCode = bbv;
                uint messageNumber;
                messageNumber = 20860;
                // Only 104 refreshes nameBuffer and the location from the offending node, with
                // line raised to at least 1, and passes that buffer; every other code passes a
                // null reference.
                if ((bbv == 104))
                {
                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueInfo(handle, node, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8), ref infoLength, ref valueType, ref infoFlags);
                    global::QuabeVex.IMRT.JSON.MFJson.JSGetValueLocationInfo(handle, node, ref line, ref column);
                    if ((line == 0))
                    {
                        line = 1;
                    }
                    jsonChecker.MFCHK_JSONMESSAGE_PTR(((uint)(messageCode)), messageNumber, line, new global::QuabeVex.COBOL.Program.Reference(nameBuffer, (0), 8));
                }
                else
                {
                    jsonChecker.MFCHK_JSONMESSAGE(((uint)(messageCode)), messageNumber, line, global::QuabeVex.COBOL.Program.Reference.getNull());
                }
            }
            // JSReadEnd pairs with JSReadBegin and runs for every outcome except 101, including
            // fatal breaks and parse errors.
            if ((bbv != 101))
            {
                global::QuabeVex.IMRT.JSON.MFJson.JSReadEnd(handle);
            }
        }
        
        /// <summary>
        /// Merges up to 25 input records into a table of distinct names with a use count per name.
        /// Both tables use a 361-byte record stride; the input count is a 3-digit display number at
        /// offset 135596, the distinct-name count is bbe, and bbo counts new names whose kind field
        /// matches one of two literals.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_43(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage;
            workingStorage = _MF_WSBLOCK;
            // An input count equal to the 3-byte literal at offset 701 means there is nothing to
            // merge.
            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(workingStorage, (135596), _MF_LITBLOCK, 701, 3) == 0))
            {
            }
            else
            {
                // bbg walks input records 1 through the count; every subscript is checked against
                // 0..24, so a count of 30 throws on record 26.
                bbg = 1;
                while (true)
                {
                    // The bound is reread from the display field on every pass.
                    if ((bbg > global::QuabeVex.COBOL.Program.Display.Load32bitU(workingStorage, (135596), 3)))
                    {
                        break;
                    }
                    // bbf holds the 1-based matching entry in the distinct table, or 0 for a new
                    // name.
                    bbf = 0;
                    int index;
                    if ((0 != bbe))
                    {
                        bbh = 1;
                        // Linear search over all bbe known entries; it does not stop on a match,
                        // so if a name occurs twice the last matching entry wins.
                        while (true)
                        {
                            if ((bbh > bbe))
                            {
                                break;
                            }
                            byte[] knownTable;
                            knownTable = workingStorage;
                            int knownBase;
                            knownBase = 2385640;
                            index = (bbh - 1);
                            if (((index >= 25) 
                                        || (index < 0)))
                            {
                                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                            }
                            int knownOffset;
                            // Known record n starts at 2385640 + (n-1)*361; e.g. entry 3 starts at
                            // 2386362.
                            knownOffset = (knownBase + (index * 361));
                            byte[] inputTable;
                            inputTable = workingStorage;
                            int inputBase;
                            inputBase = 135687;
                            index = (bbg - 1);
                            if (((index >= 25) 
                                        || (index < 0)))
                            {
                                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                            }
                            // Names are compared over their full 255 bytes.
                            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(knownTable, knownOffset, inputTable, (inputBase + (index * 361)), 255) == 0))
                            {
                                bbf = bbh;
                            }
                            bbh = (bbh + 1);
                        }
                    }
                    if ((bbf == 0))
                    {
                        // A new name is appended at position bbe+1; the modulo keeps bbe under
                        // 1000, but a 26th distinct name already fails the subscript check and
                        // throws.
                        bbe = ((ushort)(((bbe + 1) 
                                        % 1000)));
                        byte[] nameSource;
                        nameSource = workingStorage;
                        int nameSourceBase;
                        nameSourceBase = 135687;
                        index = (bbg - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        int nameSourceOffset;
                        nameSourceOffset = (nameSourceBase + (index * 361));
                        byte[] nameTarget;
                        nameTarget = workingStorage;
                        int nameTargetBase;
                        nameTargetBase = 2385640;
                        index = (bbe - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        // Copies the 255-byte name from offset 0 of the input record to offset 0
                        // of the known record.
                        global::System.Buffer.BlockCopy(((global::System.Array)(nameSource)), nameSourceOffset, ((global::System.Array)(nameTarget)), (nameTargetBase + (index * 361)), 255);
                        byte[] kindSource;
                        kindSource = workingStorage;
                        int kindSourceBase;
                        kindSourceBase = 135984;
                        index = (bbg - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        int kindSourceOffset;
                        kindSourceOffset = (kindSourceBase + (index * 361));
                        byte[] kindTarget;
                        kindTarget = workingStorage;
                        int kindTargetBase;
                        kindTargetBase = 2385933;
                        index = (bbe - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        // Kind field: 64 bytes, from input record offset 297 (135984 - 135687) to
                        // known record offset 293 (2385933 - 2385640).
                        global::System.Buffer.BlockCopy(((global::System.Array)(kindSource)), kindSourceOffset, ((global::System.Array)(kindTarget)), (kindTargetBase + (index * 361)), 64);
                        byte[] detailSource;
                        detailSource = workingStorage;
                        int detailSourceBase;
                        detailSourceBase = 135946;
                        index = (bbg - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        int detailSourceOffset;
                        detailSourceOffset = (detailSourceBase + (index * 361));
                        byte[] detailTarget;
                        detailTarget = workingStorage;
                        int detailTargetBase;
                        detailTargetBase = 2385895;
                        index = (bbe - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        // Detail field: 38 bytes, from input record offset 259 to known record
                        // offset 255; with the count at offset 357, the known record fills exactly
                        // 357 + 4 = 361 bytes.
                        global::System.Buffer.BlockCopy(((global::System.Array)(detailSource)), detailSourceOffset, ((global::System.Array)(detailTarget)), (detailTargetBase + (index * 361)), 38);
                        int initialCount;
                        initialCount = 1;
                        byte[] countTarget;
                        countTarget = workingStorage;
                        int countTargetBase;
                        countTargetBase = 2385997;
                        index = (bbe - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        // A new name starts with a count of 1, stored as a 4-byte native integer
                        // at known record offset 357.
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(initialCount, countTarget, (countTargetBase + (index * 361)));
                        byte[] kindBuffer;
                        kindBuffer = workingStorage;
                        int kindBase;
                        kindBase = 135984;
                        index = (bbg - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        bool countEntry;
                        countEntry = true;
                        // bbo counts the new name when its kind is made up entirely of the
                        // one-byte literal at offset 43, or else equals the 7-byte literal at
                        // offset 6091 compared across the 64-byte field.
                        if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAllAlpha(kindBuffer, (kindBase + (index * 361)), _MF_LITBLOCK, 43, 64, 1) != 0))
                        {
                            byte[] kindCheckBuffer;
                            kindCheckBuffer = workingStorage;
                            int kindCheckBase;
                            kindCheckBase = 135984;
                            index = (bbg - 1);
                            if (((index >= 25) 
                                        || (index < 0)))
                            {
                                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                            }
                            if ((global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(kindCheckBuffer, (kindCheckBase + (index * 361)), _MF_LITBLOCK, 6091, 64, 7) != 0))
                            {
                                countEntry = false;
                            }
                        }
                        if (countEntry)
                        {
                            bbo = (bbo + 1);
                        }
                    }
                    else
                    {
                        // For an existing name, its 4-byte count is loaded, incremented and stored
                        // back, e.g. 3 becomes 4; bbo is not touched.
                        byte[] countSource;
                        countSource = workingStorage;
                        int countSourceBase;
                        countSourceBase = 2385997;
                        index = (bbf - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        int newCount;
                        newCount = (global::QuabeVex.COBOL.Program.Comp5.Load32bitS(countSource, (countSourceBase + (index * 361)), 4) + 1);
                        byte[] countTarget;
                        countTarget = workingStorage;
                        int countTargetBase;
                        countTargetBase = 2385997;
                        index = (bbf - 1);
                        if (((index >= 25) 
                                    || (index < 0)))
                        {
                            throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
                        }
                        global::QuabeVex.COBOL.Program.Comp5.Store32bit(newCount, countTarget, (countTargetBase + (index * 361)));
                    }
                    bbg = (bbg + 1);
                }
            }
        }
        
        /// <summary>
        /// Writes a composed value into working storage at offset 135637. It is built from a 4-byte
        /// prefix literal chosen by the byte at 127217, the leading part of the 35-byte field at
        /// 127346, a one-byte separator literal, and the 8 bytes at 127431. Nothing pads the
        /// target, so bytes past the written length keep whatever they held before.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] workingStorage;
            workingStorage = _MF_WSBLOCK;
            int targetOffset;
            byte[] target;
            int position;
            int length;
            int sourceOffset;
            byte[] source;
            int count;
            // A byte of 50 selects the prefix literal at offset 6098, and any other value selects
            // the one at 6103; apart from that, the two branches are identical.
            if ((workingStorage[127217] == 50))
            {
                byte[] targetStorage;
                targetStorage = workingStorage;
                targetOffset = 135637;
                target = targetStorage;
                position = 0;
                length = 4;
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                + (position + 0)), _MF_LITBLOCK, 6098, length);
                position = (length 
                            + (position + 0));
                byte[] sourceStorage;
                sourceStorage = workingStorage;
                sourceOffset = 127346;
                source = sourceStorage;
                // Counts bytes up to the first byte 32, scanning at most 35 bytes; if the first
                // byte is 32, the count is 0 and nothing is copied.
                count = 0;
                do
                {
                    if ((32 == source[(sourceOffset + count)]))
                    {
                        break;
                    }
                    count = (1 + count);
                }
                while ((35 > count));
                length = count;
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                + (position + 0)), workingStorage, 127346, length);
                position = (length 
                            + (position + 0));
                // Example: a field with 10 bytes before the first 32 gives position 4 + 10 = 14,
                // so the separator goes at 14 and the 8-byte suffix at 15 through 22, leaving
                // position at 23.
                if ((50 > position))
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                    + (position + 0)), _MF_LITBLOCK, 6102, 1);
                    position = (1 + (position + 0));
                    length = 8;
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                    + (position + 0)), workingStorage, 127431, length);
                    position = (length 
                                + (position + 0));
                }
            }
            else
            {
                byte[] targetStorage;
                targetStorage = workingStorage;
                targetOffset = 135637;
                target = targetStorage;
                position = 0;
                length = 4;
                // Same layout as the branch above, with the prefix taken from offset 6103.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                + (position + 0)), _MF_LITBLOCK, 6103, length);
                position = (length 
                            + (position + 0));
                byte[] sourceStorage;
                sourceStorage = workingStorage;
                sourceOffset = 127346;
                source = sourceStorage;
                count = 0;
                do
                {
                    if ((32 == source[(sourceOffset + count)]))
                    {
                        break;
                    }
                    count = (1 + count);
                }
                while ((35 > count));
                length = count;
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                + (position + 0)), workingStorage, 127346, length);
                position = (length 
                            + (position + 0));
                if ((50 > position))
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                    + (position + 0)), _MF_LITBLOCK, 6102, 1);
                    position = (1 + (position + 0));
                    length = 8;
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, (targetOffset 
                                    + (position + 0)), workingStorage, 127431, length);
                    position = (length 
                                + (position + 0));
                }
            }
        }
    }
}
#pragma warning restore
