/*
 * Implements CBL_XB5, which performs one encoded move: a command byte, then source and target
 * descriptors in the operation buffer. Both descriptors are decoded through
 * IntDecoder.DecodeDescriptor with one shared pc, so the source must be decoded before the target.
 * Numeric values are loaded into a 64-bit integer, rescaled by the alignment difference through
 * AlignTarget, and stored as display numeric or numeric edited. Alphanumeric moves copy bytes or
 * fill the target from one literal byte.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL;
using static QuabeVex.COBOL.Runtime.Common.IntDecoder;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// class OnecycleAPI
    /// </summary>
	[QuabeVex.COBOL.Info.Callable]
	public class OnecycleAPI
	{
        #region "Macros"

        /// <summary>
        /// IsANAllLit
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
		private static bool IsANAllLit(uint x)
		{
			// typeconv maps U_AN_ALL to 155, and 155 & 7 is 3; plain U_ALPHANUM maps to 152,
			// giving 0.
			return ((x & 7u) == 3u);
		}
        /// <summary>
        /// IsEAlphanumeric
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
		private static bool IsEAlphanumeric(uint x)
		{
			// U_ED_AN maps to 147, which has bit 2, while U_ED_NUM (144) and U_ED_FLOAT (148) do
			// not.
			return ((x & 2u) != 0);
		}
		#endregion

        #region API Calls
        /// <summary>
        /// CBL_X90
        /// </summary>
		[CLSCompliant(false)]
		[QuabeVex.COBOL.Info.Callable]
		public static void CBL_X90()
		{	/* nothing for GNT */	}

        /// <summary>
        /// CBL_XB5
        /// </summary>
        /// <param name="len"></param>
        /// <param name="operation"></param>
        [CLSCompliant(false)]
        [QuabeVex.COBOL.Info.Callable]
		public static void CBL_XB5(ref byte len, Reference operation)
		{
			RunUnitThread sT = RunUnit.GetCurrentRunUnitThread();			
			SaveArea svp = sT.runUnit.GetCurrentProgramSaveArea();			
				
			uint f;
			int pc = 0;
			byte docmd = operation[pc++];
			SourceTarget toptr, fromptr;
			long value;
			int editalign=0;
			// Program's decimal point, comma and currency symbols, passed to the editor in this
			// order.
			byte[] editfixup=new byte[3];
			editfixup[0]=svp.DecimalSymbol;
			editfixup[1]=svp.CommaSymbol;
			editfixup[2]=svp.CurrencySymbol;

			// Command bytes not listed fall through with no action.
			switch (docmd)        /* Interpret command code */
          	  {
                    // An inline literal source goes to a target decoded with D_NRDESC and stored
                    // through StoreNumeric.
                    case 0x80: /* NUMERIC TO NUMERIC-EDITED */
                        f = D_ONECYCLE|D_USEMOD|D_NKDESC;
                        fromptr=IntDecoder.DecodeDescriptor(sT,operation , ref pc , svp , f);
                        f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_NRDESC;
                        toptr=IntDecoder.DecodeDescriptor(sT, operation, ref pc, svp,f);
                        MoveNumeric(svp.runUnit, fromptr,toptr);
					break;
					// Same move, with the source resolved from the SaveArea rather than inline.
					case 0x82: /* NON_NUM TO NON_NUM_EDIT */
						f = D_ONECYCLE|D_CHKNUM|D_USEMOD|D_NRDESC;
						fromptr=IntDecoder.DecodeDescriptor(sT,operation,ref pc,svp,f);
						f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_NRDESC;
                        toptr = IntDecoder.DecodeDescriptor(sT,operation, ref pc, svp,f);
						MoveNumeric(svp.runUnit, fromptr,toptr);
						break;
					case 0xA0: /* Alphanumeric to alphanumeric */
						f = D_ONECYCLE|D_USEMOD|D_ARDESC;
						fromptr=IntDecoder.DecodeDescriptor(sT,operation,ref pc,svp,f);
						f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_ARDESC;
                        toptr = IntDecoder.DecodeDescriptor(sT,operation,ref pc, svp,f);

						// A one-byte ALL literal fills the whole target; longer ALL literals and
						// other sources go through MoveAlphaToAlpha with both lengths.
						if (!IsANAllLit(fromptr.st_type))
						{
							Alphanumeric.MoveAlphaToAlpha(
								fromptr.st_ref.Bytes, fromptr.st_ref.Index, toptr.st_ref.Bytes, toptr.st_ref.Index, (int)fromptr.st_len, (int)toptr.st_len);
						}
						else
						{
							if (fromptr.st_len==1)
								Alphanumeric.InitBlock(toptr.st_ref.Bytes, toptr.st_ref.Index, fromptr.st_ref[0], (int)toptr.st_len);
							else
								Alphanumeric.MoveAlphaToAlpha(
									fromptr.st_ref.Bytes, fromptr.st_ref.Index, toptr.st_ref.Bytes,toptr.st_ref.Index,  (int)fromptr.st_len, (int)toptr.st_len);						
						}
						break;
					case 0xB2: /* Numeric to Alpha_Num_Edited */
                        f = D_ONECYCLE|D_CHKNUM|D_USEMOD|D_NRDESC;
						fromptr=IntDecoder.DecodeDescriptor(sT,operation,ref pc, svp,f);
						f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_ERDESC;
                        toptr = IntDecoder.DecodeDescriptor(sT, operation, ref pc, svp, f);
						
						// A long-form edited target (U_ED_AN) throws instead of taking a number.
						if (!IsEAlphanumeric(toptr.st_type))
						{
							// align decimal places
 							value=LoadNumeric(svp.runUnit,fromptr);
							// A target at 18 and source at 20 give -2, multiplying by 100.
							value = AlignTarget(value, toptr.st_align - fromptr.st_align);
							Edited.store64bitNumericEdited(value, toptr.st_ref.Bytes, toptr.st_ref.Index, 
								(int)toptr.st_len, toptr.st_edesc.Bytes, toptr.st_edesc.Index, toptr.st_elen, 
								editfixup ,  0 , Edited.ed_ascii);							
						}
						else
						{
							throw new COBOLRuntimeException(svp.runUnit,(int)OnecycleErrors.defunctDescriptor);
                        }
						break;
					case 0xB3: /* Display numeric to Alphanumeric edited, without wildcards      */
						f = D_ONECYCLE|D_CHKNUM|D_USEMOD|D_NKDESC;
						fromptr=IntDecoder.DecodeDescriptor(sT,operation,ref pc, svp,f);
						f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_ERDESC;
                        toptr = IntDecoder.DecodeDescriptor(sT, operation, ref pc, svp, f);
						
						if (!IsEAlphanumeric(toptr.st_type))
						{
							value=LoadNumeric(svp.runUnit,fromptr);
							value= AlignTarget(value, toptr.st_align - fromptr.st_align);
							// Only the low byte of st_elen, the edit descriptor's byte count, is
							// passed; the option bits above it are dropped.
							Edited.store64bitNumericEdited(value, toptr.st_ref.Bytes, toptr.st_ref.Index, 
								(int)toptr.st_len, toptr.st_edesc.Bytes, toptr.st_edesc.Index, toptr.st_elen&0xff, 
								editfixup ,  0 , Edited.ed_ascii);							
						}
						else
						{
							throw new COBOLRuntimeException(svp.runUnit,(int)OnecycleErrors.defunctDescriptor);
							// error: from DISPLAY NUMERIC to ALPHANUMERIC EDITED-CS !!!
						}
						break;
					// Re-edits the target in place: its text is read back as a value with its
					// scale in editalign, realigned to the picture and written again.
					case 0xB8: /* Alpha_Num_Edited to Alphanumeric */
						{
							f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_ERDESC;
                            toptr = IntDecoder.DecodeDescriptor(sT, operation, ref pc, svp, f);
							editalign=0;
                            value = OnecycleSupport.LoadEdited(svp.runUnit, svp, toptr.st_ref, (int)toptr.st_len, Edited.ed_ascii, ref editalign);
							value= AlignTarget(value, toptr.st_align - editalign);
							Edited.store64bitNumericEdited(value, toptr.st_ref.Bytes, toptr.st_ref.Index, 
								(int)toptr.st_len, toptr.st_edesc.Bytes, toptr.st_edesc.Index, toptr.st_elen&0xff, 
								editfixup ,  0 , Edited.ed_ascii);
						}
						break;
					// The edited text is decoded as alphanumeric, parsed into a value and scale,
					// then stored as display numeric.
					case 0xB9: /* Alpha_Num_Edited to Display numeric */
                        f = D_ONECYCLE|D_USEMOD|D_ARDESC;
                        fromptr = IntDecoder.DecodeDescriptor(sT, operation, ref pc, svp, f);
					    f = D_ONECYCLE|D_TGTREF|D_USEMOD|D_NRDESC;
                        toptr = IntDecoder.DecodeDescriptor(sT, operation, ref pc, svp, f);
                        value = OnecycleSupport.LoadEdited(svp.runUnit, svp , fromptr.st_ref, (int)fromptr.st_len, Edited.ed_ascii, ref editalign);
						value=AlignTarget(value, toptr.st_align - editalign);						
						StoreNumeric(svp.runUnit, toptr, value);
						break;
             }
		}

		/// <summary>
		/// Each step shifts one decimal place: negative align multiplies by ten, positive divides
		/// with truncation toward zero, so 127 with 1 gives 12, -127 gives -12 and 123 with -2
		/// gives 12300.
		/// </summary>
		private static long AlignTarget(long val, int align)
		{
			while (align<0)
			{
				val*=10;
				align++;
			}
			while (align>0)
			{
				val/=10;
				align--;
			}
			return val;
		}

		private static void MoveNumeric(RunUnit runUnit, SourceTarget source, SourceTarget target)
		{
			long value;
			value=LoadNumeric(runUnit, source);
			value = AlignTarget(value, target.st_align - source.st_align);						
			StoreNumeric(runUnit, target,value);
		}

		private static long LoadNumeric(RunUnit runUnit, SourceTarget source)
		{
			long val=0;
			// Five display types are handled; an EBCDIC code reaches the same case, and any other
			// type throws.
			switch (IntDecoder.ClearSpecialsEbcdic(source.st_type))
			{
                case 16:
                    val=Display.Load64bitTI(source.st_ref.Bytes, source.st_start, source.st_digits);
					break;
                case 17:
                    val=Display.Load64bitLI(source.st_ref.Bytes, source.st_start, source.st_digits);
					break;
                case 18:
                    val=Display.Load64bitU(source.st_ref.Bytes, source.st_start, source.st_digits);
					break;
                case 24:
                    val=Display.Load64bitTS(source.st_ref.Bytes, source.st_start, source.st_digits);
					break;
                case 25:
                    val=Display.Load64bitLS(source.st_ref.Bytes, source.st_start, source.st_digits);
					break;
				default:
					throw new COBOLRuntimeException(runUnit, (int)OnecycleErrors.defunctDescriptor);
			}
			return val;
		}

		private static void StoreNumeric(RunUnit runUnit, SourceTarget target, long val)
		{
			// Bit 32 is kept here, so a code such as 48 reaches the default and throws, unlike in
			// LoadNumeric.
			switch (IntDecoder.ClearSpecials(target.st_type))
			{
                case 16:
                    Display.Store64bitTI(val, target.st_ref.Bytes, target.st_start, target.st_digits);
					break;	
				case 17:
					Display.Store64bitLI(val, target.st_ref.Bytes, target.st_start, target.st_digits);
					break;	
				case 18:
					Display.Store64bitU(val, target.st_ref.Bytes, target.st_start, target.st_digits);
					break;	
				case 24:
					Display.Store64bitTS(val, target.st_ref.Bytes, target.st_start, target.st_digits);
					break;	
				case 25:
					Display.Store64bitLS(val, target.st_ref.Bytes, target.st_start, target.st_digits);
					break;
				default:
					throw new COBOLRuntimeException(runUnit, (int)OnecycleErrors.defunctDescriptor);
			}
		}

		#endregion
	}
}
