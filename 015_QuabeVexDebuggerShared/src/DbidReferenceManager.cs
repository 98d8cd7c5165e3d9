/*
 * Keeps two dictionaries in step under one lock, so each non-null handle keeps one reference
 * number while it stays registered and that number maps back to it. Numbers start at 1 and only
 * grow, and one freed by DeleteReference or Clear is not handed out again, because Clear leaves
 * the counter alone.
 */
using System.Collections.Generic;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Maps engine handles to the small positive ints that the debug protocol carries, and back.
    /// A null handle is reference 0, and an unknown reference gives the null handle.
    /// </summary>
    public static class DbidReferenceManager
    {
        private static readonly object g_lock = new object();
        private static readonly Dictionary<DBID, int> g_references = new Dictionary<DBID, int>();
        private static readonly Dictionary<int, DBID> g_dbids = new Dictionary<int, DBID>();
        private static int g_nextReference = 1;

        public static int GetReference(DBID dbid)
        {
            if (dbid.IsNull())
                return 0;
            lock (g_lock)
            {
                int reference;
                if (!g_references.TryGetValue(dbid, out reference))
                {
                    // The first two handles seen get 1 and 2; asking again for the first one
                    // returns 1.
                    reference = g_nextReference++;
                    g_references[dbid] = reference;
                    g_dbids[reference] = dbid;
                }
                return reference;
            }
        }

        public static DBID FromReference(int reference)
        {
            lock (g_lock)
            {
                DBID dbid;
                // On a miss TryGetValue leaves the default, the handle with id 0.
                g_dbids.TryGetValue(reference, out dbid);
                return dbid;
            }
        }

        public static void DeleteReference(DBID dbid)
        {
            lock (g_lock)
            {
                int reference;
                // An unregistered handle leaves both maps unchanged.
                if (g_references.TryGetValue(dbid, out reference))
                {
                    g_references.Remove(dbid);
                    g_dbids.Remove(reference);
                }
            }
        }

        public static void Clear()
        {
            lock (g_lock)
            {
                g_references.Clear();
                g_dbids.Clear();
            }
        }
    }
}
