/*
 * Reads and writes the rule model as XML, validates rule files against an XSD, and works out where
 * the schema, pre-canned rules and user rules files live. Each location getter first reads an
 * environment variable and only searches when it is unset or empty: installed files are looked for
 * under etc\CodeAnalysis in the given install path or in each COBDIR folder, and the user file
 * sits in a per-product folder under local application data. Validation returns a Status
 * describing the first error rather than letting exceptions escape.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Symbol;
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using QuabeVex.Util.String;
using QuabeVex.Util.IO;
using com.quabevex.commonide.ea.rules;

namespace com.quabevex.commonide.@internal.ea.rules
{
    [Settings(CurrentCharset = settingsCurrentCharset.ASCII,
        Symbol = settingsSymbol.DBCS,
        SourceFormat = settingsSourceFormat.COBOL
        )]
    public static class XmlSerializationUtil
    {
        /// <summary>
        /// Environment variable names; a non-empty value overrides the matching file location.
        /// </summary>
        public const string EA_SCHEMA = "EA_SCHEMA";
        public const string EA_PRECANNED_XML = "EA_PRECANNED_XML";
        public const string EA_PRECANNED_USER_XML = "EA_PRECANNED_USER_XML";
        public const string EA_USER_XML = "EA_USER_XML";

        /// <summary>
        /// COBDIR holds one or more install folders separated by semicolons.
        /// </summary>
        public const string COBDIR = "COBDIR";
        public const string LOCALAPPDATA = "LOCALAPPDATA";

        /// <summary>
        /// Path segments: installed files sit in folder\etc\CodeAnalysis, user files in local app
        /// data\QuabeVex\product\CodeAnalysis.
        /// </summary>
        public const string ETC = "etc";
        public const string QUABEVEXFOLDER = "QuabeVex";
        public const string CODE_ANALYSIS = "CodeAnalysis";

        public const string EA_SCHEMA_FILE = "RulesSchema.xsd";
        public const string EA_PRECANNED_FILE = "GeneralRules.xml";
        public const string EA_USER_FILE = "GeneralRules.IDESettings.xml";

        public static String GetRawXml(object x)
        {
            // Produces the XML as a string with no declaration, UTF-8 without a byte order mark,
            // and an empty namespace mapping that keeps the xsi and xsd declarations off the root
            // element.
            XmlSerializer serializer = new XmlSerializer(x.GetType() );
            MemoryStream ms = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.Encoding = new UTF8Encoding(false);
            XmlWriter xw = XmlWriter.Create(ms, settings);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            serializer.Serialize(xw, x, ns);
            string res = System.Text.Encoding.UTF8.GetString(ms.ToArray());
            return res;
        }

        public static object Deserialize(string path, params System.Type [] types)
        {
            object res;
            StreamReader sr = new StreamReader(path);
            try
            {
                System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(
                types[0]);
                res = deserializer.Deserialize(sr);
            }
            catch (Exception x)
            {
                throw x;
            }
            finally
            {
                // Closing in finally releases the file whether or not deserialization succeeds.
                sr.Close();
            }
            return res;
        }

        public static void Serialize(string path, object x, params System.Type [] types)
        {
            StreamWriter sw = new StreamWriter(path);
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(
                    x.GetType(),types);
                serializer.Serialize(sw, x);
            }
            catch (Exception single)
            {
                throw single;
            }
            finally
            {
                sw.Close();
            }
        }

        public static void Serialize(string path, object x)
        {
            StreamWriter sw = new StreamWriter(path);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(
            x.GetType());
            serializer.Serialize(sw, x);
            sw.Close();
        }

        public static com.quabevex.commonide.ea.IStatus ValidateAgainstSchema(string xmlPath, string schemaPath)
        {
            com.quabevex.commonide.ea.IStatus status = com.quabevex.commonide.ea.Status.OK_STATUS;
            XmlReader reader = null;

            try
            {
                XmlTextReader schemaReader = new XmlTextReader(schemaPath);
                // Clearing the resolver stops the schema reader from resolving external resources
                // referenced by the schema file.
                schemaReader.XmlResolver = null;
                // Schema errors go through the same callback, so a malformed schema also ends with
                // the does-not-conform status.
                XmlSchema schema = XmlSchema.Read(schemaReader, ValidationCallback);
                XmlReaderSettings settings = new XmlReaderSettings();
                System.Xml.Schema.XmlSchemaSet schemas = settings.Schemas;
                schemas.Add(schema);
                settings.Schemas = schemas;
                settings.ValidationType = ValidationType.Schema;
                settings.ValidationEventHandler += ValidationCallback;
                // The reader validates as it reads, so validation happens during document.Load
                // below.
                reader = XmlReader.Create(xmlPath, settings);

                XmlDocument document = new XmlDocument();
                // Loading pulls every node through the validating reader; the document is only a
                // way to read the whole file.
                document.Load(reader);
               
            }
            catch (AnalysisValidationException x)
            {
                // An XSD error arrives here by way of ValidationCallback, and loading stops at the
                // first one.
                status = new com.quabevex.commonide.ea.Status(4, String.Concat("The file '", xmlPath, "' does not conform rules schema"), x);
            }
            catch (System.Exception e)
            {
                status = new com.quabevex.commonide.ea.Status(4, String.Concat(
            "Error during validation of: '", xmlPath, "'"), e);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                }
            }
            return status;
        }

        private static void ValidationCallback(object @object, ValidationEventArgs eventArgs)
        {
            System.Xml.Schema.XmlSeverityType type = eventArgs.Severity;
            // Throwing from the callback aborts the read in progress; warnings are ignored and
            // validation carries on.
            if (type == System.Xml.Schema.XmlSeverityType.Error)
            {
                throw new AnalysisValidationException(eventArgs.Exception);
            }
            else if (type == System.Xml.Schema.XmlSeverityType.Warning)
            {
                return;
            }
        }

        public static String GetRulesSchema(String installPath)
        {
            String path = Environment.GetEnvironmentVariable(EA_SCHEMA);
            if (path == null || path == (""))
            {
                // The search returns null when no folder holds the file, so callers must handle a
                // null path.
                path = GetInstalledFileFullPath(EA_SCHEMA_FILE, installPath);
            }
            return path;
        }

        public static String GetPrecannedRulesXml(String installPath)
        {
            String path = Environment.GetEnvironmentVariable(EA_PRECANNED_XML);
            if (path == null || path == (""))
            {
                path = GetInstalledFileFullPath(EA_PRECANNED_FILE, installPath);
            }
            return path;
        }

        public static String GetPrecannedUserXml(String installPath)
        {
            String key = Environment.GetEnvironmentVariable(EA_PRECANNED_USER_XML);
            // Same rule as the other getters: a null or empty variable falls back to the
            // installed-file search.
            if (string.IsNullOrEmpty(key))
            {
                key = GetInstalledFileFullPath(EA_USER_FILE, installPath);
            }
            return key;
        }

        public static String GetUserXml(String productName)
        {
            var userXml = Environment.GetEnvironmentVariable(EA_USER_XML);
            if (userXml == null || userXml == "")
            {
                // This overload creates the folder if it is missing, so asking for the path can
                // create directories. When no folder is available, the result stays as read from
                // the variable: null if unset, empty if set to empty.
                var directory = GetIDESettingsLocalAppDataFolder(productName);
                if (directory != null && directory != "")
                    userXml = FolderUtil.Combine(directory, EA_USER_FILE);
            }
            return userXml;
        }

        private static string GetInstalledFileFullPath(string fileName)
        {
            string result = null;
            String cobdir = Environment.GetEnvironmentVariable(COBDIR);
            // Takes install folders only from COBDIR; the first folder that contains the file
            // wins.
            foreach (string folder in cobdir.Split(new char[] { ';' }))
            {
                string target = FolderUtil.Combine(folder, ETC, CODE_ANALYSIS, fileName);
                if (FolderUtil.FileExists(target) == true)
                {
                    result = target;
                    break;
                }
            }
            return result;
        }

        private static string GetInstalledFileFullPath(string fileName, string installPath)
        {
            string result = null;
            string[] cobdirs = new string[0];
            // A non-null installPath replaces the COBDIR search entirely; an empty one yields a
            // path relative to the current directory.
            if (installPath != null)
            {
                cobdirs = new string[] { installPath };
            }
            else
            {
                String cobdir = Environment.GetEnvironmentVariable(COBDIR);
                if (cobdir != null)
                {
                    // Split keeps empty segments, such as one after a trailing semicolon, and
                    // those also produce relative paths.
                    cobdirs = cobdir.Split(new char[] { ';' });
                }
            }
            // Folders are tried in order and the first existing file wins, e.g. COBDIR set to A;B
            // checks A\etc\CodeAnalysis\name before B\etc\CodeAnalysis\name; null means none had
            // it.
            foreach (string folder in cobdirs)
            {
                string target = FolderUtil.Combine(folder, ETC, CODE_ANALYSIS, fileName);
                if (FolderUtil.FileExists(target) == true)
                {
                    result = target;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Yields LocalAppData\QuabeVex\&lt;product&gt;\CodeAnalysis, or an empty string when
        /// productName is empty or any step throws.
        /// </summary>
        public static string GetIDESettingsLocalAppDataFolder(string productName, bool createFolderIfNotExist)
        {
            string localApplicationFolder = "";
            try
            {
                if (null != productName && "" != productName)
                {
                    localApplicationFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

                    if (null != localApplicationFolder && "" != localApplicationFolder)
                    {
                        localApplicationFolder = FolderUtil.Combine(localApplicationFolder, QUABEVEXFOLDER, productName, CODE_ANALYSIS);
                        // The folder is created only when it is missing and createFolderIfNotExist
                        // is set; otherwise the path is returned even if the folder does not
                        // exist.
                        if (!FolderUtil.DirectoryExists(localApplicationFolder))
                            if (createFolderIfNotExist) 
                                FolderUtil.MkDir(localApplicationFolder);
                    }
                }
            }
            catch (System.Exception e)
            {
                localApplicationFolder = "";
            }
            return localApplicationFolder;
        }

        private static string GetIDESettingsLocalAppDataFolder(string productName)
        {
            // Always asks for the folder to be created, which is why GetUserXml can create
            // directories.
            return GetIDESettingsLocalAppDataFolder(productName, true);
        }


    }
}
