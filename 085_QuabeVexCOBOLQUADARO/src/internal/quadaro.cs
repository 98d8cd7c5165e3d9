/*
 * Runs per-test work for a callable program over three named external byte areas: a test-results
 * area of per-test entries 77336 bytes apart, a globals area and an NLS area. Each public entry
 * point enters the run unit, allocates a 13888-byte local block and binds the external areas
 * through _MF_INITDAT_0014E879. It then passes the local state by ref to one perform method and
 * returns whatever ends up in _MF_RETTEMP. The perform methods walk the test numbers kept in the
 * results header, choose a runner program for each test, write state and result bytes into
 * entries, rename output files and assemble names with AppendBlock. Single-byte predicates read
 * character codes from these areas, and every per-test field is located through TestEntryOffset.
 */
using global::System;
using global::System.Diagnostics;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [global::QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    [global::QuabeVex.COBOL.Info.Callable()]
    [global::QuabeVex.COBOL.Info.Charset("ASCII")]
    public partial class quadaro : global::QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Zero until _MF_INITDAT_0014E879 first runs. While it is zero, the next entry refills
        /// working storage and resets the instance counters. _MF_CANCEL sets it back to zero so
        /// that this happens again.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _MF_FIRST_TIME_1;
        /// <summary>
        /// The 66440-byte working storage, created in the constructor. Bytes 0 to 15 hold the two
        /// 64-bit procedure-pointer handles that _MF_PERFORM_1370233_24 compares, and byte 96 is
        /// read by IsWorkFlagSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private byte[] _MF_WSBLOCK;
        /// <summary>
        /// Read-only literal bytes shared by all instances. Methods copy from fixed offsets in it,
        /// and where a literal is passed to another program it is first copied into a fresh array.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly byte[] _MF_LITBLOCK;
        private int workValue1;
        private int workValue2;
        /// <summary>
        /// Loop counter shared by _MF_PERFORM_1370233_12, _11 and _1. It is an instance field, so
        /// it keeps its last value after a loop ends, and each loop sets it again before it starts.
        /// </summary>
        private ulong testIndex;
        private uint workValue3;
        private int workValue4;
        private int workValue5;
        /// <summary>
        /// Status of the latest runtime or subprogram call. Every call overwrites it, so a later
        /// test of it sees only the most recent call, not earlier ones in the same method.
        /// </summary>
        internal long returnCode;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::QuabeVex.COBOL.Program.ObjectControl _MF_control;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_30;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_31;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_32;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_33;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_34;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_35;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_36;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_37;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_38;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_39;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_40;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_41;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_42;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_43;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_44;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_45;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_46;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_47;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_48;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_49;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_50;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_51;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_52;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_53;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_54;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_55;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_56;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_57;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_58;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_59;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_60;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_61;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_62;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_63;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_64;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_65;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_66;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_67;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_68;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_69;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_70;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_71;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected internal global::QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_72;
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual global::QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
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

        /// <summary>
        /// Turns a field offset inside entry 0 plus a zero-based entry index into an absolute
        /// offset, with entries 77336 bytes apart. Example: field offset 8571 and index 2 give 8571
        /// + 2 × 77336 = 163243. Callers pass a 1-based test number minus one, so a test number of
        /// 0 or above 1024 throws here before any byte is read or written.
        /// </summary>
        private static int TestEntryOffset(int fieldOffset, int index)
        {
            // Only the index is checked, against 0 to 1023; fieldOffset is used as given.
            if (index >= 1024 || index < 0) {
                throw new global::QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            // The arithmetic is int; the largest index gives 1023 × 77336 = 79114728, which is
            // well inside int range.
            return fieldOffset + (index * 77336);
        }

        /// <summary>
        /// Copies up to length bytes from source to target, starting at targetOffset + position,
        /// and advances position by the number copied, stopping at capacity. Example: capacity 255,
        /// position 250 and length 10 copy 5 bytes and leave position at 255; any later call at
        /// that position copies nothing. Chained calls share one position, which is how the name
        /// builders concatenate their parts.
        /// </summary>
        private static void AppendBlock(byte[] target, int targetOffset, int capacity, ref int position, byte[] source, int sourceOffset, int length)
        {
            // Room left in the target; this is 0 once position has reached capacity.
            var count = capacity - position;
            // Takes the smaller of the remaining room and the requested length, so the source is
            // truncated rather than overrunning the field.
            if (length < count)
            {
                count = length;
            }

            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(target, targetOffset + position, source, sourceOffset, count);
            // Advances by the bytes actually copied, not by the requested length, so a position
            // that starts within capacity never passes it.
            position = count + position;
        }

        /// <summary>
        /// Builds a program name from a prefix held in the results area, the caller's program name
        /// and a literal suffix. It resolves that name to a procedure-pointer handle and compares
        /// it with the handle of a fixed 22-byte literal name. If Compare64 reports true, it
        /// rebuilds the name with a one-byte literal suffix and resolves again. _MF_RETTEMP ends as
        /// 173 when the final comparison is still true and 0 otherwise; the method itself returns
        /// true in every case.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool _MF_PERFORM_1370233_24(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Both Compare64 checks are matched against this value.
            bool expected = true;
            var workStorage = this._MF_WSBLOCK;
            // Slot 0 is zeroed first. If building or resolving throws before slot 0 is written,
            // the final comparison uses 0 against the reference handle.
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(0L, workStorage, 0);
            // The 22-byte literal is moved into a 40-byte field, and those 40 bytes become the
            // string that is resolved. Its handle goes to slot 8 as the reference value for both
            // comparisons.
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(quadaro._MF_LITBLOCK, 0, _MF_LCDATA._MF_LCBLOCK, 9488, 22, 40);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle(global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 9488, 40, this), this), workStorage, 8);
            // Exceptions from building or resolving are caught and discarded, so a failed resolve
            // never reaches the caller. The outcome depends only on the comparison after this
            // block.
            try
            {
                // Blanks the 255-byte name buffer so that bytes past the assembled name are spaces
                // when the buffer is turned into a string.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 13632, (byte)32, 255);
                // Length of the prefix text: a 32-bit value stored just after the 255 prefix bytes
                // that start at results offset 5872 (5872 + 255 = 6127).
                var prefixLength = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 6127, 4);
                var nameLength = (int)_MF_LCDATA.programNameLength;
                var position = 0;
                // Prefix, then program name, then the 5-byte literal. Each part is truncated so
                // the whole name never exceeds 255 bytes.
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 13632, 255, ref position, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 5872, prefixLength);
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 13632, 255, ref position, _MF_LCDATA.programNameBytes, _MF_LCDATA.programNameOffset, nameLength);
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 13632, 255, ref position, quadaro._MF_LITBLOCK, 22, 5);
                // Resolves the full 255-byte buffer and stores the handle in slot 0, where both
                // later checks read it.
                global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle(global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 13632, 255, this), this), workStorage, 0);
                // When the assembled name's handle compares true against the reference handle, the
                // name is built again with a different suffix.
                if (global::QuabeVex.COBOL.Program.ProcedurePointer.Compare64((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workStorage, 0, 8), (long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workStorage, 8, 8), this) == expected)
                {
                    // The second attempt repeats the prefix and name steps from scratch with a
                    // fresh position, so nothing from the first suffix remains.
                    global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 13632, (byte)32, 255);
                    prefixLength = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 6127, 4);
                    nameLength = (int)_MF_LCDATA.programNameLength;
                    position = 0;
                    quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 13632, 255, ref position, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 5872, prefixLength);
                    quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 13632, 255, ref position, _MF_LCDATA.programNameBytes, _MF_LCDATA.programNameOffset, nameLength);
                    // The one-byte suffix is written only if there is room. Position is not
                    // advanced afterwards because nothing follows it.
                    if (255 > position)
                    {
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 13632 + position, quadaro._MF_LITBLOCK, 27, 1);
                    }

                    // Replaces slot 0 with the second handle, which the check after the try block
                    // then compares.
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit(global::QuabeVex.COBOL.Program.ProcedurePointer.GetProcedurePointer64Handle(global::QuabeVex.COBOL.Program.Helper.MoveAlphaToString(_MF_LCDATA._MF_LCBLOCK, 13632, 255, this), this), workStorage, 0);
                }
            }
            catch (global::System.Exception)
            {
            }

            // Slot 0 holds the last handle stored, or 0 if resolving threw first; slot 8 is the
            // reference handle.
            if (global::QuabeVex.COBOL.Program.ProcedurePointer.Compare64((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workStorage, 0, 8), (long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(workStorage, 8, 8), this) == expected)
            {
                // This value comes back to the caller through quadaro_preload's return value.
                _MF_LCDATA._MF_RETTEMP = 173;
            }
            else
            {
                _MF_LCDATA._MF_RETTEMP = 0;
            }

            return true;
        }

        /// <summary>
        /// When the length-prefixed text at local 10553 contains at least one space byte (32),
        /// wraps it between two copies of the one-byte literal at offset 28; text with no space is
        /// left as it is. The field is a 2-byte length, high byte first at 10553, followed by 1024
        /// text bytes at 10555. The wrapped copy is built in the 12608 buffer, the stored length
        /// grows by 3, and the copy replaces the text.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_21(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Ends as the 1-based position of the last space found; only whether it is nonzero is
            // used afterwards.
            _MF_LCDATA.lastSpaceIndex = 0;
            _MF_LCDATA.scanIndex = 1;
            // Scans positions 1 through the stored length inclusive; a length of 0 skips the loop
            // and leaves lastSpaceIndex at 0. Example: a text "ab cd" with length 5 leaves
            // lastSpaceIndex at 3.
            while (!(_MF_LCDATA.scanIndex > (uint)((_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554])))
            {
                // scanIndex is 1-based, hence the minus one when indexing the text.
                if (_MF_LCDATA._MF_LCBLOCK[10555 + ((int)_MF_LCDATA.scanIndex - 1)] == 32)
                {
                    _MF_LCDATA.lastSpaceIndex = _MF_LCDATA.scanIndex;
                }

                _MF_LCDATA.scanIndex = _MF_LCDATA.scanIndex + 1;
            }

            if (_MF_LCDATA.lastSpaceIndex != 0)
            {
                var pathLength = (_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554];
                var position = 0;
                // Writes the opening literal byte at position 0 of the 12608 buffer, so the text
                // is appended after it.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12608 + position, quadaro._MF_LITBLOCK, 28, 1);
                position = 1 + position;
                // The text is truncated to the 1023 bytes left after the opening byte. With a full
                // 1024-byte text, the room check below then skips the closing byte.
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 12608, 1024, ref position, _MF_LCDATA._MF_LCBLOCK, 10555, pathLength);
                if (1024 > position)
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12608 + position, quadaro._MF_LITBLOCK, 28, 1);
                }

                // Example: a stored length of 10 becomes 13. The sum is cast to ushort and written
                // back into the same two bytes, which are read high byte first.
                global::QuabeVex.COBOL.Program.CompX.Store16bit((short)(ushort)((_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554] + 3), _MF_LCDATA._MF_LCBLOCK, 10553);
                // Clears the text before copying back, so bytes past the new length are spaces.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 10555, (byte)32, 1024);
                var quotedLength = (_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554];
                // Copies the new length's worth of bytes from the 12608 buffer into the text
                // field, limited to 1024.
                global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12608, _MF_LCDATA._MF_LCBLOCK, 10555, quotedLength, 1024);
            }
        }

        /// <summary>
        /// Calls CBL_LOCATE_FILE to resolve the 1024-byte name at local 9528 into the
        /// length-prefixed field at 10553, with flag byte 10552 set to 1 and two more bytes passed
        /// at 11579 and 11580. When the call returns 0 and the result starts with neither a
        /// backslash nor a slash and has no colon as its second byte, the directory bytes at 11584
        /// and a one-byte literal are put in front of the result. The stored length is then updated
        /// to cover them.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_20(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Seeds the 2-byte length field from a literal before the call fills the field.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 10553, quadaro._MF_LITBLOCK, 29, 2);
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 10555, (byte)32, 1024);
            _MF_LCDATA._MF_LCBLOCK[10552] = (byte)1;
            // The output reference spans 1026 bytes: the 2-byte length at 10553 and the 1024-byte
            // text at 10555.
            this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_LOCATE_FILE(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 9528, 1024, -1744830464), ref _MF_LCDATA._MF_LCBLOCK[10552], new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 10553, 1026, -1744830464), ref _MF_LCDATA._MF_LCBLOCK[11579], ref _MF_LCDATA._MF_LCBLOCK[11580]);
            // In ASCII, 92, 47 and 58 are backslash, slash and colon. A nonzero return code, a
            // result starting with either slash, or a colon in the second byte leaves the located
            // name unchanged.
            if ((0L == this.returnCode && (_MF_LCDATA._MF_LCBLOCK[10555] != 92 && _MF_LCDATA._MF_LCBLOCK[10555] != 47 && _MF_LCDATA._MF_LCBLOCK[10555 + 1] != 58)))
            {
                // Runs first because directoryLength and the bytes at 11584 are read after it
                // returns.
                this._MF_PERFORM_1370233_16(ref _MF_LCDATA);
                // Blanks the assembly buffer, because all 1024 bytes are later copied back,
                // including any past the built name.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 12608, (byte)32, 1024);
                var directoryLength = _MF_LCDATA.directoryLength;
                // Captured before the field is rewritten, since the located text goes after the
                // directory.
                var pathLength = (_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554];
                var position = 0;
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 12608, 1024, ref position, _MF_LCDATA._MF_LCBLOCK, 11584, directoryLength);
                // The literal byte and the located text are added only if the directory bytes
                // leave room. A directory that fills all 1024 bytes leaves the directory alone.
                if (1024 > position)
                {
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12608 + position, quadaro._MF_LITBLOCK, 31, 1);
                    position = 1 + position;
                    quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 12608, 1024, ref position, _MF_LCDATA._MF_LCBLOCK, 10555, pathLength);
                    if (1024 > position)
                    {
                        // The trailing literal byte from offset 27 goes after the text but is not
                        // counted in the new length.
                        global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 12608 + position, quadaro._MF_LITBLOCK, 27, 1);
                    }
                }

                // Copies the whole 1024-byte buffer over the text field, not just the part in use.
                global::System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 12608, _MF_LCDATA._MF_LCBLOCK, 10555, 1024);
                // Example: a located length of 8 with directoryLength 12 becomes 20 here and 21 on
                // the next line, covering the directory, one literal byte and the text.
                global::QuabeVex.COBOL.Program.CompX.Store16bit((short)(ushort)((_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554] + _MF_LCDATA.directoryLength), _MF_LCDATA._MF_LCBLOCK, 10553);
                global::QuabeVex.COBOL.Program.CompX.Store16bit((short)(ushort)((_MF_LCDATA._MF_LCBLOCK[10553] << 8) + _MF_LCDATA._MF_LCBLOCK[10554] + 1), _MF_LCDATA._MF_LCBLOCK, 10553);
            }
        }

        /// <summary>
        /// Passes five text fields of the current test's entry, one at a time, to
        /// _MF_PERFORM_1370233_19 through the 1024-byte field at local 9528. Before each field it
        /// sets tag byte 1394 to '1', '2', 'S', 'W' and then 'C' (ASCII 49, 50, 83, 87 and 67). The
        /// first three fields carry their length in a 32-bit value; the last two are moved as fixed
        /// 255-byte fields. testNumber must be 1 to 1024, or TestEntryOffset throws.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_18(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Cleared once, before the first field. The area is not cleared again between the five
            // calls; only tag byte 1394 inside it changes.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 1296, (byte)32, 4096);
            _MF_LCDATA._MF_LCBLOCK[1394] = 49;
            // The field is blanked before each move, so a shorter value leaves none of the
            // previous value's bytes behind.
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 9528, (byte)32, 1024);
            // Text starts at entry offset 8837, and its length is the signed 32-bit value at 9092,
            // which is 8837 + 255.
            var sourceOffset = quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8837, (int)_MF_LCDATA.testNumber - 1);
            var length = global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 9092, (int)_MF_LCDATA.testNumber - 1), 4);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, sourceOffset, _MF_LCDATA._MF_LCBLOCK, 9528, length, 1024);
            this._MF_PERFORM_1370233_19(ref _MF_LCDATA);
            _MF_LCDATA._MF_LCBLOCK[1394] = 50;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 9528, (byte)32, 1024);
            // Second field: text at 9096, length at 9351, which is 9096 + 255.
            sourceOffset = quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 9096, (int)_MF_LCDATA.testNumber - 1);
            length = global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 9351, (int)_MF_LCDATA.testNumber - 1), 4);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, sourceOffset, _MF_LCDATA._MF_LCBLOCK, 9528, length, 1024);
            this._MF_PERFORM_1370233_19(ref _MF_LCDATA);
            _MF_LCDATA._MF_LCBLOCK[1394] = 83;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 9528, (byte)32, 1024);
            // Third field: text at 9355, length at 9610, which is 9355 + 255.
            sourceOffset = quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 9355, (int)_MF_LCDATA.testNumber - 1);
            length = global::QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 9610, (int)_MF_LCDATA.testNumber - 1), 4);
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, sourceOffset, _MF_LCDATA._MF_LCBLOCK, 9528, length, 1024);
            this._MF_PERFORM_1370233_19(ref _MF_LCDATA);
            _MF_LCDATA._MF_LCBLOCK[1394] = 87;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 9528, (byte)32, 1024);
            // A fixed 255 bytes from entry offset 84574, where _MF_PERFORM_1370233_13 stores the
            // new name after a successful rename.
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 84574, (int)_MF_LCDATA.testNumber - 1), _MF_LCDATA._MF_LCBLOCK, 9528, 255, 1024);
            this._MF_PERFORM_1370233_19(ref _MF_LCDATA);
            _MF_LCDATA._MF_LCBLOCK[1394] = 67;
            global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 9528, (byte)32, 1024);
            // A fixed 255 bytes from entry offset 84829, where _MF_PERFORM_1370233_14 stores the
            // new name after a successful rename.
            global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 84829, (int)_MF_LCDATA.testNumber - 1), _MF_LCDATA._MF_LCBLOCK, 9528, 255, 1024);
            this._MF_PERFORM_1370233_19(ref _MF_LCDATA);
        }

        /// <summary>
        /// Updates the state byte (entry offset 8571) and result byte (8572) of the test given by
        /// testNumber, based on two per-test flags at 85206 and 85207. The branches are checked in
        /// order, so a test with flag 85207 and result '4' takes the first branch even if flag
        /// 85206 is also set. A test that matches no branch is left unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_17(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            var index = (int)_MF_LCDATA.testNumber - 1;
            // Flag 85207 with result '4' (52): state and result both become '2' (50).
            if ((this.IsTestFlag85207Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index) && this.IsTestResult4(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index)))
            {
                _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8571, index)] = 50;
                _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8572, index)] = 50;
            }
            else if ((this.IsTestFlag85206Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index) && this.IsTestState3(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index)))
            {
                // Flag 85206 with state '3' (51): state becomes '2' and a 4-byte literal is
                // written at entry offset 84241.
                _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8571, index)] = 50;
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 84241, index), quadaro._MF_LITBLOCK, 40, 4);
            }
            else if ((this.IsTestFlag85206Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index) || this.IsTestFlag85207Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index)))
            {
                // Reached when either flag is set but neither earlier branch matched. Only state
                // '2' is acted on: it becomes '3' and an assertion failure is reported.
                if (this.IsTestState2(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index))
                {
                    _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8571, index)] = 51;
                    // The message program is loaded on first use and cached in _MF_CIPTR_13 for
                    // later calls.
                    var messageProgram = this._MF_CIPTR_13;
                    if (messageProgram == null)
                    {
                        this._MF_CIPTR_13 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_api_msg).TypeHandle, this);
                        messageProgram = this._MF_CIPTR_13;
                    }

                    var messages = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro_api_msg)messageProgram;
                    // The 42-byte literal is copied into a new array, so the called program gets
                    // its own buffer and nothing it writes reaches _MF_LITBLOCK.
                    var message = new byte[42];
                    global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(message, 0, quadaro._MF_LITBLOCK, 44, 42);
                    this.returnCode = messages.MFU_ASSERT_FAIL_Z(new global::QuabeVex.COBOL.Program.Reference(message, 0, 42, -1744830464));
                }
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_8(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
        }

        /// <summary>
        /// Runs _MF_PERFORM_1370233_15 for each test from 1 to the 32-bit count at results offset
        /// 8466, storing each number as the current test at offset 8470 before the call. A count of
        /// 0 runs nothing. _15 can rewrite offset 8470, so the loop is driven by testIndex rather
        /// than by the stored value.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_12(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            this.testIndex = 1;
            // The count is read again on every pass, so a change to it during the run moves the
            // loop's end.
            while (!(this.testIndex > (ulong)(long)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4)))
            {
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)this.testIndex, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
                this._MF_PERFORM_1370233_15(ref _MF_LCDATA);
                this.testIndex++;
            }
        }

        /// <summary>
        /// Runs one test. It saves the current number, follows an optional redirect, and calls
        /// quadaro_runner.aot or quadaro_runner_timeout.aoz with the results header, the test's
        /// 77336-byte entry, the 8192-byte linkage area and the run option. It then updates globals
        /// and, when enabled, writes JUnit results. The saved number at 8478 is what
        /// _MF_PERFORM_1370233_11 restores later.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_15(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Saves the number as set by the caller before a redirect can replace it.
            global::System.Buffer.BlockCopy(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8478, 8);
            // With flag 8012 set to 'y', the current test's entry holds at offset 85214 the 32-bit
            // number of the test to run instead. Example: current test 3, with 7 stored in entry
            // index 2 at 85214, makes 7 the current test.
            if (this.IsFlag8012Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                var redirectIndex = (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8) - 1;
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 85214, redirectIndex), 4), _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
            }

            // Zero-based index of the test actually run, after any redirect.
            var index = (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8) - 1;
            // The plain runner is used when the entry's 32-bit value at 12162 is 0, its option at
            // 12166 is 'y' or 'Y', or its 3-byte code at 8568 matches the literal at offset 245.
            // Every other test goes to the timeout runner.
            if (global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 12162, index), 4) == 0 || this.IsTestOption12166Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index) || this.IsTestType245(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, index))
            {
                var runnerProgram = this._MF_CIPTR_22;
                if (runnerProgram == null)
                {
                    this._MF_CIPTR_22 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_runner).TypeHandle, this);
                    runnerProgram = this._MF_CIPTR_22;
                }

                var runner = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro_runner)runnerProgram;
                // The header is the first 8566 bytes of the results area, the part before entry 0.
                var header = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 8566, -1744830464);
                var entryOffset = quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8566, index);
                this.returnCode = runner.aot(header, new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.resultsBytes, entryOffset, 77336, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.linkageBytes, _MF_LCDATA.linkageOffset, 8192, -1744830464), _MF_LCDATA.runOption);
            }
            else
            {
                // Cancels the timeout runner by name before each use; the handle in _MF_CIPTR_23
                // is loaded only on first use and reused after that.
                global::QuabeVex.COBOL.Program.Control.Cancel("quadaro_runner_timeout", this);
                var timeoutProgram = this._MF_CIPTR_23;
                if (timeoutProgram == null)
                {
                    this._MF_CIPTR_23 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_runner_timeout).TypeHandle, this);
                    timeoutProgram = this._MF_CIPTR_23;
                }

                var timeoutRunner = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro_runner_timeout)timeoutProgram;
                var header = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 8566, -1744830464);
                var entryOffset = quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8566, index);
                this.returnCode = timeoutRunner.aoz(header, new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.resultsBytes, entryOffset, 77336, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.linkageBytes, _MF_LCDATA.linkageOffset, 8192, -1744830464), _MF_LCDATA.runOption);
            }

            // Loaded on first use and cached in _MF_CIPTR_24, so every later test reuses the same
            // program.
            var selfProgram = this._MF_CIPTR_24;
            if (selfProgram == null)
            {
                this._MF_CIPTR_24 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro).TypeHandle, this);
                selfProgram = this._MF_CIPTR_24;
            }

            var globalsUpdater = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro)selfProgram;
            var testNumber = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
            // Globals are updated through a separately loaded quadaro reference. The test number is
            // copied out of the results block and written back afterwards, because the call may
            // change it.
            this.returnCode = globalsUpdater.quadaro_upd_globals(ref testNumber);
            global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)testNumber, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
            // JUnit output is written only when flag 8464 is not 'y' and option 1551 is 'y' or
            // 'Y'.
            if ((!this.IsFlag8464Set(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset) && this.IsOption1551Yes(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset)))
            {
                var reportProgram = this._MF_CIPTR_25;
                if (reportProgram == null)
                {
                    this._MF_CIPTR_25 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro_junit_results).TypeHandle, this);
                    reportProgram = this._MF_CIPTR_25;
                }

                var report = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro_junit_results)reportProgram;
                // The report program receives the whole 79365058-byte results area, header and
                // entries, plus the current test number; that number is stored back afterwards
                // because the call may change it.
                var allResults = new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, 79365058, -1744830464);
                testNumber = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
                this.returnCode = report.quadaro_junit_result(allResults, ref testNumber);
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)testNumber, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
            }
        }

        /// <summary>
        /// If the file named at globals offset 2435 exists, renames it to a name built from a
        /// 15-byte literal, the name field of the test numbered at results offset 8486, and a
        /// 10-byte literal. Any file already under that name is deleted first. After a successful
        /// rename, the first 255 bytes of the new name go to entry offset 84829 of that test, where
        /// _MF_PERFORM_1370233_18 reads them.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_14(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // CBL_CHECK_FILE_EXIST writes file details into the 16 bytes at local 1280. Any status
            // other than 0 skips the rename.
            this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 2435, 255, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 1280, 16, -1744830464));
            if (0L == this.returnCode)
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)32, 1024);
                // The number at 8486 is 1-based; 0 would give index -1 and throw in
                // TestEntryOffset. _MF_PERFORM_1370233_11 calls this method only when that number
                // is nonzero.
                var index = (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8486, 8) - 1;
                // The 80-byte name field is placed at local 1024 as a 255-byte field. Only
                // nameLength bytes of it, read from entry offset 8669, are appended.
                global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8589, index), _MF_LCDATA._MF_LCBLOCK, 1024, 80, 255);
                var nameLength = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8669, index), 4);
                var position = 0;
                // The name is built at local 0: literal prefix, test name, then literal suffix.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, position, quadaro._MF_LITBLOCK, 105, 15);
                position = 15 + position;
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 0, 1024, ref position, _MF_LCDATA._MF_LCBLOCK, 1024, nameLength);
                // The suffix goes right after the name, at the position AppendBlock left.
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, position, quadaro._MF_LITBLOCK, 120, 10);
                // Deletes any file already under the target name. The rename on the next line
                // overwrites this status, so a failed delete does not stop the rename.
                this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 1024, -1744830464));
                this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_RENAME_FILE(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA.globalsBytes, _MF_LCDATA.globalsOffset + 2435, 255, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 1024, -1744830464));
                if (0L == this.returnCode)
                {
                    // Stores only the first 255 of the 1024 built bytes.
                    global::System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, _MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 84829, index), 255);
                }
            }
        }

        /// <summary>
        /// Works like _MF_PERFORM_1370233_14, but the file is named by a 13-byte literal instead of
        /// the globals field, the suffix is the 13-byte literal at offset 143, and the new name is
        /// saved at entry offset 84574.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_13(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // The literal name is copied into its own 13-byte array for the existence check; a
            // second copy is made for the rename.
            var fileName = new byte[13];
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(fileName, 0, quadaro._MF_LITBLOCK, 130, 13);
            this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_CHECK_FILE_EXIST(new global::QuabeVex.COBOL.Program.Reference(fileName, 0, 13, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 1280, 16, -1744830464));
            if (0L == this.returnCode)
            {
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_LCDATA._MF_LCBLOCK, 0, (byte)32, 1024);
                var index = (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8486, 8) - 1;
                global::QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8589, index), _MF_LCDATA._MF_LCBLOCK, 1024, 80, 255);
                var nameLength = (int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8669, index), 4);
                var position = 0;
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, position, quadaro._MF_LITBLOCK, 105, 15);
                position = 15 + position;
                quadaro.AppendBlock(_MF_LCDATA._MF_LCBLOCK, 0, 1024, ref position, _MF_LCDATA._MF_LCBLOCK, 1024, nameLength);
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, position, quadaro._MF_LITBLOCK, 143, 13);
                this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_DELETE_FILE(new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 1024, -1744830464));
                fileName = new byte[13];
                global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(fileName, 0, quadaro._MF_LITBLOCK, 130, 13);
                this.returnCode = global::QuabeVex.COBOL.Runtime.FileAPI.CBL_RENAME_FILE(new global::QuabeVex.COBOL.Program.Reference(fileName, 0, 13, -1744830464), new global::QuabeVex.COBOL.Program.Reference(_MF_LCDATA._MF_LCBLOCK, 0, 1024, -1744830464));
                if (0L == this.returnCode)
                {
                    global::System.Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 0, _MF_LCDATA.resultsBytes, quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 84574, index), 255);
                }
            }
        }

        /// <summary>
        /// Handles the test numbered at results offset 8486, if any, and then runs the remaining
        /// tests. A nonzero number there gets its files renamed, result '4' and state '5' set, and
        /// globals updated; the run then resumes after the number saved at 8478. Offset 8486 is
        /// then overwritten from an 8-byte literal, and if mode byte 6409 is lowercase 'l' the run
        /// restarts from test 1. Each test from the current number to the count at 8466 then goes
        /// through _MF_PERFORM_1370233_15.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_11(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            // Example: a count of 10 and current test 4 give 1 + (10 - 4) = 7 tests left,
            // including the current one.
            _MF_LCDATA.remainingTests = 1 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4) - (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8));
            if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8486, 8) != 0)
            {
                // _13 runs before _14, so the literal-named file is renamed before the
                // globals-named one.
                this._MF_PERFORM_1370233_13(ref _MF_LCDATA);
                this._MF_PERFORM_1370233_14(ref _MF_LCDATA);
            }

            // _13 and _14 only read offset 8486, so this check sees the same number as the one
            // above.
            if (global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8486, 8) != 0)
            {
                // Makes that test the current one, so the globals update below applies to it.
                global::System.Buffer.BlockCopy(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8486, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
                var index = (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8) - 1;
                // Result '4' (52) and state '5' (53) mark the test.
                _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8572, index)] = 52;
                _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8571, index)] = 53;
                var selfProgram = this._MF_CIPTR_26;
                if (selfProgram == null)
                {
                    this._MF_CIPTR_26 = global::QuabeVex.COBOL.Program.Control.Load(typeof(global::QuabeVex.COBOL.QUADARO.@internal.quadaro).TypeHandle, this);
                    selfProgram = this._MF_CIPTR_26;
                }

                var globalsUpdater = (global::QuabeVex.COBOL.QUADARO.@internal.quadaro)selfProgram;
                var testNumber = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
                this.returnCode = globalsUpdater.quadaro_upd_globals(ref testNumber);
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)testNumber, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
                // Restores the number saved by the last run of _MF_PERFORM_1370233_15 and moves
                // one past it. Example: a saved 6 makes 7 current.
                global::System.Buffer.BlockCopy(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8478, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8) + 1, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
                // Recomputed because the current number has moved.
                _MF_LCDATA.remainingTests = 1 + ((int)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4) - (int)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8));
            }

            // Overwrites the number at 8486 with an 8-byte literal after any handling above.
            global::QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8486, quadaro._MF_LITBLOCK, 32, 8);
            // Only lowercase 'l' (108) restarts from test 1; unlike the M, R and F checks on the
            // same byte, this one ignores uppercase.
            if (this.IsMode6409L(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset))
            {
                global::QuabeVex.COBOL.Program.Comp5.Store64bit(1L, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
            }

            // Starts at the current number; if that is already above the count, no test runs.
            this.testIndex = global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470, 8);
            while (!(this.testIndex > (ulong)(long)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4)))
            {
                global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)this.testIndex, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8470);
                this._MF_PERFORM_1370233_15(ref _MF_LCDATA);
                this.testIndex++;
            }
        }

        /// <summary>
        /// Counts the tests whose result byte is '7' (55), adding one to the 64-bit counter at
        /// results offset 8510 for each, and changes their result to '6' (54). Example: three tests
        /// at '7' raise the counter by 3 and leave none at '7', so a second pass adds nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1370233_1(ref global::QuabeVex.COBOL.QUADARO.@internal.quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            this.testIndex = 1;
            while (!(this.testIndex > (ulong)(long)global::QuabeVex.COBOL.Program.Comp5.Load32bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8466, 4)))
            {
                // loopIndex holds the 1-based number as an int for the predicate and offset calls.
                _MF_LCDATA.loopIndex = (int)this.testIndex;
                if (this.IsTestResult7(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset, _MF_LCDATA.loopIndex - 1))
                {
                    global::QuabeVex.COBOL.Program.Comp5.Store64bit((long)global::QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8510, 8) + 1, _MF_LCDATA.resultsBytes, _MF_LCDATA.resultsOffset + 8510);
                    _MF_LCDATA.resultsBytes[quadaro.TestEntryOffset(_MF_LCDATA.resultsOffset + 8572, _MF_LCDATA.loopIndex - 1)] = 54;
                }

                this.testIndex++;
            }
        }

        /// <summary>
        /// Callable entry that runs _MF_PERFORM_1370233_29 with the caller's linkage area and run
        /// option; runners later see 8192 bytes of that area. All six callable entries share one
        /// pattern: enter the run unit, allocate 13888 bytes of local storage, bind the external
        /// areas, perform, and exit in finally.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long aay(global::QuabeVex.COBOL.Program.Reference linkage, int runOption)
        {
            // Created fresh for each call, so no local data survives between calls; only instance
            // fields and the external areas persist.
            var localData = default(quadaro._MF_LCTYPE_1);
            var thread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                // ProgramEnter is inside the try, so ProgramExit runs even if entry or allocation
                // throws; in that case thread still holds its default value.
                thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // 13888 bytes covers every local offset used in the class; the highest is the
                // 255-byte name buffer at 13632, which ends at byte 13887.
                localData._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 13888);
                // Binding runs on every call, after allocation and before the linkage fields are
                // set, so the perform sees the current external areas.
                this._MF_INITDAT_0014E879(ref localData);
                var linkageReference = linkage;
                localData.linkageBytes = linkageReference.Bytes;
                localData.linkageOffset = linkageReference.Index;
                // No program name on this path; only quadaro_preload sets one.
                localData.programNameBytes = null;
                localData.programNameOffset = 0;
                localData.runOption = runOption;
                this._MF_PERFORM_1370233_29(ref localData);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            // _MF_RETTEMP starts at 0 from the default struct, so a perform that never sets it
            // returns 0.
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Callable entry with no arguments that performs _MF_PERFORM_1370233_28. Linkage and
        /// program name stay null and runOption stays 0.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long quadaro_abort()
        {
            var localData = default(quadaro._MF_LCTYPE_1);
            var thread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 13888);
                this._MF_INITDAT_0014E879(ref localData);
                localData.linkageBytes = null;
                localData.linkageOffset = 0;
                localData.programNameBytes = null;
                localData.programNameOffset = 0;
                this._MF_PERFORM_1370233_28(ref localData);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Callable entry with no arguments that performs _MF_PERFORM_1370233_27, set up the same
        /// way as quadaro_abort.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long quadaro_send_endtestrun()
        {
            var localData = default(quadaro._MF_LCTYPE_1);
            var thread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 13888);
                this._MF_INITDAT_0014E879(ref localData);
                localData.linkageBytes = null;
                localData.linkageOffset = 0;
                localData.programNameBytes = null;
                localData.programNameOffset = 0;
                this._MF_PERFORM_1370233_27(ref localData);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Performs _MF_PERFORM_1370233_26 for the given test number and writes the number back to
        /// the caller's variable, since the perform may change it. _MF_PERFORM_1370233_15 and _11
        /// call this on a cached quadaro with the value from results offset 8470.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long quadaro_upd_globals(ref ulong testNumber)
        {
            var localData = default(quadaro._MF_LCTYPE_1);
            var thread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 13888);
                this._MF_INITDAT_0014E879(ref localData);
                localData.linkageBytes = null;
                localData.linkageOffset = 0;
                localData.programNameBytes = null;
                localData.programNameOffset = 0;
                // Copied in before the perform, which works only on localData.testNumber.
                localData.testNumber = testNumber;
                this._MF_PERFORM_1370233_26(ref localData);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            // Written back after ProgramExit and only when no exception escaped; a throw leaves
            // the caller's value unchanged.
            testNumber = localData.testNumber;
            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Callable entry with no arguments that performs _MF_PERFORM_1370233_25, with no linkage
        /// or program name.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long quadaro_load_fixture()
        {
            var localData = default(quadaro._MF_LCTYPE_1);
            var thread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 13888);
                this._MF_INITDAT_0014E879(ref localData);
                localData.linkageBytes = null;
                localData.linkageOffset = 0;
                localData.programNameBytes = null;
                localData.programNameOffset = 0;
                this._MF_PERFORM_1370233_25(ref localData);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Passes the caller's name bytes and length to _MF_PERFORM_1370233_24 and returns 173 or
        /// 0, depending on the final handle comparison there.
        /// </summary>
        [global::QuabeVex.COBOL.Info.Callable()]
        public long quadaro_preload(global::QuabeVex.COBOL.Program.Reference programName, uint programNameLength)
        {
            var localData = default(quadaro._MF_LCTYPE_1);
            var thread = default(global::QuabeVex.COBOL.Program.RunUnitThread);
            try
            {
                thread = global::QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                localData._MF_LCBLOCK = global::QuabeVex.COBOL.Program.Control.AllocateLocalStorage(thread, 13888);
                this._MF_INITDAT_0014E879(ref localData);
                localData.linkageBytes = null;
                localData.linkageOffset = 0;
                var nameReference = programName;
                // Only the byte array and start index are kept; programNameLength, not the
                // Reference itself, decides how many bytes _24 reads.
                localData.programNameBytes = nameReference.Bytes;
                localData.programNameOffset = nameReference.Index;
                localData.programNameLength = programNameLength;
                this._MF_PERFORM_1370233_24(ref localData);
            }
            finally
            {
                global::QuabeVex.COBOL.Program.Control.ProgramExit(thread);
            }

            return localData._MF_RETTEMP;
        }

        /// <summary>
        /// Yes/no option byte at base + 1541. It accepts 'y' (121) or 'Y' (89); any other byte, a
        /// space included, gives false.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1541Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1541] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1541] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1546Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1546] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1546] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1549Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1549] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1549] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1550Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1550] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1550] == 89;
            }

            return isYes;
        }

        /// <summary>
        /// Same two-case test at base + 1551; _MF_PERFORM_1370233_15 uses it on the results area to
        /// decide whether to write JUnit results.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1551Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1551] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1551] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1552Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1552] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1552] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1553Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1553] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1553] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1554Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1554] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1554] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1555Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1555] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1555] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1556Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1556] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1556] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1557Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1557] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1557] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1558Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1558] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1558] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption1567Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 1567] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 1567] == 89;
            }

            return isYes;
        }

        /// <summary>
        /// The mode byte at base + 1568 is compared with one lowercase letter per predicate, so an
        /// uppercase letter matches none of them.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568G(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 103;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568C(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 99;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568K(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 107;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568F(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 102;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568L(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 108;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568T(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 116;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1568X(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1568] == 120;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1570H(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1570] == 104;
        }

        /// <summary>
        /// The mode byte at base + 1579 holds either a lowercase letter or the digit '3' (51), each
        /// tested exactly.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1579J(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1579] == 106;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1579A(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1579] == 97;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode1579Three(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 1579] == 51;
        }

        /// <summary>
        /// Yes/no option at base + 3158, accepting either case.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption3158Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 3158] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 3158] == 89;
            }

            return isYes;
        }

        /// <summary>
        /// These flag checks accept lowercase 'y' only, unlike the IsOption checks that also accept
        /// 'Y'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3160Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3160] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3161Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3161] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3162Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3162] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption3164Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 3164] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 3164] == 89;
            }

            return isYes;
        }

        /// <summary>
        /// This flag accepts only uppercase 'Y' (89), the reverse of the other IsFlag checks.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag3167Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 3167] == 89;
        }

        /// <summary>
        /// The mode byte at base + 6409 matches 'm' or 'M'; the R and F checks that follow accept
        /// both cases the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode6409M(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var matches = _MF_ADDR[_MF_ADDO + 6409] == 109;
            if (!matches)
            {
                matches = _MF_ADDR[_MF_ADDO + 6409] == 77;
            }

            return matches;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode6409R(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var matches = _MF_ADDR[_MF_ADDO + 6409] == 114;
            if (!matches)
            {
                matches = _MF_ADDR[_MF_ADDO + 6409] == 82;
            }

            return matches;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode6409F(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var matches = _MF_ADDR[_MF_ADDO + 6409] == 102;
            if (!matches)
            {
                matches = _MF_ADDR[_MF_ADDO + 6409] == 70;
            }

            return matches;
        }

        /// <summary>
        /// Matches only lowercase 'l'; _MF_PERFORM_1370233_11 restarts from test 1 when it is true.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsMode6409L(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 6409] == 108;
        }

        /// <summary>
        /// When true, _MF_PERFORM_1370233_15 reads a redirect number from each entry's offset
        /// 85214.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8012Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8012] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption8180Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 8180] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 8180] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsOption8440Yes(byte[] _MF_ADDR, int _MF_ADDO)
        {
            var isYes = _MF_ADDR[_MF_ADDO + 8440] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[_MF_ADDO + 8440] == 89;
            }

            return isYes;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8456Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8456] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8458Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8458] == 121;
        }

        /// <summary>
        /// When this is 'y', _MF_PERFORM_1370233_15 writes no JUnit results, whatever option 1551
        /// says.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsFlag8464Set(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO + 8464] == 121;
        }

        /// <summary>
        /// True when CompareAlphaToAlpha returns 0 for the entry's 3-byte code at 8568 against the
        /// 3-byte literal at offset 245. Like every per-test predicate, it throws for an index
        /// outside 0 to 1023.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestType245(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return global::QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(_MF_ADDR, quadaro.TestEntryOffset(_MF_ADDO + 8568, _MF_SUB_1), quadaro._MF_LITBLOCK, 245, 3, 1) == 0;
        }

        /// <summary>
        /// State byte at entry offset 8571. These check for '2', '3', '5' and '6'; _17 and _11
        /// write '2', '3' and '5' to the same byte.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestState2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8571, _MF_SUB_1)] == 50;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestState3(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8571, _MF_SUB_1)] == 51;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestState5(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8571, _MF_SUB_1)] == 53;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestState6(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8571, _MF_SUB_1)] == 54;
        }

        /// <summary>
        /// Result byte at entry offset 8572. _17, _11 and _1 write '2', '4' and '6' into it, and _1
        /// counts and replaces '7'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestResult2(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8572, _MF_SUB_1)] == 50;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestResult4(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8572, _MF_SUB_1)] == 52;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestResult6(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8572, _MF_SUB_1)] == 54;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestResult7(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8572, _MF_SUB_1)] == 55;
        }

        /// <summary>
        /// Exact single-character checks at entry offsets 8575 ('1') and 8576 (lowercase 'y').
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestFlag8575One(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8575, _MF_SUB_1)] == 49;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestFlag8576Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 8576, _MF_SUB_1)] == 121;
        }

        /// <summary>
        /// Per-test yes/no option; the entry offset is computed once and both 'y' and 'Y' are
        /// accepted.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestOption12166Yes(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            var offset = quadaro.TestEntryOffset(_MF_ADDO + 12166, _MF_SUB_1);
            var isYes = _MF_ADDR[offset] == 121;
            if (!isYes)
            {
                isYes = _MF_ADDR[offset] == 89;
            }

            return isYes;
        }

        /// <summary>
        /// Flags at 85206 and 85207 are adjacent bytes in each entry and accept lowercase 'y' only;
        /// _17 branches on them.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestFlag85206Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 85206, _MF_SUB_1)] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsTestFlag85207Set(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
        {
            return _MF_ADDR[quadaro.TestEntryOffset(_MF_ADDO + 85207, _MF_SUB_1)] == 121;
        }

        /// <summary>
        /// Reads working storage byte 96, just past the 80 bytes cleared from offset 16 on the
        /// first call; true only for 'y'.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsWorkFlagSet()
        {
            return this._MF_WSBLOCK[96] == 121;
        }

        /// <summary>
        /// These test a byte at an address the caller gives rather than a fixed field. IsValue1, 2,
        /// S, W and C check the same characters that _18 writes into its tag byte at local 1394.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsYesValue(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 121;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValue1(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 49;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValue2(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 50;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValueS(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 83;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValueW(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 87;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValueC(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 67;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private bool IsValue8(byte[] _MF_ADDR, int _MF_ADDO)
        {
            return _MF_ADDR[_MF_ADDO] == 56;
        }

        /// <summary>
        /// Prepares an instance for one call. On the first call since construction or _MF_CANCEL,
        /// it fills working storage with spaces and zeroes the instance counters. On every call, it
        /// binds the three named external areas into _MF_LCDATA. Each entry point calls it right
        /// after allocating local storage and before any perform.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_INITDAT_0014E879(ref quadaro._MF_LCTYPE_1 _MF_LCDATA)
        {
            var workStorage = this._MF_WSBLOCK;
            // Skipped on later calls, so working storage and counters, including the handles
            // stored by _24, keep their values from one call to the next.
            if (this._MF_FIRST_TIME_1 == 0)
            {
                this._MF_FIRST_TIME_1 = 1;
                // Fills all 66440 bytes with spaces, including the 16 bytes at offset 0 that _24
                // later uses for 64-bit handles.
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workStorage, 0, (byte)32, 66440);
                this.workValue1 = 0;
                this.workValue2 = 0;
                global::QuabeVex.COBOL.Program.Alphanumeric.InitBlock(workStorage, 16, (byte)32, 80);
                this.testIndex = 0;
                this.workValue3 = 0;
                this.workValue4 = 0;
                this.workValue5 = 0;
                // returnCode is reset only here; after the first call it carries the last status
                // from call to call.
                this.returnCode = 0;
            }

            // Each area is requested by name, with a fixed size, on every call. The returned array
            // and index become the base for every offset the perform methods use in that area.
            var external = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-NLS", 6400, this);
            _MF_LCDATA.nlsBytes = external.Bytes;
            _MF_LCDATA.nlsOffset = external.Index;
            external = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-GLOBALS", 268318, this);
            _MF_LCDATA.globalsBytes = external.Bytes;
            _MF_LCDATA.globalsOffset = external.Index;
            // Results area: an 8566-byte header followed by per-test entries 77336 bytes apart,
            // reached through TestEntryOffset.
            external = global::QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
            _MF_LCDATA.resultsBytes = external.Bytes;
            _MF_LCDATA.resultsOffset = external.Index;
        }

        /// <summary>
        /// Clears the first-time flag so that the next entry reinitializes working storage. The
        /// cached program handles and the working-storage array itself are kept.
        /// </summary>
        public void _MF_CANCEL()
        {
            if (this._MF_FIRST_TIME_1 != 0)
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        }

        /// <summary>
        /// Allocates working storage but does not fill it; the new array is all zeros until the
        /// first call runs _MF_INITDAT_0014E879.
        /// </summary>
        public quadaro()
        {
            this._MF_FIRST_TIME_1 = 0;
            this._MF_WSBLOCK = new byte[66440];
        }

        /// <summary>
        /// Per-call state passed by ref through every perform, so the methods share one copy and
        /// see each other's updates. It holds each external or caller area as a byte array plus a
        /// start offset, along with the test number, program name, loop values, the 13888-byte
        /// local block and the return value.
        /// </summary>
        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] nlsBytes;

            public int nlsOffset;

            public byte[] globalsBytes;

            public int globalsOffset;

            public byte[] resultsBytes;

            public int resultsOffset;

            /// <summary>
            /// Caller's linkage area, set only by aay; the runners see 8192 bytes from
            /// linkageOffset.
            /// </summary>
            public byte[] linkageBytes;

            public int linkageOffset;

            /// <summary>
            /// Run option from aay, passed unchanged to both runners; it is 0 on every other entry.
            /// </summary>
            public int runOption;

            /// <summary>
            /// 1-based test number used by _17 and _18; quadaro_upd_globals copies it in and back
            /// out.
            /// </summary>
            public ulong testNumber;

            public byte[] programNameBytes;

            public int programNameOffset;

            /// <summary>
            /// Number of program-name bytes that _24 appends, subject to the 255-byte limit.
            /// </summary>
            public uint programNameLength;

            public int loopIndex;

            /// <summary>
            /// 1 + count - current, recomputed in _11 whenever the current number moves.
            /// </summary>
            public int remainingTests;

            public int work1;

            public int work2;

            public int work3;

            /// <summary>
            /// Number of directory bytes at local 11584 that _20 places in front of a located name.
            /// </summary>
            public int directoryLength;

            public ushort work4;

            /// <summary>
            /// 1-based scan position used by _21, running from 1 to the stored text length.
            /// </summary>
            public uint scanIndex;

            public uint lastSpaceIndex;
            /// <summary>
            /// Local storage. Offsets in use: 0 and 1024 for file names, 1280 for file details,
            /// 1296 for the 4096-byte area holding tag byte 1394, 9488 for the reference name, 9528
            /// for the input name, 10552 to 11580 for the located-name fields, 11584 for the
            /// directory, 12608 for the assembly buffer and 13632 for the program-name buffer.
            /// </summary>
            public byte[] _MF_LCBLOCK;
            /// <summary>
            /// Value each entry point returns; _24 sets it to 173 or 0.
            /// </summary>
            public long _MF_RETTEMP;
        }
    }
}
