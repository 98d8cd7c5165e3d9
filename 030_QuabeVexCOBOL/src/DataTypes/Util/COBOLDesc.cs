/*
 * Describes one COBOL data item by its type, usage, sign mode, digit count, scaling and picture,
 * and moves values between the item's bytes and BigDecimal values or UTF-8 text. The constructor
 * captures the current RunUnit and, for types 17, 18, 20 and 22, copies the separator characters
 * into eds and compiles the picture into the packed edesc bytes; for types 17 and 18, ednScan then
 * derives csize, digit counts, scaling, cflags and flag bits from those bytes. LoadNumeric,
 * StoreNumeric and StoreUTF8Bytes switch on ctype, cusage and csign to pick a BigDecimal, Edited,
 * National, Alphanumeric or DBCS routine, and StoreNumeric first runs size and sign checks gated
 * by the run unit's validate and continue options. ConvertToUTF8 goes the other way, through the
 * run unit code page or the national encoding, with an extra EBCDIC step. This class reports
 * problems through a nonzero out ret code.
 */
using System;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.DataTypes.Util
{
    internal class COBOLDesc : FieldDesc
    {
        /// <summary>
        /// Selects the branch in every conversion switch; the values handled are 16 to 22 and 31,
        /// and any other value falls through each switch with ret left at 0.
        /// </summary>
        internal int ctype;
        /// <summary>
        /// Usage code; 8 is what IsDisplay tests, and it also makes GetNationalEncoding use the run
        /// unit code page instead of UTF-16.
        /// </summary>
        internal int cusage;
        internal int cattr;
        /// <summary>
        /// Sign mode; the checks treat 0 as unsigned, so a negative value gives 701, while 1 to 4
        /// pick among the signed Load/Store variants and anything else gives 711.
        /// </summary>
        internal int csign;
        /// <summary>
        /// For types 17 and 18, ednScan overwrites cdigits and cscaling with values derived from
        /// the picture, so values passed to the constructor do not survive there.
        /// </summary>
        internal int cdigits;
        internal int cscaling;
        /// <summary>
        /// Picture bytes; when the first byte is 0xFF, CreateEditDescriptor copies the bytes from
        /// index 4 on as a finished descriptor instead of scanning them.
        /// </summary>
        internal byte[] cpic;

        /// <summary>
        /// Packed editing descriptor, one byte per run of a picture symbol: the high nibble is the
        /// symbol class, the low nibble is the run length minus one.
        /// </summary>
        internal byte[] edesc;
        /// <summary>
        /// For types 17 and 18 this is edesc.Length with flag bits 256, 512, 1024, 2048, 4096 or
        /// 8192 ORed in by ednScan; for types 20 and 22 it equals edescCount.
        /// </summary>
        internal int edescLength;
        /// <summary>
        /// Number of valid bytes in edesc; edesc is allocated with exactly this length.
        /// </summary>
        internal int edescCount;
        /// <summary>
        /// Three separator bytes in order: decimal point, comma and currency symbol. They are
        /// copied at construction, so a later SetBehavior does not change them.
        /// </summary>
        internal byte[] eds;

        /// <summary>
        /// Set by ednScan from the picture and passed to the external-float load and store routines
        /// together with cmanlen and cexplen.
        /// </summary>
        internal int cflags;
        internal const int F_MMINUS = 1;
        internal const int F_EMINUS = 2;
        internal const int F_DECPT = 4;

        /// <summary>
        /// Mantissa and exponent digit counts from ednScan; cmanlen is only set when exponent
        /// digits were found, and in that case cdigits becomes 0.
        /// </summary>
        internal int cmanlen;
        internal int cexplen;

        private const int C_DEFAULT = 0;
        /// <summary>
        /// Captured at construction; the option properties below read its dmOptions on every
        /// access.
        /// </summary>
        internal RunUnit runUnit;
        internal const int NUMMAXBUFF = (40);

        internal const int O_ASCII = 0;
        internal const int O_EBCDIC = 1;
        internal const int O_NATIVE = 0;
        internal const int O_NPORTABLE = 4;
        internal const int O_NODBSPACE = 0;
        internal const int O_DBSPACE = 8;
        internal const int O_VALIDATE = 256;
        internal const int O_CONTINUE = 512;
        internal const int O_VALIDATE_ALL = 1024;

        /*  T_symbol in EDNSCAN  */
        private const int T_LENGTH   = 0;    /* Length                       */
        private const int T_PLUS     = 1;    /* Plus sign                    */
        private const int T_MINUS    = 2;    /* Minus sign                   */
        private const int T_DOLLAR   = 3;    /* Currency symbol              */
        private const int T_9        = 4;    /* Digit 0..9                   */
        private const int T_Z        = 5;    /* Digit or blank if = 0        */
        private const int T_STAR     = 6;    /* Digit or * if = 0            */
        private const int T_NX       = 7;    /* Any character                */
        private const int T_P        = 8;    /* P, implied Decimal Point     */
        /// <summary>
        /// Slots 9 to 11 hold snapshots that ednScan takes each time it meets a V, P or point
        /// class; slots 12 to 14 gather exponent digits, the exponent minus sign and the count of
        /// V's.
        /// </summary>
        private const int D_PLMI     = 9;    /* Display + or - sign          */
        private const int D_DOLLAR   = 10;   /* Display currency $ symbol    */
        private const int D_9ZST     = 11;   /* All 9,Z,* positions count    */
        private const int E_9        = 12;   /* Exponent 9's                 */
        private const int E_MINUS    = 13;   /* External float -dd exp.      */
        private const int E_DECPTV   = 14;   /* Exponent has decimal point   */
        private const int T_TABLESIZE= 15;   /* Size of above                */

        /*  Descriptor scan types for EDNSCAN  */
        private static readonly byte[] edlookup = {
            T_NULL, T_MINUS,    T_PLUS,    T_NULL,
            T_9,    T_DOLLAR,   T_Z,       T_NULL,
            T_NX,   T_NULL,     T_V,       T_NULL,
            T_P,    T_STAR,     T_POINT,   T_DOLLAR,
        };
        private const byte T_NULL        = 0;/* From Null character           */
        /// <summary>
        /// T_V equals D_PLMI and T_POINT equals D_DOLLAR numerically; ednScan relies on this, so
        /// its test edstag == D_PLMI is the test for a V run.
        /// </summary>
        private const byte T_V           = 9;/* Implied V                    */
        private const byte T_POINT       = 10;/* Decimal point '.'           */
        private const byte T_ILLEGAL     = 11;/* Illegal character           */
        private const byte T_LIMIT       = 8; /* Limit of count of character */

#pragma warning disable CS0414 // Remove unread private members
        /// <summary>
        /// Changes process-wide editing behaviour for the current run unit: a null currency or a
        /// zero decpt or comma leaves the existing setting in place, while ctrl and options are
        /// always replaced.
        /// </summary>
        internal static void SetBehavior(int options, int ctrl, byte[] currency,
                        byte decpt, byte comma)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();

            if (currency != null)
                ru.dmCurrency = currency;
            if (decpt != 0)
                ru.dmDecpt = decpt;
            if (comma != 0)
                ru.dmComma = comma;
            // Requesting full validation implies basic validation, so the checks gated by
            // IM_Validate also run when only O_VALIDATE_ALL is passed.
            if ((options & O_VALIDATE_ALL) == O_VALIDATE_ALL)
                options |= O_VALIDATE;
            ru.dmCtrl = ctrl;
            ru.dmOptions = options;
        }
#pragma warning restore CS0414 // Remove unread private members

        internal bool IsDisplay
        {
            get { return cusage == 8; }
        }
        /// <summary>
        /// True when bit 0 of cattr is set; it picks the justified move variants in StoreUTF8Bytes.
        /// </summary>
        internal bool IsJust
        {
            get { return (cattr & 1) != 1 ? false : true; }
        }
        internal bool IsBWZ
        {
            get { return (cattr & 1) != 1 ? false : true; }
        }
        /// <summary>
        /// Each flag below is read from runUnit.dmOptions when accessed, so a SetBehavior call made
        /// after construction changes how an existing descriptor validates and which character set
        /// it writes.
        /// </summary>
        internal bool IsNPORTABLE
        {
            get { return (runUnit.dmOptions & O_NPORTABLE) != 0; }
        }
        internal bool IM_Validate
        {
            get { return (runUnit.dmOptions & O_VALIDATE) != 0; }
        }
        internal bool IM_ValidateAll
        {
            get { return (runUnit.dmOptions & O_VALIDATE_ALL) != 0; }
        }
        internal bool IM_Continue
        {
            get { return (runUnit.dmOptions & O_CONTINUE) != 0; }
        }
        internal bool IsEBCDIC
        {
            get { return (runUnit.dmOptions & O_EBCDIC) != 0; }
        }
        internal bool IsDBSPACE
        {
            get { return (runUnit.dmOptions & O_DBSPACE) != 0; }
        }
        /// <summary>
        /// Stores the item's attributes; for types 17, 18, 20 and 22, cpic must be non-null and
        /// non-empty because CreateEditDescriptor reads cpic[0] unconditionally.
        /// </summary>
        internal COBOLDesc(int type, int size, int usage, int attr,
            int sign, int digits, int scaling,
            byte[] pic)
        {
            this.ctype = type;
            this.csize = size;
            this.cusage = usage;
            this.cattr = attr;
            this.csign = sign;
            this.cdigits = digits;
            this.cscaling = scaling;
            this.cpic = pic;
            // Fetched before the separator setup, because eds may copy dmDecpt, dmComma and the
            // first currency byte from this run unit.
            runUnit = RunUnit.GetCurrentRunUnit();
            if (this.ctype == 17 || this.ctype == 18 ||
                this.ctype == 20 || this.ctype == 22)
            {
                eds = new byte[3];
                // Type 22 and usage 9 get fixed separators ('.', ',', '$'), whatever SetBehavior
                // configured for the run unit.
                if (this.ctype == 22 || this.cusage == 9)
                {
                    eds[0] = (byte)'.';
                    eds[1] = (byte)',';
                    eds[2] = (byte)'$';
                }
                else
                {
                    eds[0] = runUnit.dmDecpt;
                    eds[1] = runUnit.dmComma;
                    eds[2] = runUnit.dmCurrency[0];
                }
                /*scan pic and create editing descriptors */
                CreateEditDescriptor(runUnit);
            }
        }
        /// <summary>
        /// Encodes the picture with EncodingMF.ASCII before delegating; a null picture stays null,
        /// which the main constructor only tolerates for types that skip descriptor building.
        /// </summary>
        internal COBOLDesc(int type, int size, int usage, int attr,
                    int sign, int digits, int scaling,
                    string pic)
            : this(type, size, usage, attr, sign, digits, scaling, pic != null ? EncodingMF.ASCII.GetBytes(pic) : null)
        {

        }
        /// <summary>
        /// Leaves every descriptor field at its default, so edesc is null and edescLength is 0
        /// until a caller fills them.
        /// </summary>
        internal COBOLDesc()
        {
            runUnit = RunUnit.GetCurrentRunUnit();
        }

        /// <summary>
        /// Reads the item at cBytes[cOffset] and returns its value; unsupported combinations return
        /// zero with ret 711, and a usage or type not listed returns zero with ret 0.
        /// </summary>
        internal BigDecimal LoadNumeric(byte[] cBytes, int cOffset, out int ret)
        {
            BigDecimal bd = BigDecimal.LoadUInt(0u);
            ret = 0;
            switch (ctype)
            {
                case 16:
                    switch (cusage)
                    {
                        // Usages 0, 4 and 7 all read as binary of csize bytes; usage 7 only
                        // differs on the store side, where no digit limit is passed.
                        case 0:
                        case 4:
                        case 7:
                            switch (csign)
                            {
                                case 0:
                                    bd = BigDecimal.LoadCompXU(cBytes, cOffset, csize, cscaling);
                                    break;
                                case 1:
                                    bd = BigDecimal.LoadCompXS(cBytes, cOffset, csize, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 1:
                            bd = BigDecimal.LoadSingle(BigDecimal.LoadSingle(cBytes, cOffset));
                            break;
                        case 2:
                            bd = BigDecimal.LoadDouble(BigDecimal.LoadDouble(cBytes, cOffset));
                            break;
                        case 3:
                            switch (csign)
                            {
                                case 0:
                                    bd = BigDecimal.LoadComp3U(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 1:
                                    bd = BigDecimal.LoadComp3S(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 5:
                            switch (csign)
                            {
                                case 0:
                                    bd = BigDecimal.LoadComp5U(cBytes, cOffset, csize, cscaling);
                                    break;
                                case 1:
                                    bd = BigDecimal.LoadComp5S(cBytes, cOffset, csize, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 6:
                            switch (csign)
                            {
                                case 0:
                                    // Signed usage 6 is read with the same signed loader as usage
                                    // 3, and StoreNumeric makes the matching choice.
                                    bd = BigDecimal.LoadComp6(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 1:
                                    bd = BigDecimal.LoadComp3S(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 8:
                            switch (csign)
                            {
                                case 0:
                                    bd = BigDecimal.LoadDisplayU(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 1:
                                    bd = BigDecimal.LoadDisplayTI(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 2:
                                    bd = BigDecimal.LoadDisplayLI(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 3:
                                    bd = BigDecimal.LoadDisplayTS(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 4:
                                    bd = BigDecimal.LoadDisplayLS(cBytes, cOffset, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 9:
                            ret = 711;
                            break;
                    }
                    break;
                // Uses the descriptor built at construction; the edescLength passed here includes
                // the flag bits ednScan ORed in.
                case 17:
                    if (IsEBCDIC)
                        bd = Edited.loadBigDecimalEbcdic(cBytes, cOffset, csize,
                                edesc, 0, edescLength, eds, 0, cscaling, false,
                                null);
                    else
                        bd = Edited.loadBigDecimal(cBytes, cOffset, csize,
                                edesc, 0, edescLength, eds, 0, cscaling, false,
                                null);
                    break;
                case 18:
                    // Relies on cflags, cmanlen and cexplen, which ednScan sets only for types 17
                    // and 18.
                    if (IsEBCDIC)
                        bd = BigDecimal.LoadExternalFloatE(cBytes, cOffset,
                            cflags, cmanlen, cexplen, cscaling);
                    else
                        bd = BigDecimal.LoadExternalFloat(cBytes, cOffset,
                            cflags, cmanlen, cexplen, cscaling);
                    break;
                case 19:
                case 31:
                    // Types 19 and 31 are parsed from the csize raw bytes with no scaling, unlike
                    // type 16, which passes cscaling.
                    bd = BigDecimal.Parse(cBytes, cOffset, csize);
                    break;
                case 20:
                case 21:
                case 22:
                    ret = 711;
                    break;
            }
            return bd;
        }

        /// <summary>
        /// Writes bd into cBytes at cOffset and returns csize, or 0 when a check fails and
        /// IM_Continue is off; in that case nothing is written and ret holds the check's code.
        /// </summary>
        internal int StoreNumeric(BigDecimal bd, byte[] cBytes, int cOffset, out int ret)
        {
            ret = 0;
            switch (ctype)
            {
                case 16:
                    switch (cusage)
                    {
                        case 0:
                        case 4:
                            // The assignment keeps the check's code in ret even when IM_Continue
                            // lets the store go ahead, so a caller can see that the value was
                            // stored despite a size or sign problem.
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    BigDecimal.StoreCompXU(bd, cBytes, cOffset,
                                        csize, cdigits, cscaling);
                                    break;
                                case 1:
                                    BigDecimal.StoreCompXS(bd, cBytes, cOffset,
                                        csize, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 7:
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    // Usage 7 passes 0 instead of cdigits as the digit limit, so
                                    // the stored value is bounded only by csize bytes.
                                    BigDecimal.StoreCompXU(bd, cBytes, cOffset,
                                        csize, 0, cscaling);
                                    break;
                                case 1:
                                    BigDecimal.StoreCompXS(bd, cBytes, cOffset,
                                        csize, 0, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 1:
                            // Single and double floats use fixed range tables in place of
                            // CheckSignOverflow, and these checks run whether or not validation is
                            // enabled.
                            if ((ret = CheckOverflowComp1(bd)) != 0 && !IM_Continue)
                                return 0;
                            // Goes through double and then narrows to float, so values beyond the
                            // float range become infinity unless CheckOverflowComp1 rejected them
                            // first.
                            BigDecimal.StoreSingle((float)BigDecimal.GetDouble(bd), cBytes, cOffset);
                            break;
                        case 2:
                            if ((ret = CheckOverflowComp2(bd)) != 0 && !IM_Continue)
                                return 0;
                            BigDecimal.StoreDouble(BigDecimal.GetDouble(bd), cBytes, cOffset);
                            break;
                        case 3:
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    BigDecimal.StoreComp3U(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 1:
                                    BigDecimal.StoreComp3S(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 5:
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    BigDecimal.StoreComp5U(bd, cBytes, cOffset, csize, cdigits, cscaling);
                                    break;
                                case 1:
                                    BigDecimal.StoreComp5S(bd, cBytes, cOffset, csize, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 6:
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    BigDecimal.StoreComp6(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 1:
                                    BigDecimal.StoreComp3S(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 8:
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    // Each display sign mode has an ASCII writer and an E-suffixed
                                    // EBCDIC writer; IsEBCDIC is read at store time.
                                    if (IsEBCDIC)
                                        BigDecimal.StoreDisplayUE(bd, cBytes, cOffset, cdigits, cscaling);
                                    else
                                        BigDecimal.StoreDisplayU(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 1:
                                    if (IsEBCDIC)
                                        BigDecimal.StoreDisplayTIE(bd, cBytes, cOffset, cdigits, cscaling);
                                    else
                                        BigDecimal.StoreDisplayTI(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 2:
                                    if (IsEBCDIC)
                                        BigDecimal.StoreDisplayLIE(bd, cBytes, cOffset, cdigits, cscaling);
                                    else
                                        BigDecimal.StoreDisplayLI(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 3:
                                    if (IsEBCDIC)
                                        BigDecimal.StoreDisplayTSE(bd, cBytes, cOffset, cdigits, cscaling);
                                    else
                                        BigDecimal.StoreDisplayTS(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                case 4:
                                    if (IsEBCDIC)
                                        BigDecimal.StoreDisplayLSE(bd, cBytes, cOffset, cdigits, cscaling);
                                    else
                                        BigDecimal.StoreDisplayLS(bd, cBytes, cOffset, cdigits, cscaling);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                        case 9:
                            // National numerics support only sign modes 0, 3 and 4; modes 1 and 2
                            // end in 711.
                            if ((ret = CheckSignOverflow(bd)) != 0 && !IM_Continue)
                                return 0;
                            switch (csign)
                            {
                                case 0:
                                    National.StoreDisplayU(bd, cBytes, cOffset, cdigits, cscaling, IsNPORTABLE);
                                    break;
                                case 3:
                                    National.StoreDisplayTS(bd, cBytes, cOffset, cdigits, cscaling, IsNPORTABLE);
                                    break;
                                case 4:
                                    National.StoreDisplayLS(bd, cBytes, cOffset, cdigits, cscaling, IsNPORTABLE);
                                    break;
                                default:
                                    ret = 711;
                                    break;
                            }
                            break;
                    }
                    break;
                case 17:
                    // Edited stores only check digit size, not sign, because the sign is handled
                    // by the picture's editing symbols.
                    if ((ret = CheckOverflow(bd)) != 0 && !IM_Continue)
                        return 0;
                    if (IsDisplay)
                        if (IsEBCDIC)
                            BigDecimal.StoreEditedE(bd, cBytes, cOffset, csize, edesc, 0, edescLength, eds, 0, cdigits, cscaling);
                        else
                            BigDecimal.StoreEdited(bd, cBytes, cOffset, csize, edesc, 0, edescLength, eds, 0, cdigits, cscaling);
                    else
                        National.StoreEdited(bd, cBytes, cOffset, csize, edesc, 0, edescLength, eds, 0, cdigits, cscaling, IsNPORTABLE);
                    break;
                case 18:
                    ret = 0;
                    // The exponent range is taken as 99 plus cscaling and the digit limit as
                    // cmanlen; 702 here also stops the store unless IM_Continue is set.
                    if (IM_Validate && BigDecimal.CheckSizeError(bd, cmanlen,
                                99 + cscaling))
                    {
                        ret = 702;
                        if (!IM_Continue)
                            return 0;
                    }
                    if (IsDisplay)
                        if (IsEBCDIC)
                            BigDecimal.StoreExternalFloatE(bd, cBytes, cOffset,
                                cflags, cmanlen, cexplen, cscaling);
                        else
                            BigDecimal.StoreExternalFloat(bd, cBytes, cOffset,
                                cflags, cmanlen, cexplen, cscaling);
                    else
                        National.StoreExternalFloat(bd, cBytes, cOffset,
                            cflags, cmanlen, cexplen, cscaling, (byte)'.', IsNPORTABLE);
                    break;
                case 19:
                case 31:
                    // Types 19 and 31 write csize unsigned display digits with scaling 0, with no
                    // size check, so any sign of bd is not written.
                    if (IsEBCDIC)
                        BigDecimal.StoreDisplayUE(bd, cBytes, cOffset, csize, 0);
                    else
                        BigDecimal.StoreDisplayU(bd, cBytes, cOffset, csize, 0);
                    break;
                case 20:
                case 21:
                case 22:
                    // Storing a number into types 20 to 22 is refused with 712 and csize is still
                    // returned; callers need to check ret.
                    ret = 712;
                    break;
            }
            return csize;
        }

        /// <summary>
        /// Returns 702 before 701, so a negative value that is also too large reports the size
        /// error. Both checks run only when IM_Validate is on.
        /// </summary>
        internal int CheckSignOverflow(BigDecimal bd)
        {
            if (IM_Validate)
            {
                if (BigDecimal.CheckSizeError(bd, cdigits, cscaling))
                    return 702;
                if (BigDecimal.GetSign(bd) == -1 && csign == 0)
                    return 701;
            }
            return 0;
        }

        internal int CheckOverflow(BigDecimal bd)
        {
            if (IM_Validate && BigDecimal.CheckSizeError(bd, cdigits, cscaling))
                return 702;
            return 0;
        }

        /// <summary>
        /// Checks bd against the SoapLimits tables for a binary field of bsize bytes; sizes above 8
        /// are not checked. The csign parameter shadows the field, so the caller's value decides
        /// signedness.
        /// </summary>
        internal int CheckLoadOverFlow(BigDecimal bd, int bsize, int csign)
        {
            int sizeCode;
            if (bsize > 8) return 0;
            sizeCode = 0;
            // Turns the byte size into a log2 index: 1, 2, 4 and 8 give 0, 1, 2 and 3; a size that
            // is not a power of two rounds down, for example 3 gives 1. bsize must be at least 1.
            while (bsize != 1)
            {
                bsize = bsize >> 1;
                sizeCode++;
            }
            if (csign == 0)
            {
                /* unsigned */
                sizeCode = sizeCode + 4;
            }
            if (BigDecimal.GetSign(bd) < 0)
            {
                // must be signed
                if (csign == 0)
                    return 701;
                if (BigDecimal.Compare(bd, SoapLimits.min[sizeCode]) < 0)
                    return 702;
            }
            else
            {
                if (BigDecimal.Compare(bd, SoapLimits.max[sizeCode]) > 0)
                    return 702;
            }
            return 0; // ok
        }

        /// <summary>
        /// Negative values must lie between comp1[1] and comp1[0] inclusive, and zero or positive
        /// values between comp1[2] and comp1[3]; anything outside gives 702.
        /// </summary>
        internal int CheckOverflowComp1(BigDecimal bd)
        {
            if (BigDecimal.GetSign(bd) < 0)
            {
                if (BigDecimal.Compare(bd, SoapLimits.comp1[0]) > 0
                        || BigDecimal.Compare(bd, SoapLimits.comp1[1]) < 0)
                    return 702;
            }
            else
            {
                if (BigDecimal.Compare(bd, SoapLimits.comp1[2]) < 0
                        || BigDecimal.Compare(bd, SoapLimits.comp1[3]) > 0)
                    return 702;
            }
            return 0;
        }

        /// <summary>
        /// Same two-range test as CheckOverflowComp1, using the comp2 table for doubles.
        /// </summary>
        internal int CheckOverflowComp2(BigDecimal bd)
        {
            if (BigDecimal.GetSign(bd) < 0)
            {
                if (BigDecimal.Compare(bd, SoapLimits.comp2[0]) > 0
                        || BigDecimal.Compare(bd, SoapLimits.comp2[1]) < 0)
                    return 702;
            }
            else
            {
                if (BigDecimal.Compare(bd, SoapLimits.comp2[2]) < 0
                        || BigDecimal.Compare(bd, SoapLimits.comp2[3]) > 0)
                    return 702;
            }
            return 0;
        }

        /// <summary>
        /// Moves UTF-8 text into the item, converting it to the item's character set first, and
        /// returns csize; ret carries 702 or 712, but unlike StoreNumeric a 702 does not stop the
        /// move.
        /// </summary>
        internal int StoreUTF8Bytes(byte[] srcBytes, int srcOff, int srcLength, byte[] tgtBytes, int tgtOff, out int ret)
        {
            ret = 0;
            switch (ctype)
            {
                case 16:
                case 17:
                case 18:
                    ret = 712;
                    break;
                case 19:
                    // Type 19 converts to the run unit code page, so csize is compared with the
                    // converted byte count, not the UTF-8 length.
                    byte[] tempBytes1 = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, runUnit.CurrentCodePage, srcBytes, srcOff, srcLength);

                    // Note: Validation being performed on final data; that is, after the UTF-8 to OS code page conversion to make it compatible with existing behavior.
                    if (IM_Validate && csize < tempBytes1.Length)
                    {
                        ret = 702;
                    }

                    if (IsEBCDIC)
                    {
                        // EBCDIC targets get a second conversion of the code-page bytes before the
                        // move; the E-suffixed moves then pad with EBCDIC characters.
                        byte[] tempBytes2 = CodePage.CodeSetConvert(CodeSetFunction.CS_SB_EBCDIC, tempBytes1, 0, tempBytes1.Length, runUnit);

                        if (IsJust)
                            Alphanumeric.MoveAlphaToAlphaJE(tempBytes2, 0, tgtBytes, tgtOff, tempBytes2.Length, csize);
                        else
                            Alphanumeric.MoveAlphaToAlphaE(tempBytes2, 0, tgtBytes, tgtOff, tempBytes2.Length, csize);
                    }
                    else
                    {
                        if (IsJust)
                            Alphanumeric.MoveAlphaToAlphaJ(tempBytes1, 0, tgtBytes, tgtOff, tempBytes1.Length, csize);
                        else
                            Alphanumeric.MoveAlphaToAlpha(tempBytes1, 0, tgtBytes, tgtOff, tempBytes1.Length, csize);
                    }
                    break;
                case 20:
                    byte[] tempBytes3 = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, runUnit.CurrentCodePage, srcBytes, srcOff, srcLength);

                    // Only reports when O_VALIDATE_ALL is set and the picture's data positions are
                    // fewer than the converted bytes.
                    ret = CheckEditedLen(edesc, edescLength, tempBytes3.Length, false);

                    if (IsEBCDIC)
                    {
                        byte[] tempBytes2 = CodePage.CodeSetConvert(CodeSetFunction.CS_SB_EBCDIC, tempBytes3, 0, tempBytes3.Length, runUnit);

                        if (IsJust)
                            MoveAlphaToEditedJust(edesc, 0, tempBytes2, 0, tgtBytes, tgtOff, tempBytes2.Length, edescLength, false, true);
                        else
                            Edited.MoveAlphaToEditedE(edesc, 0, tempBytes2, 0, tgtBytes, tgtOff, tempBytes2.Length, edescLength);
                    }
                    else
                    {
                        if (IsJust)
                            MoveAlphaToEditedJust(edesc, 0, tempBytes3, 0, tgtBytes, tgtOff, tempBytes3.Length, edescLength, false);
                        else
                            Edited.MoveAlphaToEdited(edesc, 0, tempBytes3, 0, tgtBytes, tgtOff, tempBytes3.Length, edescLength);
                    }
                    break;
                case 21:
                    // Type 21 converts to GetNationalEncoding, which is the run unit code page for
                    // usage 8 and UTF-16 otherwise.
                    byte[] tempBytes4 = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, GetNationalEncoding(), srcBytes, srcOff, srcLength);

                    if (IM_ValidateAll && csize < tempBytes4.Length)
                    {
                        ret = 702;
                    }

                    if (cusage == 8)
                    {
                        if (IsEBCDIC)
                        {
                            // The double-byte move writes into a csize scratch buffer, which is
                            // converted to EBCDIC and then copied whole into the target.
                            byte[] tempBuff = new byte[csize];
                            DBCS.MoveAlphaToDbcs(tempBytes4, 0, tempBuff, 0, tempBytes4.Length, csize, IsDBSPACE, null);

                            tempBuff = CodePage.CodeSetConvert(CodeSetFunction.CS_DB_EBCDIC, tempBuff, 0, tempBuff.Length, runUnit);

                            Buffer.BlockCopy(tempBuff, 0, tgtBytes, tgtOff, csize);
                        }
                        else
                            DBCS.MoveAlphaToDbcs(tempBytes4, 0, tgtBytes, tgtOff, tempBytes4.Length, csize, IsDBSPACE, null);
                    }
                    else
                    {
                        if (IsJust)
                            National.MoveNatToNatJ(tempBytes4, 0, tgtBytes, tgtOff, tempBytes4.Length, csize, IsNPORTABLE);
                        else
                            National.MoveNatToNat(tempBytes4, 0, tgtBytes, tgtOff, tempBytes4.Length, csize, IsNPORTABLE);
                    }
                    break;
                case 22:
                    byte[] tempBytes5 = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, GetNationalEncoding(), srcBytes, srcOff, srcLength);

                    ret = CheckEditedLen(edesc, edescLength, tempBytes5.Length, true);

                    if (cusage == 8)
                    {
                        if (IsEBCDIC)
                        {
                            byte[] tempBuff = new byte[csize];

                            Edited.moveDbcsEdited(edesc, 0, tempBytes5, 0, tempBuff, 0, tempBytes5.Length, edescLength, IsDBSPACE, 0, runUnit);

                            tempBuff = CodePage.CodeSetConvert(CodeSetFunction.CS_DB_EBCDIC, tempBuff, 0, tempBuff.Length, runUnit);

                            Buffer.BlockCopy(tempBuff, 0, tgtBytes, tgtOff, csize);
                        }
                        else
                            Edited.moveDbcsEdited(edesc, 0, tempBytes5, 0, tgtBytes, tgtOff, tempBytes5.Length, edescLength, IsDBSPACE, 0, runUnit);
                    }
                    else
                    {
                        if (IsJust)
                            MoveAlphaToEditedJust(edesc, 0, tempBytes5, 0, tgtBytes, tgtOff, tempBytes5.Length, edescLength, IsNPORTABLE);
                        else
                            National.MoveAlphaToEdited(edesc, 0, tempBytes5, 0, tgtBytes, tgtOff, tempBytes5.Length / 2, csize / 2, edescLength, IsNPORTABLE);
                    }
                    break;
                case 31:
                    // Type 31 copies the UTF-8 bytes unchanged, with no code page conversion or
                    // validation.
                    Alphanumeric.MoveAlphaToAlpha(srcBytes, srcOff, tgtBytes, tgtOff, srcLength, csize);
                    break;
            }
            return csize;
        }

        /// <summary>
        /// Reads the item's bytes and writes them to tgtBytes as UTF-8, returning the number of
        /// bytes written; tgtBytes must have room for the converted text. Type 16 returns 0 with
        /// ret 712.
        /// </summary>
        internal int ConvertToUTF8(byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
        {
            ret = 0;
            byte[] tempBuff = null;
            int bufLength = 0;
            switch (ctype)
            {
                case 16:
                    ret = 712;
                    break;
                case 17:
                case 18:
                case 19:
                case 20:
                    // Trailing spaces are cut before conversion for types 17 to 20, so "AB  " with
                    // csize 4 becomes the two bytes for "AB".
                    bufLength = TrimTrailingSpaces(srcBytes, srcOff, csize);

                    if (IsEBCDIC)
                    {
                        byte[] tempBytes1 = CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_SB, srcBytes, srcOff, bufLength, runUnit);

                        tempBuff = System.Text.Encoding.Convert(runUnit.CurrentCodePage, System.Text.Encoding.UTF8, tempBytes1, 0, bufLength);
                    }
                    else
                        tempBuff = System.Text.Encoding.Convert(runUnit.CurrentCodePage, System.Text.Encoding.UTF8, srcBytes, srcOff, bufLength);

                    Buffer.BlockCopy(tempBuff, 0, tgtBytes, tgtOff, tempBuff.Length);

                    bufLength = tempBuff.Length;
                    break;
                case 21:
                case 22:
                    // The double-byte EBCDIC path converts the full csize bytes; types 21 and 22
                    // are not trimmed, so their trailing spaces reach the output.
                    if (IsEBCDIC && cusage == 8)
                    {
                        byte[] tempBytes2 = CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_DB, srcBytes, srcOff, csize, runUnit);

                        tempBuff = System.Text.Encoding.Convert(GetNationalEncoding(), System.Text.Encoding.UTF8, tempBytes2, 0, csize);
                    }
                    else
                        tempBuff = System.Text.Encoding.Convert(GetNationalEncoding(), System.Text.Encoding.UTF8, srcBytes, srcOff, csize);

                    Buffer.BlockCopy(tempBuff, 0, tgtBytes, tgtOff, tempBuff.Length);

                    bufLength = tempBuff.Length;
                    break;
                case 31:
                    // Type 31 bytes are copied raw for csize bytes, mirroring StoreUTF8Bytes.
                    Buffer.BlockCopy(srcBytes, srcOff, tgtBytes, tgtOff, csize);
                    bufLength = csize;
                    break;
            }

            return bufLength;
        }

        /// <summary>
        /// Returns the length without trailing spaces, counting down from slen; an all-space field
        /// gives 0.
        /// </summary>
        private int TrimTrailingSpaces(byte[] src, int soff, int slen)
        {
            int srcLength = slen;

            // 0x40 is the EBCDIC space and ' ' the ASCII one, chosen from the live run unit
            // option.
            byte targetSpaceByte = IsEBCDIC ? (byte)0x40 : (byte)' ';

            while (srcLength > 0 && src[soff + srcLength - 1] == targetSpaceByte)
            {
                srcLength--;
            }

            return srcLength;
        }

        /// <summary>
        /// Like TrimTrailingSpaces, but it steps by the width of a space in the national encoding,
        /// one byte or a two-byte pair.
        /// </summary>
        private int TrimTrailingNatSpaces(byte[] src, int soff, int slen)
        {
            int srcLength = slen;

            // For UTF-16 little endian a space becomes 0x20, 0x00; for big endian it becomes 0x00,
            // 0x20. A code page gives a single byte.
            byte[] spaceNatBytes = System.Text.Encoding.Convert(EncodingMF.ASCII, GetNationalEncoding(), new byte[] { 0x20 });
                
            bool oneByteSpace = spaceNatBytes.Length == 1;

            while(srcLength > 0)
            {
                if(oneByteSpace)
                {
                    if (src[soff + srcLength - 1] != 0x20)
                        break;

                    srcLength--;
                }
                else
                {
                    // Pairs are compared at the end of the remaining length, so slen must be even
                    // for this check to stay aligned with characters.
                    if (src[soff + srcLength - 2] != spaceNatBytes[0] || src[soff + srcLength - 1] != spaceNatBytes[1])
                        break;

                    srcLength -= 2;
                }
            }

            return srcLength;
        }

        /// <summary>
        /// Usage 8 keeps national text in the run unit code page; other usages use UTF-16 in
        /// machine byte order unless O_NPORTABLE forces big endian.
        /// </summary>
        private System.Text.Encoding GetNationalEncoding()
        {
            System.Text.Encoding encoding;

            if (cusage == 8)
            {
                encoding = runUnit.CurrentCodePage;
            }
            else
            {
                if(BitConverter.IsLittleEndian && !IsNPORTABLE)
                    encoding = System.Text.Encoding.Unicode;
                else
                    encoding = System.Text.Encoding.BigEndianUnicode;
            }
            return encoding;
        }

        /// <summary>
        /// Compiles cpic into edesc, one byte per run of a symbol, e.g. "9(5)V99" becomes 0x44,
        /// 0xA0, 0x41 (class 4 count 5, class 10 count 1, class 4 count 2). For types 17 and 18 it
        /// then calls ednScan to derive sizes and flags.
        /// </summary>
        private void CreateEditDescriptor(RunUnit runUnit)
        {
            byte ed, cc;
            int scon, EditCurPos;
            int cnt = 0, count;
            byte lcur = 0, i = 0;
            bool pm = false;
            // True when the decimal point is neither '.' nor 'K'; ',' and '.' then trade their
            // classes 7 and 14 below.
            bool edcomimp = (eds[0] != '.') && !(eds[0] == 'K');
            // Scratch space of 128 bytes; only the first edescCount bytes are copied into edesc at
            // the end.
            byte[] edescTemp = new byte[128];

            lcur = 0;
            EditCurPos = -1;
            ed = (byte)' ';
            count = cpic.Length;

            // A leading 0xFF marks a picture that is already a descriptor; its first 4 bytes are
            // skipped and the rest copied unchanged.
            if (cpic[0] == 0xFF)
            {
                count = count - 4;
                for (int k = 0; k < count; k++)
                {
                    edescTemp[k] = cpic[k + 4];
                }

                edescCount = count;
            }
            else
            {

                for (scon = 0; scon < count; scon++)
                {
                    cc = cpic[scon];
                    // Inside "(n)" the digits build cnt; at ')' the run grows by cnt - 1 because
                    // the symbol before '(' was already counted once.
                    if (pm)
                    {
                        if (cc == ')')
                        {
                            lcur = (byte)(lcur + cnt - 1);
                            pm = false;
                        }
                        else
                            cnt = 10 * cnt + cc - '0';
                        continue;
                    }
                    // A repeat of the previous symbol only grows the run, so "999" yields a single
                    // byte with count 3.
                    if (cc == ed)
                    {
                        lcur++;
                        continue;
                    }
                    if (cc == '(')
                    {
                        pm = true;
                        cnt = 0;
                        continue;
                    }
                    // A new symbol first closes the previous byte: runs of 16 or more fill that
                    // byte's count nibble with T_TABLESIZE (15, meaning 16) and open another byte
                    // of the same class.
                    if (EditCurPos >= 0)
                    {
                        // Example: "9(20)" leaves lcur 19, so the first byte becomes 0x4F (16
                        // digits), a second 0x40 is opened, and 3 is added to make 0x43, 20 in
                        // total.
                        while (lcur >= 16)
                        {
                            edescTemp[EditCurPos++] += T_TABLESIZE;
                            edescTemp[EditCurPos] = i;
                            lcur -= 16;
                        }
                        edescTemp[EditCurPos] += lcur;
                    }
                    // EditCurPos starts at -1, so the first symbol lands at index 0 and nothing is
                    // closed before it.
                    EditCurPos++;
                    ed = cc;
                    switch ((char)cc)
                    {
                        case 'B':
                            i = 0;
                            break;
                        case '-':
                        case 'A':
                            i = (1 * 16);
                            break;
                        case '+':
                            i = (2 * 16);
                            break;
                        case '0':
                            i = (3 * 16);
                            break;
                        case '9':
                            i = (4 * 16);
                            break;
                        case '$':
                        case '\u00a3':
                            i = (5 * 16);
                            break;
                        case 'Z':
                            i = (6 * 16);
                            break;
                        case ',':
                            if (edcomimp)
                                i = (14 * 16);
                            else
                                i = (7 * 16);
                            break;
                        case 'N':
                        case 'X':
                            i = (8 * 16);
                            break;
                        // 'C' and 'D' also consume the next picture character, so a two-letter
                        // symbol takes one descriptor byte.
                        case 'C':
                            i = (8 * 16);
                            scon++;
                            break;
                        case '/':
                            i = (9 * 16);
                            break;
                        case 'V':
                            i = (10 * 16);
                            break;
                        case 'D':
                            i = (11 * 16);
                            scon++;
                            break;
                        case 'P':
                            i = (12 * 16);
                            break;
                        case '*':
                            i = (13 * 16);
                            break;
                        case '.':
                            if (edcomimp)
                                i = (7 * 16);
                            else
                                i = (14 * 16);
                            break;
                        case 'E':
                            i = (14 * 16);
                            break;
                    }
                    // The class is stored with a zero count nibble; the run length is added when
                    // the next symbol or the end closes this byte.
                    edescTemp[EditCurPos] = i;

                    lcur = 0;
                }

                // The last run is closed after the loop, using the same split into 16-character
                // bytes as inside the loop.
                while (lcur >= 16)
                {
                    edescTemp[EditCurPos++] += T_TABLESIZE;
                    edescTemp[EditCurPos] = i;
                    lcur -= 16;
                }
                edescTemp[EditCurPos] += lcur;

                edescCount = EditCurPos + 1;
            }
            edesc = new byte[edescCount];
            Buffer.BlockCopy(edescTemp, 0, edesc, 0, edescCount);

            // Only types 17 and 18 are scanned; nonbkzfg is the inverse of IsBWZ and decides which
            // blank-when-zero bits ednScan sets.
            if (ctype == 17 || ctype == 18)
            {
                ednScan(!IsBWZ, runUnit);
            }
            else
            {
                edescLength = edescCount;
            }
        }

        /// <summary>
        /// Reads a big-endian unsigned 16-bit value: bytes 0x01, 0x02 give 258.
        /// </summary>
        private ushort Get2CompX(byte[] b, int offset)
        {
            return (ushort)((b[offset] << 8) + b[offset + 1]);
        }

        /// <summary>
        /// Right-justifies the source into a scratch buffer as long as the picture's data positions
        /// and then applies the edit, so the data fills the picture from the right.
        /// </summary>
        private void MoveAlphaToEditedJust(byte[] edesc, int edoff, byte[] src, int soff, byte[] tgt, int toff, int slen, int elen, bool portable, bool isEBCDIC = false)
        {
            // The scratch length comes from GetEditedLen and is doubled for type 22, since
            // national characters take two bytes.
            int len = GetEditedLen(edesc, elen, ctype == 22);

            if (ctype == 22)
            {
                byte[] mtemp = new byte[len];
                National.MoveNatToNatJ(src, soff, mtemp, 0, slen, len, IsNPORTABLE);
                // Lengths are halved to two-byte character counts, matching the non-justified type
                // 22 path in StoreUTF8Bytes.
                National.MoveAlphaToEdited(edesc, 0, mtemp, 0, tgt, toff, mtemp.Length / 2, csize / 2, edescLength, IsNPORTABLE);
            }
            else
            {
                byte[] mtemp = new byte[len];

                if (isEBCDIC)
                {
                    Alphanumeric.MoveAlphaToAlphaJE(src, soff, mtemp, 0, slen, len);
                    Edited.MoveAlphaToEditedE(edesc, 0, mtemp, 0, tgt, toff, len, edescLength);
                }
                else
                {
                    Alphanumeric.MoveAlphaToAlphaJ(src, soff, mtemp, 0, slen, len);
                    Edited.MoveAlphaToEdited(edesc, 0, mtemp, 0, tgt, toff, len, edescLength);
                }
            }
        }

        /// <summary>
        /// Counts the positions that receive data characters: classes 1 ('-' or 'A'), 4 ('9') and 8
        /// ('N', 'X' or 'C'). Example: 0x84, 0x00, 0x42 (X(5)B999) gives 5 + 3 = 8.
        /// </summary>
        private int GetEditedLen(byte[] edesc, int elen, bool isNat)
        {
            int edlen = 0;

            for (int i = 0; i < elen; i++)
            {
                if ((edesc[i] & 0xF0) == 0x80 || (edesc[i] & 0xF0) == 0x10 || (edesc[i] & 0xF0) == 0x40)
                    edlen += (edesc[i] & T_TABLESIZE) + 1;
            }
            // National pictures are measured in bytes, two per character.
            if (isNat) edlen *= 2;
            return edlen;
        }

        /// <summary>
        /// Returns 702 only when O_VALIDATE_ALL is set and the source has more bytes than the
        /// picture has data positions; otherwise 0.
        /// </summary>
        private int CheckEditedLen(byte[] edesc, int elen, int slen, bool isNat)
        {
            if (IM_ValidateAll && GetEditedLen(edesc, elen, isNat) < slen)
            {
                return 702;
            }

            return 0;
        }

        /// <summary>
        /// Walks edesc from right to left, counting each symbol category in temp, and at every V, P
        /// or point class snapshots the counts to its right; from these it sets csize, cdigits or
        /// cmanlen and cexplen, cscaling, cflags and flag bits in edescLength.
        /// </summary>
        private void ednScan(bool nonbkzfg, RunUnit runUnit)
        {

            short tcount;

            short[] temp = new short[T_TABLESIZE];
            int scanlen = 1;
            bool ok = false;
            // Holds the edesc indexes to scan, up to 128 like the builder's scratch buffer;
            // edescLength serves as the stack pointer and must be 0 on entry.
            int[] eindex = new int[128];
            int i;

            for (i = 0; i < edescCount; i++)
            {
                eindex[edescLength++] = i;
                // The first byte with class nibble 0xF is followed by a string whose bytes are not
                // scanned as symbols; its length, read through GetNullString, is kept in scanlen.
                if ((edesc[i] & 0xF0) == 0xF0 && ok == false)
                {
                    Reference eds = new Reference(edesc, i + 1);
                    scanlen = eds.GetNullString(runUnit).Length;
                    // Together with the loop's i++, this skips the scanlen string bytes and the
                    // one byte after them.
                    i = i + scanlen + 1;
                    ok = true;
                }
            }

            for (tcount = 0; tcount < T_TABLESIZE; tcount++)
                temp[tcount] = 0;

            // The loop reads before it tests, so at least one index must have been recorded; it
            // pops indexes until the stack is empty.
            do
            {
                uint edstag;

                edstag = edesc[eindex[--edescLength]];
                // The low nibble holds the run length minus one, so 0x4F counts 16 digits.
                tcount = (short)((edstag & 0xF) + 1);

                temp[T_LENGTH] += tcount;    /* string length  */

                edstag = (byte)(edstag >> 4);
                edstag = edlookup[edstag];
                if (edstag == 0)
                    continue;
                // Only the symbol categories up to T_P are tallied; V and point classes only
                // trigger snapshots.
                if (edstag <= T_P)
                    temp[edstag] += tcount;
                if (edstag < T_P || edstag > D_DOLLAR)
                {
                    if (edstag == D_9ZST)
                        continue;
                }
                else
                {
                    // V and P occupy no storage, so their counts are taken back out of the length;
                    // a '.' keeps its byte.
                    if (edstag == D_PLMI || edstag == T_P)
                        temp[T_LENGTH] -= tcount;

                    if (edstag == D_PLMI)
                        temp[E_DECPTV]++;

                    // Meeting a second point class with digits already snapshotted means those
                    // right-hand digits are an exponent. For "+9.99E+99", 'E' snapshots 2 digits;
                    // at '.', E_9 becomes 2 and T_9 drops from 4 to 2.
                    if (temp[D_9ZST] != 0 && temp[T_P] == 0)
                    {
                        short o;
                        temp[E_9] = o = temp[D_9ZST];
                        temp[T_9] -= o;
                        temp[E_MINUS] = temp[T_MINUS];
                        temp[T_PLUS] = temp[T_MINUS] = 0;
                    }

                    // The snapshot records sign, currency and digit positions found to the right
                    // of this point, which later give the scaling.
                    temp[D_PLMI] = (short)(temp[T_PLUS] + temp[T_MINUS]);
                    temp[D_DOLLAR] = temp[T_DOLLAR];
                    temp[D_9ZST] = (short)(temp[T_9] + temp[T_Z] + temp[T_STAR]);
                }
            } while (edescLength > 0);

            // scanlen defaults to 1, so without a marker string this adds nothing; for
            // "+9.99E+99", csize is 9.
            csize = temp[T_LENGTH] + scanlen - 1;
            edescLength = edesc.Length;

            if (ctype == 22)
            {
                csize = csize + temp[T_NX];
                return;
            }

            if (ctype == 20)
                return;

            // F_DECPT is set when no V was met, F_MMINUS for a mantissa '-' and F_EMINUS for a '-'
            // moved into the exponent.
            cflags = 0;
            if (temp[T_MINUS] != 0) cflags |= F_MMINUS;
            if (temp[E_MINUS] != 0) cflags |= F_EMINUS;
            if (temp[E_DECPTV] == 0) cflags |= F_DECPT;

            // Bit 256 is set when IsBWZ is on or no '9' positions were counted; bit 512 is added
            // when '*' appears and IsBWZ is off.
            if (!nonbkzfg ||
                temp[T_9] == 0)
            {
                edescLength |= 256;
                if ((temp[T_STAR] != 0) & nonbkzfg)
                    edescLength |= O_CONTINUE;
            }
            // Only the first matching case applies. Z and '*' positions count as digits; otherwise
            // a floating run of '$', '-' or '+' counts as digits minus one sign position. For
            // "$$$9.99", T_DOLLAR 3 becomes 2, giving T_9 5 and bit 2048.
            if (temp[T_Z] != 0)
                temp[T_9] += temp[T_Z];
            else if (temp[T_STAR] != 0)
            {
                temp[T_9] += temp[T_STAR];
                edescLength |= O_VALIDATE_ALL;
            }
            else if (--temp[T_DOLLAR] > 0)
            {
                temp[T_9] += temp[T_DOLLAR];
                temp[D_9ZST] += temp[D_DOLLAR];
                edescLength |= 2048;
            }
            else if (--temp[T_MINUS] > 0)
            {
                temp[T_9] += temp[T_MINUS];
                temp[D_9ZST] += temp[D_PLMI];
                edescLength |= 8192;
            }
            else if (--temp[T_PLUS] > 0)
            {
                temp[T_9] += temp[T_PLUS];
                temp[D_9ZST] += temp[D_PLMI];
                edescLength |= 4096;
            }

            // With exponent digits the picture is a mantissa and exponent, so cdigits is zeroed
            // and cmanlen takes the mantissa digits; "+9.99E+99" gives cmanlen 3 and cexplen 2.
            this.cexplen = temp[E_9];
            if (temp[E_9] > 0)
            {
                cmanlen = temp[T_9];
                cdigits = 0;
            }
            else
                cdigits = temp[T_9];

            // Digits right of the point give a negative scaling, e.g. "9(5)V99" gives -2. With no
            // such digits, trailing P's give a positive one: "99PPP" gives 3.
            cscaling = 0 - temp[D_9ZST] + (temp[D_9ZST] != 0 ?
                            -temp[T_P] : temp[T_P]);
        }
    }
}
