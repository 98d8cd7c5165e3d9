/*
 * Converts values between COBOL data items and external byte layouts. The layouts are raw binary
 * integers and floats, integer or decimal text, and text framed by a 4-byte length, an 8-byte
 * header, a trailing NUL byte or an 8-byte opaque length. Each ExternalItem subclass describes one
 * layout. SetCOBOLItem reads external bytes into a target COBOLDesc, and GetCOBOLItem writes a
 * source COBOLDesc out in the external form; both return the number of bytes written and report a
 * status through ret, where callers here treat 0 as success. Numeric values pass through
 * BigDecimal. The framed subclasses of the encoded classes handle only the frame and delegate the
 * payload to their base, writing the frame once the payload length is known.
 */
using System;
using System.Text;
using System.Xml;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.DataTypes.Util
{
	/// <summary>
	/// Base for external layouts: subclasses implement the Set/Get pair and share the text and
	/// parse helpers below.
	/// </summary>
	abstract class ExternalItem : COBOLDesc
	{
		internal abstract int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret);
		internal abstract int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret);

		/// <summary>
		/// Copies a digit string, dropping a leading '+', keeping a leading '-' and removing
		/// leading zeros; after the first nonzero byte every byte is copied. Example: "+00420" with
		/// srcLen 6 yields "420" and returns 3, while "0000" writes nothing in the loop, so the
		/// fallback writes "0" and returns 1.
		/// </summary>
		internal int StoreUTF8Integer(byte[] srcBuff, int srcOffset, byte[] tgtBytes, int tgtOffset, int srcLen)
		{
			bool hasSeenNonZero = false;
			int targetLength = 0;
			// Write cursor; comparing it with tgtOffset after the loop tells whether anything was
			// written.
			int targetOffset = tgtOffset;
			for (int sourceOffset = 0; sourceOffset < srcLen; sourceOffset++)
			{
				//If first char is '-', '+' or digit, copy, else skip character
				if (sourceOffset == 0)
				{
					// Only position 0 is checked for a sign; a sign byte later on is non-'0' and
					// is copied like a digit.
					if (srcBuff[srcOffset + sourceOffset] == '+')
						continue;
                    else if (srcBuff[srcOffset + sourceOffset] == '-')
                    {
                        tgtBytes[targetOffset++] = (byte)'-';
                        targetLength++;
                        continue;
                    }
                        
                }
				//Get rid of leading zeros
				if (hasSeenNonZero)
				{
					tgtBytes[targetOffset++] = srcBuff[srcOffset + sourceOffset];
					targetLength++;
				}
				else //!hasSeenNonZero
				{
					if (srcBuff[srcOffset + sourceOffset] != '0')
					{
						hasSeenNonZero = true;
						tgtBytes[targetOffset++] = srcBuff[srcOffset + sourceOffset];
						targetLength++;
					}
				}
			}
			//Write value as zero if string is all zeros
			if (targetOffset == tgtOffset)
			{
				// The cursor is not advanced here; only targetLength counts this byte.
				tgtBytes[targetOffset] = (byte)'0';
				targetLength++;
			}
			return targetLength;
		}

        /// <summary>
        /// Formats bd with BigDecimal.ToString(true), encodes it as ASCII and copies it to tgtOff;
        /// the caller must leave room for the whole string, whose length is returned.
        /// </summary>
        internal int StoreUTF8Decimal(BigDecimal bd, byte[] tgtBytes, int tgtOff)
        {
            string str = bd.ToString(true);
            byte[] tgtItem = System.Text.Encoding.ASCII.GetBytes(str);
			System.Buffer.BlockCopy(tgtItem, 0, tgtBytes, tgtOff, tgtItem.Length);
			return tgtItem.Length;
        }
   
        protected BigDecimal Parse(byte[] srcBytes, int srcOff, int srcLen)
        {
            return BigDecimal.Parse(srcBytes, srcOff, srcLen);
        }

	}

	/// <summary>
	/// Integer or float values as culture-invariant text: Set parses the text into the target, and
	/// Get formats the source as the C# type matching bsize and sign.
	/// </summary>
	class ExternalEncodedBinaryNumeric : ExternalItem
	{
		/// <summary>
		/// Scratch buffer for the 16-byte case, reused on every call on this instance; 38 digits
		/// plus one sign byte fit in its 40 bytes.
		/// </summary>
		byte[] tgtBuff;
		/// <summary>
		/// Byte width of the binary value the text stands for; csize stays 0 because the text
		/// length varies.
		/// </summary>
		int bsize;
		internal ExternalEncodedBinaryNumeric(int blength, bool isSigned)
		{
			this.ctype = BASE.BINARY;
			this.csize = 0;
			this.bsize = blength;
			if (isSigned)
			{
				this.csign = HAS_SIGN;
			}
			else
			{
				this.csign = NO_SIGN;
			}
			this.cusage = USAGE.USAGE_COMP_X;
			this.cattr = 0;
			this.cscaling = 0;
			this.cpic = null;
			// cdigits bounds the value per width, e.g. 1 byte (max 255) gives 3 digits and 2 bytes
			// (max 65535) give 5; any other width leaves cdigits unset.
			switch (blength)
			{
				case 1:
					this.cdigits = 3;
					break;

				case 2:
					this.cdigits = 5;
					break;

				case 4:
					this.cdigits = 9;
					break;

				case 8:
					this.cdigits = 19;
					break;

				case 16:
					this.cdigits = 38;
					break;
			}
			this.tgtBuff = new byte[40];
		}

		/// <summary>
		/// bsize 4 or 8 is what GetCOBOLItem uses to choose the single or double formatter.
		/// </summary>
		internal ExternalEncodedBinaryNumeric(bool isSingle)
		{
			this.ctype = BASE.BINARY;
			this.csize = 0;
			if (isSingle)
			{
				this.cusage = USAGE.USAGE_SINGLE_FLOAT;
				this.bsize = 4;
			}
			else
			{
				this.cusage = USAGE.USAGE_DOUBLE_FLOAT;
				this.bsize = 8;
			}
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
            // Text targets take the bytes as they are, with no numeric parse.
            if (tgtItem.ctype == BASE.N_ALPHANUMERIC || tgtItem.ctype == BASE.ALPHANUMERIC)
            {
                return tgtItem.StoreUTF8Bytes(srcBytes, srcOff, srcLen, tgtBytes, tgtOff, out ret);
            }
            BigDecimal bd;
            // Text that BigDecimal cannot parse yields ERR_EXPT_INVALID_DATA and no bytes written.
            try
            {
				bd = Parse(srcBytes, srcOff, srcLen);
            }
            catch
            {
                ret = ErrorCode.ERR_EXPT_INVALID_DATA;
                return 0;
            }
            // With IM_Validate the value is range-checked against bsize and the target's sign; an
            // error stops here unless IM_Continue is set, in which case the store runs and ret
            // becomes its result.
            if (this.IM_Validate)
            {
                ret = this.CheckLoadOverFlow(bd, this.bsize, tgtItem.csign);
                if (ret != 0 && !(this.IM_Continue))
                {
                    return 0;
                }
            }
            return tgtItem.StoreNumeric(bd, tgtBytes, tgtOff, out ret);
        }

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			BigDecimal bd = srcItem.LoadNumeric(srcBytes, srcOff, out ret);
			string str = null;
			// Narrowing to the exact C# type makes XmlConvert print a plain integer in invariant
			// form.
			if(this.cusage == USAGE.USAGE_COMP_X)
			{
				switch(this.bsize)
				{
					case(1):
						{
							if(this.csign == NO_SIGN)
							{
								str = XmlConvert.ToString((byte)BigDecimal.GetUInt(bd));
							}
							else
							{
								str = XmlConvert.ToString((sbyte)BigDecimal.GetInt(bd));
							}
						}
						break;
					case(2):
						{
							if(this.csign == NO_SIGN)
							{
								str = XmlConvert.ToString((ushort)BigDecimal.GetUInt(bd));
							}
							else
							{
								str = XmlConvert.ToString((short)BigDecimal.GetInt(bd));
							}
						}
						break;
					case(4):
						{
							if(this.csign == NO_SIGN)
							{
								str = XmlConvert.ToString(BigDecimal.GetUInt(bd));
							}
							else
							{
								str = XmlConvert.ToString(BigDecimal.GetInt(bd));
							}
						}
						break;
					case(8):
						{
							if(this.csign == NO_SIGN)
							{
								str = XmlConvert.ToString(BigDecimal.GetULong(bd));
							}
							else
							{
								str = XmlConvert.ToString(BigDecimal.GetLong(bd));
							}
						}
						break;
					// No built-in type holds 38 digits, so the value goes into tgtBuff as display
					// digits and StoreUTF8Integer trims them: unsigned 42 is 36 zeros then "42",
					// trimmed to "42" with return 2.
					case(16):
						{
							if (this.csign == NO_SIGN)
							{
								BigDecimal.StoreDisplayU(bd, tgtBuff, 0, this.cdigits, 0);
							}
							else
							{
								BigDecimal.StoreDisplayLS(bd, tgtBuff, 0, this.cdigits, 0);
							}
                            // The signed form is one byte longer for the sign; this path returns
                            // directly and skips the XmlConvert copy below.
                            return StoreUTF8Integer(tgtBuff, 0, tgtBytes, tgtOff, (this.csign == NO_SIGN)? cdigits : cdigits + 1);
						}
					default:
                        break;

				}
			}
			else
			{
				if(this.bsize == 4)
				{
					str = XmlConvert.ToString(BigDecimal.GetSingle(bd));
				}
				else
				{
					str = XmlConvert.ToString(BigDecimal.GetDouble(bd));
				}
			}
			// The formatted text is encoded as UTF-8 and copied to tgtOff; its length is the
			// result.
			byte[] srcBuff = DataField.GetUTF8Bytes(str);
			System.Buffer.BlockCopy(srcBuff, 0, tgtBytes, tgtOff, srcBuff.Length);
			return srcBuff.Length;
		}
	}

	/// <summary>
	/// A 16-byte signed integer as text, preceded by a 4-byte signed length.
	/// </summary>
	class ExternalEncodedVInteger : ExternalEncodedBinaryNumeric
	{
		internal ExternalEncodedVInteger() : base(16, true)
		{
		}
		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			// The prefix gives the text length, and the text starts 4 bytes later.
			int bblen = CompX.Load32bitS(srcBytes, srcOff, 4);
			return base.SetCOBOLItem(srcBytes, srcOff + 4, bblen, tgtItem, tgtBytes, tgtOff, out  ret);
		}
		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			// Text goes after the 4-byte slot, which is filled afterwards: "-7" gives prefix 2 and
			// a return of 6.
			int targetLength = base.GetCOBOLItem(srcItem, srcBytes, srcOff, tgtBytes, tgtOff + 4,out ret);
			CompX.Store32bitS(targetLength, tgtBytes, tgtOff, 4);
			return targetLength + 4;
		}
	}

	/// <summary>
	/// Raw binary of fixed width csize, either an integer in COMP-X usage or a single or double
	/// float.
	/// </summary>
	class ExternalBinaryNumeric : ExternalItem
	{
		internal ExternalBinaryNumeric(int length, bool isSigned)
		{
			this.ctype = BASE.BINARY;
			this.csize = length;
			if (isSigned)
			{
				this.csign = HAS_SIGN;
			}
			else
			{
				this.csign = NO_SIGN;
			}
			this.cusage = USAGE.USAGE_COMP_X;
			this.cattr = 0;
			this.cscaling = 0;
			this.cpic = null;
			// cdigits is the digit count of the largest value: uint max 4294967295 has 10, long
			// max 9223372036854775807 has 19, ulong max 18446744073709551615 has 20.
			switch (this.csize)
			{
				case 1:
					this.cdigits = 3;
					break;

				case 2:
					this.cdigits = 5;
					break;

				case 4:
					this.cdigits = 10;
					break;

				case 8:
					if (isSigned)
					{
						this.cdigits = 19;
					}
					else
					{
						this.cdigits = 20;
					}
					break;

				case 16:
					this.cdigits = 38;
					break;
			}
		}

		internal ExternalBinaryNumeric(bool isSingle)
		{
			this.ctype = BASE.BINARY;
			if (isSingle)
			{
				this.cusage = USAGE.USAGE_SINGLE_FLOAT;
				this.csize = 4;
			}
			else
			{
				this.cusage = USAGE.USAGE_DOUBLE_FLOAT;
				this.csize = 8;
			}
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			// This descriptor loads its own binary from srcBytes, so srcLen is not used; on a load
			// error nothing is stored and 0 is returned.
			BigDecimal bd = this.LoadNumeric(srcBytes, srcOff, out ret);
			if (ret == 0)
			{
				return tgtItem.StoreNumeric(bd, tgtBytes, tgtOff, out ret);
			}
			return 0;
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			BigDecimal bd = srcItem.LoadNumeric(srcBytes, srcOff, out ret);
			if (this.cusage == USAGE.USAGE_COMP_X)
			{
				// Widths 1, 2 and 4 share the 32-bit store, with csize as the byte length.
				switch(this.csize)
				{
					case(1):
					case(2):
					case(4):
						{
							if(this.csign == NO_SIGN)
							{
								CompX.Store32bitU(BigDecimal.GetUInt(bd), tgtBytes, tgtOff, this.csize);
							}
							else
							{
								CompX.Store32bitS(BigDecimal.GetInt(bd), tgtBytes, tgtOff, this.csize);
							}
						}
						break;
					case(8):
						{
							if(this.csign == NO_SIGN)
							{
								CompX.Store64bitU(BigDecimal.GetULong(bd), tgtBytes, tgtOff, this.csize);
							}
							else
							{
								CompX.Store64bitS(BigDecimal.GetLong(bd), tgtBytes, tgtOff, this.csize);
							}
						}
						break;
					case(16):
						{
							if(this.csign == NO_SIGN)
							{
								BigDecimal.StoreCompXU(bd, tgtBytes, tgtOff, this.csize, this.cdigits, 0);
							}
							else
							{
								BigDecimal.StoreCompXS(bd, tgtBytes, tgtOff, this.csize, this.cdigits, 0);
							}
						}
						break;
				}
			}
			else
			{
				if(this.csize == 4)
				{
					BigDecimal.StoreSingle(BigDecimal.GetSingle(bd), tgtBytes, tgtOff);
				}
				else
				{
					BigDecimal.StoreDouble(BigDecimal.GetDouble(bd), tgtBytes, tgtOff);
				}
			}
			// The result is the fixed width csize, whatever was stored.
			return this.csize;
		}
	}

	/// <summary>
	/// A numeric value as decimal text of variable length.
	/// </summary>
	class ExternalEncodedNumeric : ExternalItem
	{
		internal ExternalEncodedNumeric()
		{
			this.ctype = BASE.BINARY;
			this.csize = 0;
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			ret = 0;
			BigDecimal bd;
			// A parse failure returns 0 bytes and leaves ret at 0, unlike the binary-text class,
			// which sets ERR_EXPT_INVALID_DATA.
			try
			{
				bd = this.Parse(srcBytes, srcOff, srcLen);
			}
			catch
			{
				return 0;
			}
			return tgtItem.StoreNumeric(bd, tgtBytes, tgtOff, out ret);
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			BigDecimal bd = srcItem.LoadNumeric(srcBytes, srcOff, out ret);
			return this.StoreUTF8Decimal(bd, tgtBytes, tgtOff);
		}
	}

	/// <summary>
	/// Decimal text preceded by a 4-byte signed length, read and written like the integer variant.
	/// </summary>
	class ExternalEncodedVNumeric : ExternalEncodedNumeric
	{
		internal ExternalEncodedVNumeric()
		{
			this.ctype = BASE.BINARY;
			this.csize = 0;
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			int bblen = CompX.Load32bitS(srcBytes, srcOff, 4);
			return base.SetCOBOLItem(srcBytes, srcOff + 4, bblen, tgtItem, tgtBytes, tgtOff, out ret);
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			// Text goes after the 4-byte slot, and the prefix is filled afterwards with its
			// length.
			int eblen = base.GetCOBOLItem(srcItem, srcBytes, srcOff, tgtBytes, tgtOff + 4, out ret);
			CompX.Store32bitS(eblen, tgtBytes, tgtOff, 4);
			return eblen + 4;
		}
	}

	class ExternalEncodedAlphanumeric : ExternalItem
	{
		internal ExternalEncodedAlphanumeric()
		{
			this.ctype = BASE.ALPHANUMERIC;
			this.csize = 0;
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			ret = 0;
			// Numeric targets (binary, float, packed) get the text parsed; all other targets get
			// the bytes through StoreUTF8Bytes.
			if (tgtItem.ctype == BASE.BINARY || tgtItem.ctype == BASE.FLOATPOINT || tgtItem.ctype == BASE.PACKED_DECIMAL)
			{
				BigDecimal bd;
				try
				{
					bd = this.Parse(srcBytes, srcOff, srcLen);
				}
				catch
				{
					return 0;
				}
				return tgtItem.StoreNumeric(bd, tgtBytes, tgtOff, out ret);
			}
			else
			{
				return tgtItem.StoreUTF8Bytes(srcBytes, srcOff, srcLen, tgtBytes, tgtOff, out ret);
			}
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			// Binary sources become decimal text; every other source converts itself through
			// ConvertToUTF8.
			if (srcItem.ctype == BASE.BINARY)
			{
				BigDecimal bd = srcItem.LoadNumeric(srcBytes, srcOff, out ret);
				return this.StoreUTF8Decimal(bd, tgtBytes, tgtOff);
			}
			else
			{

				return srcItem.ConvertToUTF8(srcBytes, srcOff, tgtBytes, tgtOff,out ret);
			}
		}
	}

	/// <summary>
	/// Text preceded by an 8-byte header of two 4-byte words, each holding the length.
	/// </summary>
	class ExternalEncodedVAlphanumeric : ExternalEncodedAlphanumeric
	{
		internal ExternalEncodedVAlphanumeric()
		{
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			//Skip first word because it should match csize, but may be unreliable
			int bblen = CompX.Load32bitS(srcBytes, srcOff + 4, 4);
			// The payload follows the whole 8-byte header.
			return base.SetCOBOLItem(srcBytes, srcOff + 8, bblen, tgtItem, tgtBytes, tgtOff,out  ret);
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff,out int ret)
		{
			// Both header words are written after the payload: "ABC" gives 3 and 3 and a return of
			// 11.
			int eblen = base.GetCOBOLItem(srcItem, srcBytes, srcOff, tgtBytes, tgtOff + 8, out ret);
			CompX.Store32bitS(eblen, tgtBytes, tgtOff, 4);
			CompX.Store32bitS(eblen, tgtBytes, tgtOff + 4, 4);//Should match as per Windows x86 MSCobol
			return eblen + 8;
		}
	}

	/// <summary>
	/// Text preceded by a single 4-byte signed length.
	/// </summary>
	class ExternalEncodedCAlphanumeric : ExternalEncodedAlphanumeric
	{
		internal ExternalEncodedCAlphanumeric()
		{
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			int bblen = CompX.Load32bitS(srcBytes, srcOff, 4);
			return base.SetCOBOLItem(srcBytes, srcOff + 4, bblen, tgtItem, tgtBytes, tgtOff, out ret);
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff, out int ret)
		{
			// The payload goes after the prefix, which is filled afterwards; return is payload
			// plus 4.
			int eblen = base.GetCOBOLItem(srcItem, srcBytes, srcOff, tgtBytes, tgtOff + 4,out ret);
			CompX.Store32bitS(eblen, tgtBytes, tgtOff, 4);
			return eblen + 4;
		}
	}

	/// <summary>
	/// NUL-terminated text.
	/// </summary>
	class ExternalEncodedNAlphanumeric : ExternalEncodedAlphanumeric
	{
		internal ExternalEncodedNAlphanumeric()
		{
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			int index = 0;
			// srcLen is ignored; the payload ends at the first zero byte, and index becomes its
			// length.
			for (; srcBytes[srcOff + index] != '\0'; index++)
			{

			}
			return base.SetCOBOLItem(srcBytes, srcOff, index, tgtItem, tgtBytes, tgtOff, out ret);
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff,out int ret)
		{
			int eblen = base.GetCOBOLItem(srcItem, srcBytes, srcOff, tgtBytes, tgtOff, out ret);
			// A zero byte follows the payload and is counted: "AB" returns 3.
			tgtBytes[tgtOff + eblen] = (byte)'\0';
			return eblen + 1;
		}
	}

	/// <summary>
	/// Bytes copied unconverted behind an 8-byte signed length; only alphanumeric items are
	/// accepted.
	/// </summary>
	class ExternalVOpaque : ExternalItem
	{
		internal ExternalVOpaque()
		{
			this.ctype = BASE.ALPHANUMERIC;
			this.csize = 0;
		}

		internal override int SetCOBOLItem(byte[] srcBytes, int srcOff, int srcLen, COBOLDesc tgtItem, byte[] tgtBytes, int tgtOff, out int ret)
		{
			ret = 0;
			if (tgtItem.ctype == BASE.ALPHANUMERIC)
			{
				// The byte count comes from the 8-byte prefix, capped at the size of the target
				// item.
				int bblen = (int)CompX.Load64bitS(srcBytes, srcOff, 8);
				// Target bytes past a shorter prefix length are left as they were.
				System.Buffer.BlockCopy(srcBytes, srcOff + 8, tgtBytes, tgtOff, Math.Min(bblen, tgtItem.csize));
			}
			else
			{
				ret = ErrorCode.ERR_EXPT_INVALID_LMER;
			}
			// Returns the target size even when fewer bytes were copied or the type was rejected.
			return tgtItem.csize;
		}

		internal override int GetCOBOLItem(COBOLDesc srcItem, byte[] srcBytes, int srcOff, byte[] tgtBytes, int tgtOff,out int ret)
		{
			ret = 0;
			int eblen = 0;
			// The whole source item of csize bytes is copied, so csize 10 returns 18.
			if (srcItem.ctype == BASE.ALPHANUMERIC)
			{
				eblen = srcItem.csize;
				System.Buffer.BlockCopy(srcBytes, srcOff, tgtBytes, tgtOff + 8, eblen);
				CompX.Store64bitS(eblen, tgtBytes, tgtOff, 8);
			}
			else
			{
				// On a rejected type neither the prefix nor the data is written, yet 8 is
				// returned.
				ret = ErrorCode.ERR_EXPT_INVALID_LMER;
			}
			return eblen + 8;
		}
	}


}
