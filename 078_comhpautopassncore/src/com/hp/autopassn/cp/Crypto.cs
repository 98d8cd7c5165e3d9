using System;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.crypto;

namespace com.hp.autopassn.cp
{
    /// <summary>
    /// The cipher of a communication protocol, for one direction. The protocol ciphers are those of
    /// the AutoPass crypto library and need its built-in keys, which the project does not have
    /// (see stubs/AutopassNCrypto): encrypting and decrypting refuse with a CryptoException.
    /// </summary>
    public class Crypto
    {
        public const int ENCRYPT_MODE = 1;
        public const int DECRYPT_MODE = 2;

        private readonly string m_protocolName;
        private readonly int m_mode;

        public Crypto(string argProtocolName, int argMode)
        {
            m_protocolName = argProtocolName;
            m_mode = argMode;
        }

        public byte[] encrypt(byte[] argData)
        {
            throw refused(ExceptionConstants.CRPTO_ENCRYPTION_ERROR);
        }

        public byte[] decrypt(byte[] argData)
        {
            throw refused(ExceptionConstants.CRPTO_DECRYPTION_ERROR);
        }

        private CryptoException refused(int argCode)
        {
            return new CryptoException(argCode, "The cipher of communication protocol " + m_protocolName + " is not available (mode " + m_mode + ")");
        }
    }
}
