/*
 * Supplies COBOL runtime message text from .NET resources. GetCachedMessageFile keeps one
 * MessageFile per group, base and extension in the run unit's messageMap, guarded by a lock on the
 * run unit. The constructor turns those names into a resource name and an assembly and opens a
 * ResourceSet. Read builds a "setN_msgM" key and caches each string it finds.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Runtime;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace QuabeVex.COBOL.Runtime.Common {
    // readonly class
    internal class MessageFile {
        private readonly string resourcename;
        private readonly string assemblyname;
        private readonly RunUnit runUnit;

        internal const string DEF_GRPNAME = "MFLANG";
        private const string DEF_ASSEMBLY = "QuabeVex.COBOL.Messages";
        private readonly ResourceManager resources;
        private readonly IDictionaryMF messageCache;
        internal readonly bool MessageSetEmpty;
        internal readonly System.Resources.ResourceSet resourceSet;       
     
        internal static MessageFile GetCachedMessageFile(RunUnit currentRunUnit, string groupname, string basename, string ext) {

            // Plain concatenation with no separator; for example, "MFLANG" + "rts" + "LNG" gives
            // the key "MFLANGrtsLNG".
            string mapfilename = groupname + basename + ext;
            if (currentRunUnit == null) {
                return null;
            }
            MessageFile messageFile = null;
            using (new SafeThreadLock(currentRunUnit)) {
                if (currentRunUnit.messageMap.ContainsKey(mapfilename)) {
                    messageFile = currentRunUnit.messageMap[mapfilename] as MessageFile;

                    // An entry that is not a MessageFile is dropped and rebuilt below, so the map
                    // only returns usable instances.
                    if (messageFile == null) {
                        currentRunUnit.messageMap.Remove(mapfilename);
                    }
                }
                if (messageFile == null) {
                    messageFile = new MessageFile(currentRunUnit, groupname, basename, ext);
                    currentRunUnit.messageMap.Add(mapfilename, messageFile);
                }
            }


            return messageFile;
        }

        private MessageFile(RunUnit currentRunUnit, string groupname, string basename, string ext) {
            this.runUnit = currentRunUnit;
            messageCache = SafeAllocator.CreateHashtable(this.runUnit.IsThreaded, new HashtableMF(true));
            // The group name is compared case-insensitively, so "mflang" also maps to the default
            // messages assembly.
            if (String.Compare(groupname, DEF_GRPNAME, true, CultureInfo.InvariantCulture) == 0) {
                groupname = DEF_ASSEMBLY;
            }

            resourcename = groupname + ".Resources." + basename;
            // For example, group "MFLANG", basename "rts" and ext "LNG" give
            // "QuabeVex.COBOL.Messages.Resources.rts", while ext "fr" gives "...Resources.rts_fr";
            // an empty ext adds no suffix.
            if ((ext.Length > 0) && (String.Compare(ext, "LNG", true, CultureInfo.InvariantCulture) != 0)) {
                resourcename += ("_" + ext);
            }

            assemblyname = groupname;

            // The assembly of the currently running program, used when no group assembly is named
            // or the named one cannot be loaded.
            Assembly checkAssembly = null;
            try
            {
                SaveArea sa = runUnit.GetCurrentProgramSaveArea();
                if (sa != null)
                {
                    checkAssembly = sa.classInfo.programClass.Module.Assembly;
                }
            }
            catch (ArgumentOutOfRangeException) { }
            catch (ArgumentNullException) { }

            // An empty group name means the messages live in the calling program's own assembly,
            // so the GAC and Load steps are skipped.
            Assembly messageAssembly = (assemblyname.Length == 0 ? checkAssembly : null);

            try {
                if (messageAssembly == null) {
                    messageAssembly = RuntimePlatform.LoadFromGAC(currentRunUnit, assemblyname);
                }
                if (messageAssembly == null) {
                    messageAssembly = Assembly.Load(assemblyname);
                }
            }
            catch {
                // Any load failure falls back to the program's assembly, which may itself be null
                // if there was no current save area.
                messageAssembly = checkAssembly;
            }


            try {
                resources = new ResourceManager(resourcename, messageAssembly);
                // Uses the current UI culture; tryParents lets a culture such as fr-CA fall back
                // to fr and then to neutral resources.
                resourceSet = resources.GetResourceSet(CultureInfo.CurrentCulture, true, true);
            }
            catch (MissingManifestResourceException) {
                // A missing manifest resource for the current culture is retried once with en-US.
                resourceSet = resources.GetResourceSet(new CultureInfo("en-US"), true, true);
            }
            catch { }


            // True when no resource set could be opened; Read then falls back to the
            // ResourceManager.
            MessageSetEmpty = (resourceSet == null);

        }

        internal string Read(int messageset, int messagenumber) {
            // Invariant "D" formatting; for example, set 3 and message 12 give "set3_msg12".
            string key = "set" + messageset.ToString("D") + "_msg"
                     + messagenumber.ToString("D");
            using (new SafeThreadLock(this)) {
                string value = (messageCache.ContainsKey(key) ? (string)(messageCache[key]) : null);
                if (value != null) {
                    return value;
                }
                if (resourceSet != null) {
                    // The key is looked up case-insensitively; a missing key in an open set throws
                    // instead of returning null.
                    value = resourceSet.GetString(key, true);
                    if (value == null) {
                        throw new MissingManifestResourceException(key + "not present");
                    }
                }
                else {
                    value = resources.GetString(key);
                }

                messageCache.Add(key, value);
                return value;
            }
        }
    }
}
