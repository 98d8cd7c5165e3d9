/*
 * Implements callable runtime entry points for screen handling. CBL_XB9 resolves a data address
 * and records it as the source or target reference on the current program's save area. CBL_XAB
 * keeps a per-thread map, and CBL_XAF forwards requests to a lazily loaded ADIS procedure, passing
 * that map and a control area built by setctlarea. CBL_XAA reads or writes two-bit fields in a
 * byte array, CBL_XB3 stores editing symbols on the save area, and CBL_XE6 forwards to the cursor
 * position API.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// Not publically callable
	/// </summary>
    [Callable()]
    [CLSCompliant(false)]
	public class ADISAPI
	{
		/// <summary>
		/// Address modes taken from the high nibble of CBL_XB9's indicator byte; pntsub accepts
		/// only I_OWNDAT, I_LNKDAT and I_LNKPRC and raises runtime error 164 for any other value.
		/// </summary>
		enum Options
		{
			I_OWNDAT	= 0,
			I_HDNSCR	= 2,
			I_USRDAT	= 8,
			I_USRPRC	= 9,
			I_LNKDAT	= 10,
			I_LNKPRC	= 11,
		}

        /// <summary>
        /// Byte offsets into the control area; setctlarea writes only some of them, and the rest
        /// keep whatever the buffer already holds.
        /// </summary>
        public enum ADISConstants
	{
		CA_RQCODE	=	0,
		CA_SCSTAT	=	1,
		CA_IGNORE	=	2,
		CA_LENGTH	=	4,
		CA_CONSOL	=	6,
		CA_UADMAP	=	7,
		CA_CURRSM	=	8,
		CA_DCPTSM	=	9,
		CA_COMASM	=	10,
		CA_CPFLGS	=	11,
		CA_CSRISF	=	12,
		CA_ATPOSN	=	14,
		CA_STATUS	=	20,
		CA_INCSGN	=	23,
	}

        /// <summary>
        /// Bits combined into the CA_CPFLGS byte by setctlarea.
        /// </summary>
        public enum CompilerFlags
        {
            ICERR = 0x1, /* for backward compatibility */
            ICCOMP = 0x2, /* Compiled in this run unit or explicit indicator required */
            ICANIM = 0x4, /* Animating or debugging */
            ICOOPS = 0x20,
            ICPRF = 0x40, /*  Profiling enabled (equivalent to ICTRAC) */
            CURSOR6 = 0x08,
        }

        public enum CompilerMiscFlags
        {
            MSC_RET2 = 0x0000, /* Indicate  RETURN-CODE is 2 bytes (native signed) */
            MSC_RET4 = 0x0100, /* Indicate  RETURN-CODE is 4 bytes (native signed) */
            MSC_RET8 = 0x0200, /* Indicate  RETURN-CODE is 8 bytes (native signed) */
            MSC_RETCD = 0x0300, /* Mask for the above. */
            MSC_INCSGN = 0x0087, /* COMP signedness mask */
            MSC_OEMSGN = 0x0007, /* COMP-5 signedness mask */
            MSC_NCHAR2 = 0x0400, /* NCHAR is two bytes */
            MSC_SOLBENOR = 0x0800, /* /solbenor option was specified */
        }

        [Callable()]
        public static int CBL_XB9(ref byte st_ind, Reference source, Reference offset)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            SaveArea saveArea = runUnit.GetCurrentProgramSaveArea();
            // Bits 4-7 of st_ind select the address mode and offset is read as a two-byte COMP-X
            // value; for example st_ind 0xA1 picks I_LNKDAT and, since its low nibble is non-zero,
            // sets the target reference.
            Reference targetRef = pntsub(runUnit, (Options)((st_ind >> 4) & 15), source, offset.Get2CompX());
			if ((st_ind & 15) != 0)
			{
				saveArea.TargetRef = targetRef;
				saveArea.TargetRefLen = 0;
			}
			else
			{
				saveArea.SourceRef = targetRef;
				saveArea.SourceRefLen = 0;
			}
            return 0;
        }

        [Callable]
        [Obsolete("Use CBL_SET_CSR_POS", false)]
        public static int CBL_XE6(Reference currentPos, Reference newPos)
        {
            // The old position is written into currentPos before the move, so the caller gets both
            // the previous position and the result of setting the new one.
            ScreenAPI.CBL_GET_CSR_POS(currentPos);
            return ScreenAPI.CBL_SET_CSR_POS(newPos);
        }

        [Callable()]
        public static int CBL_X89(ref byte a0)
        {
            // Ignores its argument and always returns 0.
            return 0;
        }

        [Callable()]
        public static int CBL_XAF(Reference functionCode, Reference parameterBlock)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
			RunUnitThread thread = RunUnit.GetCurrentRunUnitThread();
			ProcedurePointer acceptDisplay;
			// Lookup and caching run inside SafeThreadLock on the run unit; once set, the cached
			// pointer is reused by later calls in that run unit, and the call itself is made
			// outside the lock.
			using (new SafeThreadLock(runUnit))
			{
				if (runUnit.adisProcedurePointer == null)
				{
					RuntimeAssemblyLoader.LoadQuabeVexModule("QuabeVex.COBOL.AcceptDisplay");
					runUnit.adisProcedurePointer = ProcedurePointer.GetProcedurePointer(runUnit, "QuabeVex.COBOL.AcceptDisplay!ADIS");
				}
				acceptDisplay = runUnit.adisProcedurePointer;
			}
			// If the lookup leaves the cache null, every call fails here.
			if (acceptDisplay == null)
			{
                throw new NotImplementedException("QuabeVex.COBOL.AcceptDisplay not loaded or ADIS not found");
			}
			// Arguments in order: the caller's function code and parameter block, the thread's
			// cursor, a control area set to request code 10 with length 0, the map set by CBL_XAB,
			// a null reference and two zeros.
			object[] arguments = new object[]
			{
                functionCode, parameterBlock, thread.ADIS_cursor,
                setctlarea(runUnit, thread.ADIS_uctl_area, 10, 0),
                thread.ADIS_map, Reference.getNull(), 0, 0
			};
			return (int)acceptDisplay.call(0u, arguments);
        }

        [Callable()]
        public static int CBL_XAB(Reference arg0, Reference arg1)
        {
			RunUnitThread thread = RunUnit.GetCurrentRunUnitThread();
            // A zero first byte in arg0 clears the map; any other value stores a clone of arg1 for
            // later CBL_XAF calls on this thread.
            if (arg0[0] == 0)
            {
                thread.ADIS_map = Reference.getNull();
            }
            else
            {
                thread.ADIS_map = arg1.Clone();
            }
            return 0;
        }

        [Callable()]
        public static void CBL_XAA(ref byte a0, Reference a1, Reference a2)
        {
            // a0 is both input and output: values 0-3 are written into bit pair a2 and returned,
            // while values above 3 read that pair back into a0.
            a0 = (byte)gendibit(a0, a1, a2.Get2CompX());
        }

        [Callable()]
        public static void CBL_XB3(Reference args)
        {
            SaveArea saveArea = RunUnit.GetCurrentRunUnit().GetCurrentProgramSaveArea();
            // Three consecutive bytes from args: currency, decimal point and comma symbols, in
            // that order.
            saveArea.CurrencySymbol = args[0];
            saveArea.DecimalSymbol = args[1];
            saveArea.CommaSymbol = args[2];
		}

		private static Reference pntsub(RunUnit runUnit, Options ind, Reference baseRef, int offset)
		{
			byte[] bytes = baseRef.Bytes;
			int index = baseRef.Index;
			switch (ind)
			{
				case Options.I_OWNDAT:
				case Options.I_LNKDAT:
				case Options.I_LNKPRC:
					// Subtracting one makes offset one-based: offset 1 yields a reference at
					// baseRef's own index.
					index = baseRef.Index - 1;
					break;
				default:
					throw new COBOLRuntimeException(runUnit, 164);
			}
			return new Reference(bytes, index + offset);
		}
		private static int gendibit ( int flag, Reference arry, int pair )
		{
		int nibl;   /* nibble to return and set */
		// Each byte holds four pairs, so pair >> 2 selects the byte.
		int arrynum = (pair >> 2);  /* which array ? */

		// Shift for the pair within its byte, with pair 0 in the top two bits: pair 5 gives byte 1
		// and shift 4, that is bits 5-4.
		pair = 6 - ((pair & 3) << 1);
		nibl = ( arry[arrynum] >> pair ) & 3;
		// Any flag above 3 is a read request and leaves the array unchanged.
		if (flag > 3)
			return (nibl);
		/* Set the bit pair */
		arry[arrynum] = (byte) ( arry[arrynum] ^ ( ( nibl ^ flag) << pair ) );
		return (flag);
		}

        /// <summary>
        /// Writes fixed fields into ctl_area in place and returns the same reference; rqcode and
        /// len are truncated to one byte.
        /// </summary>
        private static Reference setctlarea(RunUnit runUnit, Reference ctl_area, int rqcode, int len)
        {
            ClassInfo classInfo = runUnit.GetCurrentProgramSaveArea().classInfo;
	    ctl_area[(int)ADISConstants.CA_RQCODE]	= (byte)rqcode;
	    ctl_area[(int)ADISConstants.CA_SCSTAT]	= 0;
	    ctl_area[(int)ADISConstants.CA_LENGTH]	= (byte)len;
	    ctl_area[(int)ADISConstants.CA_UADMAP]	= 0;
	    ctl_area[(int)ADISConstants.CA_CONSOL]	= 0;
	    // Only the first byte of the run unit's currency symbol is passed.
	    ctl_area[(int)ADISConstants.CA_CURRSM]	= runUnit.dmCurrency[0];
	    ctl_area[(int)ADISConstants.CA_DCPTSM]	= runUnit.dmDecpt;
	    ctl_area[(int)ADISConstants.CA_COMASM]	= runUnit.dmComma;
	    
	    int cpFlags = classInfo.IsObjectCOBOL ? (int)CompilerFlags.ICOOPS : 0;
	    cpFlags |= classInfo.debugIDYAttribute != null ? (int)CompilerFlags.ICANIM : 0;
	    // CURSOR6 is set on every call, whatever the program.
	    cpFlags |= (int)CompilerFlags.CURSOR6;
	    ctl_area[(int)ADISConstants.CA_CPFLGS] = (byte)cpFlags;
	    // 0x87 is the same value as CompilerMiscFlags.MSC_INCSGN; non-EBCDIC programs get 0.
	    ctl_area[(int)ADISConstants.CA_INCSGN] = (byte)(classInfo.attrs.IsEbcdic? 0x87 : 0);
	    return (ctl_area);
        }
	}
}
