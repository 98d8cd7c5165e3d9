/*
 * Parses a JSON document held in the first 63488 bytes of the shared working block and copies six
 * fields of one nested object into adjacent byte slots further along the same block. Problems go
 * to an xmlchk checker that is loaded on first use. The body runs inside a do/while(false), so any
 * fatal condition can break out to one shared reporting tail. bbv holds the single fatal status,
 * with 0 meaning success, and bbw collects non-fatal condition bits by OR. After the lookups, any
 * parsed content that no lookup read is reported, and the parse handle is released unless parsing
 * never started.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Xmlgen;
using QuabeVex.IMRT.JSON;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    public partial class quadaro_genexecsnippet: QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Nothing is returned. The outcome is left in the bbv and bbw fields and in the output
        /// slices of _MF_WSBLOCK, so a caller inspects those after the call.
        /// </summary>
        [SpecialName]
        void _MF_PERFORM_1261562_45(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Stays default when the input is empty (status 101). That is why the final JSReadEnd
            // is skipped for 101.
            JSHandle jsjsonHandle = default(JSHandle);
            
            // Holds the node most recently looked up. The reporting tail reads its type and
            // location for statuses 104 and 105, so it must still point at the failing node when a
            // break happens.
            JSNode jsnum = default(JSNode);
            
            uint jserrorLine = default(uint);
            
            uint jserrorColumn = default(uint);
            
            // This is the line number handed to the checker. Depending on the path, it is zeroed,
            // clamped to at least 1, or filled from the node's location.
            uint jsvalueLine = default(uint);
            
            uint jsvalueColumn = default(uint);
            
            uint jstypeValue = default(uint);
            
            // Set by every JSGetValueInfo call. At the outer level a zero value selects the
            // nested-object path. At the nested level zero is fatal, 5 is fatal with a different
            // status, and any other value is passed on with 382 added.
            ushort jstotalLength = default(ushort);
            
            uint jsnumberOfDigits = default(uint);
            
            uint jsdataLength = default(uint);
            
            // Local alias of the shared block. The input text sits at offsets 0 to 63487, and the
            // six output slots run from 2385096 to 2385382 in the same array.
            byte[] _MF_WORKING = _MF_WSBLOCK;
            
            JSNode jsnode;
            
            int jssanitiseError;
            
            int jssetResult;
            
            // Receives each value's data. A null Bytes array is the signal for either a parse
            // error or a "data pointer is null" condition, depending on JSGetErrorLocation.
            Reference jsdata = Reference.getNull();
            
            // An eight-byte buffer that JSGetValueInfo fills with type text. It is reused for
            // every node and passed to the checker's _PTR variant when a message needs to show the
            // value's type.
            byte[] jstype1 = new byte[8];

            // Condition bits start cleared on each call. Every later update ORs into this value,
            // so several conditions can be reported together, e.g. a missing field (1) plus unread
            // content (2) gives 3.
            bbw = 0;

            // The loop body runs exactly once. Each break skips the remaining field lookups and
            // the unread-content scan and jumps straight to the status handling below.
            do
            {
                // no input
                if (Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 43, _MF_WORKING, 0, 1, 63488) == 0)
                {
                    // Status 101 is set when every one of the 63488 input bytes matches the
                    // one-byte literal at offset 43. No parse is started, and jsvalueLine is zero
                    // for the message.
                    bbv = 101;
                    jsvalueLine = 0u;
                }
                else
                {
                    // The parser mode must be set before JSReadBegin so that it applies to this
                    // parse.
                    MFJson.JSSetMode(1544);

                    // Parses the whole 63488-byte region in one call. The returned handle owns the
                    // parse tree and is the first argument to every later query.
                    jsjsonHandle = MFJson.JSReadBegin(new Reference(_MF_WORKING, 0, 63488), Convert.ToUInt32(63488));
                    jsnode = jsjsonHandle.tree;

                    // A nonzero return means the parse failed. The error's line is clamped to at
                    // least 1 so the message points at a real line. Status 100 then skips all
                    // lookups and the unread-content scan.
                    if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                    {
                        if (jsvalueLine == 0)
                        {
                            jsvalueLine = 1;
                        }

                        bbv = 100;
                    }
                    else
                    {
                        bbv = 106;

                        // Looks up the outer key, named by 22 bytes at literal offset 5877, on the
                        // root node. A missing key comes back as the JNull sentinel, which is
                        // compared by reference.
                        jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 5877, 22), 0);

                        // field not found
                        if (ReferenceEquals(jsnum, JSNode.JNull))
                        {
                            bbw = 1 | bbw;
                            MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                            // The checker instance is loaded once and cached in _MF_CIPTR_5. Every
                            // later report reuses it, and each report site repeats this null check
                            // so it works no matter which path runs first.
                            if (_MF_CIPTR_5 == null)
                            {
                                _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                            }
                            ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 5877, 22));
                        }
                        else
                        {
                            // Saves the root so jsnode can be restored after the nested lookups
                            // below move it to the outer value.
                            JSNode jsparent = jsnode;
                            MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);

                            // A nonzero total length means the outer value carries data of its own
                            // rather than being descended into. Non-null data ends the run with
                            // 104. Null data without a parse error only sets bit 32, leaves bbv at
                            // 106, and continues to the unread-content scan.
                            if (jstotalLength != 0)
                            {
                                jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                if (jsdata.Bytes == null)
                                {
                                    // Distinguishes a real parser error, which is fatal as 104,
                                    // from a value whose data is simply absent, which is reported
                                    // as bit 32 with the value's line.
                                    if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                    {
                                        bbv = 104;
                                        break;
                                    }

                                    // data pointer is null
                                    bbw = 32 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(32, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 5877, 22));
                                }
                                else
                                {
                                    bbv = 104;
                                    break;
                                }
                            }
                            else
                            {
                                // Descends into the outer value. The six lookups below are all
                                // made relative to it until jsnode is restored.
                                jsnode = jsnum;

                                // First nested key, named by 18 bytes at literal offset 5899. Each
                                // nested field follows the same pattern: look up, check the
                                // length, fetch the data, convert it, and report any non-fatal
                                // conversion problem.
                                jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 5899, 18), 0);
                                if (ReferenceEquals(jsnum, JSNode.JNull))
                                {
                                    bbw = 1 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 5899, 18));
                                }
                                else
                                {
                                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                                    // A zero length on a nested value is fatal (104). A length of
                                    // exactly 5 is fatal with status 105, and the tail then
                                    // re-reads this node's location.
                                    if (jstotalLength == 0)
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if (jstotalLength == 5)
                                    {
                                        bbv = 105;
                                        break;
                                    }

                                    // Clears the per-field error. bbv = 0 records that at least
                                    // one field reached conversion, so the preset 106 no longer
                                    // applies unless a later break overwrites it.
                                    jssanitiseError = 0;
                                    bbv = 0;
                                    jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                    if (jsdata.Bytes == null)
                                    {
                                        if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        // Null data without a parser error becomes bit 32. It is
                                        // reported below but does not stop the remaining lookups.
                                        jssanitiseError = 32;
                                    }
                                    else
                                    {
                                        // Converts the value into the 128-byte slot at 2385096.
                                        // The length argument is the value's total length plus
                                        // 382, e.g. a total length of 10 passes 392.
                                        jssetResult = MFJson.JSSetCblValue(128u, 19u, 8u, 0u, 0u, 0u, 0, Reference.getNull(), new Reference(_MF_WORKING, 2385096, 128), jstotalLength + 382u, jsdata, jsdataLength);
                                        // Result 702 becomes bit 256 and the field is reported.
                                        // Any other result is treated as success for this slot.
                                        if (jssetResult == 702)
                                        {
                                            jssanitiseError = 256;
                                        }
                                    }

                                    // The shared reporting step for this field. It ORs the bit
                                    // into bbw, fetches the value's location, and sends the bit,
                                    // line and key text to the checker.
                                    if (jssanitiseError != 0)
                                    {
                                        bbw = jssanitiseError | bbw;
                                        MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                        if (_MF_CIPTR_5 == null)
                                        {
                                            _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                        }
                                        ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)jssanitiseError, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 5899, 18));
                                    }
                                }

                                // Second nested key, 15 bytes at literal offset 5917. It is looked
                                // up on the same nested object, whatever happened to the first
                                // key.
                                jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 5917, 15), 0);
                                if (ReferenceEquals(jsnum, JSNode.JNull))
                                {
                                    bbw = 1 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 5917, 15));
                                }
                                else
                                {
                                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                                    if (jstotalLength == 0)
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if (jstotalLength == 5)
                                    {
                                        bbv = 105;
                                        break;
                                    }

                                    jssanitiseError = 0;
                                    bbv = 0;
                                    jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                    if (jsdata.Bytes == null)
                                    {
                                        if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        jssanitiseError = 32;
                                    }
                                    else
                                    {
                                        // Writes the 149-byte slot at 2385224, which starts right
                                        // where the first slot ends (2385096 + 128).
                                        jssetResult = MFJson.JSSetCblValue(149u, 19u, 8u, 0u, 0u, 0u, 0, Reference.getNull(), new Reference(_MF_WORKING, 2385224, 149), jstotalLength + 382u, jsdata, jsdataLength);
                                        if (jssetResult == 702)
                                        {
                                            jssanitiseError = 256;
                                        }
                                    }

                                    if (jssanitiseError != 0)
                                    {
                                        bbw = jssanitiseError | bbw;
                                        MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                        if (_MF_CIPTR_5 == null)
                                        {
                                            _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                        }
                                        ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)jssanitiseError, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 5917, 15));
                                    }
                                }

                                // Third nested key, 22 bytes at literal offset 5932.
                                jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 5932, 22), 0);
                                if (ReferenceEquals(jsnum, JSNode.JNull))
                                {
                                    bbw = 1 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 5932, 22));
                                }
                                else
                                {
                                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                                    if (jstotalLength == 0)
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if (jstotalLength == 5)
                                    {
                                        bbv = 105;
                                        break;
                                    }

                                    jssanitiseError = 0;
                                    bbv = 0;
                                    jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                    if (jsdata.Bytes == null)
                                    {
                                        if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        jssanitiseError = 32;
                                    }
                                    else
                                    {
                                        // Writes a 1-byte slot at 2385373, directly after the
                                        // second slot (2385224 + 149).
                                        jssetResult = MFJson.JSSetCblValue(1u, 19u, 8u, 0u, 0u, 0u, 0, Reference.getNull(), new Reference(_MF_WORKING, 2385373, 1), jstotalLength + 382u, jsdata, jsdataLength);
                                        if (jssetResult == 702)
                                        {
                                            jssanitiseError = 256;
                                        }
                                    }

                                    if (jssanitiseError != 0)
                                    {
                                        bbw = jssanitiseError | bbw;
                                        MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                        if (_MF_CIPTR_5 == null)
                                        {
                                            _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                        }
                                        ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)jssanitiseError, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 5932, 22));
                                    }
                                }

                                // Fourth nested key, 26 bytes at literal offset 5954. Its
                                // conversion uses a different argument set and result handling
                                // from the first three fields.
                                jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 5954, 26), 0);
                                if (ReferenceEquals(jsnum, JSNode.JNull))
                                {
                                    bbw = 1 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 5954, 26));
                                }
                                else
                                {
                                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                                    if (jstotalLength == 0)
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if (jstotalLength == 5)
                                    {
                                        bbv = 105;
                                        break;
                                    }

                                    jssanitiseError = 0;
                                    bbv = 0;
                                    jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                    if (jsdata.Bytes == null)
                                    {
                                        if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        jssanitiseError = 32;
                                    }
                                    else
                                    {
                                        // Writes the 4-byte slot at 2385374. A result of 700 is
                                        // fatal (104), and slots already written by earlier fields
                                        // keep their new contents.
                                        jssetResult = MFJson.JSSetCblValue(4u, 16u, 5u, 0u, 1u, 9u, 0, Reference.getNull(), new Reference(_MF_WORKING, 2385374, 4), jstotalLength + 382u, jsdata, jsdataLength);
                                        if (jssetResult == 700)
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        // Results 701 and 702 both map to bit 128. This differs
                                        // from the 256 used for the first three slots, so callers
                                        // can tell the two kinds of conversion failure apart in
                                        // bbw.
                                        if (jssetResult == 701)
                                        {
                                            jssanitiseError = 128;
                                        }
                                        if (jssetResult == 702)
                                        {
                                            jssanitiseError = 128;
                                        }
                                    }

                                    if (jssanitiseError != 0)
                                    {
                                        bbw = jssanitiseError | bbw;
                                        MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                        if (_MF_CIPTR_5 == null)
                                        {
                                            _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                        }
                                        ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)jssanitiseError, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 5954, 26));
                                    }
                                }

                                // Fifth nested key, 25 bytes at literal offset 5980, converted the
                                // same way as the third field.
                                jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 5980, 25), 0);
                                if (ReferenceEquals(jsnum, JSNode.JNull))
                                {
                                    bbw = 1 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 5980, 25));
                                }
                                else
                                {
                                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                                    if (jstotalLength == 0)
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if (jstotalLength == 5)
                                    {
                                        bbv = 105;
                                        break;
                                    }

                                    jssanitiseError = 0;
                                    bbv = 0;
                                    jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                    if (jsdata.Bytes == null)
                                    {
                                        if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        jssanitiseError = 32;
                                    }
                                    else
                                    {
                                        // Writes a 1-byte slot at 2385378, immediately after the
                                        // 4-byte slot that ends at 2385377.
                                        jssetResult = MFJson.JSSetCblValue(1u, 19u, 8u, 0u, 0u, 0u, 0, Reference.getNull(), new Reference(_MF_WORKING, 2385378, 1), jstotalLength + 382u, jsdata, jsdataLength);
                                        if (jssetResult == 702)
                                        {
                                            jssanitiseError = 256;
                                        }
                                    }

                                    if (jssanitiseError != 0)
                                    {
                                        bbw = jssanitiseError | bbw;
                                        MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                        if (_MF_CIPTR_5 == null)
                                        {
                                            _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                        }
                                        ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)jssanitiseError, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 5980, 25));
                                    }
                                }

                                // Sixth and last nested key, 29 bytes at literal offset 6005,
                                // converted the same way as the fourth field.
                                jsnum = MFJson.JSGetObjectValue(jsjsonHandle, jsnode, new Reference(_MF_LITBLOCK, 6005, 29), 0);
                                if (ReferenceEquals(jsnum, JSNode.JNull))
                                {
                                    bbw = 1 | bbw;
                                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                    if (_MF_CIPTR_5 == null)
                                    {
                                        _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                    }
                                    ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE(1, 20846, 0, new Reference(_MF_LITBLOCK, 6005, 29));
                                }
                                else
                                {
                                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                                    if (jstotalLength == 0)
                                    {
                                        bbv = 104;
                                        break;
                                    }
                                    if (jstotalLength == 5)
                                    {
                                        bbv = 105;
                                        break;
                                    }

                                    jssanitiseError = 0;
                                    bbv = 0;
                                    jsdata = MFJson.JSGetData(jsjsonHandle, jsnum, ref jsdataLength);
                                    if (jsdata.Bytes == null)
                                    {
                                        if (0 != MFJson.JSGetErrorLocation(jsjsonHandle, ref jserrorLine, ref jserrorColumn, ref jsvalueLine))
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        jssanitiseError = 32;
                                    }
                                    else
                                    {
                                        // Writes the 4-byte slot at 2385379, which ends at
                                        // 2385382. The six slots together tile 128+149+1+4+1+4 =
                                        // 287 contiguous bytes from 2385096.
                                        jssetResult = MFJson.JSSetCblValue(4u, 16u, 5u, 0u, 1u, 9u, 0, Reference.getNull(), new Reference(_MF_WORKING, 2385379, 4), jstotalLength + 382u, jsdata, jsdataLength);
                                        if (jssetResult == 700)
                                        {
                                            bbv = 104;
                                            break;
                                        }
                                        if (jssetResult == 701)
                                        {
                                            jssanitiseError = 128;
                                        }
                                        if (jssetResult == 702)
                                        {
                                            jssanitiseError = 128;
                                        }
                                    }

                                    if (jssanitiseError != 0)
                                    {
                                        bbw = jssanitiseError | bbw;
                                        MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                                        if (_MF_CIPTR_5 == null)
                                        {
                                            _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                                        }
                                        ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE((uint)jssanitiseError, 20846, jsvalueLine, new Reference(_MF_LITBLOCK, 6005, 29));
                                    }
                                }
                            }

                            // Restores the root node so the outer context is back in place before
                            // the unread-content scan.
                            jsnode = jsparent;
                        }

                        // report input content that was not read
                        jsnum = MFJson.JSGetUnreadFirstValue(jsjsonHandle);
                        // Bit 2 is set once, before the loop, however many unread values follow.
                        // Each value still gets its own message.
                        if (!(jsnum is null))
                        {
                            bbw = 2 | bbw;
                        }
                        while (!(jsnum is null))
                        {
                            // Fills jstype1 with the unread value's type text, so the checker can
                            // name what was left over along with its line.
                            MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                            MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                            if (_MF_CIPTR_5 == null)
                            {
                                _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                            }
                            ((xmlchk)_MF_CIPTR_5).MFCHK_JSONMESSAGE_PTR(2, 20846, jsvalueLine, new Reference(jstype1, 0, 8));

                            // Advances the parser's own unread iterator. The loop ends when it
                            // returns null.
                            jsnum = MFJson.JSGetUnreadNextValue(jsjsonHandle);
                        }
                    }
                }
            }
            while (false);

            // The shared tail runs only for a fatal or preset status. A clean pass with bbv 0
            // sends no summary message.
            if (0 != bbv)
            {
                if (bbv == 105)
                {
                    // For 105, jsnum is still the nested value whose length was 5, so its location
                    // gives the line for the message.
                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);
                }

                if (bbv == 106)
                {
                    jsvalueLine = 0;
                }

                if (_MF_CIPTR_5 == null)
                {
                    _MF_CIPTR_5 = Control.Load(typeof(xmlchk).TypeHandle, this);
                }
                xmlchk checker = (xmlchk)_MF_CIPTR_5;

                // Only 104 is reported with the node's type text. Its line is taken from jsnum as
                // it stood at the break, which may be the outer value or a nested one, and is
                // clamped to at least 1.
                if (bbv == 104)
                {
                    MFJson.JSGetValueInfo(jsjsonHandle, jsnum, new Reference(jstype1, 0, 8), ref jstypeValue, ref jstotalLength, ref jsnumberOfDigits);
                    MFJson.JSGetValueLocationInfo(jsjsonHandle, jsnum, ref jsvalueLine, ref jsvalueColumn);

                    if (jsvalueLine == 0)
                    {
                        jsvalueLine = 1;
                    }

                    checker.MFCHK_JSONMESSAGE_PTR((uint)bbv, 20846, jsvalueLine, new Reference(jstype1, 0, 8));
                }
                else
                {
                    // Statuses 100, 101, 105 and 106 are reported without type text, using
                    // whatever jsvalueLine the earlier steps left.
                    checker.MFCHK_JSONMESSAGE((uint)bbv, 20846, jsvalueLine, Reference.getNull());
                }
            }

            // The handle is released after parse failures and fatal breaks too. The only exception
            // is status 101, where JSReadBegin was never called.
            if (bbv != 101)
            {
                MFJson.JSReadEnd(jsjsonHandle);
            }
        }
    }
}
