using System;

namespace QuabeVex.COBOL.Program
{
	/// <summary>
	///	 This data type is used ONLY for condition names.
	///	 It will be >32 bits if the demand is there.
	/// <br/>
	///	 This data type is NEVER used in COBOL code directly, but is only
	///	 used as the target of the RunTime's condition name routines.
	/// </summary>
	[CLSCompliant(false)]
	public struct COBOLBoolean
		{
		private uint	_shortForm;
		private uint[]	_longForm;
	
		/// <summary>
		/// Creates a condition name "number" based on an already packed "boolean" value.
		/// <br/>
		/// This version of the Constructor is used ONLY for condition names with <32 values.
		/// Typically 1, 2, 7, 8, 9, 15 or 16.
		///	The boolean tests will be done by a "shift, carry" on the _shortForm variable.
		/// </summary>
		/// <param name="shortForm">
		/// The packed BOOLEAN value.</param>
		public COBOLBoolean(
			uint shortForm)
		{
			_shortForm	= shortForm;
			_longForm	= null;
		}

		/// <summary>
		/// Creates a condition name "number" based on multiple 32-bit unsigned integers.
		/// <br/>
		///	This version of the Constructor is used ONLY for condition names with more than 16
		/// values.  Typically 3, 4, 5 or 6*32 values.
		/// <br/>
		///	The boolean tests will be done by a "shift, carry" on the _longForm array.  The
		/// array will always have a length of >= 1.
		/// </summary>
		/// <param name="bitSize">
		///	The number of significant bits in the array of 32-bit unsigned integers.</param>
		/// <param name="longForm">
		/// The array of 32-bit packed BOOLEAN values.</param>
		public COBOLBoolean(
			int bitSize, 
			uint[] longForm)
		{
			_shortForm	= (uint)bitSize;
			_longForm	= longForm;
		}

		/// <summary>
		/// Create a condition name "number" on a bit-by-bit basis from an internal DISPLAY
		///	"boolean" array.
		/// </summary>
		/// <param name="src">
		/// The array containing the the DISPLAY data.  Each element is either 0x30 or 0x31.
		/// (No error check is performed.)</param>
		/// <param name="soff">
		/// Starting element of the DATA items array where the BOOLEAN bits are stored.</param>
		/// <param name="slen">
		/// The size on bits of the condition name item.</param>
		/// <returns>
		/// A COBOLBoolean PACKED BOOLEAN value.</returns>
		public static COBOLBoolean LoadBoolDisplay(
			byte[]	src,
			int		soff,
			int		slen)
		{
			uint	s;
			int		slen1;

			// The short form keeps the digits left-justified and the bit count in the low 5 bits.
			// Capping at 27 keeps the value bits clear of those 5 bits, and 27 still fits in them.
			if (slen <= 27)
			 	{
				int size = slen;
				s = 0;
			  	while ((slen -= 1) >= 0)
					{
					// Doubling shifts the earlier digits up, so the first digit ends as the most
					// significant bit. Any byte other than 0x30 counts as a 1.
					s += s;
					if (src[soff++] != 0x30)
						s += 1;
					}

				// For example, slen 3 with digits "101" gives s = 5. Shifting by 29 gives
				// 0xA0000000, and adding 3 gives 0xA0000003.
				s = (s << (32 - size)) + (uint)size;

				return new COBOLBoolean(s);
				}
			else
				{
				slen1 = (slen + 31) / 32;
				uint[] longForm = new uint[slen1];

				for (int i=0; i<slen1; ++i)
					{
					int slen2 = 32;
					if (i+1 == slen1)
						slen2 = ((slen - 1) % 32) + 1;

					int bits = slen2;
					s = 0;
					while ((bits -= 1) >= 0)
						{
						s += s;
						if (src[soff++] != 0x30)
							s += 1;
						}
					// Left-justify each word so the first bit read sits in bit 31, the same layout
					// as the short form.
					s <<= (32 - slen2);
					longForm[i] = s;
					}

				return new COBOLBoolean(slen, longForm);
				}
			}

