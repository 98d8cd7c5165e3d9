/*
 * Collects everything written and sends it encrypted in one piece. Write appends to an in-memory
 * buffer. finish encrypts the whole buffer once with the protocol's ENCRYPT_MODE crypto, writes
 * the ciphertext to the wrapped stream and closes that stream. Close runs finish only if it has
 * not run yet. Reading, seeking and length changes do nothing, and Length and Position report 0.
 */
using System.IO;

using com.hp.autopassn.cp;

namespace com.hp.autopassn.common.cf.net
{
    public class EncryptedOutputStream : Stream
    {
        private Stream m_outputStream;
        private CommunicationProtocol m_communicationProtocol;

        /// <summary>
        /// Grows with every Write. Nothing reaches the wrapped stream until finish.
        /// </summary>
        private MemoryStream baos = new MemoryStream();
        /// <summary>
        /// Set by finish so that Close does not encrypt and send the buffer a second time.
        /// </summary>
        private bool m_finished = false;

        public EncryptedOutputStream(Stream argOutputStream,
           CommunicationProtocol argCommunicationProtocol)
        {
            m_outputStream = argOutputStream;
            m_communicationProtocol = argCommunicationProtocol;
        }

        public override void WriteByte(byte argB)
        {
            //Do nothing
        }

        public void finish()
        {
            // The crypto object is fetched when finish runs, not when the stream is built.
            Crypto crypto = m_communicationProtocol.getCrypto(Crypto.ENCRYPT_MODE);

            byte[] encBArray = crypto.encrypt(baos.ToArray());

            // The whole ciphertext is written in one call.
            m_outputStream.Write(encBArray, 0, encBArray.Length);
            m_outputStream.Close();
            m_finished = true;
        }

        /// <summary>
        /// All data must be written before finish or Close runs, because the buffer is encrypted
        /// and sent only once.
        /// </summary>
        public override void Close()
        {
            if (!m_finished)
            {
                finish();
            }
            m_outputStream.Close();
        }

        public override void Flush()
        {
            // do nothing
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0;
        }

        public override void SetLength(long value)
        {
            //do nothing
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // Only appends to the buffer. The wrapped stream sees nothing until finish.
            baos.Write(buffer, offset, count);
        }

        public override bool CanRead
        {
            get
            {
                return false; ;
            }
        }

        public override bool CanSeek
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This reports true because Write buffers data until finish or Close.
        /// </summary>
        public override bool CanWrite
        {
            get
            {
                return true;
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
                return 0;
            }
            set
            {

            }
        }
    }
}
