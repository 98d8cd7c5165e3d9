/*
 * Provides a callable entry point, akt, that unpacks caller-supplied byte areas and scalar values
 * into a per-call structure, dispatches on the request code, writes the scalars back and returns
 * an integer. The helper routines share state through instance fields rather than parameters. One
 * measures a 32-byte working field past its leading bytes that match a literal. Another adds a
 * two-byte big-endian number to a stored display value. Others derive a sum in aki and cap it at
 * the caller's maximum length unless overflow is allowed.
 */
namespace QuabeVex.COBOL.FileHandler
{
    using global::System;
    using global::QuabeVex.COBOL.Info;
    using global::QuabeVex.COBOL.Program;
    using global::QuabeVex.COBOL.Runtime;
    
    [Settings(16387, 6148, 0)]
    [Callable]
    public partial class mfjs1080 : IObjectControl
    {
        /// <summary>
        /// Shared between routines: _MF_PERFORM_423_33 builds it, _MF_PERFORM_423_4 adds it to aki
        /// or replaces it, and _MF_PERFORM_423_6 can overwrite it with aki.
        /// </summary>
        private uint I_00005807;
        
        private uint J_0000583C;
        
        private uint K_00005871;
        
        /// <summary>
        /// Holds the scan position inside _MF_PERFORM_423_41 and, once that returns, the derived
        /// length that _MF_PERFORM_423_4 reads and may shorten.
        /// </summary>
        private uint L_000058A6;
        
        private uint M_000058DB;
        
        private uint N_00005910;
        
        private uint P_00005945;
        
        private uint akh;
        
        /// <summary>
        /// Sum built in _MF_PERFORM_423_4 and capped at maximumLength there and in
        /// _MF_PERFORM_423_3.
        /// </summary>
        private uint aki;
        
        private uint akj;
        
        private uint akk;
        
        private uint akl;
        
        private uint akm;
        
        private byte akn;
        
        private byte ako;
        
        private byte akp;
        
        private byte akq;
        
        private uint akr;
        
        internal int aks;
        
        private ObjectControl _MF_control;
        
        private IObjectControl _MF_CIPTR_1;
        
        private IObjectControl _MF_CIPTR_2;
        
        private IObjectControl _MF_CIPTR_3;
        
        private IObjectControl _MF_CIPTR_4;
        
        private int _MF_FIRST_TIME_1;
        
        private byte[] _MF_WSBLOCK;
        
