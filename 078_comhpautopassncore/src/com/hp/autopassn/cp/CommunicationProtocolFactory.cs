/*
 * Keeps a fixed, ordered list of the communication protocols this client can use. The list holds
 * one entry, named "AutoPassCP", for protocol version "1.0". Callers can read the protocol objects
 * or their names in order of preference, or look one up by name. Each protocol checks a server
 * version against its own version and hands out a new Crypto for a given mode.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace com.hp.autopassn.cp
{
    /// <summary>
    /// The communication protocols this client supports, in order of preference.
    /// </summary>
    public static class CommunicationProtocolFactory
    {
        /// <summary>
        /// Built once when the class loads, and read-only, so no caller can reorder it or add to
        /// it.
        /// </summary>
        private static readonly ReadOnlyCollection<CommunicationProtocol> s_protocols =
            new ReadOnlyCollection<CommunicationProtocol>(new List<CommunicationProtocol> { new VersionedCommunicationProtocol("AutoPassCP", "1.0") });

        public static ReadOnlyCollection<CommunicationProtocol> getPreferredCommunicationProtocols()
        {
            return s_protocols;
        }

        /// <summary>
        /// Each call builds a new name list in the same order as s_protocols.
        /// </summary>
        public static ReadOnlyCollection<string> getPreferredCommunicationProtocolsNames()
        {
            List<string> names = new List<string>();
            foreach (CommunicationProtocol protocol in s_protocols)
            {
                names.Add(protocol.Name);
            }
            return names.AsReadOnly();
        }

        /// <summary>
        /// The supported names are the same as the preferred ones, in the same order.
        /// </summary>
        public static ReadOnlyCollection<string> getSupportedCommunicationProtocolsNames()
        {
            return getPreferredCommunicationProtocolsNames();
        }

        public static CommunicationProtocol getCommunicationProtocol(string argName)
        {
            foreach (CommunicationProtocol protocol in s_protocols)
            {
                // The match is exact and case-sensitive. A null or unknown name matches nothing,
                // and the method returns null rather than throwing.
                if (protocol.Name.Equals(argName))
                {
                    return protocol;
                }
            }
            return null;
        }

        /// <summary>A protocol that talks to servers of one protocol version.</summary>
        private class VersionedCommunicationProtocol : CommunicationProtocol
        {
            private readonly string m_name;
            private readonly string m_version;

            internal VersionedCommunicationProtocol(string argName, string argVersion)
            {
                m_name = argName;
                m_version = argVersion;
            }

            public string Name
            {
                get { return m_name; }
            }

            public bool isCompatible(string argCommunicationProtocolVersion)
            {
                // Compatible only with an exactly equal version string, e.g. "1.0" matches but
                // "1.00" or "1" does not.
                return m_version.Equals(argCommunicationProtocolVersion);
            }

            public Crypto getCrypto(int argMode)
            {
                // Each call creates a new Crypto that carries this protocol's name and the given
                // mode.
                return new Crypto(m_name, argMode);
            }
        }
    }
}
