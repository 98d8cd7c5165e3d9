/*
 * Wraps another IFileLister and caches its listings per directory path, matching paths
 * case-insensitively. A cached listing is returned until it is older than the maximum age (12
 * hours by default); after that it is dropped and the directory is listed again. Only listings
 * that took longer than the minimum wait (0.2 seconds by default) are stored, so fast directories
 * always go to the base lister. The cache has no size limit and is emptied only by ClearCache.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.IDE.Util.SystemEnvironment
{
    public class CachingFileLister : IFileLister
    {
        private readonly Dictionary<string, Tuple<DateTime, string[]>> _cache = new Dictionary<string, Tuple<DateTime, string[]>>(StringComparer.OrdinalIgnoreCase);
        private readonly IFileLister _baseLister;
        private readonly TimeSpan _maxAge;
        private readonly TimeSpan _minWait;
        private static readonly string[] g_empty = new string[0];

        public static readonly TimeSpan DefaultMaxAge = TimeSpan.FromHours(12.0);
        public static readonly TimeSpan DefaultMinWait = TimeSpan.FromSeconds(0.2);

        public CachingFileLister(IFileLister baseLister) : this(baseLister, DefaultMaxAge)
        {
        }

        public CachingFileLister(IFileLister baseLister, TimeSpan maxAge) : this(baseLister, maxAge, DefaultMinWait)
        {
        }

        public CachingFileLister(IFileLister baseLister, TimeSpan maxAge, TimeSpan minWait)
        {
            Guard.ArgumentNotNull(baseLister, "baseLister");

            _baseLister = baseLister;
            _maxAge = maxAge;
            _minWait = minWait;
        }

        public string[] GetFiles(string path)
        {
            Tuple<DateTime, string[]> cacheItem;
            if (_cache.TryGetValue(path, out cacheItem))
            {
                var elapsed = DateTime.Now - cacheItem.Item1;
                if (elapsed > _maxAge)
                {
                    _cache.Remove(path);
                }
                else
                {
                    // Each hit returns the stored array itself, so every caller shares that same
                    // instance.
                    return cacheItem.Item2;
                }
            }

            var files = g_empty;
            var listed = false;
            // The timing covers only the base lister call, and the stored timestamp is taken after
            // it finishes, so the entry's age counts from the end of the listing.
            var start = DateTime.Now;
            try
            {
                files = _baseLister.GetFiles(path);
                listed = true;
                return files;
            }
            finally
            {
                //  Only update the cache if the listing was relatively slow.
                var affixTime = DateTime.Now;
                var duration = affixTime - start;
                // A listing that took 0.5 s exceeds the default 0.2 s and is cached; one that took
                // 0.1 s is not.
                if (listed && duration > _minWait)
                {
                    // If the base lister throws, nothing is cached for the path and the
                    // exception still propagates.
                    _cache[path] = Tuple.Create(DateTime.Now, files);
                }
            }
        }

        /// <summary>
        /// Forces the next call for every path to go to the base lister.
        /// </summary>
        public void ClearCache()
        {
            _cache.Clear();
        }
    }

}
