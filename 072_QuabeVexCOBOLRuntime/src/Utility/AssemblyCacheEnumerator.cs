/*
 * The constructor does all the work: it scans the cache folders once and queues one display name
 * for each version folder. NextAssembly hands the names out in queue order, which on Windows is
 * GAC_MSIL, then GAC_32, then GAC_64.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace System.GlobalAssemblyCacheAccess
{
    /// <summary>
    /// Lists the versions of one assembly in the global assembly cache as display names
    /// ("Name, Version=..., Culture=..., PublicKeyToken=..., processorArchitecture=..."), read from
    /// the cache folders: GAC_32/GAC_64/GAC_MSIL/&lt;name&gt;/[v4.0_]&lt;version&gt;_&lt;culture&gt;_&lt;token&gt;.
    /// </summary>
    public class AssemblyCacheEnumerator
    {
        private readonly Queue<string> names = new Queue<string>();

        public AssemblyCacheEnumerator(string assemblyName, bool useCLR4)
        {
            // With windir set, the Windows layout is used: Microsoft.NET\assembly for CLR 4 and
            // assembly for older runtimes. Without it, the Mono cache beside the framework folder
            // is used.
            string windir = Environment.GetEnvironmentVariable("windir");
            List<string> roots = new List<string>();
            if (windir != null)
            {
                string root = useCLR4 ? Path.Combine(windir, "Microsoft.NET", "assembly") : Path.Combine(windir, "assembly");
                foreach (string arch in new[] { "GAC_MSIL", "GAC_32", "GAC_64" })
                {
                    roots.Add(Path.Combine(root, arch));
                }
            }
            else
            {
                // Mono keeps one cache beside its framework folders (lib/mono/gac).
                roots.Add(Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(typeof(object).Assembly.Location)), "gac"));
            }
            foreach (string root in roots)
            {
                string dir = Path.Combine(root, assemblyName);
                if (!Directory.Exists(dir))
                {
                    continue;
                }
                // GAC_MSIL gives MSIL, GAC_32 gives x86 and GAC_64 gives AMD64; the Mono gac
                // folder gives MSIL.
                string arch = Path.GetFileName(root).StartsWith("GAC_") ? Path.GetFileName(root).Substring(4) : "MSIL";
                if (arch == "32") arch = "x86";
                if (arch == "64") arch = "AMD64";
                foreach (string sub in Directory.GetDirectories(dir))
                {
                    string[] parts = Path.GetFileName(sub).Split('_');
                    int first = parts[0].StartsWith("v") && parts.Length == 4 ? 1 : 0;
                    // On Windows a v-prefixed folder is kept only for CLR 4 and an unprefixed one
                    // only otherwise; on Mono both are kept.
                    if (parts.Length - first != 3 || (first == 1) != useCLR4 && windir != null)
                    {
                        continue;
                    }
                    string culture = parts[first + 1].Length == 0 ? "neutral" : parts[first + 1];
                    names.Enqueue(String.Format("{0}, Version={1}, Culture={2}, PublicKeyToken={3}, processorArchitecture={4}",
                        assemblyName, parts[first], culture, parts[first + 2], arch));
                }
            }
        }

        /// <summary>The next display name, or null at the end.</summary>
        public string NextAssembly()
        {
            return names.Count == 0 ? null : names.Dequeue();
        }
    }
}
