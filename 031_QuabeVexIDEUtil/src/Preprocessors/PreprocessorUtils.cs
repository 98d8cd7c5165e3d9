/*
 * Manages COBOL preprocessor settings: it reads installed preprocessors from the machine's add-on
 * registry entries, stores a project's preprocessor list as XML, and builds the compiler directive
 * string from that list. One shared instance, reached through Instance, caches the registry scan
 * in _preprocessors until a compile-time call rescans it. The usual path runs from the XML
 * property through GetListFromXMLProperty, then InitPPDataFromRegistry merges registry data, then
 * BuildPreprocessorsDirective emits P(path) entries ended by ENDP. The COBSQL helpers add or
 * remove an Oracle COBSQL entry in the XML. At build time, DeterminePreprocessorDirectives splices
 * the SQL directives into the COBSQLDirectives placeholder.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.IDE.Util.Preprocessors
{
    // PreprocessorUtils - handle all registry related actions and logic.
    //                       manage preprocessors in XML.
    public class PreprocessorUtils
    {
        // constants           
        private const string PREPROCESSOR_ITEM_ELEMENT_START = "<Preprocessor ";
        /// <summary>
        /// Matches P, PREPROCESS or PCOMP followed by a bracket or quote, and captures as group 3
        /// everything up to the last closing bracket or quote. For example, "P(cobsql.exe)"
        /// captures "cobsql.exe". Callers ignore case.
        /// </summary>
        private const string REGEX_STR = @"(P|PREPROCESS|PCOMP)(\(|\"")(.*)(\)|\"")";
        private const string PREPROCESSORS_NAMESPACE = "QuabeVex.Preprocessors";

        /// <summary>
        /// Placeholder written into the directive in place of the SQL preprocessor;
        /// DeterminePreprocessorDirectives later replaces it with the real SQL directives or
        /// removes it.
        /// </summary>
        public const string COBSQL_DIRS_VARIABLE_STRING = "COBSQLDirectives";
        public const string PREPROCESSORS_ENDING = "ENDP";
        /// <summary>
        /// A SQL property counts as the COBSQL handler when it starts with COBSQL_OPT_STRT and also
        /// contains COBSQL_OPT_END.
        /// </summary>
        public const string COBSQL_OPT_STRT = "P(COBSQL)";
        public const string COBSQL_OPT_END = "END-COBSQL";
        public const string COBSQL_NAME = "Oracle Pro*COBOL(COBSQL)";
        public const string COBSQL_PATH = "COBSQL";

        // private data members.
        private Preprocessor[] _preprocessors;
        /// <summary>
        /// Exact XML text used as the marker for a COBSQL item. UpdatePPDirectiveWithCOBSQL finds
        /// it by plain substring search, so it matches only this attribute order and spacing.
        /// </summary>
        private readonly string _cobsqlCblProjEntry = $@"{PREPROCESSOR_ITEM_ELEMENT_START}Name=""{COBSQL_NAME}"" Path=""{COBSQL_PATH}"" />";
        private XmlSerializer _serializer;
        /// <summary>
        /// Created on first use; serializes a BindingList&lt;Preprocessor&gt; under a
        /// PreprocessorList root element in the PREPROCESSORS_NAMESPACE namespace.
        /// </summary>
        public XmlSerializer Serializer
        {
            get { return _serializer ?? (_serializer = new XmlSerializer(typeof(BindingList<Preprocessor>), 
                                        new XmlRootAttribute { ElementName = "PreprocessorList", Namespace = PREPROCESSORS_NAMESPACE })); }
        }
        /// <summary>
        /// Path under the 32-bit view of HKEY_LOCAL_MACHINE where InitializePreprocessors looks for
        /// vendor add-on keys.
        /// </summary>
        public readonly string AddonsRegKeyPath = $@"{NativeMethods.MFRegistryRoot}\ADDONS";

        private PreprocessorUtils()
        {
            // Maps the empty prefix to the preprocessors namespace, so serialized XML uses a
            // default namespace rather than a prefix. This changes the static g_emptyNamespaces,
            // and Instance creates only one object.
            g_emptyNamespaces.Add(String.Empty, PREPROCESSORS_NAMESPACE);
        }

        /// <summary>
        /// Starts with only an empty entry; the constructor adds the default-namespace mapping.
        /// </summary>
        private static XmlSerializerNamespaces g_emptyNamespaces = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
        /// <summary>
        /// Omitting the XML declaration keeps the stored property to just the PreprocessorList
        /// element.
        /// </summary>
        private static XmlWriterSettings g_settings = new XmlWriterSettings { OmitXmlDeclaration = true };

        private static ILogger g_logger;
        private static ILogger Logger => g_logger ?? (g_logger = LogFactory.GetLogger(typeof(PreprocessorUtils)));

        private static PreprocessorUtils g_instance;
        /// <summary>
        /// Created on first access; later accesses return the same object.
        /// </summary>
        public static PreprocessorUtils Instance => g_instance ?? (g_instance = new PreprocessorUtils());

        /// <summary>
        /// Returns null for null, empty or whitespace input and when deserialization fails, in
        /// which case the error is logged. Otherwise it returns the parsed list, which may be
        /// empty.
        /// </summary>
        public BindingList<Preprocessor> GetListFromXMLProperty(string xml)
        {
            BindingList<Preprocessor> preps = null;
            if (!string.IsNullOrWhiteSpace(xml))
            {
                try
                {
                    using (var sr = new StringReader(xml))
                    {
                        preps = (BindingList<Preprocessor>)Serializer.Deserialize(sr);
                    }
                }
                catch (Exception e)
                {
                    Logger.LogError(e, "Failure in deserializing the preprocessors property");
                }
            }
            return preps;
        }
        /// <summary>
        /// Returns null for an empty list or on failure. A null list makes Any throw inside the
        /// try; that is logged and also gives null.
        /// </summary>
        public string GetXMLPropertyFromList(BindingList<Preprocessor> list)
        {
            string res = null;
            try
            {
                if (list.Any())
                {
                    using (var stringWriter = new StringWriter())
                    {
                        using (var xmlWriter = XmlWriter.Create(stringWriter, g_settings))
                        {
                            Serializer.Serialize(xmlWriter, list, g_emptyNamespaces);
                            res = stringWriter.ToString();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "Failure in serializing the preprocessors list");
            }

            return res;
        }

        /// <summary>
        /// Returns the compile directive for a project's preprocessor XML, rescanning the registry
        /// first when isCompile is true. bgpDisable stays null when the XML yields no list and
        /// becomes false once a list exists. It turns true at the first enabled installed
        /// preprocessor with BgParse off. For example, enabled entries with BgParse true and then
        /// false give false and then true, and later entries cannot reset it.
        /// </summary>
        public string GetPreprocessorsFormattedValue(string prepsProperty, bool isCompile, out bool? bgpDisable)
        {
            bgpDisable = null;
            BindingList<Preprocessor> preps = GetListFromXMLProperty(prepsProperty);
            var outputPreps = new BindingList<Preprocessor>();
            if (preps != null)
            {
                bgpDisable = false;
                if (isCompile)
                {
                    UpdateDataFromRegistry();
                }
                foreach (Preprocessor p in preps)
                {
                    // Installed entries are replaced by a copy merged with current registry data,
                    // and an entry no longer found in the registry is dropped. Other entries pass
                    // through as stored.
                    if (p.IsInstalledPreprocessor())
                    {
                        Preprocessor initPp = InitPPDataFromRegistry(p);
                        if (initPp != null)
                        {
                            outputPreps.Add(initPp);

                            // p.Nullables behavior is like a bool unless one of them has BGP enabled
                            if (bgpDisable != true && initPp.Enabled)
                            {
                                bgpDisable = !initPp.BgParse;
                            }
                        }
                    }
                    else
                    {
                        outputPreps.Add(p);
                    }
                }

            }

            return BuildPreprocessorsDirective(outputPreps);
        }

        public string GetPreprocessorPath(string formattedPath)
        {
            string path = null;
            if (formattedPath != null)
            {
                // Null input or text with no match returns null.
                Regex ppRegex = new Regex(REGEX_STR, RegexOptions.IgnoreCase);
                Match match = ppRegex.Match(formattedPath);
                if (match.Success && match.Groups.Count > 3)
                {
                    path = match.Groups[3].Value;

                    // strip quotations, just in case they were used
                    path = path.Replace("\"", String.Empty);
                }
            }

            return path;
        }

        /// <summary>
        /// True when the text contains a P, PREPROCESS or PCOMP entry with a bracket or quote, in
        /// any letter case; null gives false.
        /// </summary>
        public bool IsPreprocessorFormattedPath(string formattedPath)
        {
            bool match = false;

            if (formattedPath != null)
            {
                Regex ppRegex = new Regex(REGEX_STR, RegexOptions.IgnoreCase);
                match = ppRegex.IsMatch(formattedPath);
            }

            return match;
        }

        /// <summary>
        /// Finds the registry entry with the same vendor and ID. It returns a new object that joins
        /// the registry's vendor, ID, BgParse and Stackable values and the path extracted from its
        /// registry value with the user's name, directives and enabled state. Returns null when no
        /// registry entry matches. A registry path not in P(...) form yields a null path, which
        /// BuildPreprocessorsDirective then skips.
        /// </summary>
        public Preprocessor InitPPDataFromRegistry(Preprocessor prep)
        {
            Preprocessor pp = null;
            Preprocessor pp1 = GetPreprocessor(prep.Vendor, prep.ID);

            if (pp1 != null)
            {
                string path = GetPreprocessorPath(pp1.Path);
                pp = new Preprocessor(pp1.Vendor, pp1.ID, prep.Name, path,
                                       prep.Directives, pp1.BgParse, prep.Enabled, pp1.Stackable); // name can be chosen by the user
            }

            return pp;
        }

        /// <summary>
        /// For each enabled entry with a path, emits either the COBSQL placeholder (for the SQL
        /// preprocessor, whose directives are left out) or P(path) followed by its directives, each
        /// item followed by a space, and then appends ENDP. Returns null when nothing was emitted,
        /// including for a null or empty list. For example, one entry with path pp.exe and
        /// directives "A B" gives "P(pp.exe) A B ENDP".
        /// </summary>
        public string BuildPreprocessorsDirective(BindingList<Preprocessor> ppList)
        {
            string ppDirective = null;
            StringBuilder sb = new StringBuilder();
            if (ppList != null)
            {
                for (int i = 0; i < ppList.Count; ++i)
                {
                    Preprocessor pp = ppList[i];
                    if (pp.Enabled && !string.IsNullOrWhiteSpace(pp.Path))
                    {
                        if (pp.IsSQLPreprocessor())
                        {
                            sb.Append(COBSQL_DIRS_VARIABLE_STRING + " ");
                        }
                        else
                        {
                            sb.Append(FormatPathForCompile(pp.Path) + " ");
                            if (!string.IsNullOrWhiteSpace(pp.Directives))
                            {
                                sb.Append(pp.Directives + " ");
                            }
                        }
                    }
                }
            }
            if (sb.Length > 0)
            {
                sb.Append(PREPROCESSORS_ENDING);
                ppDirective = sb.ToString();
            }
            return ppDirective;
        }

        // Returns an array of preprocessors.
        // Initialize the array if needed.
        public Preprocessor[] GetPreprocessors()
        {
            // Scans the registry only on the first call. If InitializePreprocessors returned null,
            // the cache stays null and the next call scans again.
            return _preprocessors ?? (_preprocessors = InitializePreprocessors());
        }

        public bool ArePreprocessorsInstalled()
        {
            return GetPreprocessors().Any();
        }

        /// <summary>
        /// Matches vendor and ID without regard to case; returns null when either argument is blank
        /// or no installed entry matches.
        /// </summary>
        public Preprocessor GetPreprocessor(string preprocessorVendor, string preprocessorID)
        {
            Preprocessor pp = null;
            if (!string.IsNullOrWhiteSpace(preprocessorVendor) && !string.IsNullOrWhiteSpace(preprocessorID))
            {
                pp = GetPreprocessors().FirstOrDefault(p => preprocessorVendor.Equals(p.Vendor, StringComparison.OrdinalIgnoreCase) &&
                                                         preprocessorID.Equals(p.ID, StringComparison.OrdinalIgnoreCase));
            }

            return pp;
        }

        /// <summary>
        /// Scans ADDONS under the 32-bit view of HKEY_LOCAL_MACHINE: for each vendor subkey it
        /// reads Version, then opens vendor\version\PreProcessor. Value names there take the form
        /// param_serial, and all values that share a vendor and serial fill one Preprocessor. For
        /// example, PPName_1 = "X" and PP_1 = "P(x.exe)" under vendor V give Name "V - X", ID "1"
        /// and Path "P(x.exe)". Only entries with both a name and a path are returned, and any
        /// exception makes the result null.
        /// </summary>
        public Preprocessor[] InitializePreprocessors()
        {
            Preprocessor[] preprocessors = null;
            try
            {
                const string pPName = "PPName";
                const string pP = "PP";
                const string pPOptions = "PPOptions";
                const string pPExtension = "PPExtension";
                const string pPBGP = "PPBGP";
                const string pPStackable = "PPStackable";

                // get all preprocessors.
                Dictionary<Tuple<int, string>, Preprocessor> ppDictionary = new Dictionary<Tuple<int, string>, Preprocessor>();

                using (var lmKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    using (var key = lmKey.OpenSubKey(AddonsRegKeyPath, RegistryKeyPermissionCheck.ReadSubTree))
                    {
                        if (key != null)
                        {
                            var vendors = key.GetSubKeyNames();
                            foreach (var vendor in vendors)
                            {
                                var version = string.Empty;
                                using (var addOnKey = key.OpenSubKey(vendor, RegistryKeyPermissionCheck.ReadSubTree))
                                {
                                    if (addOnKey != null)
                                    {
                                        version = addOnKey.GetValue("Version") as string;
                                    }
                                }

                                var ppKeyPath = $@"{vendor}\{version}\{"PreProcessor"}";
                                using (var ppKey = key.OpenSubKey(ppKeyPath, RegistryKeyPermissionCheck.ReadSubTree))
                                {
                                    if (ppKey != null)
                                    {
                                        //load all preprocessors values from registry
                                        var names = ppKey.GetValueNames();
                                        foreach (string name in names)
                                        {
                                            // split to 2 by _
                                            var splitted = name.Split(new[] { '_' });
                                            // Names without an underscore are skipped; anything
                                            // after a second underscore is ignored.
                                            if (splitted.Length >= 2)
                                            {
                                                // splitted[0] - pp entry name, splitted[1] - serial
                                                var paramName = splitted[0];
                                                var serial = splitted[1];

                                                // A non-numeric serial skips this value.
                                                if (int.TryParse(serial, out int serialInt))
                                                {
                                                    // A value not stored as a string, such as a DWORD,
                                                    // comes back as null through the as cast.
                                                    var value = ppKey.GetValue(name) as string;

                                                    Preprocessor tempPP;
                                                    var key1 = new Tuple<int, string>(serialInt, vendor);
                                                    if (ppDictionary.ContainsKey(key1))
                                                    {
                                                        tempPP = ppDictionary[key1];
                                                    }
                                                    else
                                                    {
                                                        tempPP = new Preprocessor();
                                                        ppDictionary.Add(key1, tempPP);
                                                    }
                                                    // Vendor and ID are set for every value, so they are
                                                    // present whichever parameter is read first.
                                                    tempPP.Vendor = vendor;
                                                    tempPP.ID = serialInt.ToString(CultureInfo.InvariantCulture);

                                                    switch (paramName)
                                                    {
                                                        case pPName:
                                                            tempPP.Name = vendor + " - " + value;
                                                            break;
                                                        case pP:
                                                            tempPP.Path = value;
                                                            break;
                                                        case pPOptions:
                                                            tempPP.Directives = value;
                                                            break;
                                                        case pPExtension:
                                                            tempPP.FileExtension = value;
                                                            break;
                                                        case pPBGP:
                                                            // Only the integer 1 turns BgParse on and any other
                                                            // integer turns it off; non-numeric or null text
                                                            // moves on to the next value name and leaves BgParse
                                                            // unchanged.
                                                            if (!int.TryParse(value, out var iBgp1))
                                                            {
                                                                continue; // ignore invalid strings
                                                            }
                                                            tempPP.BgParse = iBgp1 == 1;
                                                            break;
                                                        case pPStackable:
                                                            if (!int.TryParse(value, out var stack))
                                                            {
                                                                continue;
                                                            }
                                                            tempPP.Stackable = stack == 1;
                                                            break;
                                                        default:
                                                            Logger.LogWarn("Unrecognised preprocessor value found: {0}", paramName);
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // if there are valid preprocessors (must have name and path)
                preprocessors = ppDictionary.Values.Where(pp => !string.IsNullOrEmpty(pp.Name) && !string.IsNullOrEmpty(pp.Path)).ToArray();
                // Only a warning is logged; the incomplete entries are already left out of the
                // result.
                if (preprocessors.Length != ppDictionary.Values.Count)
                {
                    Logger.LogWarn($@"Some pre-processors are missing either a name or a path, and could not be handled");
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "Failure in pre-processors initializing");
            }

            return preprocessors;
        }

        /// <summary>
        /// Adds a COBSQL entry at the head of the XML list when COBSQL handling is on, isNoSQL is
        /// false and the marker text is absent. Removes the first SQL preprocessor when COBSQL
        /// handling is off or isNoSQL is set and the marker is present. Null input is treated as
        /// empty text. Text that cannot be parsed is replaced by a list holding only the COBSQL
        /// entry, and a list left empty after removal serializes to null.
        /// </summary>
        public string UpdatePPDirectiveWithCOBSQL(string ppDirective, bool isCOBSQLHandler, bool isNoSQL = false)
        {
            ppDirective = ppDirective ?? string.Empty;

            // With bool operands, & evaluates both sides but gives the same result as &&.
            if (!isNoSQL & isCOBSQLHandler && !ppDirective.Contains(_cobsqlCblProjEntry))
            {
                // changing from non-cobsql to cobsql
                var ppList = GetListFromXMLProperty(ppDirective) ?? new BindingList<Preprocessor>();

                // Inserted first, so the COBSQL placeholder comes before the other preprocessors
                // in the built directive.
                ppList.Insert(0, new Preprocessor(COBSQL_NAME, COBSQL_PATH, string.Empty, true, true, true));

                ppDirective = GetXMLPropertyFromList(ppList);
            }
            else if (isNoSQL || !isCOBSQLHandler)
            {
                // changing from cobsql to non-cobsql
                if (ppDirective.Contains(_cobsqlCblProjEntry))
                {
                    var ppList = GetListFromXMLProperty(ppDirective);
                    if (ppList != null)
                    {
                        // remove COBSQL
                        var cobsqlPP = ppList.FirstOrDefault(pp => pp.IsSQLPreprocessor());
                        if (cobsqlPP != null)
                        {
                            ppList.Remove(cobsqlPP);
                        }

                        ppDirective = GetXMLPropertyFromList(ppList);
                    }
                }
            }
            return ppDirective;
        }

        /// <summary>
        /// True when any enabled entry is not stackable, after installed entries are refreshed from
        /// the registry. Installed entries no longer in the registry become null and are ignored,
        /// and blank or unparseable XML gives false.
        /// </summary>
        public bool IsPPDirectiveContainsUnstackable(string ppDirective)
        {
            bool ret = false;
            var preprocessors = GetListFromXMLProperty(ppDirective);
            if (preprocessors != null)
            {
                // when relevant, update from registry
                var updatedPPList = preprocessors.Select(pp => pp.IsInstalledPreprocessor() ? InitPPDataFromRegistry(pp) : pp);

                ret = updatedPPList.Any(pp => pp != null && !pp.Stackable && pp.Enabled);
            }
            return ret;
        }

        /// <summary>
        /// For example, "P(COBSQL) X END-COBSQL" qualifies. The start is compared without regard to
        /// case, but END-COBSQL must match case exactly.
        /// </summary>
        public static bool IsCobSQLHandler(string sqlProperty)
        {
            bool isCOBSQLHandlerProp = false;
            if (!string.IsNullOrWhiteSpace(sqlProperty))
            {
                // must start the directives string
                isCOBSQLHandlerProp = sqlProperty.StartsWith(COBSQL_OPT_STRT, StringComparison.OrdinalIgnoreCase) && sqlProperty.Contains(COBSQL_OPT_END);
            }
            return isCOBSQLHandlerProp;
        }

        /// <summary>
        /// Combines the built preprocessor directive with the SQL directives. In COBSQL mode,
        /// sqlDirs must contain ENDP: otherwise IndexOf returns -1 and Substring throws. sqlDirs is
        /// cut at its first ENDP, ignoring case, and trimmed. The result fills the placeholder, or
        /// is prepended to the list, or, with no preprocessor directive, stands alone followed by
        /// ENDP. For example, "COBSQLDirectives P(a.exe) ENDP" with "P(COBSQL) X END-COBSQL ENDP"
        /// gives "P(COBSQL) X END-COBSQL P(a.exe) ENDP". Outside COBSQL mode, only the placeholder
        /// is removed.
        /// </summary>
        public static string DeterminePreprocessorDirectives(string preprocessorDirs, string sqlDirs, bool isCOBSQLHandler)
        {
            if (isCOBSQLHandler)
            {
                // preprocessors are in effect and SQL is in place - merge both preprocessor lists
                sqlDirs = sqlDirs.Substring(0, sqlDirs.IndexOf(PreprocessorUtils.PREPROCESSORS_ENDING, StringComparison.OrdinalIgnoreCase)).Trim();
                if (string.IsNullOrWhiteSpace(preprocessorDirs))
                {
                    preprocessorDirs = $"{sqlDirs} {PreprocessorUtils.PREPROCESSORS_ENDING}";
                }
                else if (preprocessorDirs.Contains(COBSQL_DIRS_VARIABLE_STRING))
                {
                    preprocessorDirs = preprocessorDirs.Replace(COBSQL_DIRS_VARIABLE_STRING + " ", sqlDirs + " ");
                }
                else
                {
                    preprocessorDirs = $"{sqlDirs} {preprocessorDirs}"; // append that which is supplied as a property on the project
                }
            }
            else
            {
                // user is only interested in preprocessors and SQL is not in place - do not send COBOL SQL directives
                if (preprocessorDirs != null && preprocessorDirs.Contains(COBSQL_DIRS_VARIABLE_STRING))
                {
                    preprocessorDirs = preprocessorDirs.Replace(COBSQL_DIRS_VARIABLE_STRING + " ", string.Empty);
                }
            }
            return preprocessorDirs;
        }

        /// <summary>
        /// Rescans the registry unconditionally and replaces the cache that GetPreprocessors
        /// returns.
        /// </summary>
        private void UpdateDataFromRegistry()
        {
            _preprocessors = InitializePreprocessors();
        }

        /// <summary>
        /// For example, "C:\pp.exe" becomes "P(C:\pp.exe)"; the path is not quoted.
        /// </summary>
        private string FormatPathForCompile(string path)
        {
            return $"P({path})";
        }
    }
}
