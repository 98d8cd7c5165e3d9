/*
 * Decodes one typed field from a binary trace buffer into a type nibble, a declared length and a
 * value byte array, then renders that value as an integer or as text. SetValueFromDescriptor walks
 * the field's descriptor byte, an optional extended length and optional value bytes, and returns
 * the offset just past the field so the caller can decode the next one. A nested
 * CTFDescriptorOffset serves as a mutable cursor that GetLengthFromDescriptor advances past the
 * length bytes it reads. Values shorter than the declared length are right-aligned behind zero
 * bytes.
 */
using System;

/// <summary>
/// Class FieldValue - An instance of this class contains the data (the value of the field).
/// The data is returned as byte array.
/// </summary>

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    [QuabeVex.COBOL.Info.Settings(0,4,0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public class FieldValue
    {
        private CTFDescriptorOffset _descOffset;
        private byte[] _value;
        private byte _type;
        private int _vallen;

	    public FieldValue()
	    {
		    _value = null;
		    // 0xFF marks a field whose type has not been decoded yet.
		    _type = 0xFF;
	    }
	
	    public FieldValue(byte[] p_buf, int p_offset)
	    {
		    _value = null;
		    _descOffset = new CTFDescriptorOffset(p_offset);
		    SetValueFromDescriptor(p_buf, p_offset);
	    }
        
        /// <summary>
        /// Read the length of the current value from the file, given 
        /// the buffer and the descriptor offset.
        /// </summary>
        /// <param name="p_buf"></param>
        /// <param name="p_descOffset"></param>
        /// <returns></returns>
        public virtual int GetLengthFromDescriptor(byte[] p_buf, CTFDescriptorOffset p_descOffset)
        {
            // A first byte below 0x80 is the length itself, so 0x05 gives 5 and moves the cursor
            // one byte. With bit 0x80 set, its low two bits select 1 or 2 following bytes, while 0
            // or 3 select 4. Those bytes are right-aligned in a 4-byte buffer and read with
            // Util.GetX4COMPX. The advanced position is written to this instance's _descOffset,
            // which is the cursor the callers in this file pass in.
            int l_toReturn;
            int l_offset = p_descOffset.GetOffset();
            byte l_length_type = p_buf[l_offset];
            int l_length = 0;
            l_offset++;

            if ((l_length_type & 0x80) != 0)
            {
                byte[] l_length_extention = new byte[4];
                int l_length_extention_size = 0;
                
                byte l_sizeBits = 0;
                l_sizeBits = (byte) (l_length_type & 0x03);
                if (l_sizeBits == 1)
                {
                    l_length_extention_size = 1;
                }
                else if (l_sizeBits == 2)
                {
                    l_length_extention_size = 2;
                }
                else
                {
                    l_length_extention_size = 4;
                }
                
                System.Buffer.BlockCopy(p_buf, l_offset, l_length_extention, 4 - l_length_extention_size, l_length_extention_size);

                l_length = Util.GetX4COMPX(l_length_extention, 0);
                l_offset = l_offset + l_length_extention_size;

                if (l_length < 0)
                {
                    throw new BinFilException(BinFilException.INVALID_FIELD_SIZE);
                }
            }
            else
            {
                l_length = l_length_type;
            }

            _descOffset.SetOffset(l_offset);

            l_toReturn = l_length;
            return l_toReturn;
        }
	
        /// <summary>
        /// Throws INVALID_FIELD_TYPE unless the shifted type equals p_valueType or is one of the
        /// four numeric types, and INVALID_FIELD_SIZE unless p_valueSize equals the decoded length.
        /// Sizes 1, 2, 4 and 8 are read from the start of the value, with 8 cut to int by the cast.
        /// Any other size throws, and a missing value gives 0.
        /// </summary>
        public virtual int GetIntValue(byte p_valueType, int p_valueSize)
        {
            int l_toReturn;
            if ((((byte) (_type << 4))) != p_valueType
                    && (((byte) (_type << 4))) != 48
                    && (((byte) (_type << 4))) != 64
                    && (((byte) (_type << 4))) != 96
                    && (((byte) (_type << 4))) != 112
                    )
            {
                throw new BinFilException(BinFilException.INVALID_FIELD_TYPE);
            }
            
            if (_vallen != p_valueSize)
            {
                throw new BinFilException(BinFilException.INVALID_FIELD_SIZE);
            }
            
            if (_value != null)
            {
                switch (p_valueSize)
                {
                    case 1:
                        l_toReturn = _value[0] & 0xFF;
                        break;
                    
                    case 2:
                        l_toReturn = Util.GetX2COMPX(_value, 0);
                        break;
                    
                    case 4:
                        l_toReturn = Util.GetX4COMPX(_value, 0);
                        break;
                    
                    case 8:
                        l_toReturn = (int) Util.GetX8COMPX(_value, 0);
                        break;
                    
                    default:
                        throw new BinFilException(BinFilException.INVALID_FIELD_TYPE);
                    
                }
            }
            else
            {
                l_toReturn = 0;
            }
            return l_toReturn;
        }
        
        public virtual byte GetFieldType()
        {
            return _type;
        }
        
        public virtual int GetVallen()
        {
            return _vallen;
        }
        
        public virtual byte[] GetValue()
        {
            byte[] l_toReturn = null;
            l_toReturn = _value;
            return l_toReturn;
        }
        
        /// <summary>
        /// Returns a new zero-filled array of the requested size when no value is set, without
        /// storing it.
        /// </summary>
        public virtual byte[] GetValue(int p_valueSize)
        {
            byte[] l_toReturn = null;
            if (_value != null)
            {
                l_toReturn = _value;
            }
            else
            {
                l_toReturn = new byte[p_valueSize];
            }
            return l_toReturn;
        }
        
        /// <summary>
        /// The switch casts the shifted type to sbyte, so types 8 to 15 (128 to 240) become
        /// negative and take the default empty string, as type 5 (80) also does.
        /// </summary>
        public virtual String GetValueString()
        {
            String l_toReturn;
            byte l_type = (byte) (_type << 4);
            
            if (_value == null)
            {
                // A missing value is replaced by zero bytes of the decoded length and stored, so
                // later calls see the same array.
                _value = new byte[_vallen];
            }

            switch ((sbyte) l_type)
            {
                case 16:
                    l_toReturn = Util.GetString(_value, 0, _vallen);
                    break;
                
                case 48:
                case 64:
                    l_toReturn = Util.GetCOMPXString(_value);
                    break;
                
                case 96:
                case 112:
                    l_toReturn = Util.GetCOMPXString(_value, true);
                    break;
                
                case 0:
                    l_toReturn = Util.GetHexString(_value, true);
                    break;
                
                case 32:
                    l_toReturn = Util.GetHexString(_value, false);
                    break;
                
                case 80:
                    l_toReturn = "";
                    break;
                
                default:
                    l_toReturn = "";
                    break;
                
            }
            return l_toReturn;
        }
        
        /// <summary>
        /// Takes the type as a nibble, the way decoding stores it, so SetType(1) reads back as the
        /// text type 16 after the shift.
        /// </summary>
        public virtual void  SetType(byte p_type)
        {
            _type = p_type;
        }
        
        public virtual void  SetVallen(int p_vallen)
        {
            _vallen = p_vallen;
        }
        
        public virtual void  SetValue(byte[] p_value)
        {
            _value = p_value;
        }

        /// <summary>
        /// Returns the offset just past the field. The first byte's high nibble is the type. Bit
        /// 0x04 means an extended length follows; otherwise the low two bits give 1, 2, 4 or 8
        /// bytes. Bit 0x08 means value bytes follow. For example, 0x3A is type 3 with no extended
        /// length and size code 2, so 4 bytes, followed by a value.
        /// </summary>
        public virtual int SetValueFromDescriptor(byte[] p_buf, int p_offset)
        {
            int l_toReturn;
            byte l_type;
            byte l_typelen;
            int l_pelength = 0;
            byte[] l_value = null;

            l_typelen = p_buf[p_offset];
            p_offset++;

            l_value = null;

            if (_descOffset == null)
            {
                _descOffset = new CTFDescriptorOffset(p_offset);
            }

            // These fields are cleared before decoding and set only at the end, so a field that
            // throws partway is left with type 0xFF, no value and length 0.
            _type = 0xFF;
            _value = null;
            _vallen = 0;

            l_type = (byte) (l_typelen >> 4);

            if ((l_typelen & 0x04) != 0)
            {
                _descOffset.SetOffset(p_offset);
                l_pelength = GetLengthFromDescriptor(p_buf, _descOffset);
                p_offset = _descOffset.GetOffset();
            }
            else
            {
                byte l_sizeBits = 0;
                l_sizeBits = (byte) (l_typelen & 0x03);
                
                if (l_sizeBits == 0)
                {
                    l_pelength = 1;
                }
                else if (l_sizeBits == 1)
                {
                    l_pelength = 2;
                }
                else if (l_sizeBits == 2)
                {
                    l_pelength = 4;
                }
                else
                {
                    l_pelength = 8;
                }
            }

            if ((l_typelen & 0x8) != 0)
            {
                // With bit 0x80 clear, this byte is itself the single value byte. With it set, bit
                // 0x08 calls for an extended length, otherwise the low three bits give a length
                // from 0 to 7, and bit 0x40 selects run-length decoding over a raw copy.
                byte l_lengthtype = p_buf[p_offset];

                l_value = new byte[l_pelength];
                int l_valueLength = 0;
                
                if ((l_lengthtype & 0x80) != 0)
                {
                    p_offset++;

                    if ((l_lengthtype & 0x8) != 0)
                    {
                        _descOffset.SetOffset(p_offset);
                        l_valueLength = GetLengthFromDescriptor(p_buf, _descOffset);
                        p_offset = _descOffset.GetOffset();
                    }
                    else
                    {
                        l_valueLength = l_lengthtype & 0x07;
                    }

                    // In the compressed case the offset later advances by this length too, not by
                    // the number of bytes the decoder reads.
                    if (l_valueLength > l_pelength)
                    {
                        throw new BinFilException(BinFilException.INVALID_FIELD_SIZE);
                    }

                    if ((l_lengthtype & 0x40) != 0)
                    {
                        /* Compressed bytes handling */
                        
                        int l_inputBuffOffset = p_offset;
                        byte l_tempByte = 0;
                        byte l_repeatedByte = 0;
                        // A control byte with 0x80 set repeats the next byte as many times as its
                        // low 7 bits say; otherwise it copies that many of the following bytes.
                        // For example, 0x83 0x00 0x02 0x41 0x42 decoded into 5 bytes gives 00 00
                        // 00 41 42. Each pass consumes at least one input byte, so zero counts
                        // cannot loop forever.
                        for (int l_vIndex = 0; l_vIndex < l_pelength; )
                        {
                            if (l_inputBuffOffset >= p_buf.Length)
                            {
                                /*
                                 * Invalid input CTF buffer (should not happen):
                                 * terminate decompression and truncate the value.
                                 */
                                l_pelength = System.Math.Max(l_vIndex - 1, 0);
                                
                                // The value is cut to one byte fewer than decoded, and never below
                                // 0, and the shortened l_pelength becomes _vallen.
                                byte[] trailingbuf = new byte[l_pelength];
                                System.Buffer.BlockCopy(l_value, 0, trailingbuf, 0, l_pelength);


                                l_value = trailingbuf;
                                break;
                            }

                            l_tempByte = p_buf[l_inputBuffOffset];
                            l_inputBuffOffset++;

                            if ((l_tempByte & 0x80) != 0)
                            {
                                /* Decompress repeated byte */
                                
                                if (l_inputBuffOffset >= p_buf.Length)
                                {
                                    // With no repeated byte left, the next pass reaches the
                                    // buffer-end check above and truncates the value.
                                    continue;
                                }

                                l_repeatedByte = p_buf[l_inputBuffOffset];
                                l_inputBuffOffset++;
                                
                                l_tempByte = (byte) (l_tempByte & 0x7F);
                                
                                while (l_tempByte != 0 && l_vIndex < l_value.Length)
                                {
                                    l_value[l_vIndex] = l_repeatedByte;
                                    l_vIndex++;
                                    l_tempByte--;
                                }
                            }
                            else
                            {
                                /* Not an RLE sequence: copy the literal bytes */

                                l_tempByte = (byte)System.Math.Min(l_tempByte, p_buf.Length - l_inputBuffOffset);
                                // Together with the line above, this cuts the literal count first
                                // to the bytes left in the buffer and then to the room left in the
                                // value, so the copy stays within both arrays.
                                l_tempByte = (byte)System.Math.Min(l_tempByte, l_value.Length - l_vIndex);
                                System.Buffer.BlockCopy(p_buf, l_inputBuffOffset, l_value, l_vIndex, l_tempByte);
                                l_vIndex += l_tempByte;
                                l_inputBuffOffset += l_tempByte;
                            }
                        }
                    }
                    else
                    {
                        /* Raw bytes copy */

                        if (p_offset < 0 || l_valueLength > p_buf.Length - p_offset)
                        {
                            throw new BinFilException(BinFilException.INVALID_FIELD_SIZE);
                        }

                        // The bytes are right-aligned: with 4 declared bytes and the 2 raw bytes
                        // AB CD, the value is 00 00 AB CD.
                        System.Buffer.BlockCopy(p_buf, p_offset, l_value, l_pelength - l_valueLength, l_valueLength);
                    }
                }
                else
                {
                    l_valueLength = 1;
                    if (l_pelength < 1)
                    {
                        throw new BinFilException(BinFilException.INVALID_FIELD_SIZE);
                    }
                    // The byte lands in the last slot, so a declared length of 2 and the byte 0x05
                    // give 00 05. Because bit 0x80 is clear here, only 0x00 to 0x7F can be stored
                    // this way.
                    l_value[l_pelength - 1] = p_buf[p_offset];
                }
                
                p_offset = p_offset + l_valueLength;
            }
            
            if (l_value == null)
            {
                // With no value bytes, the field still gets an all-zero array of its declared
                // length.
                l_value = new byte[l_pelength];
            }
            
            _type = l_type;
            _value = l_value;
            _vallen = l_pelength;
            
            l_toReturn = p_offset;
            return l_toReturn;
        }
        /// <summary>
        /// Mutable offset holder, so that GetLengthFromDescriptor can return a length and report
        /// the advanced position through this object at the same time.
        /// </summary>
        [QuabeVex.COBOL.Info.Settings(0,4,0)]
        [QuabeVex.COBOL.Info.Charset("ASCII")]
        public class CTFDescriptorOffset
        {
            private int _offset;
	
		    public CTFDescriptorOffset(int p_offset)
		    {
			    _offset = p_offset;
		    }
		
		    public virtual int GetOffset()
		    {
			    return _offset;
		    }
		
		    public virtual void  SetOffset(int p_offset)
		    {
			    _offset = p_offset;
		    }

        }
    }
}
