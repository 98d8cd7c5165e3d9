/*
 * Builds one text line inside the shared byte array _MF_WSBLOCK and makes two file-handler calls
 * through a cached GARDELIO object. _MF_PERFORM_1261562_19 appends literal pieces from
 * _MF_LITBLOCK, a space-delimited field (twice), a trimmed table entry chosen by bbg and an 8-byte
 * field (twice). It writes from offset 2458611, keeps a running position, and then passes control
 * to _MF_PERFORM_1261562_9. Each _MF_CALLFH method fills a 216-byte area at its own offset, calls
 * EXTFH and moves the status to a fixed offset. All methods address _MF_WSBLOCK by fixed offsets,
 * so a layout change must be matched in every method that touches it.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.FileHandler;

namespace QuabeVex.COBOL.QUADARO.@internal {

    [Callable]
    [Settings(49155, 7172, 0)]
    [Charset("ASCII")]
    public partial class quadaro_genexecsnippet : IObjectControl {
        private Int32 bbc;
        private Int32 bbd;
        private UInt16 bbe;
        private Int32 bbf;
        private Int32 bbg;
        private Int32 bbh;
        private Int32 bbi;
        private Byte bbj;
        private Int32 bbk;
        private Int32 bbl;
        private Int32 bbm;
        private Int32 bbn;
        private Int32 bbo;
        private Int32 bbp;
        private Int32 bbq;
        private Int32 bbr;
        private Int32 bbs;
        internal Int32 bbt;
        internal Int32 bbu;
        internal Int32 bbv;
        internal Int32 bbw;
        internal Int64 bbx;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObjectControl _MF_control;

        public Byte[] bby;
        public Int32 bbz;
        public Int32 bca;
        public Byte[] bcb;
        public Int32 bcc;
        public Int32 bcd;
        public Byte[] bce;
        public Int32 bcf;
        public Int32 bcg;
        public Byte[] bch;
        public Int32 bci;
        public Int32 bcj;
        public Byte[] bck;
        public Int32 bcl;
        public Int32 bcm;
        public Byte[] bcn;
        public Int32 bco;
        public Int32 bcp;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public virtual ObjectControl _MF_CONTROL {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        #region [Client library section for FH]

            /// <summary>
            /// Sends _MF_FHPARAM to EXTFH through the 216-byte area at offset 2486136, loading the
            /// GARDELIO object on first use.
            /// </summary>
            [SpecialName]
        private
        void _MF_CALLFH_jstatements_001341A6(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {


            #region [FH data reference resolution]

            // _MF_CIPTR_1 is null only until the first call, so GARDELIO is loaded once and then
            // reused on every later call.
            IObjectControl _MF_CIPTR2 = _MF_CIPTR_1;

            if (_MF_CIPTR2 == null)
            {
                _MF_CIPTR2 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_CIPTR_1 = _MF_CIPTR2;
            }


            #endregion

            GARDELIO _MF_CIOBJR2 = ((GARDELIO)(_MF_CIPTR2));

            // Bytes 68 and 69 of the area form the 2-byte first argument: a fixed 250, then
            // _MF_FHPARAM truncated to its low byte, so for example 300 becomes 44.
            _MF_WSBLOCK[2486136 + 68] = 250;
            _MF_WSBLOCK[2486136 + 69] = (Byte)(_MF_FHPARAM);


            // Both references point into the same array, so the 2-byte argument also lies inside
            // the 216-byte area that EXTFH receives.
            _MF_CIOBJR2.EXTFH(new Reference(_MF_WSBLOCK, 2486136 + 68, 2), new Reference(_MF_WSBLOCK, 2486136, 216));


            // The status is taken from the start of the area and moved to offset 127192, so it
            // stays apart from the status of the second call.
            Helper.MoveStatus(_MF_WSBLOCK, 2486136, _MF_WSBLOCK, 127192);
        }

            /// <summary>
            /// Follows the same steps as the method above, but uses its own cache _MF_CIPTR_2, its
            /// own area at 2486352 and the status offset 127200.
            /// </summary>
            [SpecialName]
        private
        void _MF_CALLFH_jsnippets_0013431E(Int32 _MF_FHPARAM, ref _MF_LCTYPE_1 _MF_LCDATA)
        {


            #region [FH data reference resolution]

            IObjectControl _MF_CIPTR2 = _MF_CIPTR_2;

            if (_MF_CIPTR2 == null)
            {
                _MF_CIPTR2 = Control.Load(typeof(GARDELIO).TypeHandle, this);
                _MF_CIPTR_2 = _MF_CIPTR2;
            }


            #endregion

            GARDELIO _MF_CIOBJR2 = ((GARDELIO)(_MF_CIPTR2));

            _MF_WSBLOCK[2486352 + 68] = 250;
            _MF_WSBLOCK[2486352 + 69] = (Byte)(_MF_FHPARAM);


            _MF_CIOBJR2.EXTFH(new Reference(_MF_WSBLOCK, 2486352 + 68, 2), new Reference(_MF_WSBLOCK, 2486352, 216));


            Helper.MoveStatus(_MF_WSBLOCK, 2486352, _MF_WSBLOCK, 127200);
        }

        #endregion

        #region [Paragraph Translations]

            /// <summary>
            /// Assembles the line piece by piece, adding each copied length to position, so every
            /// piece starts right where the previous one ended.
            /// </summary>
            [SpecialName]
        private
        void _MF_PERFORM_1261562_19(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = (_MF_WSBLOCK);
            {
                byte[] lineStorage = (storage);
                int lineOffset = 2458611;
                byte[] lineBlock = (lineStorage);

                byte[] tableBlock = storage;

                int tableOffset = 135687;
                // bbg is one-based, and only 1 to 25 are valid. For example, bbg 3 gives entry 2,
                // which starts at 135687 + 2*361 = 136409. Zero or 26 throws before any byte is
                // written.
                int entry = (bbg) - 1;
                if (entry >= 25 || entry < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // Only the first 255 bytes of the 361-byte slot are trimmed. entry is then reused
                // to hold the trimmed length.
                byte[] trimmedEntry = (Intrinsic.TrimIBM(tableBlock, tableOffset + entry * 361, 255, 3));
                entry = trimmedEntry.Length;
                byte[] entryText = (trimmedEntry);
                int position = 0;
                int entryStart = 0;
                int length = 13;
                // Opens the line with 13 literal bytes, so position is 13 after this step.
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, _MF_LITBLOCK, 1, length);
                position = length + position;
                byte[] nameBlock = storage;

                int nameOffset = 2385384;
                byte[] nameBytes = (nameBlock);
                int nameLength = 0;
                // Measures the field up to its first space, stopping at 255 bytes. For example,
                // "ABC " gives 3, and a leading space gives 0, so nothing is copied.
                while (true)
                {
                    if (32 == nameBytes[nameOffset + nameLength])
                        break;
                    nameLength = 1 + nameLength;
                    if (255 <= nameLength)
                        break;
                }
                length = nameLength;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, nameBlock, 2385384, length);
                position = length + position;
                length = 11;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, _MF_LITBLOCK, 14, length);
                position = length + position;
                // Scans and appends the same field at 2385384 a second time, after the 11-byte
                // literal.
                byte[] secondNameBlock = storage;

                int secondNameOffset = 2385384;
                byte[] secondNameBytes = (secondNameBlock);
                int secondNameLength = 0;
                while (true)
                {
                    if (32 == secondNameBytes[secondNameOffset + secondNameLength])
                        break;
                    secondNameLength = 1 + secondNameLength;
                    if (255 <= secondNameLength)
                        break;
                }
                length = secondNameLength;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, secondNameBlock, 2385384, length);
                position = length + position;
                // Caps the table text to the space left before 8146. For example, a 5-byte field
                // makes position 13+5+11+5 = 34, so at most 8112 bytes of the entry are copied.
                length = 8146 - position;
                if (entry < length)
                {
                    int limit = entry;
                    length = limit;
                }
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, entryText, entryStart, length);
                position = length + position;
                length = 4;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, _MF_LITBLOCK, 25, length);
                position = length + position;
                length = 9;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, _MF_LITBLOCK, 29, length);
                position = length + position;
                length = 8;
                // The 8-byte field at 127431 is copied here and again below, with a 4-byte literal
                // between the two copies.
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, storage, 127431, length);
                position = length + position;
                length = 4;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, _MF_LITBLOCK, 38, length);
                position = length + position;
                length = 8;
                Alphanumeric.CopyBlock(lineBlock, lineOffset + position, storage, 127431, length);
                position = length + position;
                // The closing literal byte is added only while position is still under 8146.
                if (8146 > position)
                {
                    Alphanumeric.CopyBlock(lineBlock, lineOffset + position, _MF_LITBLOCK, 42, 1);
                    position = 1 + position;

                }
                // Control passes on with the finished line in storage and position left local.
                _MF_PERFORM_1261562_9(ref _MF_LCDATA);
            }
        }
        #endregion
    }//class quadaro_genexecsnippet
}//namespace

// *******************
// *   Data Storage Section - Runtime Config   *
// *******************
namespace QuabeVex.COBOL.QUADARO.@internal {
    public partial class quadaro_genexecsnippet : IObjectControl {

        /// <summary>
        /// Each _MF_CIPTR field caches one loaded object. _MF_CIPTR_1 and _MF_CIPTR_2 are filled
        /// lazily by the two file-handler methods.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_6;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_7;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected internal IObjectControl _MF_CIPTR_8;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _MF_FIRST_TIME_1;
    }
}


// *******************
// *   Data Storage Section - Data Blocks   *
// *******************
namespace QuabeVex.COBOL.QUADARO.@internal {
    public partial class quadaro_genexecsnippet : IObjectControl {
        /// <summary>
        /// This is the shared working storage. Every method reads and writes it through fixed
        /// offsets, including the built line, the parameter areas and the status fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Byte[] _MF_WSBLOCK;
        /// <summary>
        /// Static literal bytes are copied by offset and length. For example, offset 1 with length
        /// 13 opens each line.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static readonly Byte[] _MF_LITBLOCK;
    }
}
