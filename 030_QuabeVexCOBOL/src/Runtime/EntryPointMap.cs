using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    internal partial class EntryPointMap
    {
        /// <summary>
        /// Key under which the configuration map is stored in Global.EntryPointMaps.
        /// </summary>
        private static readonly string EntryMapKeyForAppConfig = "appConfig";

        /// <summary>
        /// Keys are upper-case entry point names, so lookups ignore case.
        /// </summary>
        public IDictionary<string, EntryPointAlias> mappings = new Dictionary<string, EntryPointAlias>();
        FileInfo fileInfo;
        string initialProgramName;

        FileSystemEventHandler activeHandler;
        FileSystemWatcher fsw;
        private static readonly EntryPointMap emptyMap = new EntryPointMap();

        /// <summary>
        /// A count of the number of times the reference to the map is shared 
        /// </summary>
        public long SharedCounter = 1;

        public string EntryMapKey = string.Empty;

        /// <summary>
        /// Creates an empty Entry Point map.
        /// </summary>
        public EntryPointMap()
        {
            this.EntryMapKey = EntryPointMap.EntryMapKeyForAppConfig;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="initialProgramName"></param>
        /// <param name="filename"></param>
        public EntryPointMap(string initialProgramName, string filename, string entryMapKey)
        {
            this.initialProgramName = initialProgramName;
            fileInfo = RuntimePlatform.GetFileInfo(filename);
            this.EntryMapKey = entryMapKey;

            readMFENTMAPFile();
        }

        /// <summary>
        /// Adds alias
        /// </summary>
        /// <param name="entryPoint">The NameMap Entry Point </param>
        /// <param name="alias">target Alias</param>
        private void AddAlias(string entryPoint, string alias, bool aliasSameAsProgram)
        {
            // A later entry for the same name replaces the earlier one.
            string keyName = entryPoint.ToUpper();
            if (mappings.ContainsKey(keyName))
                mappings.Remove(keyName);
            mappings.Add(keyName, new EntryPointAlias(entryPoint, alias, aliasSameAsProgram));
        }


        private void AddAlias(string entryPoint, string alias, string inProgram)
        {
            string keyName = entryPoint.ToUpper();
            if (mappings.ContainsKey(keyName))
                mappings.Remove(keyName);
            mappings.Add(keyName, new EntryPointAlias(entryPoint, alias, inProgram));
        }


        /// <summary>
        /// Validate that the aliases in use do not conflict with already loaded programs. The aliases will
        /// put the program into the wrong locations (naming a SUBPROGRAM with a PROGRAM name)
        /// </summary>
        /// <param name="runUnit">The run unit of call process</param>
        private void validateMap(RunUnit runUnit)
        {
            System.Text.StringBuilder clashedAliases = new StringBuilder();
            foreach (KeyValuePair<string, EntryPointAlias> pair in this.mappings)
            {
                // Check that memory already exists for the entrys alias as this will corrupt items there 
                Common.SaveArea alreadyExists = runUnit.GetLoadedProgram(pair.Value.Alias);
                if (alreadyExists != null)
                {
                    if (clashedAliases.Length > 0)
                        clashedAliases.Append(", ");
                    clashedAliases.Append(alreadyExists.classInfo.programClass.FullName);
                }
            }
            if (clashedAliases.Length > 0)
            {
                // A pre-requistive requirement is that the map is destoyed as it will fail if call after
                this.mappings.Clear();
                // ABEND as reload will not occur. Also the map list is returned after this check so this error should only
                // occur generate once up to the ABEND
                throw new COBOLRuntimeException(runUnit, RuntimeErrors.ALIAS_CLASHED_WITH_LOADED_PROGRAM, clashedAliases.ToString());
            }
        }

        /// <summary>
        /// Indexer to find the map from programName to actual program name.
        /// </summary>
        /// <param name="entryPoint">NamedMapping to find</param>
        /// <returns>actual program name if found in mapping else null...</returns>
        public EntryPointAlias this[string entryPoint]
        {
            get
            {
                //Be careful of removing the lock as the COBOLCall/Rerequest code depends on it when
                //doing alias checks and such.

                using (new SafeThreadLock(EntryPointMapper.SyncLock))
                {
                    // A null entry point throws here.
                    string keyName = entryPoint.ToUpper();

                    if (mappings.ContainsKey(keyName))
                        return mappings[keyName];
                    else
                        return null;
                }
            }
        }
    }
}
