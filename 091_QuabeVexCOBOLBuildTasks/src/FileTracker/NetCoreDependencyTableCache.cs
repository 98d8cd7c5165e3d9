namespace QuabeVex.COBOL.BuildTasks.FileTracker
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Build.Framework;

    /// <summary>
    /// A dependency table read from a set of tlog files, with the time of the newest tlog when it was read.
    /// </summary>
    internal class NetCoreDependencyTableCacheEntry
    {
        internal NetCoreDependencyTableCacheEntry(ITaskItem[] tlogFiles, object dependencyTable)
        {
            TlogFiles = tlogFiles;
            DependencyTable = dependencyTable;
            TableTime = NetCoreDependencyTableCache.NewestWriteTime(tlogFiles);
        }

        internal ITaskItem[] TlogFiles { get; }
        internal DateTime TableTime { get; }
        internal object DependencyTable { get; }
    }

    /// <summary>
    /// Keeps the dependency tables read from tlog files for the process, keyed by the rooting marker
    /// of their tlog files. An entry whose tlog files were written after it was read is dropped.
    /// </summary>
    internal static class NetCoreDependencyTableCache
    {
        private static readonly Dictionary<string, NetCoreDependencyTableCacheEntry> s_cache =
            new Dictionary<string, NetCoreDependencyTableCacheEntry>(StringComparer.Ordinal);

        /// <summary>
        /// The sorted full paths of the tlog files joined by '|'. An empty path throws ArgumentException.
        /// </summary>
        internal static string FormatNormalizedTlogRootingMarker(ITaskItem[] tlogFiles)
        {
            var names = tlogFiles.Select(tlog => NetCoreTrackedFileHelper.NormalizePath(tlog.ItemSpec)).ToList();
            names.Sort(StringComparer.Ordinal);
            return string.Join(NetCoreTrackedFileHelper.RootingSeparator, names);
        }

        internal static NetCoreDependencyTableCacheEntry GetCachedEntry(string rootingMarker)
        {
            lock (s_cache)
            {
                NetCoreDependencyTableCacheEntry entry;
                if (!s_cache.TryGetValue(rootingMarker, out entry))
                {
                    return null;
                }
                if (NewestWriteTime(entry.TlogFiles) > entry.TableTime)
                {
                    s_cache.Remove(rootingMarker);
                    return null;
                }
                return entry;
            }
        }

        internal static void AddCachedEntry(string rootingMarker, ITaskItem[] tlogFiles, object dependencyTable)
        {
            lock (s_cache)
            {
                s_cache[rootingMarker] = new NetCoreDependencyTableCacheEntry(tlogFiles, dependencyTable);
            }
        }

        internal static void RemoveCachedEntry(string rootingMarker)
        {
            lock (s_cache)
            {
                s_cache.Remove(rootingMarker);
            }
        }

        internal static DateTime NewestWriteTime(ITaskItem[] tlogFiles)
        {
            return tlogFiles.Select(tlog => File.GetLastWriteTimeUtc(tlog.ItemSpec)).DefaultIfEmpty(DateTime.MinValue).Max();
        }
    }
}
