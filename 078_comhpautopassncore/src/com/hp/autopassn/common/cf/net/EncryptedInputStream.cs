/*
 * Decrypts a whole source stream up front and then serves reads from the plain bytes. The
 * constructor reads the input to its end in 1024-byte chunks, decrypts the collected bytes in one
 * call with the protocol's DECRYPT_MODE crypto, and wraps the result in an inner MemoryStream.
 * Read and ReadByte go to that inner stream. Writes, seeking and length changes have no effect,
 * and Length and Position report 0.
 */
using System;
using System.IO;
using com.hp.autopassn.cp;

namespace com.hp.autopassn.common.cf.net
{

    public class EncryptedInputStream : MemoryStream
    {
        private MemoryStream m_bais;
        private CommunicationProtocol m_commProtocol;

        public EncryptedInputStream(Stream argInputStream, CommunicationProtocol cp)
        {
            // The protocol must be stored before init runs, because init uses it to decrypt.
            m_commProtocol = cp;
            init(argInputStream);
        }

        private void init(Stream argInputStream)
        {
            MemoryStream tmpMS = new MemoryStream();
            byte[] bArray = new Byte[1024];
            int readBytes = argInputStream.Read(bArray, 0, bArray.Length);
            // Read returns 0 only at the end of the stream. A short read is fine because only
            // readBytes bytes are copied each time.
            while (readBytes != 0)
            {
                tmpMS.Write(bArray, 0, readBytes);
                readBytes = argInputStream.Read(bArray, 0, bArray.Length);
            }

            // The entire payload is held in memory, and any decryption failure comes out of the
            // constructor.
            byte[] decData = m_commProtocol.getCrypto(Crypto.DECRYPT_MODE).decrypt(tmpMS.ToArray());
            m_bais = new MemoryStream(decData);
        }

        public override int ReadByte()
        {
            return m_bais.ReadByte();
        }

        public override void Flush()
        {
            // do nothing
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            //do nothing
            return 0;
        }

        public override void SetLength(long value)
        {
            //do nothing
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Returns fewer bytes than count near the end of the decrypted data, and 0 after it.
            return m_bais.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            //do nothing
        }

        /// <summary>
        /// This reports true because Read and ReadByte return the decrypted data. A caller that
        /// checks CanRead can read.
        /// </summary>
        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return false;
            }
        }

        public override long Length
        {
            get
            {
                return 0;
            }
        }

        public override long Position
        {
            get
            {
                // Position stays 0 however much has been read.
                return 0;
            }
            set
            {

            }
        }

    }
}
