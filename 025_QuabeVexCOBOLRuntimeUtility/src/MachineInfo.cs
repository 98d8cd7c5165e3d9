/*
 * Gives each machine name, compared in uppercase, a sequential id and a byte prefix that tags
 * events in a binary trace. The first time a name is seen, its prefix and a definition record are
 * written. Static state (counter, dictionary, last-used cache) persists across calls, so ids
 * follow the order in which names first appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;

namespace QuabeVex.COBOL.Runtime.Utility
{
    class MachineInfo
    {
        private int _id;
        private string _name;
        private byte[] _prefix;
        private static Int32 g_id = 0;

        private static MachineInfo g_machineInfo = null;
        private static Dictionary<string, MachineInfo> g_machines = new Dictionary<string, MachineInfo>();

        internal static MachineInfo GetMachineInfo(string name, BinaryWriter fileWriter)
        {
            string upperName = name.ToUpper();

            // Repeated calls for the current machine return at once and write nothing.
            if (g_machineInfo != null && g_machineInfo.Name.CompareTo(upperName) == 0)
            {
                return g_machineInfo;
            }

            MachineInfo MachineInfo;
            if (g_machines.ContainsKey(upperName) == false)
            {
                List<byte> eventData = new List<byte>();

                MachineInfo = new MachineInfo(upperName);
                g_machines.Add(upperName, MachineInfo);

                /*
                 * Write machine prefix first
                 */

                fileWriter.Write(MachineInfo.Prefix);

                byte[] nameBytes = Encoding.Default.GetBytes(upperName);
                // The record is a 16-bit length, a 16-bit type of 6, one zero byte, a 16-bit name
                // length, then the name, with the numbers big-endian. The length is 7 fixed bytes
                // plus the name, for example 9 for a 2-byte name.
                Int16 eventLen = (Int16)(7 + nameBytes.Length);
                eventData.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(eventLen)));
                eventData.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)6)));
                eventData.Add(0);
                eventData.AddRange(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)nameBytes.Length)));
                eventData.AddRange(nameBytes);

                fileWriter.Write(eventData.ToArray());
            }
            else
            {
                MachineInfo = g_machines[upperName];
            }

            g_machineInfo = MachineInfo;

            return MachineInfo;
        }

        internal MachineInfo(string name)
        {
            _name = name.ToUpper();
            _id = g_id++;
            // Ids 0 to 127 use one byte; ids 128 to 32767 use two big-endian bytes with the top
            // bit set, so 300 (0x012C) gives 0x81 0x2C.
            if (_id < 128)
            {
                _prefix = new byte[1];
                _prefix[0] = (byte)_id;
                return;
            }

            if (_id > 32767)
            {
                throw new NotSupportedException("Too many machines");
            }
            _prefix = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((Int16)_id));
            _prefix[0] |= 128;
        }

        public Int32 Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public byte[] Prefix
        {
            get { return _prefix; }
        }
    }
}
