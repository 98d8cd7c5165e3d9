using System;
using System.Text;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    [CLSCompliant(false)]
    public class DynamicLength
    {
        #region ....definitions of DL block....
        //The DL block is of following format. Dynamic length always work on this block.
        //  - Handle of the dynamic length buffer (CallResolver + index)
        //  - Length of the dynamic length buffer when accepted at the result of the method.
        //  - Upper limit  which can be set for the buffer
        //  - Flags

        private static readonly uint DEFAULT_DYNAMIC_LIMIT = 999999999;

        /// <summary>
        /// Byte offsets of the 32-bit fields in the DL block: handle at 0, then length, limit and
        /// flags.
        /// </summary>
        private static readonly int DL_LENGTH_OFFSET = 4;

        private static readonly int DL_LIMIT_OFFSET = 8;

        private static readonly int DL_FLAGS_OFFSET = 12;

        private static readonly int DL_INFO_FLAGS_LS = 0x01;

        /// <summary>
        /// Bits for the flags argument of SetSize; DL_FLAGS_COPY_UPDATE is both bits together.
        /// </summary>
        private static readonly int DL_FLAGS_COPY_BUFFER = 0x01;
        private static readonly int DL_FLAGS_UPDATE_LEN = 0x02;
        private static readonly int DL_FLAGS_COPY_UPDATE = 0x03;
        #endregion

        #region ...OSD public interface...
        #region ....specialized APIs for OSD direct invocation pattern....
        //OSD will expect to get 3 methods for any dynamic-length REFERENCE parameter
        //  a) alpha version
        //  b) national version (native/portable depend on the dl binding)
        //  c) utf8 version (encoding model (utf8c/utf8s depends on the binding)

        //The methodology is,
        //Client call a method with the specialized signature.
        //  - Dynamic length buffer   (real data)
        //  - Offset in dynamic length buffer (real data)
        //  - size (len) in the callers codeset/codepage  (wshex[semantic varies depends on the cause])
        //This is equal to the actual/potential size of the source
        //  - Offset in the DL block ( wshex )
        //  - Interface parameters

        //These methods above will do following
        //  - Check buffer addr/len.  If addr is NULL, will create new buffer and put the handle in the DL block
        //    If len exceeds the allocated buffer size, will attempt to reallocate the buffer and update the handle
        //    in the DL block.  If len exceed the upper limit, will be truncated to the upper limit.
        //    Exception if unable to realloc   
        //  - Do the conversion
        //  - Update the length value in the DL block
        //  - Return value buffer/buffer length
        //
        //Defensive properies is guaranteed by this implementaion (because DL buffer is always Reference)



        public static Reference SetSizeAlphaToAlpha(byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            // Same codeset on both sides, so the source length is the target size.
            return SetSize(dli, dliOff, slen, DL_FLAGS_UPDATE_LEN, RunUnit.GetCurrentRunUnit(pgInstance));
        }

        public static Reference SetSizeAlphaToUtf8(byte[] src, int soff, byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit(pgInstance);
            // The target size is the UTF-8 byte count of the converted text, not slen; for
            // example, 3 single-byte characters above 0x7F may need 6 bytes.
            byte[] targetHeaderNotLegacy = Encoding.Convert(ru.CurrentCodePage, Encoding.UTF8, src, soff, slen);
            return SetSize(dli, dliOff, targetHeaderNotLegacy.Length, DL_FLAGS_UPDATE_LEN, ru);
        }
        
        public static Reference SetSizeAlphaToUtf8E(byte[] src, int soff, byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
        	RunUnit ru = RunUnit.GetCurrentRunUnit(pgInstance);
        	byte[] ebcdic = new byte[slen];
        	// CodeSetConvert works in place, so the conversion is done on a copy to keep src
        	// unchanged.
        	Buffer.BlockCopy(src, soff, ebcdic, 0, slen);//The original buffer should not be modified
        	CodePage.CodeSetConvert(CodeSetFunction.CS_EBCDIC_SB, new Reference(ebcdic, 0, ebcdic.Length), ebcdic.Length, RunUnit.GetCurrentRunUnit(pgInstance));
        	byte[] targetheader = Encoding.Convert(ru.CurrentCodePage, Encoding.UTF8,ebcdic, 0, ebcdic.Length);
        	return SetSize(dli, dliOff, targetheader.Length, DL_FLAGS_UPDATE_LEN, ru);
        }
        
        
        public static Reference SetSizeAlphaToNat(byte[] src, int soff, byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            // National characters take two bytes each, so 10 single-byte characters need 20 bytes.
            return SetSize(dli, dliOff, slen * 2, DL_FLAGS_UPDATE_LEN, RunUnit.GetCurrentRunUnit(pgInstance));
        }
        
        //slen is the number of UTF-8 codepoints, NOT bytes!
        public static Reference SetSizeUtf8CToNat(byte[] src, int soff, byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            int ibyte = 0;
            // Each pass consumes 4 units of slen and advances by one UTF-8 character's byte
            // length, so slen 12 walks 3 characters; a remainder under 4 walks none.
            while((slen-=4) >= 0)
                ibyte += Utf8.Utf8CharLen[src[soff+ibyte]];
            return SetSizeUtf8ToNat(src, soff, dli, dliOff, ibyte, pgInstance);
        }
        
        public static Reference SetSizeUtf8ToNat(byte[] src, int soff, byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            byte[] buf = Encoding.Convert(Encoding.UTF8, National.GetUnicode(true), src, soff, slen);
            return SetSize(dli, dliOff, buf.Length, DL_FLAGS_UPDATE_LEN, RunUnit.GetCurrentRunUnit(pgInstance));
        }

        //slen is the number of UTF-8 codepoints, NOT bytes!
        public static Reference SetSizeUtf8CToUtf8(byte[] src, int soff, byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            int ibyte = 0;
            // Same walk as the conversion to national: slen 8 with characters of 1 and 3 bytes
            // gives ibyte 4, and that byte count becomes the requested size.
            while((slen-=4) >= 0)
                ibyte += Utf8.Utf8CharLen[src[soff+ibyte]];
            return SetSize(dli, dliOff, ibyte, DL_FLAGS_UPDATE_LEN, RunUnit.GetCurrentRunUnit(pgInstance));
        }

        public static Reference SetSizeNatToUtf8(byte[] src, int soff, byte[] dli, int dliOff, int slen, bool portable, IObjectControl pgInstance)
        {
            byte[] targetheader = Encoding.Convert(National.GetUnicode(portable), Encoding.UTF8, src, soff, slen);
            return SetSize(dli, dliOff, targetheader.Length, DL_FLAGS_UPDATE_LEN, RunUnit.GetCurrentRunUnit(pgInstance));
        }

        //This is for init of returning paramer.
        public static Reference LoadData(byte[] dli, int dliOff, IObjectControl pgInstance)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit(pgInstance);
            int handle = Comp5.Load32bitS(dli, dliOff);
            uint flags = Comp5.Load32bitU(dli, dliOff+DL_FLAGS_OFFSET,4);

            // A missing buffer is created empty with length 0 and its handle stored, so a
            // returning parameter always has a handle after this call.
            if (handle == 0) 
            {
                byte[] buffer = new byte[0];
                if ((flags & DL_INFO_FLAGS_LS) == 0)
                    handle = ru.WsDynamicLengthHandles.AllocateHandle(buffer, false);
                else
                {
                	RunUnitThread rut = RunUnit.GetCurrentRunUnitThread();
                    handle = rut.CallStack[rut.stackNext-1].LsDynamicLengthHandles.AllocateHandle(buffer, false); 
                }
                Comp5.Store32bitS(handle, dli, dliOff, 4);
                return new Reference(buffer, 0, 0);
            }

            if ((flags & DL_INFO_FLAGS_LS) == 0)
            {
                return new Reference((byte[])ru.WsDynamicLengthHandles.GetObject(handle), 0, Comp5.Load32bitS(dli, dliOff + DL_LENGTH_OFFSET));
            }
            RunUnitThread rt = RunUnit.GetCurrentRunUnitThread();
            return new Reference((byte[])rt.CallStack[rt.stackNext - 1].LsDynamicLengthHandles.GetObject(handle), 0, Comp5.Load32bitS(dli, dliOff + DL_LENGTH_OFFSET));
        }
        #endregion
        #region ....specialized APIs for OSD direct invocation patter for comparison....
        public static int CompareAlphaToAlpha(byte[] src, int soff, byte[] tgt, int toff, IObjectControl pgInstance)
        {
            Reference rsrc = LoadData(src, soff, pgInstance);
            Reference rtgt = LoadData(tgt, toff, pgInstance);

            // Items of different length are ordered by length alone; contents are compared only
            // when lengths match.
            if (rsrc.Length == rtgt.Length)
                return Alphanumeric.CompareAlphaToAlpha(rsrc.Bytes, 0, rtgt.Bytes, 0, rsrc.Length);
            else
                return rsrc.Length < rtgt.Length ? -1 : 1;
        }
        public static int CompareNatToNat(byte[] src, int soff, byte[] tgt, int toff, bool portable, IObjectControl pgInstance)
        {
            Reference rsrc = LoadData(src, soff, pgInstance);
            Reference rtgt = LoadData(tgt, toff, pgInstance);

            if (rsrc.Length == rtgt.Length)
                return National.CompareNatToNat(rsrc.Bytes, 0, rtgt.Bytes, 0, rsrc.Length, rsrc.Length, portable);
            else
                return rsrc.Length < rtgt.Length ? -1 : 1;
        }
        #endregion
        #endregion

        #region ...Internal support methods...
        //All those SetSize are called from iterpreter or OSD generated code
        //For OSD, real works are done by the corresponding SetSizeXXX methodq
        //this one should not be directly called from OSD
        //Since reference is the relevant type from interpreter/OSD, 
        //We return Reference here.

        //For OSD direct repesentation, we use new return type Reference

        private static Reference SetSize(byte[] dli, int dliOff, int slen, int flags, RunUnit runUnit)
        {
            RunUnitThread runUnitThread = RunUnit.GetCurrentRunUnitThread();
            int handle = Comp5.Load32bitS(dli, dliOff);//This is target handle
            uint limit = Comp5.Load32bitU(dli, dliOff + DL_LIMIT_OFFSET, 4);
            uint infoFlags = Comp5.Load32bitU(dli, dliOff + DL_FLAGS_OFFSET, 4);
            byte[] buffer = null;

            // A zero limit in the block means no limit was given, and DEFAULT_DYNAMIC_LIMIT is
            // used instead.
            if (limit == 0)
            {
                limit = DEFAULT_DYNAMIC_LIMIT;
            }
            // Requests over the limit are truncated rather than rejected; a negative slen becomes
            // 0, giving an empty buffer.
            if (slen > limit)
            {
                slen = (int)limit;
            }
            if (slen < 0)
            {
                slen = 0;
            }

            // A zero handle means no buffer exists yet; the new handle is written back into the
            // first four bytes of the block.
            if (handle == 0)
            {
                buffer = new byte[slen];
                // The LS flag selects the handle table of the innermost call-stack entry;
                // otherwise the run unit's working-storage table is used.
                if ((infoFlags & DL_INFO_FLAGS_LS) == 0)
                {
                    handle = runUnit.WsDynamicLengthHandles.AllocateHandle(buffer, false);
                }
                else
                {
                    handle = runUnitThread.CallStack[runUnitThread.stackNext - 1].LsDynamicLengthHandles.AllocateHandle(buffer, false);
                }
                Comp5.Store32bitS(handle, dli, dliOff, 4);
            }
            else
            {
                if ((infoFlags & DL_INFO_FLAGS_LS) == 0)
                {
                    buffer = (byte[])runUnit.WsDynamicLengthHandles.GetObject(handle);
                }
                else
                {
                    buffer = (byte[])runUnitThread.CallStack[runUnitThread.stackNext - 1].LsDynamicLengthHandles.GetObject(handle);
                }
                // Buffers are only reallocated when they must grow; a shorter request keeps the
                // larger array, so array length can exceed the stored logical length.
                if (slen > buffer.Length)
                {
                    byte[] orgBuffer = buffer;
                    buffer = new byte[slen];
                    // Without DL_FLAGS_COPY_BUFFER the grown buffer starts zero-filled and the old
                    // contents are dropped.
                    if ((flags & DL_FLAGS_COPY_BUFFER) != 0)
                    {
                        Array.Copy(orgBuffer, buffer, orgBuffer.Length);
                    }

                    // The same handle now points at the new array, so the handle stored in the DL
                    // block stays valid.
                    if ((infoFlags & DL_INFO_FLAGS_LS) == 0)
                    {
                        runUnit.WsDynamicLengthHandles.SetObject(handle, buffer);
                    }
                    else
                    {
                        runUnitThread.CallStack[runUnitThread.stackNext - 1].LsDynamicLengthHandles.SetObject(handle, buffer);
                    }
                }
            }

            // Only flags with DL_FLAGS_UPDATE_LEN store the new length; the SetLength padding
            // methods depend on the length staying old until they have read it.
            if ((flags & DL_FLAGS_UPDATE_LEN) != 0)
            {
                Comp5.Store32bitU((uint)slen, dli, dliOff + DL_LENGTH_OFFSET, 4);
            }

            return new Reference(buffer, 0, slen);
        }
        #endregion


        #region ...Used by interpreter...

        #region ....General primitives used by interpreter and specialized APIs....
        public static void InitBlock(byte[] dli, int dliOff, int limit, int flags)
        {
            // Only the handle field is cleared; the length field at DL_LENGTH_OFFSET keeps
            // whatever it held.
            for (int i = 0; i < DL_LENGTH_OFFSET; i++)
            {
                dli[dliOff + i] = 0;
            }
            Comp5.Store32bitU((uint)limit, dli, dliOff + DL_LIMIT_OFFSET, 4);
            Comp5.Store32bitU((uint)flags, dli, dliOff + DL_FLAGS_OFFSET, 4);
        }

        public static void SetLength(byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            Reference buffRef = SetSize(dli, dliOff, slen, DL_FLAGS_COPY_UPDATE, RunUnit.GetCurrentRunUnit(pgInstance));
            byte[] buffer = buffRef.Bytes;
            // The stored length was updated to slen by DL_FLAGS_COPY_UPDATE, so this clears only
            // the tail beyond the new length left over from a larger, previously allocated buffer.
            for (int i = buffRef.Length; i < buffer.Length; i++)
            {
                buffer[i] = 0;
            }
        }

        public static Reference SetLengthAlpha(byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            Reference buff = SetSize(dli, dliOff, slen, DL_FLAGS_COPY_BUFFER, RunUnit.GetCurrentRunUnit(pgInstance));
            byte[] b = buff.Bytes;
            // The stored length is read after SetSize, which with DL_FLAGS_COPY_BUFFER leaves it
            // unchanged, so this is the length before the resize and padding starts just past the
            // old data.
            int oldLen = (int)Comp5.Load32bitU(dli, dliOff + DL_LENGTH_OFFSET, 4);
            for (int i = oldLen; i < b.Length; i++)
            {
                b[i] = ASCII_SPACE;
            }

            return buff;
        }
        public static Reference SetLengthAlphaE(byte[] dli, int dliOff, int slen, IObjectControl pgInstance)
        {
            Reference buff = SetSize(dli, dliOff, slen, DL_FLAGS_COPY_BUFFER, RunUnit.GetCurrentRunUnit(pgInstance));
            byte[] b = buff.Bytes;
            int oldLen = (int)Comp5.Load32bitU(dli, dliOff + DL_LENGTH_OFFSET, 4);
            for (int i = oldLen; i < b.Length; i++)
            {
                b[i] = EBCDIC_SPACE;
            }

            return buff;
        }
        
        public static Reference SetLengthNational(byte[] dli, int dliOff, int slen, bool portable, IObjectControl pgInstance)
        {
            Reference buff = SetSize(dli, dliOff, slen, DL_FLAGS_COPY_BUFFER, RunUnit.GetCurrentRunUnit(pgInstance));
            byte[] b = buff.Bytes;
            int oldLen = (int)Comp5.Load32bitU(dli, dliOff + DL_LENGTH_OFFSET, 4);
            byte a0, a1;
            // Portable national text puts the zero byte first and the space byte second; otherwise
            // the order is reversed, giving a two-byte space in each byte order.
            if (portable)
            {
                a0 = 0;
                a1 = ASCII_SPACE;
            }
            else
            {
                a0 = ASCII_SPACE;
                a1 = 0;
            }

            // Steps two bytes per character and writes b[i + 1] too, so an odd buffer length would
            // index past the end.
            for (int i = oldLen; i < b.Length; i += 2)
            {
                b[i] = a0;
                b[i + 1] = a1;
            }

            return buff;
        }
        #endregion
        #endregion

        private const byte ASCII_SPACE = (byte)' ';
        private const byte EBCDIC_SPACE = 0x40;

    }
}
