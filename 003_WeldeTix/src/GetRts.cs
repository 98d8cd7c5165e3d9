using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using Microsoft.SqlServer.Server;
using System.Transactions;

namespace WeldeTix
{
    // GetRts contains helper classes to set and get the correct WeldeTix instance.    
    public class GetRts
    {
        // The RTS instances are stored in a hash table indexed by a GUID.
        // For running in .NET the hash will be a static as there is only 1 per WeldeTix dll 
        // when running under SQLServer the Context object has a static in the Connection object
        // but as a connection has no event for Disconnect we have no way to manage the lifetime of the
        // WeldeTix object by contexts i.e. connections.

        // The "this" object for a running program
        [ThreadStatic]
        public static WeldeTix ClrRts = null;

        /// <summary>
        /// The dictionary doubles as the lock object for every lookup, add and remove, so any new
        /// access to it must take the same lock. The initial capacity of 1000 only presizes it; it
        /// is not a limit.
        /// </summary>
        public readonly static Dictionary<String, WeldeTix> RtsHash = new Dictionary<String, WeldeTix>(1000);

        /// <summary>
        /// Lookup only: returns null when the key is absent and never creates an instance.
        /// sessionId is not used here.
        /// </summary>
        public static WeldeTix GetSqlRtsEX(                  // Get the WeldeTix instance
            string guid,                                    //  Hash key for this instance
            Int64 sessionId)                                // MF session ID
        {
            WeldeTix rts = null;
            lock (RtsHash)
            {
                if (RtsHash.ContainsKey(guid))
                {
                    rts = RtsHash[guid];
                }
            }
            return rts;
        }

        /// <summary>
        /// GetSqlRts. Get a WeldeTix instance
        /// </summary>
        ///
        /// <param name="guid">
        /// A GUID is used to find an existing WeldeTix instance
        /// </param>
        ///
        /// <returns>
        /// The instance of WeldeTix
        /// </returns>
        public static WeldeTix GetSqlRts(                  // Get the WeldeTix instance
            string guid,                                    //  Hash key for this instance
            Int64 sessionId)                                // MF session ID
        {
            WeldeTix rts = null;

            // Under SQL Server the per-thread ClrRts is returned and the guid is ignored, so this
            // can return null if nothing has been set on the current thread.
            if (SqlContext.IsAvailable)
            {
                rts = ClrRts;
            }
            else
            {
                rts = GetSqlRtsEX(guid, sessionId);
            }
            return rts;
        }

        /// <summary>
        /// GetSqlRtsEx. 
        /// </summary>
        public static WeldeTix GetSqlRtsEx(                  // Get the WeldeTix instance
             string guid,                                    // Hash key for this instance
             Int64 sessionId, bool UsingES, string convertDBCS)               // MF session ID
        {
            WeldeTix rts = null;
            lock (RtsHash)
            {
                if (RtsHash.ContainsKey(guid))
                {
                    rts = RtsHash[guid];
                }
                else
                {
                    // Creation and insertion happen under one lock, so two callers with the same
                    // key always get the same instance.
                    rts = new WeldeTix(sessionId, guid, UsingES, convertDBCS);
                    RtsHash.Add(guid, rts);
                }
            }
            return rts;
        }

        /// <summary>
        /// GetSqlRts.
        /// </summary>
        public static WeldeTix GetSqlRts(                  // Get the WeldeTix instance
             string guid,                                    // Hash key for this instance
             Int64 sessionId, bool UsingES, string convertDBCS)               // MF session ID
        {
            WeldeTix rts = null;
            if (SqlContext.IsAvailable)
            {
                // When running within SQLServer a new rts object should be created for each connection
                if (ClrRts == null)
                {
                    ClrRts = new WeldeTix(sessionId, guid, UsingES, convertDBCS);
                    rts = ClrRts;
                }
                else
                {
                    rts = ClrRts;
                    // A repeated request on the same thread reuses the instance and counts the
                    // extra reference, but FreeSqlRts clears ClrRts without reading this count.
                    rts.contextRefCount++;
                }
            }
            else
            {
                rts = GetSqlRtsEx(guid, sessionId, UsingES, convertDBCS);
            }

            return rts;
        }

        /// <summary>
        /// FreeSqlRtsEX. Free the WeldeTix object from the hash table
        /// </summary>
        public static void FreeSqlRtsEx(string guid, Int64 sessionId)
        {
            lock (RtsHash)
            {
                if (RtsHash.ContainsKey(guid))
                {
                    WeldeTix mfRts = RtsHash[guid];
                    // Cleanup is skipped for instances created with UsingES set; they are only
                    // removed from the hash. A key that is not present is ignored.
                    if (!mfRts.UsingES) mfRts.rtsCleanup();
                    RtsHash.Remove(guid);
                }
            }
        }

        // We use this function in the HOST code
        public static void FreeSqlRts(
             string guid,                                    // Hash key for this instance
             Int64 sessionId)                                // MF session ID
        {
            if (SqlContext.IsAvailable)
            {
                // Only the thread-static reference is dropped here; rtsCleanup is not called in
                // this path.
                if (ClrRts != null)
                {
                    ClrRts = null;
                }
            }
            else
            {
                FreeSqlRtsEx(guid, sessionId);
            }
        }

        /// <summary>
        /// The rts argument is not used. ClrRts must be non-null when this is called, since its
        /// currentInstance is dereferenced before ClrRts is cleared.
        /// </summary>
        internal static void PushSession(WeldeTix rts)
        {
            // SessionAPI is found by reflection in the assembly that defines
            // QuabeVex.COBOL.Program.Reference. If that type is absent, GetType returns null and
            // GetMethod throws.
            Type soti = typeof(QuabeVex.COBOL.Program.Reference).Assembly.GetType("QuabeVex.COBOL.Runtime.SessionAPI");
            MethodInfo si = soti.GetMethod("RemoveUserData", BindingFlags.Static | BindingFlags.Public);
            if (si != null)
            {
                si.Invoke(null, new Object[] { ClrRts.currentInstance, "QuabeVex.Runtime.ActiveSqlConnection", false });
            }
            // ClrRts is cleared even when RemoveUserData is not found, so PopSession must be
            // paired with this call to restore it.
            ClrRts = null;
        }

        internal static void PopSession(WeldeTix rts)
        {
            // ClrRts is set before the user data is written, because the invoke below reads
            // currentInstance and currentConnection through ClrRts.
            ClrRts = rts;

            Type soti = typeof(QuabeVex.COBOL.Program.Reference).Assembly.GetType("QuabeVex.COBOL.Runtime.SessionAPI");
            MethodInfo si = soti.GetMethod("SetUserData", BindingFlags.Static | BindingFlags.Public);
            if (si != null)
            {
                // This stores the restored instance's database connection under the same key
                // PushSession removed, so the active connection follows the session.
                si.Invoke(null, new Object[] { ClrRts.currentInstance, "QuabeVex.Runtime.ActiveSqlConnection", ClrRts.currentConnection.dbConnection });
            }
        }
    }

}