		/// <summary>
		/// Create a condition name "number" on a bit-by-bit basis from an internal BIT
		///	"boolean" array.
		/// </summary>
		/// <param name="src">
		/// The array containing the the BIT data.</param>
		/// <param name="soff">
		/// Starting element of the BIT ITEMS array where the BIT BOOLEAN bits are stored.</param>
		/// <param name="bitoff">
		/// The 0-referenced bit offset within the src[soff] array element where the BIT BOOLEAN
		///	bits are stored.</param>
		/// <param name="slen">
		/// The size on bits of the condition name item.</param>
		/// <returns>
		/// A COBOLBoolean PACKED BOOLEAN value.</returns>
		public static COBOLBoolean LoadBoolBit(
			byte[]	src,
			int		soff,
			int		bitoff,
			int		slen)
		{
			// Normalise so that soff names the byte holding the first bit and bitoff is 0..7. For
			// example, bitoff 10 moves one byte on and leaves offset 2.
			soff	+= (bitoff / 8);
			bitoff	%= 8;

			byte c	= src[soff++];
			// Bit offset 0 is the most significant bit of the byte (0x80).
			byte mask	= (byte)(0x80 >> bitoff);
			uint	s;
			uint[]	longForm;
			int	slen1;

			if (slen <= 27)
				{
				int size = slen;
				s = 0;
				while ((slen -= 1) >= 0)
					{
					// Once the mask shifts out to 0, the next source byte is fetched and reading
					// restarts at its top bit.
					if (mask == 0)
						{
						mask = 0x80;
						c = src[soff++];
						}
					s += s;
					if ((c & mask) != 0)
						s += 1;
					mask >>= 1;
					}

				s = (s << (32 - size)) + (uint)size;

				return new COBOLBoolean(s);
				}
			else
				{
				slen1 = (slen + 31) / 32;
				longForm = new uint[slen1];

				for (int i=0; i<slen1; ++i)
					{
					int slen2 = 32;
					if (i+1 == slen1)
						slen2 = ((slen - 1) % 32) + 1;

					int bits = slen2;
					s = 0;
					while ((bits -= 1) >= 0)
						{
						if (mask == 0)
							{
							mask = 0x80;
							c = src[soff++];
							}
						s += s;
						if ((c & mask) != 0)
							s += 1;
						mask >>= 1;
						}
					s <<= (32 - slen2);
					longForm[i] = s;
					}

				return new COBOLBoolean(slen, longForm);
				}
			}

		/// <summary>
		/// Translates a "packed BOOLEAN" COBOLBoolean value containing a short BOOLEAN array into
		///	its BOOLEAN DISPLAY equivalent.
		/// <br/>
		/// This method is used to MOVE a BOOLEAN DISPLAY item to another item type.
		/// </summary>
		/// <param name="inputValue">
		/// A "packed boolean" value with a bit size <= 32.</param>
		/// <param name="tgt">
		/// The byte array where the DISPLAY-format BOOLEAN values are to be stored.
		/// This data item *must* have a length >= (slen). (No error check is performed.)</param>
		/// <param name="toff">
		/// The offset within the byte array where the result is to be stored.</param>
		/// <param name="tlen">
		/// The number of BOOLEAN items in the data item.</param>
		public static void StoreBoolDisplay(
			COBOLBoolean	inputValue,
			byte[]			tgt,
			int				toff,
			int				tlen)
		{
			if (inputValue._longForm == null)
				{
				// short form value
				uint	x = (inputValue._shortForm & 0xFFFFFFE0);
				while ((tlen -= 1) >= 0)
					{
					if ((x & 0x80000000) == 0)
						tgt[toff++] = 0x30;
					else
						tgt[toff++] = 0x31;
					x <<= 1;
					}
				}
			else
				{
				// long form value
				for (int i=0; i<inputValue._longForm.Length; ++i)
					{
					uint	x = inputValue._longForm[i];
					// Each word yields at most 32 digits. Whatever tlen is left over goes to the
					// following words.
					int	slen = tlen >= 32 ? 32 : tlen;
					tlen -= slen;
					while ((slen -= 1) >= 0)
						{
						if ((x & 0x80000000) == 0)
							tgt[toff++] = 0x30;
						else
							tgt[toff++] = 0x31;
						x <<= 1;
						}
					// slen is already negative after the loop above, so this padding loop writes
					// nothing.
					while ((slen -= 1) >= 0)
						{
						tgt[toff++] = 0x30;
						}
					}

				}
			}

