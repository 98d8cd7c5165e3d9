/*
 * Turns a text line into "name:base64" and back. encrypt takes the first protocol name it is
 * given, passes the text's UTF-8 bytes through that protocol's encrypting Crypto, and prefixes the
 * name. decrpytToString splits the line at its first colon, looks up the named protocol in
 * CommunicationProtocolFactory, and decodes and decrypts the rest. Any exception thrown by the
 * cipher passes straight to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace com.hp.autopassn.cp
{
    /// <summary>
    /// Protects a text line (a remote commuter key file line) with a communication protocol's
    /// cipher: "protocol name:base64 of the ciphertext".
    /// </summary>
    public static class CommProtocolHelper
    {
        private const char SEPARATOR = ':';

        public static string encrypt(string argText, ReadOnlyCollection<string> argProtocolNames)
        {
            // The collection must hold at least one name; an empty one throws
            // ArgumentOutOfRangeException.
            string name = argProtocolNames[0];
            byte[] data = CommunicationProtocolFactory.getCommunicationProtocol(name).getCrypto(Crypto.ENCRYPT_MODE).encrypt(Encoding.UTF8.GetBytes(argText));
            return name + SEPARATOR + Convert.ToBase64String(data);
        }

        public static string decrpytToString(string argLine)
        {
            // The line is split at its first colon, since base64 text never contains one.
            int index = argLine.IndexOf(SEPARATOR);
            // An index of 0 (an empty name) or -1 (no colon) leads to the same FormatException as
            // an unknown name.
            CommunicationProtocol protocol = index > 0 ? CommunicationProtocolFactory.getCommunicationProtocol(argLine.Substring(0, index)) : null;
            if (protocol == null)
            {
                throw new FormatException("The line names no supported communication protocol");
            }
            // Text after the colon that is not valid base64 makes FromBase64String throw
            // FormatException before any decryption.
            byte[] data = protocol.getCrypto(Crypto.DECRYPT_MODE).decrypt(Convert.FromBase64String(argLine.Substring(index + 1)));
            return Encoding.UTF8.GetString(data);
        }
    }
}
