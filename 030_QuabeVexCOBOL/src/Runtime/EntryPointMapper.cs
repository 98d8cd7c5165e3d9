/*
 * Attaches entry-point maps to a run unit and resolves called names through them. The Init methods
 * append maps to runUnit.maps, from the application configuration and from MFENTMAP-format files
 * named by the ENTRYNAMEMAP or MFENTMAP environment variables. Lookups scan that list in order
 * under SyncLock. DeInit releases the run unit's share of each map and empties the list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    internal class EntryPointMapper
    {
        /// <summary>
        /// Environment variable naming an MFENTMAP file or directory; it is read only when
        /// ENTRYNAMEMAP is empty.
        /// </summary>
        internal static readonly string MFENTMAP_ENV = "MFENTMAP";
        /// <summary>
        /// Environment variable holding a path-separator list of map files or directories; it takes
        /// precedence over MFENTMAP.
        /// </summary>
        internal static readonly string ENTRYNAMEMAP_ENV = "ENTRYNAMEMAP";
        /// <summary>
        /// File name appended when a configured path names a directory.
        /// </summary>
        internal static readonly string MFENTMAP_FILENAME = "MFENTMAP.DAT";

        /// <summary>
        /// </summary>
        /// <param name="runUnit">RunUnit Class</param>
        /// <param name="programName">program to lookup</param>
        /// <returns>target program name if found else null</returns>
        internal static ProgramName FindMappedProgram(RunUnit runUnit, string programName)
        {
            // Returns null when the run unit has no map list. Otherwise the first map in list
            // order that holds the name wins, and its call target becomes a new ProgramName.
            if (runUnit.maps == null)
                return null;

            using (new SafeThreadLock(SyncLock))
            {
                // Can you map it...
                foreach (EntryPointMap mapi in runUnit.maps)
                {
                    // The lookup ignores case, because the map stores and searches upper-cased
                    // keys.
                    EntryPointAlias t = mapi[programName] as EntryPointAlias;
                    if (t != null)
                    {
                        return new ProgramName(runUnit, t.CallTarget);
                    }
                }
            }
            return null;

        }

        internal static ProgramName FindMappedProgram(RunUnit runUnit, ProgramName progName)
        {
            return FindMappedProgram(runUnit, progName.OriginalName);
        }

        /// <summary>
        /// Uses the same search as FindMappedProgram.
        /// </summary>
        internal static ProgramName IsProgramAnAlias(RunUnit runUnit, string programName)
        {
            if (runUnit.maps == null)
                return null;

            using (new SafeThreadLock(SyncLock))
            {
                // Can you map it...
                foreach (EntryPointMap mapi in runUnit.maps)
                {
                    EntryPointAlias t = mapi[programName] as EntryPointAlias;
                    if (t != null)
                    {
                        return new ProgramName(runUnit, t.CallTarget);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Shared lock for the entry-point map registry and mappings; the EntryPointMap indexer and
        /// the file watcher also take it.
        /// </summary>
        internal static readonly object SyncLock = new object();

        internal static void InitEntryPointMapper(RunUnit runUnit)
        {
            // Does nothing when hosted in SQL Server or when cloud services are running; otherwise
            // the configuration map, if one exists, is appended to the run unit's list.
            if (!HostedGlobal.IsSQLServer && !runUnit.IsCloudServicesRunning)
            {
                EntryPointMap eps = EntryPointMap.ReadEntryPointMapFromAppConfig();
                if (eps != null)
                    runUnit.maps.AddLast(eps);
            }
        }

        internal static void DeInit(RunUnit runUnit)
        {
            if (runUnit.maps == null)
                return;

            using (new SafeThreadLock(SyncLock))
            {
                foreach (EntryPointMap map in runUnit.maps)
                {
                    // Each run unit holding the map gives up one share, and the map is dismantled
                    // only when no shares remain. For example, two run units sharing one file map
                    // leave it registered until the second DeInit.
                    map.SharedCounter -= 1;

                    if (map.SharedCounter <= 0)
                    {
                        if (map.IsMonitoringFileSystem)
                            map.EndFileSystemMonitor();
                        Global.EntryPointMaps.Remove(map.EntryMapKey);
                        map.mappings.Clear();
                    }
                }
                // The run unit's list is emptied whether or not the maps it held were dismantled.
                runUnit.maps.Clear();
            }
        }

        internal static void InitEntryPointMapper(RunUnit runUnit, string initialProgramName)
        {
            if (runUnit.IsCloudServicesRunning)
            {
                return;
            }

            EntryPointMap map;
            if (HostedGlobal.IsSQLServer)
            {
                /* ensure the Entry point in the app.config/web.config is loaded first and all
                   environment variable based entry point mapping are next...
                */
                InitEntryPointMapper(runUnit);
            }

            // When ENTRYNAMEMAP is set, it is used instead of MFENTMAP.
            string ENTRYMAP = Program.EnvVar.getValue(runUnit, ENTRYNAMEMAP_ENV);
            if (ENTRYMAP != null && ENTRYMAP.Length != 0)
            {
                // Split on Path.PathSeparator. Each entry that is a directory gets MFENTMAP.DAT
                // appended, and any other entry is taken as a file path; for example, dirA;fileB
                // reads dirA/MFENTMAP.DAT and then fileB.
                string[] directories = ENTRYMAP.Split(Path.PathSeparator);
                for (int i = 0; i < directories.Length; i++)
                {
                    string entrymapPath = directories[i];
                    try
                    {
                        if (Directory.Exists(directories[i]))
                            entrymapPath = directories[i] + Path.DirectorySeparatorChar + MFENTMAP_FILENAME;

                        // Maps are appended in variable order, so earlier entries win on lookup;
                        // security and argument errors skip just the entry that raised them.
                        map = EntryPointMap.ReadMFENTMAP(runUnit, initialProgramName, entrymapPath);
                        if (map != null)
                            runUnit.maps.AddLast(map);
                    }
                    catch (System.Security.SecurityException)
                    { }
                    catch (System.ArgumentException)
                    { }
                }
            }
            else
            {
                string MFENTMAP = Program.EnvVar.getValue(runUnit, MFENTMAP_ENV);
                if (MFENTMAP != null && MFENTMAP.Length != 0)
                {
                    if (Directory.Exists(MFENTMAP))
                        MFENTMAP += Path.DirectorySeparatorChar + MFENTMAP_FILENAME;

                    try
                    {
                        map = EntryPointMap.ReadMFENTMAP(runUnit, initialProgramName, MFENTMAP);
                        if (map != null)
                            runUnit.maps.AddLast(map);
                    }
                    catch (System.Security.SecurityException)
                    { }
                    catch (System.ArgumentException)
                    { }
                }
            }
        }
    }
}