		/// <summary>
		/// Translates a "packed BOOLEAN" COBOLBoolean method containing a packed array into
		///	its BIT equivalent.
		/// <br/>
		/// This method is used to MOVE a BIT item to a BOOLEAN DISPLAY item.
		/// </summary>
		/// <param name="inputValue">
		/// A "packed boolean" value with a bit size <= 32.</param>
		/// <param name="tgt">
		/// The byte array where the result is to be stored.
		/// This data item *does not* have to be an element boundary.</param>
		/// <param name="toff">
		/// The offset within the byte array where the result is to be stored.</param>
		/// <param name="bitoff">
		/// The 0-referenced bit offset within the src[soff] array element where the BIT BOOLEAN
		///	bits are to be stored.</param>
		/// <param name="tlen">
		/// The number of BOOLEAN items in the data item.</param>
		public static void StoreBoolBit(
			COBOLBoolean	inputValue,
			byte[]			tgt,
			int				toff,
			int				bitoff,
			int				tlen)
		{
			toff	+= (bitoff / 8);
			bitoff	%= 8;

			// Bits are read from the top of x and written MSB-first from the given bit offset.
			byte	mask	= (byte)(0x80 >> bitoff); 

			if (inputValue._longForm == null)
				{
				// short form value
				uint	x = (inputValue._shortForm & 0xFFFFFFE0);
				while ((tlen -= 1) >= 0)
					{
					if (mask == 0)
						{
						mask = 0x80;
						toff += 1;
						}

					// Only the addressed bit is cleared or set. The other bits of the target byte,
					// which may belong to neighbouring items, stay unchanged.
					if ((x & 0x80000000) == 0)
						tgt[toff] &= (byte)~mask;
					else
						tgt[toff] |= mask;

					mask >>= 1;
					x <<= 1;
					}
				}
			else
				{
				// long form value
				for (int i=0; i<inputValue._longForm.Length; ++i)
					{
					uint	x = inputValue._longForm[i];
					int	slen = tlen >= 32 ? 32 : tlen;
					tlen -= slen;
					while ((slen -= 1) >= 0)
						{
						if (mask == 0)
							{
							mask = 0x80;
							toff += 1;
							}

						if ((x & 0x80000000) == 0)
							tgt[toff] &= (byte)~mask;
						else
							tgt[toff] |= mask;
					
						mask >>= 1;
						x <<= 1;
						}
					}

				}
			}

		/// <summary>
		/// ALSO: A 32-bit store of a short-form condition name where the value is
		///	on a bit boundary and not a byte boundary.
		/// </summary>
		/// <param name="src">
		/// The data item array with the 32-bit DISPLAY value in it.
		/// </param>
		/// <param name="soff">
		/// Offset into the src[] array.
		/// </param>
		/// <param name="slen">
		/// The length of the short-form condition name items.
		/// This value must be <=32
		/// </param>
		/// <returns>
		/// A 32-bit BOOLEAN value.
		/// </returns>
		public static uint Load32bitBoolDisplay(
			byte[] src,
			int soff,
			int slen)
		{
			uint	pcin;
			uint	r;

			// This layout differs from LoadBoolDisplay. Here the first digit becomes bit 0 and is
			// not left-justified, and no bit count is stored. For example, "110" returns 3.
			pcin = 1;
			r = 0;
			while ((slen -= 1) >= 0)
				{
				if (src[soff++] != 0x30)
					r += pcin;
				pcin += pcin;
				}

			return r;
			}

