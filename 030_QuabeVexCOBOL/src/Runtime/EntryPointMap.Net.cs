/*
 * Loads entry-point maps from the application configuration or from MFENTMAP-format files and
 * shares them between run units through the Global.EntryPointMaps registry. Registry lookups and
 * updates here are made under EntryPointMapper.SyncLock. Each reuse of a registered map raises its
 * SharedCounter, which EntryPointMapper.DeInit lowers again. A map read from a file also watches
 * that file's directory, rereading the file when it changes and dropping its entries and
 * registration when it is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.COBOL.Runtime.Common;
using System.Threading;

namespace QuabeVex.COBOL.Runtime
{
    internal partial class EntryPointMap
    {
        /// <summary>
        /// Watches the whole directory of the map file, and FileSystemMapChanged narrows events
        /// down to the one file. Only the Changed and Deleted events are subscribed, and a second
        /// call does nothing while a watcher exists.
        /// </summary>
        void MonitorFileSystemChanges()
        {
            if (fsw == null)
            {
                fsw = new FileSystemWatcher(fileInfo.DirectoryName);
                if (activeHandler == null)
                {
                    activeHandler = new FileSystemEventHandler(FileSystemMapChanged);
                    fsw.Changed += activeHandler;
                    fsw.Deleted += activeHandler;
                    fsw.EnableRaisingEvents = true;
                }
            }
        }

        public bool IsMonitoringFileSystem
        {
            get
            {
                // True while a watcher exists, which happens for maps built by ReadMFENTMAP.
                return fsw != null;
            }
        }

        /// <summary>
        /// Unsubscribes and disposes the watcher so no further events reach this map; a second call
        /// does nothing because fsw is then null.
        /// </summary>
        internal void EndFileSystemMonitor()
        {
            if (fsw != null)
            {
                if (activeHandler != null)
                {
                    fsw.Changed -= activeHandler;
                    fsw.Deleted -= activeHandler;
                    activeHandler = null;
                }
                fsw.EnableRaisingEvents = false;
                fsw.Dispose();
                fsw = null;
            }
        }

        private void FileSystemMapChanged(object o, FileSystemEventArgs args)
        {
            // Paths are compared ignoring case, so events for other files in the watched directory
            // are ignored.
            if (String.Compare(args.FullPath, fileInfo.FullName, true) == 0)
            {
                // Held so that lookups on other threads do not read the mappings while they are
                // being rebuilt or cleared.
                using (new SafeThreadLock(EntryPointMapper.SyncLock))
                {


                    WatcherChangeTypes change = args.ChangeType;
                    switch (change)
                    {
                        case WatcherChangeTypes.Created:
                        case (WatcherChangeTypes.Created | WatcherChangeTypes.Deleted):
                            break;
                        // A deletion or rename removes the map from the registry and empties it,
                        // so run units still holding the map find no entries.
                        case WatcherChangeTypes.Deleted:
                        case WatcherChangeTypes.Renamed:
                            if (!String.IsNullOrEmpty(EntryMapKey))
                            {
                                Global.EntryPointMaps.Remove(EntryMapKey);
                            }
                            mappings.Clear();

                            break;
                        // A change rereads the file and re-registers the map if an earlier
                        // deletion removed it.
                        case WatcherChangeTypes.Changed:
                            readMFENTMAPFile();
                            if (!Global.EntryPointMaps.ContainsKey(EntryMapKey))
                            {
                                Global.EntryPointMaps.Add(EntryMapKey, this);
                            }
                            break;
                    }



                }
            }

        }

        /// <summary>
        /// Reads EntryPointMap settings from the app.config File.
        /// </summary>
        /// <returns>EntryPointMap</returns>
        static internal EntryPointMap ReadEntryPointMapFromAppConfig()
        {
            EntryPointMap map = null;

            using (new SafeThreadLock(EntryPointMapper.SyncLock))
            {
                // An already registered configuration map is shared: its counter is raised and the
                // same instance is returned.
                if (Global.EntryPointMaps.ContainsKey(EntryMapKeyForAppConfig))
                {
                    map = Global.EntryPointMaps[EntryMapKeyForAppConfig] as EntryPointMap;
                }

                if (map != null)
                {
                    map.SharedCounter++;
                    return map;
                }

                map = new EntryPointMap();
                // Each key is an entry-point name, and its value decides the target. With key OLD,
                // a value P!E targets P!E; a value containing a comma targets value!OLD; a value
                // naming an existing file also targets value!OLD; any other value V targets V!V.
                System.Collections.Specialized.NameValueCollection EntryPointMap = RuntimePlatform.GetConfigurationSection(ConfigSectionId.ENTRYPOINT_MAPPER);
                if (EntryPointMap != null)
                {
                    foreach (string k in EntryPointMap.Keys)
                    {
                        string d = EntryPointMap[k];

                        if (d.Contains("!"))
                        {
                            // Splits at the first '!', so any later '!' stays in the alias part.
                            int idx = d.IndexOf("!");

                            string aliasEntry = d.Substring(idx + 1);
                            string inProgram = d.Substring(0, idx);
                            map.AddAlias(k, aliasEntry, inProgram);

                        }
                        else if (d.Contains(","))
                        {
                            map.AddAlias(k, k, d);
                        }
                        else
                        {
                            bool bFileExists = false;
                            try
                            {
                                // A path string FileInfo rejects throws here and is treated as not
                                // naming a file.
                                bFileExists = new FileInfo(d).Exists;
                            }
                            catch
                            { }


                            if (bFileExists)
                            {
                                map.AddAlias(k, k, d);
                            }
                            else
                            {
                                map.AddAlias(k, d, d);
                            }
                        }
                    }


                    // The map is registered only when the section exists. A missing section
                    // returns null and nothing is cached, so the next call reads the configuration
                    // again.
                    Global.EntryPointMaps.Add(EntryMapKeyForAppConfig, map);
                    return map;
                }

                return null;

            }//SafeThreadLock

        }

        void readMFENTMAPFile()
        {
            // Returns without touching the current mappings when the file is missing, no initial
            // program is known, or the file cannot be opened; only a successful open clears and
            // reloads them.
            string thisFilename = fileInfo.FullName;
            if (!RuntimePlatform.FileExists(thisFilename))
                return;

            if (initialProgramName == null)
                return;

            StreamReader sr = openWithRetry(thisFilename);
            if (sr == null)
                return;

            string sEntryPoint = null;
            string sProgramName = null;
            string sSubProgName = null;
            string sAlias = null;

            string sLine;
            mappings.Clear();
            while ((sLine = sr.ReadLine()) != null)
            {

                // Only lines starting with '[' are read. The substring offsets 13, 14, 21 and 17
                // are the lengths of the bracketed tags, leaving the trimmed value that follows
                // each tag.
                if (sLine.StartsWith("["))
                {
                    if (sLine.StartsWith("[ENTRY-POINT]"))
                    {
                        // A new entry point resets the program, subprogram and alias gathered for
                        // the previous one.
                        sEntryPoint = sLine.Substring(13).Trim();
                        sProgramName = null;
                        sSubProgName = null;
                        sAlias = null;
                    }

                    if (sLine.StartsWith("[PROGRAM-NAME]"))
                    {
                        sProgramName = sLine.Substring(14).Trim();
                    }

                    if (sLine.StartsWith("[ALIASED-ENTRY-POINT]"))
                    {
                        sAlias = sLine.Substring(21).Trim();
                    }

                    // The subprogram line completes a record, so it must come after the program
                    // and alias lines it uses. A record applies only when its program name equals
                    // initialProgramName ignoring case, or is *. Example: ENTRY-POINT EP1,
                    // PROGRAM-NAME MAIN and SUBPROGRAM-NAME SUBA with initial program main maps
                    // EP1 to SUBA!EP1; adding ALIASED-ENTRY-POINT X makes the target SUBA!X.
                    if (sLine.StartsWith("[SUBPROGRAM-NAME]"))
                    {
                        sSubProgName = sLine.Substring(17).Trim();
                        if (sProgramName != null)
                        {
                            if (String.Compare(initialProgramName, sProgramName, true) == 0 ||
                                String.Compare(sProgramName, "*") == 0)
                            {

                                if (sAlias == null)
                                    AddAlias(sEntryPoint, sSubProgName, false);
                                else
                                    AddAlias(sEntryPoint, sAlias, sSubProgName);

                            }
                        }
                    }
                }
            }
            sr.Close();
        }

        /// <summary>
        /// /// Tries to open a file stream and return a streamreader when file is opened
        /// else sleeps for a bit to overcome race condition.   
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private StreamReader openWithRetry(string filename)
        {
            StreamReader sr = null;

            // Makes up to 10 attempts. After each IOException it sleeps 10 times the attempt index
            // (0, 10, ... 90 ms, about 450 ms in all), and it returns null if every attempt fails.
            // Other exception types are not caught.
            for (int iRetries = 0; iRetries < 10; iRetries++)
            {
                try
                {
                    sr = new StreamReader(RuntimePlatform.OpenFileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read), EncodingMF.Default);
                }
                catch (IOException)
                {
                    try
                    {
                        Thread.Sleep(10 * iRetries);
                    }
                    catch
                    { }
                }
                if (sr != null)
                    return sr;
            }
            return sr;
        }

        private static string generateEntryMapKey(string initialProgramName, string entmapFilename)
        {
            // Combines program and file and lowercases them; for example, Main with
            // /maps/MFENTMAP.DAT gives main___/maps/mfentmap.dat. The same file read for two
            // initial programs gives two maps, since the file's records are filtered by program.
            return string.Format("{0}___{1}", initialProgramName, entmapFilename).ToLower();
        }

        static internal EntryPointMap ReadMFENTMAP(RunUnit runUnit, string initialProgramName, string filename)
        {
            //Check if MFENTMAP.DAT has been deleted and flag it as such.
            FileInfo fi = new FileInfo(filename);
            // A missing file returns the shared empty map, which is neither registered nor counted
            // here.
            if (!fi.Exists)
            {
                return emptyMap;
            }

            using (new SafeThreadLock(EntryPointMapper.SyncLock))
            {
                string entryMapKey = generateEntryMapKey(initialProgramName, fi.FullName);
                EntryPointMap map = null;
                if (Global.EntryPointMaps.ContainsKey(entryMapKey))
                {
                    // A cached map is checked again against this run unit's loaded programs; a
                    // clash clears the map's entries and throws COBOLRuntimeException.
                    map = Global.EntryPointMaps[entryMapKey] as EntryPointMap; ;
                    if (map != null)
                        map.validateMap(runUnit);
                    map.SharedCounter++;
                    return map;
                }

                // The constructor reads the file, and the map is validated before it is watched or
                // registered, so a clash leaves nothing in the registry.
                map = new EntryPointMap(initialProgramName, filename, entryMapKey);
                map.validateMap(runUnit);
                map.MonitorFileSystemChanges();
                Global.EntryPointMaps.Add(entryMapKey, map);
                return map;
            }//SafeThreadLock
        }

    }
}
