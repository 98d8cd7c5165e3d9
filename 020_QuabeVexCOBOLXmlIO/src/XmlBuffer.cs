using QuabeVex.COBOL.Program;
using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.XmlIO
{
    class XmlBuffer
    {
        private const UInt32 XFD_ACTIVEASSIGN = 0x20;
        private const Int32 XD_EOF = -9;

        private UInt32 buff_fd;
        private UInt64 buff_fd_foff;
        private UInt32 buff_len;
        private Int32 buff_maxlen;
        private byte[] buff_bytes;
        private Reference buff_ref;

        public XmlBuffer(XDStruct xd)
        {
            this.buff_fd = xd.xd_fd;
            this.buff_fd_foff = xd.xd_foff;
            this.buff_len = 0;

            /*
             * Use a maxlen of -1 if unlimited, based on the XFD_ACTIVEASSIGN bit.  If
             * set, we need to create a dynamic buffer that can be larger than
             * 'asgnln'.  If not, then we use the fixed buffer size based on the
             * assigned XML file, and just write directly to the file (case above).
             */
            if ((xd.xd_flags & XFD_ACTIVEASSIGN) != 0)
            {
                /* Assigned XML file */
                this.buff_maxlen = (Int32)xd.xd_asgnln;
            }
            else
            {
                /* Unlimited size buffer, will use 4096 byte blocks. */
                this.buff_maxlen = -1;
            }

            // A zero asgnln gives an empty fixed buffer, so every write either goes to the file or
            // stores nothing.
            if (this.buff_maxlen >= 0)
            {
                /* Defined size buffer */
                this.buff_bytes = new byte[this.buff_maxlen];
            }
            else
            {
                /* Dynamic size buffer */
                this.buff_bytes = new Byte[4096];
            }

            this.buff_bytes.Initialize();

            this.buff_ref = new Reference(this.buff_bytes, 0);
        }

        public Int32 close(XDStruct xd)
        {
            Int32 ret = 0;

            // Nothing is written or flushed when no file is open or the status is end of file, but
            // the offset is still copied back below.
            if (this.buff_fd != 0 && xd.xd_status != XD_EOF)
            {
                if (this.buff_len != 0)
                {
                    ret = Runtime.ByteStreamAPI.CBL_FILE_WRITE(this.buff_fd, this.buff_fd_foff, this.buff_len, this.buff_ref);
                    this.buff_fd_foff += this.buff_len;
                }

                Byte[] fd_bytes = new byte[4];
                Reference fd_ref = new Reference(fd_bytes, 0);

                // The flush call takes the handle as a 4-byte COMP-X field rather than as a
                // number.
                fd_ref.Put4CompX(this.buff_fd);

                Runtime.ByteStreamAPI.CBL_FLUSH_FILE(fd_ref);
            }

            /** clean up **/
            this.buff_bytes = null;

            /* Update xmlio file descriptor with new offset */
            xd.xd_foff = this.buff_fd_foff;

            return ret;
        }

        public Int32 write(String s)
        {
            Int32 ret = 0;
            UInt32 len = (UInt32) Helper.GetStringToAlphaLength(s, null);

            if (this.buff_maxlen < 0)
            {
                // In dynamic mode buff_maxlen holds the negated block count, so capacity is 4096 *
                // -buff_maxlen bytes.
                if ((this.buff_len + len) > (4096 * -buff_maxlen))
                {
                    /* Buffer wasn't big enough, calculate new buffer size */
                    if ((this.buff_len + len) % 4096 == 0)
                    {
                        this.buff_maxlen = -(Convert.ToInt32(this.buff_len + len) / 4096);
                    }
                    else
                    {
                        this.buff_maxlen = -(Convert.ToInt32(this.buff_len + len) / 4096) - 1;
                    }

                    // Contents are copied only after the new array exists; buff_len is kept, so
                    // appending resumes at the same offset.
                    byte[] old_chunk = this.buff_bytes;
                    this.buff_bytes = new byte[4096 * -buff_maxlen];
                    this.buff_bytes.Initialize();
                    this.buff_ref = new Reference(this.buff_bytes, 0);

                    old_chunk.CopyTo(this.buff_bytes, 0);
                }
            }
            else
            {
                if ((this.buff_len + len) > this.buff_maxlen)
                {
                    if (this.buff_fd != 0)
                    {
                        /* Buffer wasn't big enough, calculate new string length or dump buffer. */
                        if (this.buff_len != 0)
                        {
                            /* Write currect buffer contents to fd */
                            ret = Runtime.ByteStreamAPI.CBL_FILE_WRITE(this.buff_fd, this.buff_fd_foff, this.buff_len, this.buff_ref);
                            this.buff_fd_foff += this.buff_len;
                            this.buff_len = 0;
                        }

                        // A string longer than 4096 bytes or than the fixed buffer is written
                        // straight to the file instead of being copied into the buffer.
                        if (len > 4096 || len > this.buff_maxlen)
                        {
                            byte[] chunk = new byte[len];
                            Helper.MoveStringToAlpha(chunk, 0, (Int32) len, s, null);

                            Reference chunkRef = new Reference(chunk, 0);
                            ret = Runtime.ByteStreamAPI.CBL_FILE_WRITE(this.buff_fd, this.buff_fd_foff, len, chunkRef);
                            this.buff_fd_foff += len;

                            return ret;
                        }

                        // The buffer was already dumped, so a failed write stops here before the
                        // string is stored.
                        if (ret != 0)
                        {
                            return ret;
                        }
                    }
                    else
                    {
                        // With no file to dump to, the string is cut to the space left in the
                        // fixed buffer; when the buffer is exactly full, nothing is stored.
                        if (this.buff_len != this.buff_maxlen)
                        {
                            len = (UInt32) (this.buff_maxlen - this.buff_len);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }

            // Both counts are converted to Int32, so lengths above Int32.MaxValue throw here.
            Helper.MoveStringToAlpha(this.buff_bytes, Convert.ToInt32(this.buff_len), Convert.ToInt32(len), s, null);

            // The file offset advances only on writes to the file; buff_len counts bytes held in
            // the buffer.
            this.buff_len += len;

            return 0;
        }

        public byte[] GetBuffer()
        {
            return this.buff_bytes;
        }

        /// <summary>
        /// Returns a trimmed copy only when len is shorter than the array; otherwise the live
        /// buffer itself is returned, never a copy.
        /// </summary>
        public byte[] GetBuffer(UInt32 len)
        {
            if (len < this.buff_bytes.Length)
            {
                byte[] buffer = new byte[len];
                Array.Copy(this.buff_bytes, buffer, len);
                return buffer;
            }
            else
            {
                return this.buff_bytes;
            }
        }

        public UInt32 GetBufferLength()
        {
            return this.buff_len;
        }
    }
}