		/// <summary>
		/// ALSO: A 32-bit store of a short-form condition name where the value is
		///	on a bit boundary and not a byte boundary.
		/// </summary>
		/// <param name="src">
		/// The data item array with the 32-bit DISPLAY value in it.
		/// </param>
		/// <param name="soff">
		/// Offset into the src[] array.
		/// </param>
		/// <param name="bitoff">
		/// The 0-referenced bit offset within the src[soff] element where the BIT BOOLEAN
		///	value begins.
		/// </param>
		/// <param name="slen">
		/// The length of the short-form condition name items.
		/// This value must be <=32.
		/// </param>
		/// <returns>
		/// A 32-bit BOOLEAN value.
		/// </returns>
		public static uint Load32bitBoolBit(
			byte[]	src,
			int		soff,
			int		bitoff,
			int		slen)
		{
			uint	pcin;
			uint	r;

			pcin = 1;
			r = 0;

			soff += (bitoff / 8);
			bitoff %= 8;
			// Convert the MSB-first offset into a right-shift count. Offset 0 shifts by 7, and
			// offset 7 shifts by 0.
			bitoff = 7 - bitoff;

			byte	c = src[soff++];

			while ((slen -= 1) >= 0)
				{
				// A count below 0 means the current byte is used up. Reading continues at the top
				// bit of the next byte.
				if (bitoff < 0)
					{
					bitoff = 7;
					c = src[soff++];
					}

				r += (uint)(pcin * ((c >> bitoff--) & 0x1));

				pcin += pcin;
				}

			return r;
			}

		/// <summary>
		/// ALSO: A 32-bit store of a short-form condition name.
		/// </summary>
		/// <param name="val">
		/// The value to be stored.
		/// </param>
		/// <param name="tgt">
		/// The data item array to hold the 32-bit DISPLAY value.
		/// </param>
		/// <param name="toff">
		/// Offset into the tgt[] array.
		/// </param>
		/// <param name="tlen">
		/// The length of the short-form condition name items.
		/// This value must be <=32
		/// </param>
		public static void Store32bitBoolDisplay(
			uint val,
			byte[] tgt,
			int toff,
			int tlen)
		{
			while ((tlen -= 1) >= 0)
				{
				// The low bit is written first, mirroring Load32bitBoolDisplay. For example, val 3
				// with tlen 3 writes "110".
				tgt[toff++] = (byte)((val & 0x01) + 0x30);
				val >>= 1;
				}
			}

		/// <summary>
		/// ALSO: A 32-bit store of a short-form condition name to a BIT item
		///	on a bit boundary and not a byte boundary.
		/// </summary>
		/// <param name="val">
		/// The 32-bit condition name value to be stored.
		/// </param>
		/// <param name="tgt">
		/// The data item array with the 32-bit DISPLAY value in it.
		/// </param>
		/// <param name="toff">
		/// Offset into the tgt[] array.
		///	to store the value at.
		/// </param>
		/// <param name="bitoff">
		/// The 0-referenced bit offset within the tgt[toff] element where the BIT
		///	data is to be stored.
		/// </param>
		/// <param name="tlen">
		/// The length of the short-form condition name items.
		/// </param>
		public static void Store32bitBoolBit(
			uint val,
			byte[] tgt,
			int toff,
			int bitoff,
			int tlen)
		{
			toff += (bitoff / 8);
			bitoff %= 8;
			// Same MSB-first offset conversion as in Load32bitBoolBit. val is consumed from bit 0
			// upward.
			bitoff = 7 - bitoff;

			while ((tlen -= 1) >= 0)
				{
				int	mb;

				if (bitoff < 0)
					{
					bitoff = 7;
					toff += 1;
					}
				mb = 1 << bitoff--;

				// Only the addressed bit is changed, so bits outside the item in shared bytes are
				// preserved.
				if ((val & 0x1) != 0)
					tgt[toff] |= (byte)mb;
				else
					tgt[toff] &= (byte)~mb;

				val >>= 1;
				}
			}