        private static readonly byte[] _MF_LITBLOCK;
        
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
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_423_41(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Positions are one-based, so the first comparison reads offset 184 itself.
            this.L_000058A6 = ((uint)(1U));
            // Scans the work area from offset 184 one byte at a time while each byte matches the
            // one-byte literal at offset 54; stops at the first byte that differs or at the last
            // byte of the 32-byte field.
            while ((this.L_000058A6 < 32U)
                        && (Alphanumeric.CompareAlphaToAllAlpha(this._MF_WSBLOCK, (184 + (((int)(this.L_000058A6)) - 1)), mfjs1080._MF_LITBLOCK, 54, 1, 1) == 0))
            {
                this.L_000058A6 = ((uint)((this.L_000058A6 + 1U)));
            }
            // Turns the scan position into a length over a 32-byte field: if the first differing
            // byte is at position 5, the four matching bytes are leading and the length is 32 - 5
            // + 1 = 28. A field that matches throughout gives a length of 1.
            this.L_000058A6 = ((uint)((((32U - this.L_000058A6))+1)));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_423_6(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            this._MF_PERFORM_423_2(ref _MF_LCDATA);
            // A zero flag byte at offset 360 hands the work to _MF_PERFORM_423_19; any other value
            // copies aki into I_00005807.
            if ((this._MF_WSBLOCK[360] == 0))
            {
                this._MF_PERFORM_423_19(ref _MF_LCDATA);
            }
            else
            {
                this.I_00005807 = this.aki;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_423_33(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Starts from the two-byte display number stored at offset 254 of working storage.
            this.I_00005807 = ((uint)(Display.Load32bitU(this._MF_WSBLOCK, 254, 2)));
            byte[] bytes = _MF_LCDATA.ayq;
            int position = _MF_LCDATA.ayr;
            int last = ((position + 1));
            // The do-while runs exactly once because last is one past position, so the value joins
            // two bytes high byte first: 0x01 followed by 0x2C gives 300.
            int number = bytes[position];
            do
            {
                position = ((1 + position));
                number = (((number << 8) + bytes[position]));
            }
            while ((position != last));
            this.I_00005807 = ((uint)((this.I_00005807 + ((uint)(number)))));
            uint current = this.I_00005807;
            // The next two bytes of the same area are read the same way and become the bound.
            position = ((_MF_LCDATA.ayr + 2));
            last = ((position + 1));
            int bound = bytes[position];
            do
            {
                position = ((1 + position));
                bound = (((bound << 8) + bytes[position]));
            }
            while ((position != last));
            // A sum below the bound gets 100 added: with 25 loaded, 300 read and a bound of 400,
            // 325 becomes 425.
            if ((current < ((uint)(bound))))
            {
                this.I_00005807 = ((uint)(((this.I_00005807 + 100))));
            }
            // Only the remainder modulo 10000 is stored into the four-byte field at offset 261, so
            // 10425 would be stored as 425.
            Display.Store32bitUU(((uint)(((int)(this.I_00005807) % 10000))), this._MF_WSBLOCK, 261, 4);
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_423_4(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // When the flag at offset 356 is 1, aki becomes I_00005807 plus either the derived
            // length, used when byte 359 or byte 358 is 1, or a fixed 18. Otherwise I_00005807
            // takes the old aki and aki is extended by the length.
            if ((this._MF_WSBLOCK[356] == 1))
            {
                bool useLength;
                useLength = true;
                if (!(this._MF_WSBLOCK[359] == 1))
                {
                    useLength = this._MF_WSBLOCK[358] == 1;
                }
                if ((useLength == true))
                {
                    this.aki = this.L_000058A6;
                    this.aki = ((uint)((((int)(this.aki))+((int)(this.I_00005807)))));
                }
                else
                {
                    this.aki = ((uint)(18));
                    this.aki = ((uint)((((int)(this.aki))+((int)(this.I_00005807)))));
                }
            }
            else
            {
                this.I_00005807 = this.aki;
                this.aki = ((uint)((((int)(this.aki))+((int)(this.L_000058A6)))));
            }
            // Unless allowOverflow is non-zero, an aki past maximumLength is capped and the length
            // cut to fit: I_00005807 of 10 and a length of 28 give 38, which with a maximum of 30
            // becomes 30 with a length of 20.
            if ((this.aki > _MF_LCDATA.ayo)
                        && (_MF_LCDATA.aza == 0))
            {
                this.aki = _MF_LCDATA.ayo;
                this.L_000058A6 = this.aki;
                this.L_000058A6 = ((uint)((((int)(this.L_000058A6))-((int)(this.I_00005807)))));
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_423_3(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Unlike the cap in _MF_PERFORM_423_4, this one ignores allowOverflow and leaves the
            // length field unchanged.
            if ((this.aki > _MF_LCDATA.ayo))
            {
                this.aki = _MF_LCDATA.ayo;
            }
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        private bool _MF_PERFORM_423_42(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // A request code with all bits set selects _MF_PERFORM_423_0, and any other value
            // selects _MF_PERFORM_423_1; both branches return true.
            if ((_MF_LCDATA.ays == 4294967295U))
            {
                this._MF_PERFORM_423_0(ref _MF_LCDATA);
                return true;
            }
            this._MF_PERFORM_423_1(ref _MF_LCDATA);
            return true;
        }
        
        [Callable()]
        public int akt(Reference firstArea, Reference secondArea, Reference thirdArea, ref uint resultValue, ref uint maximumLength, ref byte optionByte, Reference numberArea, ref uint requestCode, Reference fourthArea, ref uint extraValue, Reference fifthArea, Reference sixthArea, ref byte allowOverflow, Reference seventhArea, ref byte statusByte)
        {
            // Each Reference is split into its byte array and start index, and each scalar ref
            // argument is copied into the call data before dispatch.
            _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
            try
            {
                this._MF_INITDAT_mfjs1080(ref _MF_LCDATA);
                _MF_LCDATA.ayh = firstArea.Bytes;
                _MF_LCDATA.ayi = firstArea.Index;
                _MF_LCDATA.ayj = secondArea.Bytes;
                _MF_LCDATA.ayk = secondArea.Index;
                _MF_LCDATA.ayl = thirdArea.Bytes;
                _MF_LCDATA.aym = thirdArea.Index;
                _MF_LCDATA.ayq = numberArea.Bytes;
                _MF_LCDATA.ayr = numberArea.Index;
                _MF_LCDATA.ayt = fourthArea.Bytes;
                _MF_LCDATA.ayu = fourthArea.Index;
                _MF_LCDATA.ayw = fifthArea.Bytes;
                _MF_LCDATA.ayx = fifthArea.Index;
                _MF_LCDATA.ayy = sixthArea.Bytes;
                _MF_LCDATA.ayz = sixthArea.Index;
                _MF_LCDATA.azb = seventhArea.Bytes;
                _MF_LCDATA.azc = seventhArea.Index;
                // The last area pair starts with a null array and index zero rather than coming
                // from an argument.
                _MF_LCDATA.azd = null;
                _MF_LCDATA.aze = 0;
                // Routines change only these copies, and the caller sees the changes only through
                // the copy-back after the finally block.
                _MF_LCDATA.ayn = resultValue;
                
                _MF_LCDATA.ayo = maximumLength;
                
                _MF_LCDATA.ayp = optionByte;
                
                _MF_LCDATA.ays = requestCode;
                
                _MF_LCDATA.ayv = extraValue;
                
                _MF_LCDATA.aza = allowOverflow;
                
                _MF_LCDATA.azf = statusByte;
                
                if ((this._MF_PERFORM_423_42(ref _MF_LCDATA) == true))
                {
                }
            }
            finally
            {
                // ProgramExit runs even when the dispatch throws, but the copy-back below is then
                // skipped, so the caller's ref arguments keep their input values.
                Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
            }
            resultValue = _MF_LCDATA.ayn;
            maximumLength = _MF_LCDATA.ayo;
            optionByte = _MF_LCDATA.ayp;
            requestCode = _MF_LCDATA.ays;
            extraValue = _MF_LCDATA.ayv;
            allowOverflow = _MF_LCDATA.aza;
            statusByte = _MF_LCDATA.azf;
            // The result is the instance field aks rather than any value taken from the call data.
            return this.aks;
        }
        
        public void _MF_CANCEL()
        {
            // Cancel resets only the first-time flag; the working storage and counter fields keep
            // their values.
            if ((this._MF_FIRST_TIME_1 != 0))
            {
                this._MF_FIRST_TIME_1 = 0;
            }
        }
        
        public mfjs1080()
        {
            this._MF_FIRST_TIME_1 = 0;
            // Routines address this block by fixed offsets such as 184, 254, 261 and 356 to 360,
            // so its size must cover them.
            this._MF_WSBLOCK = new byte[4488];
        }
        
        /// <summary>
        /// Per-call data: each byte array and int pair holds a caller area and the index where it
        /// starts, and the scalar fields mirror akt's ref arguments.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct _MF_LCTYPE_1
        {
            public byte[] ayh;
            
            public int ayi;
            
            public byte[] ayj;
            
            public int ayk;
            
            public byte[] ayl;
            
            public int aym;
            
            public uint ayn;
            
            /// <summary>
            /// Copy of maximumLength, the upper limit applied to aki.
            /// </summary>
            public uint ayo;
            
            public byte ayp;
            
            public byte[] ayq;
            
            public int ayr;
            
            public uint ays;
            
            public byte[] ayt;
            
            public int ayu;
            
            public uint ayv;
            
            public byte[] ayw;
            
            public int ayx;
            
            public byte[] ayy;
            
            public int ayz;
            
            /// <summary>
            /// Copy of allowOverflow; a non-zero value skips the cap in _MF_PERFORM_423_4 but not
            /// the one in _MF_PERFORM_423_3.
            /// </summary>
            public byte aza;
            
            public byte[] azb;
            
            public int azc;
            
            public byte[] azd;
            
            public int aze;
            
            public byte azf;
            
            public RunUnitThread _MF_THREAD_ID;
        }
    }
}
