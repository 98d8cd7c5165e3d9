/*
 * Evaluates a byte-encoded condition tree against a record and returns a true or false result,
 * using helpers that compare typed fields and widen two-digit years. agy copies its arguments into
 * an _MF_LCTYPE_1 value and walks the tree recursively, saving parent node offsets on a 1024-entry
 * stack inside the shared working-storage array _MF_WSBLOCK. Leaves compare a field with another
 * field or with a constant, test masked bits, search for a substring or check the field with
 * Display.IsNumericAlpha. CompareFields and ExpandYear are called through instances cached from
 * Control.Load. Each entry point prepares its own working-storage area once, until _MF_CANCEL
 * clears the flags.
 */
using QuabeVex.COBOL.Info;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static System.Math;
using static System.Convert;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    [Callable, Charset("ASCII"), Settings(16387, 7172, 0)]
    public partial class MFJS1050: IObjectControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static readonly NestedProgram _MF_NESTED_1 = new NestedProgram(1);
        byte falseValue = 0;
        byte trueValue;
        ushort reservedHalfword = 0;
        byte reservedFlag = 0;
        /// <summary>
        /// Status shared by all three entry points, and agy, CompareFields and ExpandYear each
        /// return it as it stands when they finish. Only first-time initialization and the start of
        /// CompareFields set it to 0. The message path stores the writer's result, the
        /// stack-overflow path stores 16, and the field comparisons store CompareFields results, so
        /// agy returns whatever the last of these left.
        /// </summary>
        internal int returnCode = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static readonly NestedProgram _MF_NESTED_2 = new NestedProgram(2);
        /// <summary>
        /// Cursor shared by the CompareFields helpers. _MF_PERFORM_61391_12 and
        /// _MF_PERFORM_61391_10 use it as a 1-based end position, _MF_PERFORM_61391_16 as a 1-based
        /// position inside the copy at 5592, and _MF_PERFORM_61391_14 as a 0-based byte index.
        /// Every helper sets it before reading it.
        /// </summary>
        uint position = 0;
        /// <summary>
        /// Working copy of the CompareFields type byte. It is reduced by 128 and then by 64 while
        /// the helper is chosen, and the caller's type byte is never changed.
        /// </summary>
        byte compareType = 0;
        /// <summary>
        /// Together with savedRightByte, keeps the original last byte of each field while
        /// _MF_PERFORM_61391_1 rewrites its low nibble, so both bytes can be written back when the
        /// comparison ends.
        /// </summary>
        byte savedLeftByte = 0;
        byte savedRightByte = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] static readonly NestedProgram _MF_NESTED_3 = new NestedProgram(3);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private ObjectControl _MF_control;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        /// <summary>
        /// Each _MF_CIPTR_ field caches the object Control.Load returns for one call site: it is
        /// loaded on first use and reused afterwards. _MF_CIPTR_1 holds the mfjs1500 message
        /// writer, and the fields used for CompareFields and ExpandYear are loaded with the type
        /// MFJS1050.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_1 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_2 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_3 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_4 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_5 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_6 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_7 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_8 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_9 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_10 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_11 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_12 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_13 = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] protected internal IObjectControl _MF_CIPTR_14 = null;
        /// <summary>
        /// Zero until _MF_INITDAT_0000015A has prepared agy's part of working storage. _MF_CANCEL
        /// sets it back to zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_1 = 0;
        /// <summary>
        /// Working storage shared by all three entry points and allocated at 5952 bytes in the
        /// constructor. agy uses offsets below 5552: the node stack at 960, its depth at 5056, the
        /// loaded node at 5144, the result byte at 5096 and the compare buffers at 629 and 757.
        /// CompareFields uses 5552 to 5895, and ExpandYear uses 5896 to 5951.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Read-only constant bytes shared by all instances. The code copies or compares fixed
        /// slices of it, selected by offset.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private static readonly byte[] _MF_LITBLOCK;

        /// <summary>
        /// Pops the node-offset stack: the top 4-byte entry, stored at 960 + (depth - 1) * 4, is
        /// copied back into the current node offset at 956, and the depth at 5056 is decremented.
        /// For example, at depth 3 the entry at 968 is restored and the depth becomes 2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_7(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Every helper takes a local reference to the same array, so writes made by one helper
            // are seen by the others and by nested calls.
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The copy must come before the decrement, because the slot address is computed from
            // the current depth.
            Buffer.BlockCopy(
            _MF_WSBLOCK
            , 960 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5056, 4) - 1) * 4
            , _MF_WSBLOCK
            , (956)
            , 4);
            Comp5.Store32bit(
            ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5056, 4) - 1)
            , _MF_WSBLOCK
            , (5056));
        }

        /// <summary>
        /// Loads the node at the current offset into 5144. The offset is stored at 956 and counts
        /// from the start of the condition bytes. The node's first byte is its code and sets the
        /// copy length: below 20 copies 26 bytes, 20 to 39 copies 153, 60 to 79 copies 26, and 40
        /// to 59 or 80 and above copies 12. That byte is read on its own first because it decides
        /// how much to copy.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[(5144)] = _MF_LCDATA.conditionBytes[_MF_LCDATA.conditionIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 956, 4)];
            if (_MF_WSBLOCK[(5144)] < 20)
            {
                Buffer.BlockCopy(
                _MF_LCDATA.conditionBytes
                , (_MF_LCDATA.conditionIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 956, 4))
                , _MF_WSBLOCK
                , (5144)
                , 26);
            }
            else if (_MF_WSBLOCK[(5144)] < 40)
            {
                Buffer.BlockCopy(
                _MF_LCDATA.conditionBytes
                , (_MF_LCDATA.conditionIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 956, 4))
                , _MF_WSBLOCK
                , (5144)
                , 153);
                // For codes 20 to 39, the byte at 5168 (node offset 24) is tested after the first
                // copy. When it is 66, the node is copied again at 277 bytes, so that the area up
                // to 5420, which the mask at 5293 reaches into, is loaded.
                if (_MF_WSBLOCK[(5168)] == 66)
                {
                    Buffer.BlockCopy(
                    _MF_LCDATA.conditionBytes
                    , (_MF_LCDATA.conditionIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 956, 4))
                    , _MF_WSBLOCK
                    , (5144)
                    , 277);
                }
            }
            else if (_MF_WSBLOCK[(5144)] >= 60 && _MF_WSBLOCK[(5144)] < 80)
            {
                Buffer.BlockCopy(
                _MF_LCDATA.conditionBytes
                , (_MF_LCDATA.conditionIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 956, 4))
                , _MF_WSBLOCK
                , (5144)
                , 26);
            }
            else
            {
                // Codes 40 to 59 and codes 80 and above reach this branch. Twelve bytes hold the
                // code and the two 4-byte values at 5148 and 5152.
                Buffer.BlockCopy(
                _MF_LCDATA.conditionBytes
                , (_MF_LCDATA.conditionIndex + (int)Comp5.Load32bitU(_MF_WSBLOCK, 956, 4))
                , _MF_WSBLOCK
                , (5144)
                , 12);
            }
        }

        /// <summary>
        /// Writes the message prepared at 540 (number), 544 (level) and 548 (81-byte text) through
        /// mfjs1500.WRITE_MESSAGE. If the first control byte equals 1, nothing is written. The
        /// level is first reset from a 4-byte literal. After the call the updated number and level
        /// are stored back, and returnCode takes the writer's result.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_24(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex] != 1)
            {
                Alphanumeric.CopyBlock(
                _MF_WSBLOCK
                , (544)
                , _MF_LITBLOCK
                , (0)
                , 4);
                IObjectControl Local = _MF_CIPTR_1;
                if ((null == ((object)Local)))
                {
                    _MF_CIPTR_1 = Control.Load(
                    typeof(mfjs1500).TypeHandle
                    , this);
                    Local = _MF_CIPTR_1;
                }
                uint messageNumber = Comp5.Load32bitU(_MF_WSBLOCK, 540, 4);
                uint messageLevel = Comp5.Load32bitU(_MF_WSBLOCK, 544, 4);
                returnCode = ((mfjs1500)(Local)).WRITE_MESSAGE(ref messageNumber, ref messageLevel, new Reference(_MF_WSBLOCK, (548), 81, -1744830464));
                Comp5.Store32bit(
                ((int)messageNumber)
                , _MF_WSBLOCK
                , (540));
                Comp5.Store32bit(
                ((int)messageLevel)
                , _MF_WSBLOCK
                , (544));
            }
        }

        /// <summary>
        /// Pushes the current node offset at 956 before the caller descends into a child, and
        /// returns false on success. The stack holds at most 1024 entries, at 960 to 5055, ending
        /// where the depth counter at 5056 starts. At that limit it prepares message 303, writes it
        /// through _MF_PERFORM_346_24, sets returnCode to 16 and returns true; each caller passes
        /// the true up, which abandons the evaluation.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_WSBLOCK, 5056, 4) < 1024)
            {
                // The depth is incremented first, so the new entry lands in slot depth - 1.
                // Starting from depth 0, the offset is stored at 960.
                Comp5.Store32bit(
                ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5056, 4) + 1)
                , _MF_WSBLOCK
                , (5056));
                Buffer.BlockCopy(
                _MF_WSBLOCK
                , (956)
                , _MF_WSBLOCK
                , 960 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5056, 4) - 1) * 4
                , 4);
            }
            else
            {
                Comp5.Store32bit(
                (303)
                , _MF_WSBLOCK
                , (540));
                // Only top-level codes 1 and 2 lead to this point, because _MF_PERFORM_346_0
                // evaluates the tree only for them. Each code moves a different literal slice, 7
                // or 4 bytes long, into the 81-byte text field.
                switch (_MF_LCDATA.conditionBytes[_MF_LCDATA.conditionIndex + 4])
                {
                    case 1:
                        Alphanumeric.MoveAlphaToAlpha(
                        _MF_LITBLOCK
                        , (4)
                        , _MF_WSBLOCK
                        , (548)
                        , 7
                        , 81);
                        break;
                    case 2:
                        Alphanumeric.MoveAlphaToAlpha(
                        _MF_LITBLOCK
                        , (11)
                        , _MF_WSBLOCK
                        , (548)
                        , 4
                        , 81);
                        break;
                }
                _MF_PERFORM_346_24(ref _MF_LCDATA);
                returnCode = 16;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles node codes 60 to 79. After _MF_PERFORM_346_8 runs, it compares the 8 bytes at
        /// 5424 with the 8 node bytes at 5162 (node offset 18). The outcome is 1 when the first
        /// block sorts higher, 2 when it sorts lower and 0 when they are equal. That outcome is
        /// then turned into true (1) or false (0) by the relational code, which is the node code
        /// minus 60.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_8(ref _MF_LCDATA);
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (5424), _MF_WSBLOCK, (5162), 8) > 0)
            {
                _MF_WSBLOCK[(5096)] = 1;
            }
            else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (5424), _MF_WSBLOCK, (5162), 8) < 0)
            {
                _MF_WSBLOCK[(5096)] = 2;
            }
            else
            {
                _MF_WSBLOCK[(5096)] = 0;
            }
            // The relational switch makes code 0 true for outcome 0, 1 true for outcome 1, 2 true
            // for outcome 2, 3 true for any nonzero outcome, 4 true for anything but 1, and 5 true
            // for anything but 2. Any other code gives false. For example, node code 64 with
            // outcome 1 becomes code 4, the test fails, and 5096 becomes 0.
            _MF_WSBLOCK[(5144)] = ((byte)(_MF_WSBLOCK[(5144)] - 60));
            switch (_MF_WSBLOCK[(5144)])
            {
                case 0:
                    switch (_MF_WSBLOCK[(5096)])
                    {
                        case 0:
                            _MF_WSBLOCK[(5096)] = 1;
                            break;
                        default:
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                    }
                    break;
                case 3:
                    if (_MF_WSBLOCK[(5096)] != 0)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                case 2:
                    switch (_MF_WSBLOCK[(5096)])
                    {
                        case 2:
                            _MF_WSBLOCK[(5096)] = 1;
                            break;
                        default:
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                    }
                    break;
                case 5:
                    if (_MF_WSBLOCK[(5096)] != 2)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                case 1:
                    switch (_MF_WSBLOCK[(5096)])
                    {
                        case 1:
                            _MF_WSBLOCK[(5096)] = 1;
                            break;
                        default:
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                    }
                    break;
                case 4:
                    if (_MF_WSBLOCK[(5096)] != 1)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                default:
                    _MF_WSBLOCK[(5096)] = 0;
                    break;
            }
        }

        /// <summary>
        /// Compares the left and right record fields through two 128-byte buffers at 629 and 757.
        /// The buffers are first filled with byte 64 when the EBCDIC flag is nonzero or conversion
        /// is on, and with byte 32 otherwise. A shorter field is therefore compared against that
        /// fill. The result byte becomes 1 when the left buffer sorts higher and 2 when it sorts
        /// lower, and stays as it was when they are equal.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // One 256-byte fill starting at 629 covers both 128-byte buffers at once.
            if (0 != _MF_LCDATA.ebcdicFlag || 1 == _MF_LCDATA.convertFlag)
            {
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (629)
                , 64
                , 256);
            }
            else
            {
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (629)
                , 32
                , 256);
            }
            Buffer.BlockCopy(
            _MF_LCDATA.recordBytes
            , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
            , _MF_WSBLOCK
            , (629)
            , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
            Buffer.BlockCopy(
            _MF_LCDATA.recordBytes
            , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5160, 4) - 1))
            , _MF_WSBLOCK
            , (757)
            , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4)));
            if (1 == _MF_LCDATA.convertFlag)
            {
                if (_MF_WSBLOCK[(5156)] == (0))
                {
                    // _MF_PERFORM_346_23 receives its input through convertBytes, convertIndex and
                    // the big-endian length at 512 to 515, so all of them are set before the call.
                    // For a length of 300, bytes 512 to 515 become 0, 0, 1, 44.
                    _MF_LCDATA.convertBytes = _MF_WSBLOCK;
                    _MF_LCDATA.convertIndex = (629);
                    _MF_WSBLOCK[(515)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                    _MF_WSBLOCK[(514)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) >> 8));
                    _MF_WSBLOCK[(513)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) >> 16));
                    _MF_WSBLOCK[(512)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) >> 24));
                    _MF_PERFORM_346_23(ref _MF_LCDATA);
                }
                // The right side is tested separately, so a type-0 field on either side is
                // converted even when the other side is not.
                if (_MF_WSBLOCK[(5168)] == (0))
                {
                    _MF_LCDATA.convertBytes = _MF_WSBLOCK;
                    _MF_LCDATA.convertIndex = (757);
                    _MF_WSBLOCK[(515)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4)));
                    _MF_WSBLOCK[(514)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4) >> 8));
                    _MF_WSBLOCK[(513)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4) >> 16));
                    _MF_WSBLOCK[(512)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4) >> 24));
                    _MF_PERFORM_346_23(ref _MF_LCDATA);
                }
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (757), 128) != 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (757), 128) > 0)
                {
                    _MF_WSBLOCK[(5096)] = 1;
                }
                else
                {
                    _MF_WSBLOCK[(5096)] = 2;
                }
            }
        }

        /// <summary>
        /// Compares two record fields of equal length and type by calling CompareFields with the
        /// type byte at 5156, the length at 5152 and the offset at 948, which is first reset from a
        /// 4-byte literal. With conversion on and type 0, both fields are copied to 629 and 757,
        /// passed through _MF_PERFORM_346_18, and the buffers are compared. Otherwise the record
        /// bytes are compared in place. The returned value becomes the result byte.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_16(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(
            _MF_WSBLOCK
            , (948)
            , _MF_LITBLOCK
            , (0)
            , 4);
            if (1 == _MF_LCDATA.convertFlag && 0 == _MF_WSBLOCK[(5156)])
            {
                Buffer.BlockCopy(
                _MF_LCDATA.recordBytes
                , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
                , _MF_WSBLOCK
                , (629)
                , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                // Both copies use the left length at 5152, because _MF_PERFORM_346_3 sends only
                // pairs with equal lengths here.
                Buffer.BlockCopy(
                _MF_LCDATA.recordBytes
                , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5160, 4) - 1))
                , _MF_WSBLOCK
                , (757)
                , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                _MF_PERFORM_346_18(ref _MF_LCDATA);
                IObjectControl Local = _MF_CIPTR_7;
                if ((null == ((object)Local)))
                {
                    _MF_CIPTR_7 = Control.Load(
                    typeof(MFJS1050).TypeHandle
                    , this);
                    Local = _MF_CIPTR_7;
                }
                uint fieldLength = Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
                uint fieldOffset = Comp5.Load32bitU(_MF_WSBLOCK, 948, 4);
                // The type byte is passed by reference straight into the loaded node. The length
                // and offset go through locals and are stored back after the call.
                returnCode = ((MFJS1050)(Local)).CompareFields(ref _MF_WSBLOCK[5156], ref fieldLength, ref fieldOffset, new Reference(_MF_WSBLOCK, 629, 1, -1744830464), new Reference(_MF_WSBLOCK, 757, 1, -1744830464));
                Comp5.Store32bit(
                ((int)fieldLength)
                , _MF_WSBLOCK
                , (5152));
                Comp5.Store32bit(
                ((int)fieldOffset)
                , _MF_WSBLOCK
                , (948));
            }
            else
            {
                IObjectControl Local = _MF_CIPTR_8;
                if ((null == ((object)Local)))
                {
                    _MF_CIPTR_8 = Control.Load(
                    typeof(MFJS1050).TypeHandle
                    , this);
                    Local = _MF_CIPTR_8;
                }
                uint fieldLength = Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
                uint fieldOffset = Comp5.Load32bitU(_MF_WSBLOCK, 948, 4);
                returnCode = ((MFJS1050)(Local)).CompareFields(ref _MF_WSBLOCK[5156], ref fieldLength, ref fieldOffset, new Reference(_MF_LCDATA.recordBytes, (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1)), 1, -1744830464), new Reference(_MF_LCDATA.recordBytes, (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5160, 4) - 1)), 1, -1744830464));
                Comp5.Store32bit(
                ((int)fieldLength)
                , _MF_WSBLOCK
                , (5152));
                Comp5.Store32bit(
                ((int)fieldOffset)
                , _MF_WSBLOCK
                , (948));
            }
            _MF_WSBLOCK[(5096)] = ((byte)(returnCode));
        }

        /// <summary>
        /// Compares two record fields when either one has a date type (169 to 179). ExpandYear
        /// widens the right field, described by the 10 bytes at 5160, into the 18 bytes at 5078.
        /// _MF_PERFORM_346_20 then widens the left field into 5060, and _MF_PERFORM_346_21 compares
        /// the two. The year position at 5128 is passed in and stored back on each call, so the
        /// second call starts from what the first one left.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_15(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            IObjectControl Local = _MF_CIPTR_9;
            if ((null == ((object)Local)))
            {
                _MF_CIPTR_9 = Control.Load(
                typeof(MFJS1050).TypeHandle
                , this);
                Local = _MF_CIPTR_9;
            }
            uint yearPosition = Comp5.Load32bitU(_MF_WSBLOCK, 5128, 4);
            returnCode = ((MFJS1050)(Local)).ExpandYear(new Reference(_MF_WSBLOCK, 5160, 10, -1744830464), new Reference(_MF_LCDATA.recordBytes, _MF_LCDATA.recordIndex, 1, -1744830464), new Reference(_MF_WSBLOCK, 5078, 18, -1744830464), new Reference(_MF_LCDATA.windowBytes, _MF_LCDATA.windowIndex, 4, -1744830464), ref yearPosition);
            Comp5.Store32bit(
            ((int)yearPosition)
            , _MF_WSBLOCK
            , (5128));
            _MF_PERFORM_346_20(ref _MF_LCDATA);
            _MF_PERFORM_346_21(ref _MF_LCDATA);
        }

        /// <summary>
        /// Compares the left record field with the constant at 5169 through CompareFields, using
        /// the field's type and length and an offset reset from a literal. If the field's 1-based
        /// position is past the record length, the result is 1 and no comparison is made; for
        /// example, position 81 in an 80-byte record gives 1. With conversion on and type 0, the
        /// field is first copied to 629 and passed through _MF_PERFORM_346_18.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_14(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(
            _MF_WSBLOCK
            , (948)
            , _MF_LITBLOCK
            , (0)
            , 4);
            if (_MF_LCDATA.recordLength >= Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4))
            {
                if (1 == _MF_LCDATA.convertFlag && 0 == _MF_WSBLOCK[(5156)])
                {
                    Buffer.BlockCopy(
                    _MF_LCDATA.recordBytes
                    , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
                    , _MF_WSBLOCK
                    , (629)
                    , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                    _MF_PERFORM_346_18(ref _MF_LCDATA);
                    IObjectControl Local = _MF_CIPTR_10;
                    if ((null == ((object)Local)))
                    {
                        _MF_CIPTR_10 = Control.Load(
                        typeof(MFJS1050).TypeHandle
                        , this);
                        Local = _MF_CIPTR_10;
                    }
                    uint fieldLength = Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
                    uint fieldOffset = Comp5.Load32bitU(_MF_WSBLOCK, 948, 4);
                    returnCode = ((MFJS1050)(Local)).CompareFields(ref _MF_WSBLOCK[5156], ref fieldLength, ref fieldOffset, new Reference(_MF_WSBLOCK, 629, 1, -1744830464), new Reference(_MF_WSBLOCK, 5169, 1, -1744830464));
                    Comp5.Store32bit(
                    ((int)fieldLength)
                    , _MF_WSBLOCK
                    , (5152));
                    Comp5.Store32bit(
                    ((int)fieldOffset)
                    , _MF_WSBLOCK
                    , (948));
                }
                else
                {
                    IObjectControl Local = _MF_CIPTR_11;
                    if ((null == ((object)Local)))
                    {
                        _MF_CIPTR_11 = Control.Load(
                        typeof(MFJS1050).TypeHandle
                        , this);
                        Local = _MF_CIPTR_11;
                    }
                    uint fieldLength = Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
                    uint fieldOffset = Comp5.Load32bitU(_MF_WSBLOCK, 948, 4);
                    returnCode = ((MFJS1050)(Local)).CompareFields(ref _MF_WSBLOCK[5156], ref fieldLength, ref fieldOffset, new Reference(_MF_LCDATA.recordBytes, (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1)), 1, -1744830464), new Reference(_MF_WSBLOCK, 5169, 1, -1744830464));
                    Comp5.Store32bit(
                    ((int)fieldLength)
                    , _MF_WSBLOCK
                    , (5152));
                    Comp5.Store32bit(
                    ((int)fieldOffset)
                    , _MF_WSBLOCK
                    , (948));
                }
                _MF_WSBLOCK[(5096)] = ((byte)(returnCode));
            }
            else
            {
                _MF_WSBLOCK[(5096)] = 1;
            }
        }

        /// <summary>
        /// Handles left type 192 against a constant. The field is saved at 5488, and its leading
        /// fill bytes (64 with the EBCDIC flag set, 32 otherwise) are replaced one by one from a
        /// literal byte. With the EBCDIC flag set, its last byte is also ORed with one of two
        /// literal bytes, chosen by the 256-byte table at 256. The constant at 5169 gets the same
        /// leading replacement. After _MF_PERFORM_346_14 compares them, the saved copy is written
        /// back over the record field.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_LCDATA.recordBytes
            , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
            , _MF_WSBLOCK
            , (5488)
            , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
            Alphanumeric.CopyBlock(
            _MF_WSBLOCK
            , (532)
            , _MF_LITBLOCK
            , (0)
            , 4);
            // The counter at 532 starts at 0 and stops at the field length or at the first byte
            // that is not the fill byte. With the flag clear and field bytes 32, 32, 55, two bytes
            // are replaced and the loop stops at 2.
            while(true)
            {
                if (Comp5.Load32bitU(_MF_WSBLOCK, 532, 4) == Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))
                {
                    break;
                }
                if (0 != _MF_LCDATA.ebcdicFlag)
                {
                    // Because the position is 1-based, recordIndex + position + counter - 1
                    // addresses byte number counter of the field.
                    if (_MF_LCDATA.recordBytes[_MF_LCDATA.recordIndex
                    + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)) - 1] != 64)
                    {
                        break;
                    }
                    Buffer.BlockCopy(
                    _MF_LITBLOCK
                    , 36
                    , _MF_LCDATA.recordBytes
                    , (_MF_LCDATA.recordIndex + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)) - 1)
                    , 1);
                }
                else
                {
                    if (_MF_LCDATA.recordBytes[_MF_LCDATA.recordIndex
                    + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)) - 1] != 32)
                    {
                        break;
                    }
                    Buffer.BlockCopy(
                    _MF_LITBLOCK
                    , 37
                    , _MF_LCDATA.recordBytes
                    , (_MF_LCDATA.recordIndex + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)) - 1)
                    , 1);
                }
                Comp5.Store32bit(
                ((int)Comp5.Load32bitU(_MF_WSBLOCK, 532, 4) + 1)
                , _MF_WSBLOCK
                , (532));
            }
            if (0 != _MF_LCDATA.ebcdicFlag)
            {
                // The last field byte is at 1-based position + length - 1, which gives the extra
                // subtraction. For position 10 and length 5, that is byte 14, index 13 from the
                // record start.
                Buffer.BlockCopy(
                _MF_LCDATA.recordBytes
                , (_MF_LCDATA.recordIndex + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)) - 1 - 1)
                , _MF_WSBLOCK
                , (5112)
                , 1);
                // The table at 256 was copied from the literal block at first initialization and
                // is indexed by the byte value itself.
                if (_MF_WSBLOCK[256 + _MF_WSBLOCK[(5112)]] != 0)
                {
                    _MF_WSBLOCK[(5112)] = ((byte)(_MF_WSBLOCK[(5112)] | _MF_LITBLOCK[38]));
                }
                else
                {
                    _MF_WSBLOCK[(5112)] = ((byte)(_MF_WSBLOCK[(5112)] | _MF_LITBLOCK[36]));
                }
                Buffer.BlockCopy(
                _MF_WSBLOCK
                , (5112)
                , _MF_LCDATA.recordBytes
                , (_MF_LCDATA.recordIndex + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)) - 1 - 1)
                , 1);
            }
            Alphanumeric.CopyBlock(
            _MF_WSBLOCK
            , (532)
            , _MF_LITBLOCK
            , (0)
            , 4);
            while(true)
            {
                if (Comp5.Load32bitU(_MF_WSBLOCK, 532, 4) == Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))
                {
                    break;
                }
                if (0 != _MF_LCDATA.ebcdicFlag)
                {
                    if (_MF_WSBLOCK[(5169) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)] != 64)
                    {
                        break;
                    }
                    Buffer.BlockCopy(
                    _MF_LITBLOCK
                    , 36
                    , _MF_WSBLOCK
                    , (5169) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)
                    , 1);
                }
                else
                {
                    if (_MF_WSBLOCK[(5169) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)] != 32)
                    {
                        break;
                    }
                    Buffer.BlockCopy(
                    _MF_LITBLOCK
                    , 37
                    , _MF_WSBLOCK
                    , (5169) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 532, 4)
                    , 1);
                }
                Comp5.Store32bit(
                ((int)Comp5.Load32bitU(_MF_WSBLOCK, 532, 4) + 1)
                , _MF_WSBLOCK
                , (532));
            }
            // The comparison runs on the altered bytes. The copy back that follows restores
            // exactly the length bytes saved at 5488, so the caller's record ends unchanged.
            _MF_PERFORM_346_14(ref _MF_LCDATA);
            Buffer.BlockCopy(
            _MF_WSBLOCK
            , (5488)
            , _MF_LCDATA.recordBytes
            , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
            , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
        }

        /// <summary>
        /// Handles bit-test codes 10 to 15 with the constant at 5169 used as a mask. The field is
        /// copied to 629, and each byte is ANDed with the mask byte at the same index. Code 10
        /// gives 0 when the result equals the mask, meaning every mask bit is set in the field, and
        /// code 13 is its opposite. Code 12 gives 0 when the result is entirely the literal byte at
        /// offset 39, and code 15 is its opposite. Code 11 requires both inequalities, and code 14
        /// inverts code 11.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_LCDATA.recordBytes
            , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
            , _MF_WSBLOCK
            , (629)
            , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
            for(int idx = 0, iEnd = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)); idx < iEnd; idx += (1))
            {
                _MF_WSBLOCK[629+(idx)] = ((byte)(_MF_WSBLOCK[629+(idx)] & _MF_WSBLOCK[5169+(idx)]));
            }
            switch (_MF_WSBLOCK[(5144)])
            {
                case 10:
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) == 0)
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    break;
                case 11:
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, (629), _MF_LITBLOCK, (39), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)), 1) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) != 0)
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    break;
                case 12:
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, (629), _MF_LITBLOCK, (39), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)), 1) == 0)
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    break;
                case 13:
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) != 0)
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    break;
                case 14:
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, (629), _MF_LITBLOCK, (39), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)), 1) != 0 && Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) != 0)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                case 15:
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, (629), _MF_LITBLOCK, (39), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)), 1) != 0)
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    break;
            }
            // Forcing the code to 0 makes the relational switch in _MF_PERFORM_346_3 turn 0 into
            // true and 1 into false, so the bit-test answer is not read as a relational code. For
            // example, code 10 with all mask bits set leaves 0 here, and the switch turns it into
            // 1.
            _MF_WSBLOCK[(5144)] = 0;
        }

        /// <summary>
        /// Used when the right type byte is 66. It ANDs the mask at 5293 with the left record field
        /// byte by byte, writing into the loaded node itself. It then compares the masked bytes
        /// with the constant at 5169, giving 0 when equal and 1 otherwise, and the relational
        /// switch reads that outcome. The mask changes only in working storage, and the node is
        /// reloaded from the condition bytes the next time it is evaluated.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            for(int idx = 0, iEnd = (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)); idx < iEnd; idx += (1))
            {
                _MF_WSBLOCK[5293+(idx)] = ((byte)(_MF_WSBLOCK[5293+(idx)] & _MF_LCDATA.recordBytes[_MF_LCDATA.recordIndex
                + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1) + idx]));
            }
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (5293), _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) == 0)
            {
                _MF_WSBLOCK[(5096)] = 0;
            }
            else
            {
                _MF_WSBLOCK[(5096)] = 1;
            }
        }

        /// <summary>
        /// When control byte 1 equals 1, records the span of a search match as 8-byte big-endian
        /// values: the start at control offset 10 and the end (start plus length) at control offset
        /// 18. If the field is no longer than the constant, the field was found whole inside the
        /// constant, and the span is the field's own position and length. Otherwise the span is the
        /// match position at 948 plus the constant's length.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 1] == 1)
            {
                if (Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) <= Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4))
                {
                    {
                        long BAttrib = Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4);
                        byte BTemp;
                        byte[] LDptr = _MF_LCDATA.controlBytes;
                        {
                            int _Ptr = _MF_LCDATA.controlIndex + 10;
                            byte[] _Array = LDptr;
                            // Writes 8 bytes from control offset 17 down to 10, taking the lowest
                            // byte first, so the stored value is big-endian. The value 300 is
                            // stored as 0, 0, 0, 0, 0, 0, 1, 44.
                            int _Dptr = (_Ptr + 9 - 1);
                            long _x = BAttrib;
                            do
                            {
                                BTemp = (byte)((byte)_x);
                                _x >>= 8;
                                _Array[--_Dptr] = BTemp;
                            }while (_Dptr != _Ptr);
                        }
                    }
                    {
                        long BAttrib = Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4);
                        byte BTemp;
                        byte[] LDptr = _MF_LCDATA.controlBytes;
                        {
                            int _Ptr = _MF_LCDATA.controlIndex + 18;
                            byte[] _Array = LDptr;
                            int _Dptr = (_Ptr + 9 - 1);
                            long _x = BAttrib;
                            do
                            {
                                BTemp = (byte)((byte)_x);
                                _x >>= 8;
                                _Array[--_Dptr] = BTemp;
                            }while (_Dptr != _Ptr);
                        }
                    }
                    {
                        // Reads the start back from offset 18 as a big-endian value and adds the
                        // length. For start 17 and length 5, the end stored at 18 is 22.
                        long BAdd = 0;
                        byte[] LDptr = _MF_LCDATA.controlBytes;
                        {
                            int _Ptr = _MF_LCDATA.controlIndex + 18;
                            int _Last = _Ptr + 8;
                            do
                            {
                                BAdd = (BAdd << 8) + ((int)LDptr[_Ptr++]);
                            }while (_Ptr != _Last);
                        }
                        BAdd += Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
                        {
                            long BAttrib = BAdd;
                            byte BTemp;
                            {
                                int _Ptr = _MF_LCDATA.controlIndex + 18;
                                byte[] _Array = LDptr;
                                int _Dptr = (_Ptr + 9 - 1);
                                long _x = BAttrib;
                                do
                                {
                                    BTemp = (byte)((byte)_x);
                                    _x >>= 8;
                                    _Array[--_Dptr] = BTemp;
                                }while (_Dptr != _Ptr);
                            }
                        }
                    }
                }
                else
                {
                    {
                        long BAttrib = Comp5.Load32bitU(_MF_WSBLOCK, 948, 4);
                        byte BTemp;
                        byte[] LDptr = _MF_LCDATA.controlBytes;
                        {
                            int _Ptr = _MF_LCDATA.controlIndex + 10;
                            byte[] _Array = LDptr;
                            int _Dptr = (_Ptr + 9 - 1);
                            long _x = BAttrib;
                            do
                            {
                                BTemp = (byte)((byte)_x);
                                _x >>= 8;
                                _Array[--_Dptr] = BTemp;
                            }while (_Dptr != _Ptr);
                        }
                    }
                    {
                        long BAttrib = Comp5.Load32bitU(_MF_WSBLOCK, 948, 4);
                        byte BTemp;
                        byte[] LDptr = _MF_LCDATA.controlBytes;
                        {
                            int _Ptr = _MF_LCDATA.controlIndex + 18;
                            byte[] _Array = LDptr;
                            int _Dptr = (_Ptr + 9 - 1);
                            long _x = BAttrib;
                            do
                            {
                                BTemp = (byte)((byte)_x);
                                _x >>= 8;
                                _Array[--_Dptr] = BTemp;
                            }while (_Dptr != _Ptr);
                        }
                    }
                    {
                        long BAdd = 0;
                        byte[] LDptr = _MF_LCDATA.controlBytes;
                        {
                            int _Ptr = _MF_LCDATA.controlIndex + 18;
                            int _Last = _Ptr + 8;
                            do
                            {
                                BAdd = (BAdd << 8) + ((int)LDptr[_Ptr++]);
                            }while (_Ptr != _Last);
                        }
                        BAdd += Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4);
                        {
                            long BAttrib = BAdd;
                            byte BTemp;
                            {
                                int _Ptr = _MF_LCDATA.controlIndex + 18;
                                byte[] _Array = LDptr;
                                int _Dptr = (_Ptr + 9 - 1);
                                long _x = BAttrib;
                                do
                                {
                                    BTemp = (byte)((byte)_x);
                                    _x >>= 8;
                                    _Array[--_Dptr] = BTemp;
                                }while (_Dptr != _Ptr);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Substring search for left type 63. It starts with result 1 and sets 0 on a match. When
        /// the field is no longer than the constant, it looks for the whole field at each position
        /// in the constant. Otherwise it looks for the constant inside the field, starting at the
        /// position in control bytes 2 to 9 when that is after the field start. With conversion on,
        /// it searches the converted copy at 629 and records no span. Otherwise a match calls
        /// _MF_PERFORM_346_19.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[(5096)] = 1;
            if (1 == _MF_LCDATA.convertFlag)
            {
                Buffer.BlockCopy(
                _MF_LCDATA.recordBytes
                , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
                , _MF_WSBLOCK
                , (629)
                , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                _MF_PERFORM_346_18(ref _MF_LCDATA);
                // After the copy, the field starts the buffer at 629, so its position in the
                // loaded node becomes 1. The bound and start computed below then index the buffer
                // directly.
                Comp5.Store32bit(
                (1)
                , _MF_WSBLOCK
                , (5148));
            }
            if (Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) <= Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4))
            {
                // Number of start positions inside the constant. For a 3-byte field and an 8-byte
                // constant, it is 6, covering positions 1 to 6.
                Comp5.Store32bit(
                ((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)) + 1)
                , _MF_WSBLOCK
                , (952));
                // The search runs only when the field lies wholly inside the record, and the
                // result otherwise stays 1. In an 80-byte record, position 78 with length 3 passes
                // (81 <= 81), while position 79 with length 3 does not.
                if ((long)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + (long)Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) <= _MF_LCDATA.recordLength + 1L)
                {
                    Comp5.Store32bit(
                    (1)
                    , _MF_WSBLOCK
                    , (948));
                    while(true)
                    {
                        if (Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 952, 4))
                        {
                            break;
                        }
                        if (1 == _MF_LCDATA.convertFlag)
                        {
                            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629), _MF_WSBLOCK, (5169) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) - 1, (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) == 0)
                            {
                                _MF_WSBLOCK[(5096)] = 0;
                                break;
                            }
                        }
                        else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.recordBytes, (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1)), _MF_WSBLOCK, (5169) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) - 1, (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))) == 0)
                        {
                            _MF_WSBLOCK[(5096)] = 0;
                            _MF_PERFORM_346_19(ref _MF_LCDATA);
                            break;
                        }
                        Comp5.Store32bit(
                        ((int)Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) + 1)
                        , _MF_WSBLOCK
                        , (948));
                    }
                }
            }
            else
            {
                // Last record position at which the constant still ends inside the field. For a
                // field at 10 of length 20 and a 5-byte constant, it is 25, so bytes 25 to 29 are
                // the last ones compared. The value is cut to the record length below.
                Comp5.Store32bit(
                ((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4)))
                , _MF_WSBLOCK
                , (952));
                if (Comp5.Load32bitU(_MF_WSBLOCK, 952, 4) > _MF_LCDATA.recordLength)
                {
                    Comp5.Store32bit(
                    ((int)_MF_LCDATA.recordLength)
                    , _MF_WSBLOCK
                    , (952));
                }
                {
                    // Control bytes 2 to 9 hold a big-endian position. A nonzero value greater
                    // than the field start is used as the first position; otherwise the field
                    // start is used.
                    long wide1 = 0;
                    byte[] LDptr = _MF_LCDATA.controlBytes;
                    {
                        int _Ptr = _MF_LCDATA.controlIndex + 2;
                        int _Last = _Ptr + 8;
                        do
                        {
                            wide1 = (wide1 << 8) + ((int)LDptr[_Ptr++]);
                        }while (_Ptr != _Last);
                    }
                    if (((ulong)(wide1)) > 0)
                    {
                        if (((ulong)(wide1)) > ((ulong)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4)))
                        {
                            Comp5.Store64bitS(
                            (wide1)
                            , _MF_WSBLOCK
                            , (5104)
                            , 4);
                        }
                        else
                        {
                            Buffer.BlockCopy(
                            _MF_WSBLOCK
                            , (5148)
                            , _MF_WSBLOCK
                            , (5104)
                            , 4);
                        }
                    }
                    else
                    {
                        Buffer.BlockCopy(
                        _MF_WSBLOCK
                        , (5148)
                        , _MF_WSBLOCK
                        , (5104)
                        , 4);
                    }
                }
                // 948 holds the 1-based record position being tried, and the loop ends once it
                // passes the bound at 952.
                Buffer.BlockCopy(
                _MF_WSBLOCK
                , (5104)
                , _MF_WSBLOCK
                , (948)
                , 4);
                while(true)
                {
                    if (Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 952, 4))
                    {
                        break;
                    }
                    if (1 == _MF_LCDATA.convertFlag)
                    {
                        // With conversion, the buffer at 629 begins at field position 1, so 629 +
                        // position - 1 is the byte being tried.
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (629) + (int)Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) - 1, _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4))) == 0)
                        {
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                        }
                    }
                    else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.recordBytes, (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) - 1)), _MF_WSBLOCK, (5169), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4))) == 0)
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                        _MF_PERFORM_346_19(ref _MF_LCDATA);
                        break;
                    }
                    Comp5.Store32bit(
                    ((int)Comp5.Load32bitU(_MF_WSBLOCK, 948, 4) + 1)
                    , _MF_WSBLOCK
                    , (948));
                }
            }
        }

        /// <summary>
        /// Compares the widened left value at 5060 with the right one at 5078, and leaves the
        /// result byte unchanged when they are equal. For left types up to 173, only the first two
        /// bytes are compared, read as a big-endian number. Larger types compare the full 18 bytes
        /// as a display number. The result is 1 when the left value is smaller and 2 when it is
        /// larger; for example, 2045 against 1999 gives 2.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[(5156)] <= 173)
            {
                if (((_MF_WSBLOCK[(5060)] << 8) + _MF_WSBLOCK[(5061)]) != ((_MF_WSBLOCK[(5078)] << 8) + _MF_WSBLOCK[(5079)]))
                {
                    if (((_MF_WSBLOCK[(5060)] << 8) + _MF_WSBLOCK[(5061)]) < ((_MF_WSBLOCK[(5078)] << 8) + _MF_WSBLOCK[(5079)]))
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 2;
                    }
                }
            }
            else if (Display.Load64bitU(_MF_WSBLOCK, (5060), 18) != Display.Load64bitU(_MF_WSBLOCK, (5078), 18))
            {
                if (Display.Load64bitU(_MF_WSBLOCK, (5060), 18) < Display.Load64bitU(_MF_WSBLOCK, (5078), 18))
                {
                    _MF_WSBLOCK[(5096)] = 1;
                }
                else
                {
                    _MF_WSBLOCK[(5096)] = 2;
                }
            }
        }

        /// <summary>
        /// Widens the left field, described by the 10 bytes at 5148 (position, length, type), into
        /// the 18 bytes at 5060. It calls ExpandYear with the record and the 4-byte window. The
        /// cached instance is loaded once into _MF_CIPTR_13, and the returned year position is kept
        /// at 5128 for _MF_PERFORM_346_9.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_20(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            IObjectControl Local = _MF_CIPTR_13;
            if ((null == ((object)Local)))
            {
                _MF_CIPTR_13 = Control.Load(
                typeof(MFJS1050).TypeHandle
                , this);
                Local = _MF_CIPTR_13;
            }
            uint yearPosition = Comp5.Load32bitU(_MF_WSBLOCK, 5128, 4);
            returnCode = ((MFJS1050)(Local)).ExpandYear(new Reference(_MF_WSBLOCK, 5148, 10, -1744830464), new Reference(_MF_LCDATA.recordBytes, _MF_LCDATA.recordIndex, 1, -1744830464), new Reference(_MF_WSBLOCK, 5060, 18, -1744830464), new Reference(_MF_LCDATA.windowBytes, _MF_LCDATA.windowIndex, 4, -1744830464), ref yearPosition);
            Comp5.Store32bit(
            ((int)yearPosition)
            , _MF_WSBLOCK
            , (5128));
        }

        /// <summary>
        /// Compares a date field with an 18-byte constant. The constant is copied to 5078 and the
        /// field is widened into 5060. If a year position was found, the constant's year is treated
        /// the same way ExpandYear treats the field's. _MF_PERFORM_346_21 then compares the two.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_9(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_WSBLOCK
            , (5169)
            , _MF_WSBLOCK
            , (5078)
            , 18);
            _MF_PERFORM_346_20(ref _MF_LCDATA);
            // Stores two display digits at 5136: the big-endian value in window bytes 2 and 3,
            // modulo 100. For example, 1950 gives 50.
            Display.Store32bitUU(
            ((uint)(
            (
            ((((int)(_MF_LCDATA.windowBytes[_MF_LCDATA.windowIndex
            + 2])) << 8) + ((int)(_MF_LCDATA.windowBytes[_MF_LCDATA.windowIndex
            + 3])))
            % 100)))
            , _MF_WSBLOCK
            , (5136)
            , 2);
            if (Comp5.Load32bitU(_MF_WSBLOCK, 5128, 4) != 0)
            {
                // A year offset larger than 18 would reach past the 18-byte constant, so a
                // negative remaining length raises COBOLRefModOverflowException. For example,
                // offset 19 throws, while offset 12 checks the last 6 bytes.
                int yearOffset = (int)Comp5.Load32bitU(_MF_WSBLOCK, 5128, 4);
                int remaining = 18 - yearOffset;
                if (remaining < 0)
                {
                    throw new COBOLRefModOverflowException();
                }
                // Only years that are not all zeros get a century digit. For example, with pivot 50, a
                // constant year of 49 (below the pivot) or 99 gets the literal century byte just
                // before it, while 51 keeps its century.
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, (5078) + yearOffset, _MF_LITBLOCK, (37), remaining, 1) != 0)
                {
                    if (Alphanumeric.CompareAlphaToAllAlpha(_MF_WSBLOCK, (5078) + yearOffset, _MF_LITBLOCK, (44), remaining, 1) == 0)
                    {
                        Buffer.BlockCopy(
                        _MF_LITBLOCK
                        , 45
                        , _MF_WSBLOCK
                        , (5078) + yearOffset - 1
                        , 1);
                    }
                    else if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (5078) + yearOffset, _MF_WSBLOCK, (5136), 2) > 0)
                    {
                        Buffer.BlockCopy(
                        _MF_LITBLOCK
                        , 45
                        , _MF_WSBLOCK
                        , (5078) + yearOffset - 1
                        , 1);
                    }
                }
            }
            _MF_PERFORM_346_21(ref _MF_LCDATA);
        }

        /// <summary>
        /// Evaluates a comparison leaf (node code below 40) and leaves 1 for true or 0 for false at
        /// 5096. The result starts at 0, so a handler that sees equal values and writes nothing
        /// leaves outcome 0. Codes 20 to 39 compare the left field with the node's constant. Codes
        /// below 20 compare the left and right fields. The relational switch at the end turns each
        /// handler's outcome into the final answer.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[(5096)] = 0;
            if (_MF_WSBLOCK[(5144)] >= 20)
            {
                // After subtracting 20, the code is a relational code 0 to 5 or a bit-test code 10
                // to 15. For example, node code 32 becomes 12, which goes to _MF_PERFORM_346_12
                // unless an earlier type test matches first.
                _MF_WSBLOCK[(5144)] = ((byte)(_MF_WSBLOCK[(5144)] - 20));
                // The tests are ordered. A left date type wins over left type 63, which wins over
                // right type 66, then the bit-test codes, then left type 192. _MF_PERFORM_346_14
                // is the fallback.
                if (_MF_WSBLOCK[(5156)] >= 169 && _MF_WSBLOCK[(5156)] <= 179)
                {
                    _MF_PERFORM_346_9(ref _MF_LCDATA);
                }
                else if (_MF_WSBLOCK[(5156)] == 63)
                {
                    _MF_PERFORM_346_10(ref _MF_LCDATA);
                }
                else if (_MF_WSBLOCK[(5168)] == 66)
                {
                    _MF_PERFORM_346_11(ref _MF_LCDATA);
                }
                else if (_MF_WSBLOCK[(5144)] >= 10 && _MF_WSBLOCK[(5144)] <= 15)
                {
                    _MF_PERFORM_346_12(ref _MF_LCDATA);
                }
                else if (_MF_WSBLOCK[(5156)] == 192)
                {
                    _MF_PERFORM_346_13(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_14(ref _MF_LCDATA);
                }
            }
            else
            {
                // For two fields, a date type on either side takes priority. Equal lengths
                // together with equal types go to CompareFields through _MF_PERFORM_346_16, and
                // every other pair goes to _MF_PERFORM_346_17.
                if ((_MF_WSBLOCK[(5156)] >= 169 && _MF_WSBLOCK[(5156)] <= 179) || (_MF_WSBLOCK[(5168)] >= 169 && _MF_WSBLOCK[(5168)] <= 179))
                {
                    _MF_PERFORM_346_15(ref _MF_LCDATA);
                }
                else if (Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) == Comp5.Load32bitU(_MF_WSBLOCK, 5164, 4) && _MF_WSBLOCK[(5156)] == _MF_WSBLOCK[(5168)])
                {
                    _MF_PERFORM_346_16(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_17(ref _MF_LCDATA);
                }
            }
            // Same relational mapping as in _MF_PERFORM_346_4. Codes outside 0 to 5, including a
            // bit-test code that was not reset, give false.
            switch (_MF_WSBLOCK[(5144)])
            {
                case 0:
                    switch (_MF_WSBLOCK[(5096)])
                    {
                        case 0:
                            _MF_WSBLOCK[(5096)] = 1;
                            break;
                        default:
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                    }
                    break;
                case 3:
                    if (_MF_WSBLOCK[(5096)] != 0)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                case 2:
                    switch (_MF_WSBLOCK[(5096)])
                    {
                        case 2:
                            _MF_WSBLOCK[(5096)] = 1;
                            break;
                        default:
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                    }
                    break;
                case 5:
                    if (_MF_WSBLOCK[(5096)] != 2)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                case 1:
                    switch (_MF_WSBLOCK[(5096)])
                    {
                        case 1:
                            _MF_WSBLOCK[(5096)] = 1;
                            break;
                        default:
                            _MF_WSBLOCK[(5096)] = 0;
                            break;
                    }
                    break;
                case 4:
                    if (_MF_WSBLOCK[(5096)] != 1)
                    {
                        _MF_WSBLOCK[(5096)] = 1;
                    }
                    else
                    {
                        _MF_WSBLOCK[(5096)] = 0;
                    }
                    break;
                default:
                    _MF_WSBLOCK[(5096)] = 0;
                    break;
            }
        }

        /// <summary>
        /// Evaluates the node at the current offset recursively and leaves 1 (true) or 0 (false) at
        /// 5096. It returns true only after a stack overflow, which stops the whole evaluation.
        /// Codes below 40 and 60 to 79 are leaves, and 80 and above check the field with
        /// Display.IsNumericAlpha. Codes 40 to 59 combine two children whose offsets are at 5148
        /// and 5152. Code 40 evaluates the second child only when the first is true, code 41 only
        /// when the first is false, and other codes keep the first child's result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_346_2(ref _MF_LCDATA);
            if (_MF_WSBLOCK[(5144)] < 40)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
            }
            else if (_MF_WSBLOCK[(5144)] >= 60 && _MF_WSBLOCK[(5144)] < 80)
            {
                _MF_PERFORM_346_4(ref _MF_LCDATA);
            }
            else if (_MF_WSBLOCK[(5144)] >= 80)
            {
                // After subtracting 80, codes 0 and 3 map the raw outcome (0 when the check
                // passes, 3 when it fails) to 1 or 0. Any other code leaves the raw 0 or 3 in
                // place.
                _MF_WSBLOCK[(5144)] = ((byte)(_MF_WSBLOCK[(5144)] - 80));
                // The field is copied to 5488 so that the EBCDIC path can convert it through
                // _MF_PERFORM_346_5 without touching the record.
                Buffer.BlockCopy(
                _MF_LCDATA.recordBytes
                , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) - 1))
                , _MF_WSBLOCK
                , (5488)
                , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                if (0 != _MF_LCDATA.ebcdicFlag)
                {
                    _MF_LCDATA.convertBytes = _MF_WSBLOCK;
                    _MF_LCDATA.convertIndex = (5488);
                    _MF_WSBLOCK[(515)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4)));
                    _MF_WSBLOCK[(514)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) >> 8));
                    _MF_WSBLOCK[(513)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) >> 16));
                    _MF_WSBLOCK[(512)] = ((byte)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4) >> 24));
                    _MF_PERFORM_346_5(ref _MF_LCDATA);
                }
                if (Display.IsNumericAlpha(_MF_WSBLOCK, (5488), (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))))
                {
                    _MF_WSBLOCK[(5096)] = 0;
                }
                else
                {
                    _MF_WSBLOCK[(5096)] = 3;
                }
                switch (_MF_WSBLOCK[(5144)])
                {
                    case 0:
                        switch (_MF_WSBLOCK[(5096)])
                        {
                            case 0:
                                _MF_WSBLOCK[(5096)] = 1;
                                break;
                            case 3:
                                _MF_WSBLOCK[(5096)] = 0;
                                break;
                        }
                        break;
                    case 3:
                        switch (_MF_WSBLOCK[(5096)])
                        {
                            case 3:
                                _MF_WSBLOCK[(5096)] = 1;
                                break;
                            case 0:
                                _MF_WSBLOCK[(5096)] = 0;
                                break;
                        }
                        break;
                }
            }
            else
            {
                if (_MF_PERFORM_346_6(ref _MF_LCDATA))
                {
                    return true;
                }
                // The offset pushed is the parent's. The first child's offset, read from 5148 in
                // the loaded node, becomes current before the recursion.
                Buffer.BlockCopy(
                _MF_WSBLOCK
                , (5148)
                , _MF_WSBLOCK
                , (956)
                , 4);
                if (_MF_PERFORM_346_1(ref _MF_LCDATA))
                {
                    return true;
                }
                // The recursive call overwrote the node area at 5144, so the parent is restored by
                // popping and reloading it before its code and the child's result are tested.
                _MF_PERFORM_346_7(ref _MF_LCDATA);
                _MF_PERFORM_346_2(ref _MF_LCDATA);
                // With code 40 and a true first child (result 1), the second child decides. With
                // code 41 and a true first child, evaluation stops with 1.
                if ((_MF_WSBLOCK[(5144)] == 41 && _MF_WSBLOCK[(5096)] == 0) || (_MF_WSBLOCK[(5144)] == 40 && _MF_WSBLOCK[(5096)] == 1))
                {
                    if (_MF_PERFORM_346_6(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    Buffer.BlockCopy(
                    _MF_WSBLOCK
                    , (5152)
                    , _MF_WSBLOCK
                    , (956)
                    , 4);
                    if (_MF_PERFORM_346_1(ref _MF_LCDATA))
                    {
                        return true;
                    }
                    _MF_PERFORM_346_7(ref _MF_LCDATA);
                }
            }
            return false;
        }

        /// <summary>
        /// Starts an evaluation. The first 4 condition bytes give the root node offset, and the
        /// stack depth is reset from a literal. The code at condition byte 4 chooses the outcome: 3
        /// gives true and 4 gives false without evaluating, 1 evaluates the tree, and 2 evaluates
        /// it and inverts the answer. On a stack overflow it returns true at once, and the struct's
        /// result is not updated. Otherwise the result byte is copied into the struct.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_LCDATA.conditionBytes
            , (_MF_LCDATA.conditionIndex)
            , _MF_WSBLOCK
            , (956)
            , 4);
            Alphanumeric.CopyBlock(
            _MF_WSBLOCK
            , (5056)
            , _MF_LITBLOCK
            , (0)
            , 4);
            // Any other code leaves 5096 as earlier work left it, and that value is copied out.
            switch (_MF_LCDATA.conditionBytes[_MF_LCDATA.conditionIndex + 4])
            {
                case 3:
                    _MF_WSBLOCK[(5096)] = 1;
                    break;
                case 4:
                    _MF_WSBLOCK[(5096)] = 0;
                    break;
                case 1:
                    if (!_MF_PERFORM_346_1(ref _MF_LCDATA))
                    {
                        break;
                    }
                    else
                    {
                        return true;
                    }
                case 2:
                    if (!_MF_PERFORM_346_1(ref _MF_LCDATA))
                    {
                        if (_MF_WSBLOCK[(5096)] == 1)
                        {
                            _MF_WSBLOCK[(5096)] = 0;
                        }
                        else
                        {
                            _MF_WSBLOCK[(5096)] = 1;
                        }
                        break;
                    }
                    return true;
            }
            _MF_LCDATA.result = _MF_WSBLOCK[(5096)];
            return false;
        }

        /// <summary>
        /// Top-level step behind agy, and it always returns true. When control byte 1 equals 1, the
        /// span fields at control offsets 10 and 18 are first set from an 8-byte literal, and the
        /// flag at 26 is cleared. After a true result, the span is filled in from the last loaded
        /// node. For left type 63, the end already stored at 18 is only checked, and flag 26
        /// becomes 1 when it lies within the record and before the field's end.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_26(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 1] == 1)
            {
                Alphanumeric.CopyBlock(
                _MF_LCDATA.controlBytes
                , (_MF_LCDATA.controlIndex + 10)
                , _MF_LITBLOCK
                , (46)
                , 8);
                Alphanumeric.CopyBlock(
                _MF_LCDATA.controlBytes
                , (_MF_LCDATA.controlIndex + 18)
                , _MF_LITBLOCK
                , (46)
                , 8);
                _MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 26] = 0;
            }
            if (!_MF_PERFORM_346_0(ref _MF_LCDATA))
            {
                if (_MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 1] == 1 && _MF_WSBLOCK[(5096)] == 1)
                {
                    if (_MF_WSBLOCK[(5156)] == 63)
                    {
                        {
                            long wide1 = 0;
                            byte[] LDptr = _MF_LCDATA.controlBytes;
                            {
                                int _Ptr = _MF_LCDATA.controlIndex + 18;
                                int _Last = _Ptr + 8;
                                do
                                {
                                    wide1 = (wide1 << 8) + ((int)LDptr[_Ptr++]);
                                }while (_Ptr != _Last);
                            }
                            // Example: with a record length of 80, a field at 10 of length 20 and
                            // a stored end of 25, 25 is within 80 and below 30, so flag 26 becomes
                            // 1.
                            if (((ulong)wide1) <= ((ulong)_MF_LCDATA.recordLength))
                            {
                                if (((ulong)wide1) < ((ulong)((long)Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4) + (long)Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4))))
                                {
                                    _MF_LCDATA.controlBytes[_MF_LCDATA.controlIndex + 26] = 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        {
                            // For other types, the span is the field's own start, stored at 10 and
                            // 18, with the length then added at 18.
                            long BAttrib = Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4);
                            byte BTemp;
                            byte[] LDptr = _MF_LCDATA.controlBytes;
                            {
                                int _Ptr = _MF_LCDATA.controlIndex + 10;
                                byte[] _Array = LDptr;
                                int _Dptr = (_Ptr + 9 - 1);
                                long _x = BAttrib;
                                do
                                {
                                    BTemp = (byte)((byte)_x);
                                    _x >>= 8;
                                    _Array[--_Dptr] = BTemp;
                                }while (_Dptr != _Ptr);
                            }
                        }
                        {
                            long BAttrib = Comp5.Load32bitU(_MF_WSBLOCK, 5148, 4);
                            byte BTemp;
                            byte[] LDptr = _MF_LCDATA.controlBytes;
                            {
                                int _Ptr = _MF_LCDATA.controlIndex + 18;
                                byte[] _Array = LDptr;
                                int _Dptr = (_Ptr + 9 - 1);
                                long _x = BAttrib;
                                do
                                {
                                    BTemp = (byte)((byte)_x);
                                    _x >>= 8;
                                    _Array[--_Dptr] = BTemp;
                                }while (_Dptr != _Ptr);
                            }
                        }
                        {
                            long BAdd = 0;
                            byte[] LDptr = _MF_LCDATA.controlBytes;
                            {
                                int _Ptr = _MF_LCDATA.controlIndex + 18;
                                int _Last = _Ptr + 8;
                                do
                                {
                                    BAdd = (BAdd << 8) + ((int)LDptr[_Ptr++]);
                                }while (_Ptr != _Last);
                            }
                            BAdd += Comp5.Load32bitU(_MF_WSBLOCK, 5152, 4);
                            {
                                long BAttrib = BAdd;
                                byte BTemp;
                                {
                                    int _Ptr = _MF_LCDATA.controlIndex + 18;
                                    byte[] _Array = LDptr;
                                    int _Dptr = (_Ptr + 9 - 1);
                                    long _x = BAttrib;
                                    do
                                    {
                                        BTemp = (byte)((byte)_x);
                                        _x >>= 8;
                                        _Array[--_Dptr] = BTemp;
                                    }while (_Dptr != _Ptr);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Public entry point. It copies the verb code, record, comparison-data and control
        /// references, plus the scalar flags, into an _MF_LCTYPE_1 value, prepares working storage
        /// once, and runs the evaluation. The result, EBCDIC flag, convert flag and field size are
        /// copied back only after a normal return. If an exception escapes, the ref arguments keep
        /// their values. The return value is the instance field returnCode.
        /// </summary>
        [Callable]
        public int agy(Reference LR_VERB_CODE, Reference LR_CURRENT_DATA, ref uint LR_FIELD_SIZE, ref byte LR_EBCDIC_FLAG, ref byte LR_RETURN_CODE, Reference LR_COMPARISON_DATA, ref byte LR_CONVERT_FLAG, Reference LR_CONTROL_BYTES)
        {
            _MF_LCTYPE_1 localData = default(_MF_LCTYPE_1);
            RunUnitThread _MF_Locale = default(RunUnitThread);
            try
            {
                // ProgramEnter and ProgramExit bracket each entry point. The exit sits in finally,
                // so it runs even when an exception is thrown.
                _MF_Locale = Control.ProgramEnter(this);
                _MF_INITDAT_0000015A(ref localData);
                localData.conditionBytes = LR_VERB_CODE.Bytes;
                localData.conditionIndex = LR_VERB_CODE.Index;
                localData.recordBytes = LR_CURRENT_DATA.Bytes;
                localData.recordIndex = LR_CURRENT_DATA.Index;
                localData.windowBytes = LR_COMPARISON_DATA.Bytes;
                localData.windowIndex = LR_COMPARISON_DATA.Index;
                localData.convertBytes = null;
                localData.convertIndex = 0;
                localData.controlBytes = LR_CONTROL_BYTES.Bytes;
                localData.controlIndex = LR_CONTROL_BYTES.Index;
                // The caller's return-code byte is the starting result, so an evaluation that
                // stops on stack overflow hands it back unchanged.
                localData.result = LR_RETURN_CODE;
                localData.ebcdicFlag = LR_EBCDIC_FLAG;
                localData.convertFlag = LR_CONVERT_FLAG;
                // LR_FIELD_SIZE is the record length that limits field positions and searches.
                localData.recordLength = LR_FIELD_SIZE;
                _MF_PERFORM_346_26(ref localData);
            }
            finally
            {
                Control.ProgramExit(_MF_Locale);
            }
            // These four values are the only outputs copied back. The control bytes and the record
            // are changed in place through their references.
            LR_RETURN_CODE = localData.result;
            LR_EBCDIC_FLAG = localData.ebcdicFlag;
            LR_CONVERT_FLAG = localData.convertFlag;
            LR_FIELD_SIZE = localData.recordLength;
            return returnCode;
        }

        /// <summary>
        /// Masks the copy at 5592 so that the first byte keeps only its low nibble and the last
        /// byte only its high nibble, using the one-byte mask at 5636. For the 3 bytes 0x12, 0x34,
        /// 0x5C, the copy becomes 0x02, 0x34, 0x50. For a 1-byte field both masks hit the same
        /// byte, which leaves 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_18(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[(5636)] = ((byte)(15));
            _MF_WSBLOCK[(5592)] = ((byte)(_MF_WSBLOCK[(5592)] & _MF_WSBLOCK[(5636)]));
            _MF_WSBLOCK[(5636)] = ((byte)(240));
            _MF_WSBLOCK[(5592)
            + ((int)_MF_LCDATA.fieldLength - 1)] = ((byte)(_MF_WSBLOCK[(5592)
            + ((int)_MF_LCDATA.fieldLength - 1)] & _MF_WSBLOCK[(5636)]));
        }

        /// <summary>
        /// Type 168 (128 + 40). Compares both fields while ignoring the high nibble of the first
        /// byte and the low nibble of the last byte. The masked left copy is moved from 5592 to
        /// 5552 because the right field is copied into 5592 next. _MF_PERFORM_61391_17 then
        /// compares the two buffers over the field length.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_11(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_LCDATA.leftBytes
            , (_MF_LCDATA.leftIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1))
            , _MF_WSBLOCK
            , (5592)
            , (int)(_MF_LCDATA.fieldLength));
            _MF_PERFORM_61391_18(ref _MF_LCDATA);
            // The fixed 36-byte move carries the masked left value together with whatever follows
            // it in the buffer.
            Buffer.BlockCopy(
            _MF_WSBLOCK
            , (5592)
            , _MF_WSBLOCK
            , (5552)
            , 36);
            Buffer.BlockCopy(
            _MF_LCDATA.rightBytes
            , (_MF_LCDATA.rightIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1))
            , _MF_WSBLOCK
            , (5592)
            , (int)(_MF_LCDATA.fieldLength));
            _MF_PERFORM_61391_18(ref _MF_LCDATA);
            _MF_PERFORM_61391_17(ref _MF_LCDATA);
        }

        /// <summary>
        /// Compares the fields byte by byte from the last byte back to the first, stopping at the
        /// first difference: 1 when the left byte is smaller, 2 when it is larger. Equal fields
        /// leave returnCode as it was. The position counts down from offset + length to offset + 1;
        /// for offset 0 and length 4, it checks positions 4, 3, 2 and 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_10(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            position = _MF_LCDATA.fieldOffset;
            position += _MF_LCDATA.fieldLength;
            while(true)
            {
                if (position == _MF_LCDATA.fieldOffset)
                {
                    break;
                }
                if (_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                + ((int)position - 1)] != _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                + ((int)position - 1)])
                {
                    if (_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                    + ((int)position - 1)] < _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                    + ((int)position - 1)])
                    {
                        returnCode = 1;
                    }
                    else
                    {
                        returnCode = 2;
                    }
                    break;
                }
                position -= 1;
            }
        }

        /// <summary>
        /// Plain byte comparison of the two fields over length bytes from the offset: 1 when the
        /// left sorts higher, 2 when it sorts lower, and returnCode untouched when they are equal.
        /// Most of the sign-handling helpers finish here.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_9(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leftBytes, (_MF_LCDATA.leftIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1)), _MF_LCDATA.rightBytes, (_MF_LCDATA.rightIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1)), (int)(_MF_LCDATA.fieldLength)) != 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.leftBytes, (_MF_LCDATA.leftIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1)), _MF_LCDATA.rightBytes, (_MF_LCDATA.rightIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1)), (int)(_MF_LCDATA.fieldLength)) > 0)
                {
                    returnCode = 1;
                }
                else
                {
                    returnCode = 2;
                }
            }
        }

        /// <summary>
        /// Type 228 (128 + 64 + 36). Copies both fields to 5552 and 5592 and compares them as
        /// floating-point values. Unequal values give 1 when the left is not greater than or equal
        /// to the right, and 2 otherwise.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_8(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_LCDATA.leftBytes
            , (_MF_LCDATA.leftIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1))
            , _MF_WSBLOCK
            , (5552)
            , (int)(_MF_LCDATA.fieldLength));
            Buffer.BlockCopy(
            _MF_LCDATA.rightBytes
            , (_MF_LCDATA.rightIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1))
            , _MF_WSBLOCK
            , (5592)
            , (int)(_MF_LCDATA.fieldLength));
            // A length of exactly 4 selects single precision; every other length is read as double
            // precision.
            if (_MF_LCDATA.fieldLength == (4))
            {
                if (BigDecimal.LoadSingle(_MF_WSBLOCK, 5552) != BigDecimal.LoadSingle(_MF_WSBLOCK, 5592))
                {
                    if (!(BigDecimal.LoadSingle(_MF_WSBLOCK, 5552) >= BigDecimal.LoadSingle(_MF_WSBLOCK, 5592)))
                    {
                        returnCode = 1;
                    }
                    else
                    {
                        returnCode = 2;
                    }
                }
            }
            else if (BigDecimal.LoadDouble(_MF_WSBLOCK, 5552) != BigDecimal.LoadDouble(_MF_WSBLOCK, 5592))
            {
                if (!(BigDecimal.LoadDouble(_MF_WSBLOCK, 5552) >= BigDecimal.LoadDouble(_MF_WSBLOCK, 5592)))
                {
                    returnCode = 1;
                }
                else
                {
                    returnCode = 2;
                }
            }
        }

        /// <summary>
        /// Scans the copy at 5592 backwards from its last byte and stops at the first byte outside
        /// 48 to 57 and outside 240 to 249. That byte and every byte before it are overwritten with
        /// 48, and the stopping byte remains at 5635 for the sign test. Example: bytes 45, 49, 50
        /// become 48, 49, 50 with 5635 = 45. If every byte is in range, nothing is overwritten and
        /// 5635 holds the first byte.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_16(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            position = _MF_LCDATA.fieldLength;
            while(true)
            {
                if (position == (0))
                {
                    break;
                }
                _MF_WSBLOCK[(5635)]
                = _MF_WSBLOCK[(5592)
                + ((int)position - 1)];
                if ((_MF_WSBLOCK[(5635)] < 48 || _MF_WSBLOCK[(5635)] > 57) && (_MF_WSBLOCK[(5635)] < 240 || _MF_WSBLOCK[(5635)] > 249))
                {
                    Alphanumeric.InitBlock(
                    _MF_WSBLOCK
                    , (5592)
                    , 48
                    , (int)(position));
                    break;
                }
                position -= 1;
            }
        }

        /// <summary>
        /// Compares the buffers at 5552 and 5592 over the field length: 1 when 5552 sorts higher, 2
        /// when it sorts lower, and unchanged when they are equal.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_17(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (5552), _MF_WSBLOCK, (5592), (int)(_MF_LCDATA.fieldLength)) != 0)
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, (5552), _MF_WSBLOCK, (5592), (int)(_MF_LCDATA.fieldLength)) > 0)
                {
                    returnCode = 1;
                }
                else
                {
                    returnCode = 2;
                }
            }
        }

        /// <summary>
        /// Type 196 (128 + 64 + 4). Reduces each field to its digits with _MF_PERFORM_61391_16 and
        /// keeps the byte that stopped the scan as its sign byte. A sign byte of 45 or 96 on only
        /// one side decides the answer directly. On both sides, the digit comparison is swapped by
        /// _MF_PERFORM_61391_13; on neither side, the digits are compared as they are.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_7(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_LCDATA.leftBytes
            , (_MF_LCDATA.leftIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1))
            , _MF_WSBLOCK
            , (5592)
            , (int)(_MF_LCDATA.fieldLength));
            _MF_PERFORM_61391_16(ref _MF_LCDATA);
            Buffer.BlockCopy(
            _MF_WSBLOCK
            , (5592)
            , _MF_WSBLOCK
            , (5552)
            , 36);
            // The right field's scan will overwrite 5635, so the left sign byte is saved at 5634
            // first.
            _MF_WSBLOCK[(5634)]
            = _MF_WSBLOCK[(5635)];
            Buffer.BlockCopy(
            _MF_LCDATA.rightBytes
            , (_MF_LCDATA.rightIndex + ((int)_MF_LCDATA.fieldOffset + 1 - 1))
            , _MF_WSBLOCK
            , (5592)
            , (int)(_MF_LCDATA.fieldLength));
            _MF_PERFORM_61391_16(ref _MF_LCDATA);
            if (_MF_WSBLOCK[(5634)] == 45 || _MF_WSBLOCK[(5634)] == 96)
            {
                if (_MF_WSBLOCK[(5635)] == 45 || _MF_WSBLOCK[(5635)] == 96)
                {
                    _MF_PERFORM_61391_17(ref _MF_LCDATA);
                    _MF_PERFORM_61391_13(ref _MF_LCDATA);
                }
                else
                {
                    returnCode = 1;
                }
            }
            else if (_MF_WSBLOCK[(5635)] == 45 || _MF_WSBLOCK[(5635)] == 96)
            {
                returnCode = 2;
            }
            else
            {
                _MF_PERFORM_61391_17(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Type 195 (128 + 64 + 3). The first byte of each field serves as its sign byte for
        /// _MF_PERFORM_61391_15.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_6(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[(5634)]
            = _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)_MF_LCDATA.fieldOffset + 1 - 1)];
            _MF_WSBLOCK[(5635)]
            = _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)_MF_LCDATA.fieldOffset + 1 - 1)];
            _MF_PERFORM_61391_15(ref _MF_LCDATA);
        }

        /// <summary>
        /// Type 194 (128 + 64 + 2). Points position at the first byte of each field as a 0-based
        /// index and runs the byte-adjusting comparison of _MF_PERFORM_61391_14 there.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_5(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            position = _MF_LCDATA.fieldOffset;
            _MF_PERFORM_61391_14(ref _MF_LCDATA);
        }

        /// <summary>
        /// Decides by the sign bytes at 5634 and 5635. A value of 45 or 96 on the left only gives
        /// 1, and on the right only gives 2. On both sides, the plain comparison is swapped; on
        /// neither, it stands. The comparison covers the whole fields, sign bytes included.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_15(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_WSBLOCK[(5634)] == 45 || _MF_WSBLOCK[(5634)] == 96)
            {
                if (_MF_WSBLOCK[(5635)] == 45 || _MF_WSBLOCK[(5635)] == 96)
                {
                    _MF_PERFORM_61391_9(ref _MF_LCDATA);
                    _MF_PERFORM_61391_13(ref _MF_LCDATA);
                }
                else
                {
                    returnCode = 1;
                }
            }
            else if (_MF_WSBLOCK[(5635)] == 45 || _MF_WSBLOCK[(5635)] == 96)
            {
                returnCode = 2;
            }
            else
            {
                _MF_PERFORM_61391_9(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Type 193 (128 + 64 + 1). Takes the last byte of each field as the sign byte and decides
        /// through _MF_PERFORM_61391_15.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_4(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_61391_12(ref _MF_LCDATA);
            _MF_PERFORM_61391_15(ref _MF_LCDATA);
        }

        /// <summary>
        /// Compares fields whose sign sits in the byte at 0-based index position. The original
        /// bytes go to 5634 and 5635, and the field bytes are rewritten: 123 or 125 become 48,
        /// values above 73 drop by 25, and 65 to 73 drop by 16, so 74 and 65 both become 49. The
        /// 256-byte table at 5640, indexed by the original byte, marks some values with 1, and
        /// those marks decide as in _MF_PERFORM_61391_15.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_14(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_WSBLOCK[(5634)]
            = _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position + 1 - 1)];
            _MF_WSBLOCK[(5635)]
            = _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position + 1 - 1)];
            if (!(_MF_WSBLOCK[(5634)] != 125 && _MF_WSBLOCK[(5634)] != 123))
            {
                _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                + ((int)position + 1 - 1)] = 48;
            }
            else
            {
                if (_MF_WSBLOCK[(5634)] > 73)
                {
                    _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                    + ((int)position + 1 - 1)] -= 25;
                }
                else if (_MF_WSBLOCK[(5634)] > 64)
                {
                    _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                    + ((int)position + 1 - 1)] -= 16;
                }
            }
            if (!(_MF_WSBLOCK[(5635)] != 125 && _MF_WSBLOCK[(5635)] != 123))
            {
                _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                + ((int)position + 1 - 1)] = 48;
            }
            else
            {
                if (_MF_WSBLOCK[(5635)] > 73)
                {
                    _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                    + ((int)position + 1 - 1)] -= 25;
                }
                else if (_MF_WSBLOCK[(5635)] > 64)
                {
                    _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                    + ((int)position + 1 - 1)] -= 16;
                }
            }
            // When both sides are marked, rewritten bytes above 160 keep their low nibble under a
            // high nibble of 13 (OR 208); for example, 0xF5 becomes 0xD5. The fields are then
            // compared and the answer swapped.
            if (_MF_WSBLOCK[(5640) + _MF_WSBLOCK[(5634)]] == 1)
            {
                if (_MF_WSBLOCK[(5640) + _MF_WSBLOCK[(5635)]] == 1)
                {
                    if (_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                    + ((int)position + 1 - 1)] > 160)
                    {
                        _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                       + ((int)position + 1 - 1)] = ((byte)(_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                       + ((int)position + 1 - 1)] & 15 | 208));
                    }
                    if (_MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                    + ((int)position + 1 - 1)] > 160)
                    {
                        _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                       + ((int)position + 1 - 1)] = ((byte)(_MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                       + ((int)position + 1 - 1)] & 15 | 208));
                    }
                    _MF_PERFORM_61391_9(ref _MF_LCDATA);
                    _MF_PERFORM_61391_13(ref _MF_LCDATA);
                }
                else
                {
                    returnCode = 1;
                }
            }
            else if (_MF_WSBLOCK[(5640) + _MF_WSBLOCK[(5635)]] == 1)
            {
                returnCode = 2;
            }
            else
            {
                // When neither side is marked, rewritten bytes above 160 get high nibble 15 (OR
                // 240) before the plain comparison; for example, 0xC3 becomes 0xF3.
                if (_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                + ((int)position + 1 - 1)] > 160)
                {
                    _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                   + ((int)position + 1 - 1)] = ((byte)(_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
                   + ((int)position + 1 - 1)] | 240));
                }
                if (_MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                + ((int)position + 1 - 1)] > 160)
                {
                    _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                   + ((int)position + 1 - 1)] = ((byte)(_MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                   + ((int)position + 1 - 1)] | 240));
                }
                _MF_PERFORM_61391_9(ref _MF_LCDATA);
            }
            // Restoring the bytes saved at 5634 and 5635 undoes the rewrite, so the caller's
            // buffers end unchanged even though the comparison ran on altered bytes.
            _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position + 1 - 1)] = ((byte)(_MF_WSBLOCK[(5634)]));
            _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position + 1 - 1)] = ((byte)(_MF_WSBLOCK[(5635)]));
        }

        /// <summary>
        /// Type 192 (128 + 64 + 0). The sign byte is the last one, at 0-based index offset + length
        /// - 1; for offset 0 and length 5, that is index 4.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_3(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            position = _MF_LCDATA.fieldOffset;
            position += _MF_LCDATA.fieldLength;
            position -= 1;
            _MF_PERFORM_61391_14(ref _MF_LCDATA);
        }

        /// <summary>
        /// Used for type 227 when the byte at 5632 is nonzero. The high bit (value 128 or more) of
        /// each field's last byte decides when the two differ: left clear with right set gives 2,
        /// and left set with right clear gives 1. Otherwise the bytes are compared from last to
        /// first by _MF_PERFORM_61391_10.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_2(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_61391_12(ref _MF_LCDATA);
            if (_MF_WSBLOCK[(5634)] < 128)
            {
                if (_MF_WSBLOCK[(5635)] < 128)
                {
                    _MF_PERFORM_61391_10(ref _MF_LCDATA);
                }
                else
                {
                    returnCode = 2;
                }
            }
            else if (_MF_WSBLOCK[(5635)] < 128)
            {
                returnCode = 1;
            }
            else
            {
                _MF_PERFORM_61391_10(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Swaps 1 and 2 in returnCode and leaves 0 alone. It runs after a plain comparison when
        /// both sides carry the same marked sign byte.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_13(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (returnCode)
            {
                case 1:
                    returnCode = 2;
                    break;
                case 2:
                    returnCode = 1;
                    break;
            }
        }

        /// <summary>
        /// Sets position to offset + length, the 1-based position of the last byte, and loads each
        /// field's last byte into 5634 and 5635. For offset 2 and length 3, position is 5 and the
        /// bytes at index 4 are read.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_12(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            position = _MF_LCDATA.fieldOffset;
            position += _MF_LCDATA.fieldLength;
            _MF_WSBLOCK[(5634)]
            = _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position - 1)];
            _MF_WSBLOCK[(5635)]
            = _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position - 1)];
        }

        /// <summary>
        /// Type 225 (128 + 64 + 33). Normalizes the low nibble of each field's last byte before
        /// comparing: 15 becomes 12, other odd values become 13, and even values become 12. For
        /// example, 0x3F becomes 0x3C, 0x3B becomes 0x3D, and 0x3A becomes 0x3C. A 13 on one side
        /// only decides at once (left gives 1, right gives 2), and 13 on both sides swaps the plain
        /// comparison. The original bytes are written back at the end.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_1(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            _MF_PERFORM_61391_12(ref _MF_LCDATA);
            savedLeftByte = _MF_WSBLOCK[(5634)];
            savedRightByte = _MF_WSBLOCK[(5635)];
            _MF_WSBLOCK[(5636)] = ((byte)(15));
            _MF_WSBLOCK[(5634)] = ((byte)(_MF_WSBLOCK[(5634)] & _MF_WSBLOCK[(5636)]));
            _MF_WSBLOCK[(5635)] = ((byte)(_MF_WSBLOCK[(5635)] & _MF_WSBLOCK[(5636)]));
            if (_MF_WSBLOCK[(5634)] == 15)
            {
                _MF_WSBLOCK[(5634)] = ((byte)(12));
            }
            else
            {
                _MF_WSBLOCK[(5636)] = ((byte)(1));
                _MF_WSBLOCK[(5634)] = ((byte)(_MF_WSBLOCK[(5634)] & _MF_WSBLOCK[(5636)]));
                if (_MF_WSBLOCK[(5634)] == 1)
                {
                    _MF_WSBLOCK[(5634)] = ((byte)(13));
                }
                else
                {
                    _MF_WSBLOCK[(5634)] = ((byte)(12));
                }
            }
            // The AND with 240 clears the low nibble before the OR, so only the normalized sign
            // nibble replaces it and the high nibble is kept.
            _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position - 1)] = ((byte)(240 & _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position - 1)]));
            _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position - 1)] = ((byte)(_MF_WSBLOCK[(5634)] | _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position - 1)]));
            if (_MF_WSBLOCK[(5635)] == 15)
            {
                _MF_WSBLOCK[(5635)] = ((byte)(12));
            }
            else
            {
                _MF_WSBLOCK[(5636)] = ((byte)(1));
                _MF_WSBLOCK[(5635)] = ((byte)(_MF_WSBLOCK[(5635)] & _MF_WSBLOCK[(5636)]));
                if (_MF_WSBLOCK[(5635)] == 1)
                {
                    _MF_WSBLOCK[(5635)] = ((byte)(13));
                }
                else
                {
                    _MF_WSBLOCK[(5635)] = ((byte)(12));
                }
            }
            _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position - 1)] = ((byte)(240 & _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position - 1)]));
            _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position - 1)] = ((byte)(_MF_WSBLOCK[(5635)] | _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position - 1)]));
            if (_MF_WSBLOCK[(5634)] == 13)
            {
                if (_MF_WSBLOCK[(5635)] == 13)
                {
                    _MF_PERFORM_61391_9(ref _MF_LCDATA);
                    _MF_PERFORM_61391_13(ref _MF_LCDATA);
                }
                else
                {
                    returnCode = 1;
                }
            }
            else if (_MF_WSBLOCK[(5635)] == 13)
            {
                returnCode = 2;
            }
            else
            {
                _MF_PERFORM_61391_9(ref _MF_LCDATA);
            }
            // Restores the saved last bytes, so the caller's buffers leave this method as they
            // entered it.
            _MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)position - 1)] = savedLeftByte;
            _MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)position - 1)] = savedRightByte;
        }

        /// <summary>
        /// Type 224, and type 227 when the byte at 5632 is zero. The high bit of each field's first
        /// byte decides when the two differ: left clear with right set gives 2, and left set with
        /// right clear gives 1. When the high bits match, the bytes are compared plainly.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_61391_0(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_LCDATA.leftBytes[_MF_LCDATA.leftIndex
            + ((int)_MF_LCDATA.fieldOffset + 1 - 1)] < 128)
            {
                if (_MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
                + ((int)_MF_LCDATA.fieldOffset + 1 - 1)] < 128)
                {
                    _MF_PERFORM_61391_9(ref _MF_LCDATA);
                }
                else
                {
                    returnCode = 2;
                }
            }
            else if (_MF_LCDATA.rightBytes[_MF_LCDATA.rightIndex
            + ((int)_MF_LCDATA.fieldOffset + 1 - 1)] < 128)
            {
                returnCode = 1;
            }
            else
            {
                _MF_PERFORM_61391_9(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Compares two fields of one type and length at a 0-based offset into LR_LEFT and
        /// LR_RIGHT. It returns 0 when they are equal and 1 or 2 otherwise, with the meaning of 1
        /// and 2 set by the chosen helper. Type bytes below 128 and unknown codes use a plain byte
        /// comparison. Types 192 and above choose sign-aware or floating-point comparisons, and 128
        /// to 191 add a back-to-front comparison and a masked comparison. Several helpers alter
        /// input bytes during the comparison and restore them before returning.
        /// </summary>
        [Callable]
        private int CompareFields(ref byte LR_FIELD_TYPE, ref uint LR_FIELD_LENGTH, ref uint LR_FIELD_OFFSET, Reference LR_LEFT, Reference LR_RIGHT)
        {
            _MF_LCTYPE_2 localData = default(_MF_LCTYPE_2);
            RunUnitThread _MF_Locale = default(RunUnitThread);
            try
            {
                _MF_Locale = Control.ProgramEnter(this);
                _MF_INITDAT_0000EFCF(ref localData);
                localData.leftBytes = LR_LEFT.Bytes;
                localData.leftIndex = LR_LEFT.Index;
                localData.rightBytes = LR_RIGHT.Bytes;
                localData.rightIndex = LR_RIGHT.Index;
                localData.fieldType = LR_FIELD_TYPE;
                localData.fieldLength = LR_FIELD_LENGTH;
                localData.fieldOffset = LR_FIELD_OFFSET;
                byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
                // compareType is reduced in place, so type 227 becomes 99 and then 35 before the
                // switch.
                compareType = localData.fieldType;
                // returnCode starts at 0, and the helpers leave it there for equal fields.
                returnCode = 0;
                if (compareType >= 128)
                {
                    compareType -= 128;
                    if (compareType >= 64)
                    {
                        compareType -= 64;
                        switch (compareType)
                        {
                            case 32:
                                _MF_PERFORM_61391_0(ref localData);
                                break;
                            case 33:
                                _MF_PERFORM_61391_1(ref localData);
                                break;
                            case 35:
                                // Stores the 16-bit value 1 at 5632 and then reads only the first
                                // byte. That byte is zero only when Comp5 places the low-order
                                // byte second, so the branch follows Comp5's byte order. The byte
                                // stays at 5632 for later calls of type 163.
                                Comp5.Store16bit(
                                (1)
                                , _MF_WSBLOCK
                                , (5632));
                                if (_MF_WSBLOCK[(5632)] == 0)
                                {
                                    _MF_PERFORM_61391_0(ref localData);
                                }
                                else
                                {
                                    _MF_PERFORM_61391_2(ref localData);
                                }
                                break;
                            case 0:
                                _MF_PERFORM_61391_3(ref localData);
                                break;
                            case 1:
                                _MF_PERFORM_61391_4(ref localData);
                                break;
                            case 2:
                                _MF_PERFORM_61391_5(ref localData);
                                break;
                            case 3:
                                _MF_PERFORM_61391_6(ref localData);
                                break;
                            case 4:
                                _MF_PERFORM_61391_7(ref localData);
                                break;
                            case 36:
                                _MF_PERFORM_61391_8(ref localData);
                                break;
                            default:
                                _MF_PERFORM_61391_9(ref localData);
                                break;
                        }
                    }
                    else
                    {
                        switch (compareType)
                        {
                            case 35:
                                // Reads the byte at 5632 that an earlier type-227 call left. If no
                                // such call has run since first initialization, it holds the fill
                                // byte 32 and the back-to-front comparison is used.
                                if (_MF_WSBLOCK[(5632)] == 0)
                                {
                                    _MF_PERFORM_61391_9(ref localData);
                                }
                                else
                                {
                                    _MF_PERFORM_61391_10(ref localData);
                                }
                                break;
                            case 40:
                                _MF_PERFORM_61391_11(ref localData);
                                break;
                            default:
                                _MF_PERFORM_61391_9(ref localData);
                                break;
                        }
                    }
                }
                else
                {
                    _MF_PERFORM_61391_9(ref localData);
                }
            }
            finally
            {
                Control.ProgramExit(_MF_Locale);
            }
            // The type, length and offset are passed back unchanged; copying them back is what
            // lets callers pass working-storage values by reference.
            LR_FIELD_TYPE = localData.fieldType;
            LR_FIELD_LENGTH = localData.fieldLength;
            LR_FIELD_OFFSET = localData.fieldOffset;
            return returnCode;
        }

        /// <summary>
        /// Prepares the CompareFields area once. It fills 5552 to 5895 with 32 and clears the
        /// shared cursors. It then builds the 256-entry table at 5640 from two zero runs and two
        /// literal slices (74 + 52 + 82 + 48 bytes), which _MF_PERFORM_61391_14 indexes by byte
        /// value.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_0000EFCF(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_2 == 0)
            {
                _MF_FIRST_TIME_2 = 1;
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (5552)
                , 32
                , 344);
                position = 0;
                compareType = 0;
                savedLeftByte = 0;
                savedRightByte = 0;
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (5640)
                , 0
                , 74);
                Alphanumeric.CopyBlock(
                _MF_WSBLOCK
                , (5714)
                , _MF_LITBLOCK
                , (54)
                , 52);
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (5766)
                , 0
                , 82);
                Alphanumeric.CopyBlock(
                _MF_WSBLOCK
                , (5848)
                , _MF_LITBLOCK
                , (106)
                , 48);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_2 = 0;
        /// <summary>
        /// Clearing the flag makes the next CompareFields call rebuild its area and its table.
        /// </summary>
        private void _MF_CANCEL2()
        {
            _MF_FIRST_TIME_2 = 0;
        }
        /// <summary>
        /// Finishes a widened date at the year position stored at 5904. If the output from that
        /// position is not entirely one literal byte, a literal byte is written just before the
        /// year in two cases: when the output is entirely a second literal byte, or when its two
        /// year digits sort above the two display digits at 5949. It then returns the year position
        /// through the struct.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_67143_4(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            {
                // Reads window bytes 2 and 3 as big-endian; 1950 gives 50, stored as two display
                // digits.
                int wide1 = 0;
                byte[] LDptr = _MF_LCDATA.windowBytes;
                {
                    int _Ptr = _MF_LCDATA.windowIndex + 2;
                    int _Last = _Ptr + 2;
                    do
                    {
                        wide1 = (wide1 << 8) + ((int)LDptr[_Ptr++]);
                    }while (_Ptr != _Last);
                }
                Display.Store32bitUU(
                ((uint)(wide1 % 100))
                , _MF_WSBLOCK
                , (5949)
                , 2);
            }
            int yearOffset = (int)Comp5.Load32bitU(_MF_WSBLOCK, 5904, 4);
            // The tail is checked over the field length from the descriptor, not over the 18-byte
            // output length.
            int fieldLength = (int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex + 4, 4);
            if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + yearOffset, _MF_LITBLOCK, (37), fieldLength, 1) != 0)
            {
                if (Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + yearOffset, _MF_LITBLOCK, (44), fieldLength, 1) == 0)
                {
                    Buffer.BlockCopy(
                    _MF_LITBLOCK
                    , 45
                    , _MF_LCDATA.outputBytes
                    , _MF_LCDATA.outputIndex + yearOffset - 1
                    , 1);
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.outputBytes, _MF_LCDATA.outputIndex + yearOffset, _MF_WSBLOCK, (5949), 2) > 0)
                {
                    Buffer.BlockCopy(
                    _MF_LITBLOCK
                    , 45
                    , _MF_LCDATA.outputBytes
                    , _MF_LCDATA.outputIndex + yearOffset - 1
                    , 1);
                }
            }
            _MF_LCDATA.yearPosition = Comp5.Load32bitU(_MF_WSBLOCK, 5904, 4);
        }

        /// <summary>
        /// Copies the 2-byte big-endian year at 5896 into the first two output bytes. For date
        /// types 169 to 173, this is the whole widened value.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_67143_2(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Buffer.BlockCopy(
            _MF_WSBLOCK
            , (5896)
            , _MF_LCDATA.outputBytes
            , (_MF_LCDATA.outputIndex)
            , 2);
        }

        /// <summary>
        /// Builds a two-digit year from two record bytes at the field's 1-based position. Each byte
        /// is ANDed with a literal mask byte, then the first is multiplied by 10 and the second
        /// added. The window is applied by _MF_PERFORM_67143_0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_67143_1(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            Alphanumeric.CopyBlock(
            _MF_WSBLOCK
            , (5898)
            , _MF_LITBLOCK
            , (154)
            , 2);
            for(int idx = 0, iEnd = 2; idx < iEnd; idx += (1))
            {
                _MF_WSBLOCK[5898+(idx)] = ((byte)(_MF_WSBLOCK[5898+(idx)] & _MF_LCDATA.recordBytes[_MF_LCDATA.recordIndex
                + ((int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex, 4) - 1) + idx]));
            }
            _MF_WSBLOCK[(5897)] = _MF_WSBLOCK[(5898)];
            _MF_WSBLOCK[(5897)] = ((byte)(_MF_WSBLOCK[(5897)] * 10));
            _MF_WSBLOCK[(5897)] = ((byte)(_MF_WSBLOCK[(5897)] + _MF_WSBLOCK[(5899)]));
            _MF_PERFORM_67143_0(ref _MF_LCDATA);
        }

        /// <summary>
        /// Widens the two-digit year in 5897 using the window. The window's first two bytes, read
        /// big-endian, are added to form a 2-byte big-endian sum at 5896 and 5897, and 100 more is
        /// added when the sum is below the window's second value. Example: window values 1900 and
        /// 1950 with year 45 give 1945, which is below 1950, so the result is 2045; year 60 gives
        /// 1960, which stays. _MF_PERFORM_67143_2 then writes the result.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_67143_0(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            // The high byte is cleared first, so the sum starts from the one-byte year alone.
            _MF_WSBLOCK[(5896)] = ((byte)(0));
            {
                int wide1 = 0;
                byte[] LDptr = _MF_LCDATA.windowBytes;
                {
                    int _Ptr = _MF_LCDATA.windowIndex;
                    int _Last = _Ptr + 2;
                    do
                    {
                        wide1 = (wide1 << 8) + ((int)LDptr[_Ptr++]);
                    }while (_Ptr != _Last);
                }
                {
                    long NumericDisplayLVal = ((_MF_WSBLOCK[(5896)] << 8) + _MF_WSBLOCK[(5897)]) + wide1;
                    _MF_WSBLOCK[(5897)] = ((byte)(NumericDisplayLVal));
                    _MF_WSBLOCK[(5896)] = ((byte)(NumericDisplayLVal >> 8));
                }
            }
            {
                int wide1 = 0;
                byte[] LDptr = _MF_LCDATA.windowBytes;
                {
                    int _Ptr = _MF_LCDATA.windowIndex + 2;
                    int _Last = _Ptr + 2;
                    do
                    {
                        wide1 = (wide1 << 8) + ((int)LDptr[_Ptr++]);
                    }while (_Ptr != _Last);
                }
                // The sum is compared as a big-endian number, so a result of 2045 is stored as
                // bytes 7 and 253.
                if (((_MF_WSBLOCK[(5896)] << 8) + _MF_WSBLOCK[(5897)]) < wide1)
                {
                    {
                        long NumericDisplayLVal = ((_MF_WSBLOCK[(5896)] << 8) + _MF_WSBLOCK[(5897)]) + 100;
                        _MF_WSBLOCK[(5897)] = ((byte)(NumericDisplayLVal));
                        _MF_WSBLOCK[(5896)] = ((byte)(NumericDisplayLVal >> 8));
                    }
                }
            }
            _MF_PERFORM_67143_2(ref _MF_LCDATA);
        }

        /// <summary>
        /// Chooses the extraction by the type byte at descriptor offset 8 and reads from the record
        /// at the descriptor's 1-based position. Any other type leaves the output as it was. It
        /// always returns true.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_67143_6(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            switch (_MF_LCDATA.fieldBytes[_MF_LCDATA.fieldIndex + 8])
            {
                case 169:
                    // Type 169 reads two bytes. The first is masked with a literal byte, and the
                    // second keeps only its high nibble (value / 16). The year is then first * 10
                    // + second.
                    Buffer.BlockCopy(
                    _MF_LCDATA.recordBytes
                    , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex, 4) - 1))
                    , _MF_WSBLOCK
                    , (5898)
                    , 2);
                    _MF_WSBLOCK[(5898)] = ((byte)(_MF_WSBLOCK[(5898)] & _MF_LITBLOCK[156]));
                    _MF_WSBLOCK[(5899)] = ((byte)(_MF_WSBLOCK[(5899)] / 16));
                    _MF_WSBLOCK[(5897)] = _MF_WSBLOCK[(5898)];
                    _MF_WSBLOCK[(5897)] = ((byte)(_MF_WSBLOCK[(5897)] * 10));
                    _MF_WSBLOCK[(5897)] = ((byte)(_MF_WSBLOCK[(5897)] + _MF_WSBLOCK[(5899)]));
                    _MF_PERFORM_67143_0(ref _MF_LCDATA);
                    break;
                case 170:
                    // Type 170 reads one byte and splits it into nibbles to form high * 10 + low;
                    // 0x47 gives 4 * 10 + 7 = 47.
                    _MF_WSBLOCK[(5898)] = _MF_LCDATA.recordBytes[_MF_LCDATA.recordIndex
                   + ((int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex, 4) - 1)];
                    _MF_WSBLOCK[(5899)] = _MF_WSBLOCK[(5898)];
                    _MF_WSBLOCK[(5898)] = ((byte)(_MF_WSBLOCK[(5898)] / 16));
                    _MF_WSBLOCK[(5897)] = _MF_WSBLOCK[(5898)];
                    _MF_WSBLOCK[(5897)] = ((byte)(_MF_WSBLOCK[(5897)] * 10));
                    _MF_WSBLOCK[(5898)] = ((byte)(_MF_WSBLOCK[(5898)] * 16));
                    _MF_WSBLOCK[(5899)] = ((byte)(_MF_WSBLOCK[(5899)] - _MF_WSBLOCK[(5898)]));
                    _MF_WSBLOCK[(5897)] = ((byte)(_MF_WSBLOCK[(5897)] + _MF_WSBLOCK[(5899)]));
                    _MF_PERFORM_67143_0(ref _MF_LCDATA);
                    break;
                case 171:
                    _MF_PERFORM_67143_1(ref _MF_LCDATA);
                    break;
                case 172:
                    // Type 172 uses the record byte itself as the two-digit year value.
                    _MF_WSBLOCK[(5897)] = _MF_LCDATA.recordBytes[_MF_LCDATA.recordIndex
                   + ((int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex, 4) - 1)];
                    _MF_PERFORM_67143_0(ref _MF_LCDATA);
                    break;
                case 173:
                    // Type 173 reads two bytes. A first byte of 0 or 255 copies both unchanged. A
                    // first byte of 32 or 64 is replaced with 1 before copying. Any other value is
                    // treated as masked digits through _MF_PERFORM_67143_1.
                    Buffer.BlockCopy(
                    _MF_LCDATA.recordBytes
                    , (_MF_LCDATA.recordIndex + ((int)Comp5.Load32bitU(_MF_LCDATA.fieldBytes, _MF_LCDATA.fieldIndex, 4) - 1))
                    , _MF_WSBLOCK
                    , (5896)
                    , 2);
                    switch (_MF_WSBLOCK[(5896)])
                    {
                        case 0:
                        case 255:
                            _MF_PERFORM_67143_2(ref _MF_LCDATA);
                            break;
                        case 32:
                        case 64:
                            _MF_WSBLOCK[(5896)] = ((byte)(1));
                            _MF_PERFORM_67143_2(ref _MF_LCDATA);
                            break;
                        default:
                            _MF_PERFORM_67143_1(ref _MF_LCDATA);
                            break;
                    }
                    break;
                case 174:
                case 175:
                case 176:
                    // For types 174 to 176, _MF_PERFORM_67143_3 leaves an 18-byte result at 5929,
                    // which is copied out whole before the year check.
                    _MF_PERFORM_67143_3(ref _MF_LCDATA);
                    Buffer.BlockCopy(
                    _MF_WSBLOCK
                    , (5916 + 13)
                    , _MF_LCDATA.outputBytes
                    , (_MF_LCDATA.outputIndex)
                    , 18);
                    _MF_PERFORM_67143_4(ref _MF_LCDATA);
                    break;
                case 177:
                case 178:
                case 179:
                    _MF_PERFORM_67143_3(ref _MF_LCDATA);
                    // For types 177 to 179, the output is filled from an 18-byte literal. The 2
                    // bytes at 5945 go to the year position, and the length at 5908, less 2, is
                    // copied right after them from 5916 + 13 + year position. Example: year
                    // position 4 and length 8 copy 6 bytes from 5933 to output offsets 6 to 11.
                    Comp5.Store32bit(
                    ((int)Comp5.Load32bitU(_MF_WSBLOCK, 5908, 4) - 2)
                    , _MF_WSBLOCK
                    , (5908));
                    Alphanumeric.CopyBlock(
                    _MF_LCDATA.outputBytes
                    , (_MF_LCDATA.outputIndex)
                    , _MF_LITBLOCK
                    , (157)
                    , 18);
                    Comp5.Store32bit(
                    (13 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 5904, 4))
                    , _MF_WSBLOCK
                    , (5912));
                    Buffer.BlockCopy(
                    _MF_WSBLOCK
                    , (5916)+((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5912, 4) + 1 - 1))
                    , _MF_LCDATA.outputBytes
                    , (_MF_LCDATA.outputIndex)+((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5904, 4) + 3 - 1))
                    , (int)(Comp5.Load32bitU(_MF_WSBLOCK, 5908, 4)));
                    Buffer.BlockCopy(
                    _MF_WSBLOCK
                    , (5916 + 29)
                    , _MF_LCDATA.outputBytes
                    , (_MF_LCDATA.outputIndex)+((int)(Comp5.Load32bitU(_MF_WSBLOCK, 5904, 4) + 1 - 1))
                    , 2);
                    _MF_PERFORM_67143_4(ref _MF_LCDATA);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Widens the year in the record field described by LR_FIELD (4-byte position, 4-byte
        /// length, type byte at offset 8) into LR_OUTPUT. LR_CENTURY_WINDOW is read as two
        /// big-endian 16-bit values. LR_YEAR_POSITION comes back updated for types 174 to 179 and
        /// unchanged otherwise. The return value is returnCode, which this method does not set.
        /// </summary>
        [Callable]
        private int ExpandYear(Reference LR_FIELD, Reference LR_RECORD, Reference LR_OUTPUT, Reference LR_CENTURY_WINDOW, ref uint LR_YEAR_POSITION)
        {
            _MF_LCTYPE_3 localData = default(_MF_LCTYPE_3);
            RunUnitThread _MF_Locale = default(RunUnitThread);
            try
            {
                _MF_Locale = Control.ProgramEnter(this);
                _MF_INITDAT_00010647(ref localData);
                localData.fieldBytes = LR_FIELD.Bytes;
                localData.fieldIndex = LR_FIELD.Index;
                localData.outputBytes = LR_OUTPUT.Bytes;
                localData.outputIndex = LR_OUTPUT.Index;
                localData.recordBytes = LR_RECORD.Bytes;
                localData.recordIndex = LR_RECORD.Index;
                localData.windowBytes = LR_CENTURY_WINDOW.Bytes;
                localData.windowIndex = LR_CENTURY_WINDOW.Index;
                localData.yearPosition = LR_YEAR_POSITION;
                _MF_PERFORM_67143_6(ref localData);
            }
            finally
            {
                Control.ProgramExit(_MF_Locale);
            }
            // The year position is the only value copied back; the widened date has already been
            // written through LR_OUTPUT.
            LR_YEAR_POSITION = localData.yearPosition;
            return returnCode;
        }

        /// <summary>
        /// Prepares the ExpandYear area once: 5896 to 5951 are filled with 32, and then the three
        /// 4-byte values at 5904, 5908 and 5912 are zeroed.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_00010647(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_3 == 0)
            {
                _MF_FIRST_TIME_3 = 1;
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (5896)
                , 32
                , 56);
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (5904)
                , 0
                , 12);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _MF_FIRST_TIME_3 = 0;
        /// <summary>
        /// Clearing the flag makes the next ExpandYear call prepare its area again.
        /// </summary>
        private void _MF_CANCEL3()
        {
            _MF_FIRST_TIME_3 = 0;
        }
        /// <summary>
        /// Prepares agy's area once. Bytes 0 to 5551 are filled with 32, the 256-byte table at 256
        /// is copied from the literal block, the year position at 5128 is zeroed, and returnCode is
        /// cleared. Later calls reuse whatever earlier calls left, including the result byte at
        /// 5096.
        /// </summary>
        [SpecialName]
        private void _MF_INITDAT_0000015A(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
            if (_MF_FIRST_TIME_1 == 0)
            {
                _MF_FIRST_TIME_1 = 1;
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , 0
                , 32
                , 5552);
                Alphanumeric.CopyBlock(
                _MF_WSBLOCK
                , (256)
                , _MF_LITBLOCK
                , (175)
                , (256));
                falseValue = 0;
                trueValue = 1;
                Alphanumeric.InitBlock(
                _MF_WSBLOCK
                , (5128)
                , 0
                , 4);
                reservedHalfword = 0;
                reservedFlag = 0;
                returnCode = 0;
            }
        }

        /// <summary>
        /// Resets all three first-time flags so each area is prepared again on next use. This
        /// happens only when agy's area has been prepared; otherwise the CompareFields and
        /// ExpandYear flags stay as they are.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (_MF_FIRST_TIME_1 != 0)
            {
                _MF_CANCEL2();
                _MF_CANCEL3();
                _MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates the 5952-byte working storage. Each area is filled by its own first-time
        /// routine on first use.
        /// </summary>
        public MFJS1050()
        {
            _MF_FIRST_TIME_1 = 0;
            _MF_FIRST_TIME_2 = 0;
            _MF_FIRST_TIME_3 = 0;
            _MF_WSBLOCK = new byte[5952];
        }

        /// <summary>
        /// Per-call state of agy, passed by reference through the helpers. Each byte-array and
        /// index pair addresses caller memory: the condition tree, the record, the 4-byte
        /// comparison data and the control bytes. convertBytes and convertIndex are set just before
        /// each conversion call.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] conditionBytes;
            public int conditionIndex;
            public byte[] recordBytes;
            public int recordIndex;
            /// <summary>
            /// Starts as the caller's return code and receives the final 1 or 0.
            /// </summary>
            public byte result;
            public byte ebcdicFlag;
            public byte[] windowBytes;
            public int windowIndex;
            public byte convertFlag;
            public byte[] convertBytes;
            public int convertIndex;
            /// <summary>
            /// Record length from LR_FIELD_SIZE, compared against 1-based field positions.
            /// </summary>
            public uint recordLength;
            /// <summary>
            /// Control block. Byte 0 equal to 1 suppresses messages, and byte 1 equal to 1 enables
            /// span recording. Bytes 2 to 9 hold a big-endian start position, bytes 10 to 17 and 18
            /// to 25 hold the span start and end, and byte 26 is a flag.
            /// </summary>
            public byte[] controlBytes;
            public int controlIndex;
        }
        /// <summary>
        /// Arguments of one CompareFields call. fieldOffset is a 0-based displacement applied to
        /// both byte arrays.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_2
        {
            public byte fieldType;
            public uint fieldLength;
            public uint fieldOffset;
            public byte[] leftBytes;
            public int leftIndex;
            public byte[] rightBytes;
            public int rightIndex;
        }
        /// <summary>
        /// Arguments of one ExpandYear call. fieldBytes points at a descriptor (position, length,
        /// type), and windowBytes points at two big-endian 16-bit values.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct _MF_LCTYPE_3
        {
            public byte[] fieldBytes;
            public int fieldIndex;
            public byte[] outputBytes;
            public int outputIndex;
            public byte[] recordBytes;
            public int recordIndex;
            public uint yearPosition;
            public byte[] windowBytes;
            public int windowIndex;
        }
    }
}