		/// <summary>
		/// ALSO: A 64-bit store of a short-form condition name where the value is
		///	on an 8-byte boundary.
		/// </summary>
		/// <param name="src">
		/// The data item array with the 64-bit DISPLAY value in it.
		/// </param>
		/// <param name="soff">
		/// Offset into the src[] array.
		/// </param>
		/// <param name="slen">
		/// The size on bits of the short-form condition name items.
		///	This value must be <=64.
		/// </param>
		/// <returns>
		/// A 64-bit BOOLEAN value.
		/// </returns>
		public static ulong Load64bitBoolDisplay(
			byte[] src,
			int soff,
			int slen)
		{
			ulong	pcin;
			ulong	r;

			pcin = 1;
			r = 0;
			while ((slen -= 1) >= 0)
				{
				if (src[soff++] != 0x30)
					r += pcin;
				// Same digit order as Load32bitBoolDisplay: the first digit is bit 0, widened to
				// 64 bits.
				pcin *= 2;
				}

			return r;
			}

		/// <summary>
		/// ALSO: A 64-bit store of a short-form condition name where the value is
		///	on a bit boundary and not a byte boundary.
		/// </summary>
		/// <param name="src">
		/// The data item array with the 64-bit DISPLAY value in it.
		/// </param>
		/// <param name="soff">
		/// Offset into the src[] array.
		/// </param>
		/// <param name="bitoff">
		/// The 0-referenced bit offset within the src[soff] element where the BIT BOOLEAN
		///	value begins.
		/// </param>
		/// <param name="slen">
		/// The size on bits of the short-form condition name items.
		///	This value must be <=64.
		/// </param>
		/// <returns>
		/// A 64-bit BOOLEAN value.
		/// </returns>
		public static ulong Load64bitBoolBit(
			byte[]	src,
			int		soff,
			int		bitoff,
			int		slen)
		{
			ulong	pcin;
			ulong	r;

			soff += (bitoff / 8);
			bitoff %= 8;
			pcin = 1;
			r = 0;
			bitoff = 7 - bitoff;

			byte	c = src[soff++];

			while ((slen -= 1) >= 0)
				{
				if (bitoff < 0)
					{
					bitoff = 7;
					c = src[soff++];
					}

				// The extracted bit is 0 or 1, so this adds either pcin or nothing.
				r += pcin * (uint)((c >> bitoff--) & 0x1);

				pcin *= 2;
				}

			return r;
			}

		/// <summary>
		/// ALSO: A 64-bit store of a short-form condition name.
		/// </summary>
		/// <param name="val">
		/// The value to be stored.
		/// </param>
		/// <param name="tgt">
		/// The data item array with the 64-bit DISPLAY value in it.
		/// </param>
		/// <param name="toff">
		/// Offset into the tgt[] array.
		/// </param>
		/// <param name="tlen">
		/// The size on bits of the short-form condition name items.
		///	This value must be <=64.
		/// </param>
		public static void Store64bitBoolDisplay(
			ulong val,
			byte[] tgt,
			int toff,
			int tlen)
		{
			// The low bit is written first, so this is the inverse of Load64bitBoolDisplay.
			while ((tlen -= 1) >= 0)
				{
				tgt[toff++] = (byte)((val & 0x01) + 0x30);
				val >>= 1;
				}
			}

