/*
 * Decodes the compact descriptors of a one-cycle operation stream into SourceTarget records that
 * give a field's type, storage length, digit count, decimal alignment and location.
 * DecodeDescriptor reads the descriptor bytes at pc and advances pc past everything it consumes.
 * It fills the thread's reused Source or Target record, chosen by D_TGTREF. Edited descriptors go
 * through ednscan, which counts picture categories to derive width, digits and alignment. Inline
 * literals are referenced straight from the operation bytes; other operands are addressed through
 * SourceTargetResolve and ResolveDRT from the SaveArea's source or target reference.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// class IntDecoder
    /// </summary>
	internal class IntDecoder
	{
		/// <summary>
		/// These bits are used both in the flags argument and in descriptor bytes; several names
		/// share a value (128, 64, 32) because each descriptor kind reads the same bit its own way.
		/// </summary>
		internal const uint D_ONECYCLE =	4096u;
		internal const uint D_ENTRYARG =	2048u;
		internal const uint D_PTRUSE =		1024u;
		internal const uint D_NORESREF =		512u;
		internal const uint D_CALLARG =		256u;		/* used by decoder */
		internal const uint D_LONGD =		128u;
		internal const uint D_ENONNUM =		128u;
		internal const uint D_ARLIT =		64u;
		internal const uint D_CSLIT =		64u;
		internal const uint D_NCOMP =		64u;
        internal const uint D_ENONBKZ = 64u;
        internal const uint D_ENONALPHA = 64u;
		internal const uint D_LREF =		32u;
        internal const uint D_ALL = 32u;
        internal const uint D_LENGTH =		31u;
		internal const uint D_ARDESC =		0u;
		internal const uint D_NRDESC =		1u;
		internal const uint D_ERDESC =		2u;
		internal const uint D_NKDESC =		3u;
		internal const uint D_SRCREF =		0u;
		internal const uint D_TGTREF =		16u;
		/// <summary>
		/// DecodeDescriptor masks flags with this to choose the descriptor kind; D_ONECYCLE,
		/// D_TGTREF, D_USEMOD and D_NORESREF lie outside it and never change the kind.
		/// </summary>
		internal const uint M_TYPES =		16391u;
		internal const uint D_NOMOD =		0u;
		internal const uint D_USEMOD =		8u;
		internal const uint D_CHKNUM =		32u;
		private const uint U_SPLFLAGS =	65280u;
		private const uint U_T_COMPS =		0u;
		private const uint U_T_COMPU =		2u;
		private const uint U_T_COMP5S =		4u;
		private const uint U_T_COMP5U =		6u;
		private const uint U_T_COMPXU =		10u;
		private const uint U_T_COMP5XU =	11u;
		private const uint U_STDDATA =		0u;
		private const uint U_NSTDDATA =		32u;
		private const uint U_CHAR8 =		16u;
		private const uint U_COMP =		0u;
		private const uint U_SEPARATE =	2u;
		private const uint U_ASCII =		0u;
		private const uint U_EBCDIC =		32u;
		private const uint U_CONTROL =		1u;
		private const uint U_UNSIGNED =		8u;
		private const uint U_COMP3 =		2u;
		private const uint U_COMPX =		12u;
		private const uint U_COMP6 =		11u;
		private const uint U_NSTDSIGN =		1u;
		private const uint U_EBCSIGN =		1u;
		private const uint U_OTHER =		8u;
		private const uint U_O_AN =		1u;
		private const uint U_O_EDITED =	2u;
		private const uint U_O_ALL =		4u;
		private const uint U_O_FP =		4u;
		private const uint U_ALPHANUM =		25u;
		private const uint U_AN_ALL =		29u;
		private const uint U_ED_AN =		27u;
		private const uint U_ED_NUM =		26u;
		private const uint U_ED_FLOAT =		30u;
		private const uint U_UNKNOWN =		15u;
		private const uint U_DPTR_ASC =		31u;
		/// <summary>
		/// A long-form alphanumeric length with all 13 length bits set takes the real length from
		/// the SaveArea instead.
		/// </summary>
		private const int ARAUXLEN =	8191;

        /// <summary>
        /// MAXDIGITS
        /// </summary>
        private const int MAXDIGITS = 38;
        /// <summary>
        /// Storage bytes of a binary field, indexed by digit count when unsigned and by digit count
        /// plus 38 when signed; for 5 digits both binsize[5] and binsize[43] give 3.
        /// </summary>
        private static readonly byte[] binsize = new byte[] { 0, 1, 1, 2, 2, 3, 3, 3,
		  4, 4, 5, 5, 5, 6, 6, 7, 7,
		  8, 8, 8, 9, 9, 10, 10, 10,
		  11, 11, 12, 12, 13, 13, 13,
		  14, 14, 15, 15, 15, 16, 16,
		  1, 1, 2, 2, 3, 3, 4, 4, 4,
		  5, 5, 6, 6, 6, 7, 7, 8, 8,
		  9, 9, 9, 10, 10, 11, 11, 11,
		  12, 12, 13, 13, 13, 14, 14,
		  15, 15, 16, 16, 16,
		  2, 2, 2, 2, 4, 4, 4, 4, 4,
		  8, 8, 8, 8, 8, 8, 8, 8, 8,
		  16, 16, 16, 16, 16, 16, 16, 16, 16, 16,
		  16, 16, 16, 16, 16, 16, 16, 16, 16, 16
			};

		private static readonly byte[] ninesize = new byte[] {2, 4, 7, 9, 12, 14, 16, 19, 21, 24, 26, 28, 31, 33, 36, 38} ;

		/// <summary>
		/// Indexed by the utype DecodeDescriptor builds (0 to 63) to give st_type; U_ALPHANUM 25
		/// gives 152 and U_AN_ALL 29 gives 155.
		/// </summary>
		private static readonly uint[] typeconv = new uint[]
		{ 
			0u, 1u, 12u, 0u, 128u, 129u, 4u, 0u,
			2u, 3u, 14u, 15u, 10u, 11u, 6u, 142u,
			16u, 20u, 24u, 28u, 17u, 21u, 25u, 29u,
			18u, 152u, 144u, 147u, 0u, 155u, 148u, 159u,
			0u, 0u, 0u, 0u, 0u, 0u, 0u, 0u,
			0u, 168u, 0u, 163u, 0u, 171u, 0u, 143u,
			48u, 0u, 56u, 0u, 49u, 0u, 57u, 0u,
			50u, 184u, 176u, 179u, 0u, 171u, 180u, 191u
        };

        /// <summary>
        /// Arguments to ednscan
        /// </summary>
        private static readonly byte[] edlookup = new byte[] { T_NULL, T_MINUS, T_PLUS, T_NULL,
						T_9, T_DOLLAR, T_Z, T_NULL,
						T_NULL, T_NULL, T_V, T_NULL,
						T_P, T_STAR, T_POINT, T_DOLLAR };

        /// <summary>
        /// T_LENGTH
        /// </summary>
        private const int T_LENGTH = 0;
        /// <summary>
        /// T_PLUS
        /// </summary>
        private const int T_PLUS = 1;
        /// <summary>
        /// T_MINUS
        /// </summary>
        private const int T_MINUS = 2;
        /// <summary>
        /// T_DOLLAR
        /// </summary>
        private const int T_DOLLAR = 3;
        /// <summary>
        /// T_9
        /// </summary>
        private const int T_9 = 4;
        /// <summary>
        /// T_Z
        /// </summary>
        private const int T_Z = 5;
        /// <summary>
        /// T_STAR
        /// </summary>
        private const int T_STAR = 6;
        /// <summary>
        /// T_P
        /// </summary>
        private const int T_P = 7;
        /// <summary>
        /// D_PLMI
        /// </summary>
        private const int D_PLMI = 8;
        /// <summary>
        /// D_DOLLAR
        /// </summary>
        private const int D_DOLLAR = 9;
        /// <summary>
        /// D_9ZST
        /// </summary>
        private const int D_9ZST = 10;
        /// <summary>
        /// E_9
        /// </summary>
        private const int E_9 = 11;
        /// <summary>
        /// T_TABLESIZE
        /// </summary>
        private const int T_TABLESIZE = 12;
        /// <summary>
        /// T_NULL
        /// </summary>
        private const byte T_NULL = 0;
        /// <summary>
        /// T_V
        /// </summary>
        private const byte T_V = 8;
        /// <summary>
        /// T_POINT
        /// </summary>
        private const byte T_POINT = 9;

        /// <summary>
        /// T_ILLEGAL
        /// </summary>
        private const byte T_ILLEGAL = 10;

        /// <summary>
        /// T_LIMIT
        /// </summary>
        private const byte T_LIMIT = 7;

        /// <summary>
        /// AUXREF1
        /// </summary>
        private const int AUXREF1 = 255;
        /// <summary>
        /// AUXREF2
        /// </summary>
        private const int AUXREF2 = 65535;

        /// <summary>
        /// ClearSpecialsEbcdic
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        internal static uint ClearSpecialsEbcdic(uint x)
        {
            // Also clears bit 32, so an EBCDIC type code matches its ASCII case: 48 becomes 16.
            return (x & ~(U_SPLFLAGS | U_EBCDIC));
        }

        /// <summary>
        /// ClearSpecials
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        internal static uint ClearSpecials(uint x)
        {
            // Keeps bit 32, so 48 stays 48.
            return (x & ~U_SPLFLAGS);
        }
        #region onecycle functions decoder==============================================================

        /// <summary>
        /// DecodeDescriptor
        /// </summary>
        /// <param name="ruThread"></param>
        /// <param name="intcode"></param>
        /// <param name="pc"></param>
        /// <param name="svp"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        internal static SourceTarget DecodeDescriptor(
		    RunUnitThread ruThread, Reference intcode,
		    ref int pc,
		    SaveArea svp,
		    uint flags
		)
		{
			SourceTarget stp;
			uint t, typ, utype;
			uint len = 0;
			uint elit=0;
		    // Each thread keeps one Source and one Target record, created on first use and
		    // overwritten by every later decode of the same side.
		    if ((flags & D_TGTREF) == 0)
		    {
				stp=ruThread.Source;
				if (stp==null)
				{
					stp=new SourceTarget();
					ruThread.Source=stp;
				}
			}
			else
			{
				stp=ruThread.Target;
				if (stp==null)
				{
					stp=new SourceTarget();
					ruThread.Target=stp;
				}
			}
			// Pick apart the descriptor byte(s)
            typ = flags & M_TYPES;
			switch (typ)
			{
                    
                // Low five bits give the length minus one; with D_LONGD a second byte extends it
                // to 13 bits. Byte 0x05 gives st_len 6; 0x82 then 0x10 gives (2 << 8) + 16 = 528
                // and st_len 529.
                case D_ARDESC:      // dealing with non literal alphanumerics
					byte dlit=intcode[pc++]; 				/* Flags and length */
					t=dlit;
					len = dlit;
					len &= 0x1f;
					if ((t & D_LONGD) != 0)
					{
						len <<= 8 ;
						len += intcode[pc++];				/* Append length byte */
					    // The decrement offsets the ++len below, so a SourceRefLen of 10 yields
					    // st_len 10; an entry argument wraps to 0xFFFFFFFF and back, ending at
					    // st_len 0.
					    if (len == ARAUXLEN)
					    {
						    if ((flags & D_ENTRYARG) == 0)			/* D_IMMARG, no address */
							    len = (flags&D_TGTREF)!=0?svp.TargetRefLen:svp.SourceRefLen;		/* the length from the aux dcs */
						    else
							    len = 0;
						    len--;
					    }
					}
					stp.st_len = ++len;
					utype=0;

					if (typ == D_ARDESC)
						utype |= U_ALPHANUM;
					else
						utype |= U_DPTR_ASC;

					// With ALL the type becomes U_AN_ALL, which CBL_XB5 tests to fill a target
					// from one byte; elit makes the operand bytes follow inline in intcode.
					if ((t & D_ARLIT) != 0)
					{
						if ((t & D_ALL) != 0)
						utype |= U_AN_ALL;
						elit = 1;
					}
					break;                              
                   
                case D_ERDESC:
                     byte dlite=intcode[pc++]; 				/* Flags and length */

					t=dlite;
					len = dlite;
					len &= 0x1f;
					stp.st_edesc=new Reference(intcode.Bytes,intcode.Index+pc);					
					stp.st_elen=(int)++len;
					utype=U_ED_AN;
			   
					// Long form stays alphanumeric edited and is not scanned: a call argument sums
					// each edit byte's low nibble plus one into st_len, so 0x43 and 0x01 give 4 +
					// 2 = 6; otherwise the edit bytes are skipped.
					if ((t & D_LONGD) != 0)
					{
						if (0!=(flags & D_CALLARG))
						{
							int tlen=0;
							do
							{
								int a = intcode[pc++];
								tlen+= (a & 0x0f) + 1;
							} while ((--len) != 0);
							stp.st_len = (uint ) tlen;
						}
						else
						{
							pc = pc + (int) len;
						}
					}
				else
				{
					// ednscan gets the last edit index and rewrites st_elen with the edit
					// descriptor's byte count in its low byte and option bits above, so only that
					// low byte advances pc.
					utype = ednscan( svp.runUnit, stp, len - 1, ((t & D_ENONBKZ) != 0));
					pc = pc + (stp.st_elen & 0xFF);
				}
					break;
				case D_NRDESC:
				case D_NKDESC:
                    // D_NKDESC operands are inline literals. Low five bits hold digits minus one;
                    // D_NCOMP clear selects display (U_CHAR8).
                    if (typ == D_NKDESC)
						elit = 1;

                    byte dntype = intcode[pc++];
					t = dntype;
					len = dntype;
					len &= 0x1f;
					utype = (t & D_NCOMP) != 0 ? 0u : U_CHAR8;
					if ((t & D_LONGD) == 0)
					{
						utype |= U_UNSIGNED;
						stp.st_align = 20;
					}
					else
					{
						// Bits 5 to 7 of the second byte, shifted down four, land on bits 1 to 3
						// of utype; the resulting value 26 is turned into U_COMP6.
						uint t2=intcode[pc++]; 
						if ((utype |= (t2 & 0xe0) >> 4) == U_ED_NUM)
							utype = U_COMP6;
						// For a count of 18 or more, len - 18 plus bits 2 to 4 of t2 gives digits
						// minus one and 5 - (t2 & 3) the alignment: len 20 with t2 0x0D gives 6
						// digits and st_align 4.
						if (len >= 18)
						{
							len -= 18;
							len += ((t2 >> 2) & 7);
							stp.st_align = 5 - (int)(t2 & 3);
						}
						else
						{
							stp.st_align = 37 - (int)(t2 & 0x1f);
						}
					}
					// From here len equals the digit count and is turned into a storage byte
					// count.
					stp.st_digits = (int) (++len);

					if ((utype & U_CHAR8) != 0)
					{
						// Display uses a byte per digit, plus one for a signed separate sign: 5
						// such digits take 6 bytes.
						if (((utype & U_UNSIGNED) == 0) && ((utype & U_SEPARATE) != 0))
						{	/*t = number of internal store digits	*/
							len++;
						}
					}
					else if ((utype & ~9u) == U_COMP3)
					{
						// Types 2, 3, 10 and 11 land here: U_COMP6 takes (digits + 1) / 2 bytes
						// and the others digits / 2 + 1, so 4 digits give 2 and 3 bytes.
						if (utype == U_COMP6)
						{
							len++;
							len >>= 1;
						}
						else
						{
							len >>= 1;
							len++;
						}
					}
					else
					{
						if ((utype != U_COMPX) && ((utype & U_UNSIGNED) == 0))
						{
							len +=38 ;
						}
						len = binsize[(int) len];	/* get byte count for type */
					}
					stp.st_len = len;
					break;
				default:
					throw new COBOLRuntimeException(svp.runUnit, (int)OnecycleErrors.defunctDescriptor);
			}
				
			/* Get source & target descriptors for executer */
			stp.st_type = typeconv[utype];

            // On a big-endian host, except for call arguments, the three COMP-5 type codes are
            // replaced by their COMP counterparts.
            if ((flags & D_CALLARG) == 0 && !BitConverter.IsLittleEndian)
            {
                switch (stp.st_type)
                {
                    case U_T_COMP5S:
                        stp.st_type = U_T_COMPS;
                        break;

                    case U_T_COMP5U:
                        stp.st_type = U_T_COMPU;
                        break;

                    case U_T_COMP5XU:
                        stp.st_type = U_T_COMPXU;
                        break;
                }
            }
			// st_ref and st_start point just past the descriptor and pc skips len, the storage
			// length.
			if (elit != 0)
			{
				stp.st_ref = new Reference(intcode.Bytes,intcode.Index+pc);
				stp.st_start = intcode.Index + pc;
				pc = pc + (int) len;
			}
			else if ((flags & D_NORESREF) == 0)
			{
				// The descriptor byte's own D_LREF bit replaces the caller's, choosing a two- or
				// one-byte reference operand; st_start takes the resolved absolute index.
				Reference aux = SourceTargetResolve(ruThread, svp,
				  intcode, ref pc,
				    (flags & ~D_LREF) | (t & D_LREF));
				stp.st_start=aux.Index;
			}
			return stp;
		}
		/*************************************** end of onecycle functions decoder ***********************/

        /// <summary>
        /// ednscan
        /// </summary>
        /// <param name="runUnit"></param>
        /// <param name="stp"></param>
        /// <param name="len"></param>
        /// <param name="nonbkzfg"></param>
        /// <returns></returns>
		private static uint ednscan (RunUnit runUnit, SourceTarget stp,	uint len, bool nonbkzfg)
		{
			short [] editfix =new short[T_TABLESIZE];	/* counter for all cat's */
            short count;
            Reference[] edDesc=new Reference[128];
            int descLen;
            int endPos;
            int strlen = 1;
            uint cb;
            bool alreadyUsed=false;
            Reference edescp = stp.st_edesc;
            int index = 0;
            // Each of the len + 1 edit bytes gets a reference; after the first byte whose high
            // nibble is 0xF, a null-terminated string is skipped and its length kept in strlen.
            // descLen ends as the bytes consumed.
            for (cb = 0; cb <= len; cb++)                /* first set up pointers */
            {
                edDesc[cb] = new Reference(edescp.Bytes, edescp.Index + index);
                byte tp = edescp[index];
                index++;
                if ((tp & 0xf0) == 0xf0)
                {
                    if (!alreadyUsed)
                    {
                        strlen = new Reference(edescp.Bytes, edescp.Index + index).GetNullString(RunUnit.GetCurrentRunUnit()).Length;
                        index += strlen + 1;
                        alreadyUsed = true;
                    }
                }
            }
            descLen = index;
            count = 0;
            do
            {
                editfix[count++] = 0;
            } while (count < T_TABLESIZE);

            endPos = (int)len;
            // Scans right to left: low nibble is repeat count minus one and high nibble indexes
            // edlookup, so byte 0x43 adds four T_9 positions.
            do	/* Collect the categories */
            {
                cb = edDesc[endPos][0];
                count = (short)((cb & U_UNKNOWN) + 1);	/* repeat count */
                editfix[T_LENGTH] += count;
                cb >>= 4;	/* just want the category */
                byte ch = edlookup[cb];			/* do lookup */
                cb = ch;
                if (ch != T_NULL)
                {
                    if (cb <= T_LIMIT)
                    {
                        editfix[cb] += count;		// Increment the count of the editted types
                    }
                    if (cb == T_ILLEGAL)
                    {
                        throw new COBOLRuntimeException(runUnit, (int)OnecycleErrors.defunctDescriptor);
                    }
                    // V and P take no print positions. At a V, P or point, the counts so far,
                    // which lie to its right, are copied into D_PLMI, D_DOLLAR and D_9ZST.
                    if ((cb == T_P) || (cb == T_V) || (cb == T_POINT))
                    {
                        if ((cb == T_V) || (cb == T_P))
                        {
                            editfix[T_LENGTH] -= count;
                        }
                        // A nonzero earlier digit snapshot with no P counted moves to E_9 and
                        // leaves T_9; a nonzero E_9 makes the result U_ED_FLOAT.
                        if (editfix[D_9ZST] != 0 && editfix[T_P] == 0)
                        {
                            editfix[E_9] = editfix[D_9ZST];
                            editfix[T_9] -= editfix[E_9];
                            editfix[T_MINUS] = 0;
                            editfix[T_PLUS] = 0;
                        }
                        /*plus/minus/credit/debit/T_DOLLAR */
                        editfix[D_PLMI] = (short)(editfix[T_PLUS] + editfix[T_MINUS]);	/* T_MINUS/T_PLUS category */
                        editfix[D_DOLLAR] = editfix[T_DOLLAR];		/* Dollar category */
                        editfix[D_9ZST] = (short)(editfix[T_9] + editfix[T_Z] + editfix[T_STAR]);	/* numeric category */
                    }
                }
            } while ((endPos-=1) >= 0);		/* for each character whole edit string */

            // Embedded string characters beyond its one slot widen the field: a 3-character string
            // adds 2.
            stp.st_len = (uint)(editfix[T_LENGTH] + strlen-1);

            stp.st_start=stp.st_ref.Index + (int)stp.st_len;
        { /* Number field */         	/* Fit editing in available storage */
            cb = (uint)descLen;
            if (!nonbkzfg || 0 == editfix[T_9])
            {
                cb |= 0x100;
                if (editfix[T_STAR] != 0 && nonbkzfg)
                    cb |= 0x200;
            }
            // A floating Z or * run counts as digit positions; otherwise one $, - or + is kept for
            // the symbol and the rest float as digits, so $$$ leaves 2. Every failed test still
            // decrements, so a single $ leaves 0 before the minus test.
            if (editfix[T_Z] != 0)
            {
                editfix[T_9] += editfix[T_Z];	/* Trailing z's and 9's is enough space */
            }
            else if (editfix[T_STAR] != 0)
            {
                editfix[T_9] += editfix[T_STAR];
                cb |= 0x400;
            }
            else if (--editfix[T_DOLLAR] > 0)
            {
                /* fit $'s into a field that is one char shorter than T_9,Z,*'s */
                editfix[T_9] += editfix[T_DOLLAR];
                editfix[D_9ZST] += editfix[D_DOLLAR];
                cb |= 0x800;
            }
            else if (--editfix[T_MINUS] > 0)
            {
                editfix[T_9] += editfix[T_MINUS];
                editfix[D_9ZST] += editfix[D_PLMI];
                cb |= 0x2000;
            }
            else if (--editfix[T_PLUS] > 0)
            {
                editfix[T_9] += editfix[T_PLUS];
                editfix[D_9ZST] += editfix[D_PLMI];
                cb |= 0x1000;
            }
        }
            // Packs E_9 from bit 6 up: T_9 5 and E_9 2 give 133.
            stp.st_digits = editfix[T_9] + (editfix[E_9] << 6);
            stp.st_elen = (int )cb;
            // Alignment is 20 minus the digits right of the point, with P positions subtracted
            // when such digits exist and added otherwise; 999V99 gives D_9ZST 2 and st_align 18.
            stp.st_align =  20 - editfix[D_9ZST] + (editfix[D_9ZST]!=0 ? -editfix[T_P]:editfix[T_P]);
            if (editfix[E_9] == 0 )
            	return(U_ED_NUM);		/*	numeric edited */
            else
            	return(U_ED_FLOAT);	/*	floating point */
        }

        /// <summary>
        /// SourceTargetResolve
        /// </summary>
        /// <param name="ruThread"></param>
        /// <param name="svp"></param>
        /// <param name="intcode"></param>
        /// <param name="pc"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
		private static Reference SourceTargetResolve(RunUnitThread ruThread, SaveArea svp,
		    Reference intcode,
		    ref int pc,
			uint flags)
		{
            uint auxref;
			SourceTarget stp;
			Reference aux;
            // Two bytes are read with D_LREF; otherwise the single byte must be 255 and becomes
            // AUXREF2.
            if ((flags & D_TGTREF) == 0)
				stp=ruThread.Source;
			else
				stp=ruThread.Target;
            if ((flags & D_LREF) != 0)
			{
			    auxref = intcode.Get2Comp5(pc);
				pc+=2;
			}
			else
			{
			    auxref = intcode[pc++];
                if (auxref != AUXREF1)
                    throw new COBOLRuntimeException(svp.runUnit, (int)OnecycleErrors.defunctDescriptor);
                else
                    auxref = AUXREF2;
			}
            // The pending st_mod offset is reset after use so it is not applied to the next decode
            // of this side.
            if ((flags & D_USEMOD)!= 0)
            {
                aux=ResolveDRT(ruThread,svp, auxref, stp.st_mod, stp.st_len, flags);
                stp.st_mod=0;
            }
            else
                aux=ResolveDRT(ruThread,svp, auxref, 0, stp.st_len, flags);
            stp.st_ref=aux;
			return(aux);
		}

        /// <summary>
        /// ResolveDRT
        /// </summary>
        /// <param name="ruThread"></param>
        /// <param name="svp"></param>
        /// <param name="auxref"></param>
        /// <param name="mod"></param>
        /// <param name="len"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
		private static Reference ResolveDRT(RunUnitThread ruThread, SaveArea svp,
		    uint auxref,
		    int mod,
		    uint len, uint flags)
		{
		    // Only AUXREF2 resolves, to the SaveArea's target or source reference moved mod bytes
		    // on; any other value throws.
		    if (auxref == AUXREF2)
			{
                Reference p = (flags & D_TGTREF)!=0 ? svp.TargetRef : svp.SourceRef;
				return new Reference(p.Bytes,p.Index+mod);
			}
			else
				throw new COBOLRuntimeException(svp.runUnit, (int)OnecycleErrors.defunctDescriptor); 
		}

        #endregion
	}
}
