using System;
using System.Collections;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Program
{
    /// <summary>
    /// EXTERNAL data items: one block of storage a name, shared by every program of the run unit
    /// that declares it. Also ends the run unit's profiling (the .ipf reports).
    /// </summary>
    [CLSCompliant(false)]
    public static class ExternalData
    {
        /// <summary>The storage of the EXTERNAL item name, allocated (zeroed) on first use.</summary>
        public static Reference GetExternalData(string name, int size, IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            IDictionary items = runUnit.ExternalItems;
            string key = name.Trim().ToUpperInvariant();
            lock (items.SyncRoot)
            {
                byte[] bytes = items[key] as byte[];
                if (bytes == null)
                {
                    bytes = new byte[size];
                    items[key] = bytes;
                }
                else if (bytes.Length < size)
                {
                    // a later program declares the item larger: grow it, keeping the contents
                    byte[] larger = new byte[size];
                    Buffer.BlockCopy(bytes, 0, larger, 0, bytes.Length);
                    items[key] = bytes = larger;
                }
                return new Reference(bytes, 0, size);
            }
        }

        /// <summary>Releases the run unit's EXTERNAL items.</summary>
        internal static void Free(RunUnit runUnit)
        {
            if (runUnit.ExternalItems != null)
            {
                runUnit.ExternalItems.Clear();
            }
        }

        /// <summary>Writes one .ipf report a profiled program: paragraph, count and time.</summary>
        internal static void ShutdownProfiler(RunUnit runUnit)
        {
            IDictionary map = runUnit.iProfilerInfoSaveAreaMap;
            foreach (object value in map.Values)
            {
                ProfilerInfo info = value as ProfilerInfo;
                if (info == null || info.IpfInfo == null)
                {
                    continue;
                }
                try
                {
                    using (StreamWriter writer = new StreamWriter(info.IpfName))
                    {
                        for (int i = 0; i <= info.HighestIpfIndex && i < info.IpfInfo.Length; i++)
                        {
                            IpfEntry entry = info.IpfInfo[i];
                            if (entry != null)
                            {
                                writer.WriteLine("{0} {1} {2}", i, entry.paraCount, entry.paraTime);
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    // the report is lost, the run unit still ends
                }
            }
            map.Clear();
        }

        /// <summary>Drops the paragraph timings still open on this thread.</summary>
        internal static void ShutdownProfilerThread(RunUnit runUnit)
        {
            ProfilerInfo.ParagraphStack.Clear();
        }
    }
}