		/// <summary>
		/// ALSO: A 64-bit store of a short-form condition name to a BIT item
		///	on a bit boundary and not a byte boundary.
		/// </summary>
		/// <param name="val">
		/// The 64-bit condition name value to be stored.
		/// </param>
		/// <param name="tgt">
		/// The data item array with the 64-bit DISPLAY value in it.
		/// </param>
		/// <param name="toff">
		/// Offset into the tgt[] array.
		///	to store the value at.
		/// </param>
		/// <param name="bitoff">
		/// The 0-referenced bit offset within the tgt[toff] element where the BIT
		///	data is to be stored.
		/// </param>
		/// <param name="tlen">
		/// The size on bits of the short-form condition name items.
		///	This value must be <=64.
		/// </param>
		public static void Store64bitBoolBit(
			ulong val,
			byte[] tgt,
			int toff,
			int bitoff,
			int tlen)
		{
			toff += (bitoff / 8);
			bitoff %= 8;
			bitoff = 7 - bitoff;

			while ((tlen -= 1) >= 0)
				{
				int	mb;

				if (bitoff < 0)
					{
					bitoff = 7;
					toff += 1;
					}
				mb = 1 << bitoff--;

				if ((val & 0x1) != 0)
					tgt[toff] |= (byte)mb;
				else
					tgt[toff] &= (byte)~mb;

				val >>= 1;
				}
			}

		/// <summary>
		///	A trivial function to convert a  "short-form" condition name to a
		///	string.  This will not print "long-form" condition names.
		/// </summary>
		/// <param name="val">
		/// The 32-bit value to convert to a string.
		/// </param>
		/// <param name="length">
		/// The length of the short-form condition name items.
		///	This value must be <=32.
		/// </param>
		/// <returns>
		///	A string representing number containing {length} '0' and '1' characters.
		/// </returns>
		public static string ConvertToString(
			uint val,
			int	length)
		{
			// Widening to ulong does not change the low 32 bits, so the output matches the 64-bit
			// form for length <= 32.
			return (ConvertToString((ulong)val, length));
			}

		/// <summary>
		///	A trivial function to convert a  "short-form" condition name to a
		///	string.  This will not print "long-form" condition names.
		/// </summary>
		/// <param name="val">
		/// The 64-bit value to convert to a string.
		/// </param>
		/// <param name="length">
		/// The length of the short-form condition name items.
		///	This value must be <=64.
		/// </param>
		/// <returns>
		///	A string representing number containing {length} '0' and '1' characters.
		/// </returns>
		public static string ConvertToString(
			ulong val,
			int	length)
		{
			char[]	w	= new char[length];
			int		j	= 0;

			while ((length -= 1) >= 0)
				{
				// The first character is bit 0, which is the same order Store64bitBoolDisplay
				// writes. For example, val 6 with length 3 gives "011".
				if ((val & 0x1) == 0)
					w[j++] = '0';
				else
					w[j++] = '1';

				val >>= 1;
				}

			return new string(w);
			}

		/// <summary>
		/// This function is used to create a 32-bit value from a string
		///	of '0' and '1' characters.  This function only operates upon
		///	"short-form" condition names.
		/// </summary>
		/// <param name="str">
		/// The string to build the condition name number from.
		/// </param>
		/// <returns>
		/// A 32-bit number.
		/// </returns>
		public static uint LoadString32(
			string str)
		{
			// Truncation keeps only the low 32 bits, meaning the first 32 characters.
			return (uint)LoadString64(str);
			}

		/// <summary>
		/// This function is used to create a 64-bit value from a string
		///	of '0' and '1' characters.  This function only operates upon
		///	"short-form" condition names.
		/// </summary>
		/// <param name="str">
		/// The string to build the condition name number from.
		/// </param>
		/// <returns>
		/// A 64-bit number.
		/// </returns>
		public static ulong LoadString64(
			string str)
		{
			ulong	pcin;
			ulong	r;
			int	j;
			int	length;

			pcin = 1;
			r = 0;
			j = 0;
			length = str.Length;
			while ((length -= 1) >= 0)
				{
				// Any character other than '0' counts as a 1. An empty string returns 0.
				if (str[j] != '0')
					r += pcin;

				// Character j is weighted 2^j, the reverse of normal binary notation. For example,
				// "011" returns 6.
				pcin *= 2;
				j += 1;
				}

			return r;
			}
		}
	}
