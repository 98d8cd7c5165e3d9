/*
 * Exports or deletes the Windows event log rows kept in an Azure storage table. ProcessCommandLine
 * runs first and fills the static g_ fields, exiting the process on any bad argument. Main then
 * builds a storage account from those fields and calls DoDelete, which drops the whole table, or
 * DoExtract, which writes each row's RawXml as an Event element under an Events root in a UTF-8
 * XML file. With the delete parameter, DoExtract also removes each row as it goes. The
 * ProcessXmlElement helpers copy each stored event tree into the shared XmlWriter, keeping only
 * elements, attributes and text.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Table;
using Microsoft.WindowsAzure.Storage.Auth;
using QuabeVex.COBOL.Runtime.Utility;

namespace QuabeVex.COBOL.Runtime.Utility
{
    public class EventLogAzure
    {
        /// <summary>
        /// Attribute name that ProcessXmlElement leaves out when copying attributes, so the
        /// source's default namespace declarations are not copied.
        /// </summary>
        const string ATTR_NAME_XMLNS = "xmlns";
        /// <summary>
        /// Namespace given to every root element that ProcessRootXmlElement writes, whatever
        /// namespace the stored RawXml had.
        /// </summary>
        const string ATTR_VALUE_EVENT_XMLNS = "http://schemas.microsoft.com/win/2004/08/events/event";
        const string ELEMENT_EVENTS = "Events";
        /// <summary>
        /// The one table this tool reads from or deletes; DoDelete and DoExtract both format it
        /// into their messages.
        /// </summary>
        const string EVENTLOG_TABLE_NAME = "WADWindowsEventLogsTable";
        /// <summary>
        /// The first argument must match one of these two mode words, compared after ToLower, so
        /// "EXTRACT" also works.
        /// </summary>
        const string OPTION_DELETE = "delete";
        const string OPTION_EXTRACT = "extract";
        /// <summary>
        /// Parameter names are matched after the leading '/' or '-' is removed and the name is
        /// lowercased.
        /// </summary>
        const string PARAM_ACCOUNT = "account";
        const string PARAM_DELETE = "delete";
        const string PARAM_FILE = "file";
        const string PARAM_KEY = "key";

        /// <summary>
        /// Output path, required for extract and rejected for delete by the checks at the end of
        /// ProcessCommandLine.
        /// </summary>
        static string g_fileName = null;
        static bool g_optionDelete = false;
        static bool g_optionExtract = false;
        /// <summary>
        /// Set by the delete parameter, which is only allowed with the extract mode; each row read
        /// is then removed from the table.
        /// </summary>
        static bool g_paramDelete = false;
        /// <summary>
        /// Null after parsing ends the process, but an empty value such as "/account:" passes the
        /// checks and makes Main use the development storage account.
        /// </summary>
        static string g_storageAccountName = null;
        static string g_storageKey = null;

        [STAThread]
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
        static int Main(string[] args)
        {
            // Stays -1 when no storage account is built, and becomes the process exit code.
            int returnCode = -1;
            CloudStorageAccount storageAccount = null;
            
            // Must run before anything else: it prints the banner, sets every g_ field and exits
            // on syntax errors, so the code below sees only validated options.
            ProcessCommandLine(args);

            if (g_storageAccountName == null || g_storageAccountName.Length == 0)
            {
                // An empty account name selects the local storage emulator, and the key is then
                // ignored.
                storageAccount = CloudStorageAccount.DevelopmentStorageAccount;
            }
            else
            if (g_storageKey != null)
            {
                // The true argument makes the account use HTTPS endpoints.
                storageAccount = new CloudStorageAccount(new StorageCredentials(g_storageAccountName, g_storageKey), true);
            }

            if (storageAccount != null)
            {
                CloudTableClient tableClient = new CloudTableClient(storageAccount.TableEndpoint, storageAccount.Credentials);
                CloudTable eventLogTable = tableClient.GetTableReference(EVENTLOG_TABLE_NAME);
                // Only one mode can be set, because only the first argument is read as the mode
                // word.
                if (g_optionDelete)
                    returnCode = DoDelete(eventLogTable);
                else
                if (g_optionExtract)
                    returnCode = DoExtract(tableClient, eventLogTable);
            }

            return returnCode;
        }

        /// <summary>
        /// UTF-8, indented elements, attributes kept on their element's line, and an XML
        /// declaration at the top of the file.
        /// </summary>
        static XmlWriterSettings CreateXmlWriterSettings()
        {
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();

            xmlWriterSettings.Encoding = Encoding.UTF8;
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.NewLineOnAttributes = false;
            xmlWriterSettings.OmitXmlDeclaration = false;

            return xmlWriterSettings;
        }

        /// <summary>
        /// Returns 0 after deleting the table, or -1 if it does not exist; either way it prints a
        /// message formatted with the table name.
        /// </summary>
        static int DoDelete(CloudTable cloudTable)
        {
            int returnCode;
            string message;

            if (cloudTable.Exists())
            {
                cloudTable.DeleteIfExists();
                message = Messages.EVT0006;
                returnCode = 0;
            }
            else
            {
                message = Messages.EVT0007;
                returnCode = -1;
            }

            Console.WriteLine(String.Format(message, EVENTLOG_TABLE_NAME));
            return returnCode;
        }

        /// <summary>
        /// Returns 0 on success and -1 if the table is missing, the file cannot be created, reading
        /// or writing fails, or the file cannot be closed.
        /// </summary>
        static int DoExtract(CloudTableClient tableClient, CloudTable cloudTable)
        {
            int returnCode = 0;
            XmlWriter xmlWriter = null;
            int rowsExtracted;

            if (cloudTable.Exists())
            {
                try
                {
                    // Created inside try so a bad path or a locked file gives EVT0008 and -1
                    // instead of an exception; the returnCode check below then skips the query.
                    xmlWriter = XmlWriter.Create(g_fileName, CreateXmlWriterSettings());
                    // The true argument writes standalone="yes" in the declaration.
                    xmlWriter.WriteStartDocument(true);
                    xmlWriter.WriteStartElement(ELEMENT_EVENTS);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(String.Format(Messages.EVT0008, g_fileName, ex.Message));
                    returnCode = -1;
                }

                if (returnCode == 0)
                {
                    try
                    {
                        TableQuery<DynamicTableEntity> query = new TableQuery<DynamicTableEntity>();
                        rowsExtracted = 0;
                        // An empty query returns every row. The whole result is sorted by
                        // Timestamp and read into a list before any row is deleted, so the file
                        // lists events oldest first.
                        foreach (DynamicTableEntity entity in cloudTable.ExecuteQuery(query).OrderBy(o => o.Timestamp).ToList())
                        {
                            IDictionary<String, EntityProperty> properties = entity.Properties;
                            // Rows without RawXml are not written or counted, but they are still
                            // deleted when g_paramDelete is set.
                            if (properties.ContainsKey("RawXml"))
                            {
                                XmlDocument xmlDoc = new XmlDocument();

                                // The stored string is turned into UTF-8 bytes and parsed as a
                                // full XML document; a malformed value throws, and the catch below
                                // reports it.
                                xmlDoc.Load(new MemoryStream(Encoding.UTF8.GetBytes(properties["RawXml"].StringValue)));

                                XmlElement xmlElement = xmlDoc.DocumentElement;

                                ProcessRootXmlElement(xmlWriter, xmlElement, properties);
                                // Counts only written events, so 10 rows with 3 lacking RawXml
                                // report 7 rows.
                                rowsExtracted++;
                            }
                            if (g_paramDelete)
                            {
                                TableOperation deleteOperation = TableOperation.Delete(entity);
                                // Each row is deleted right after it is processed, so rows handled
                                // before a later failure are already gone from the table.
                                cloudTable.Execute(deleteOperation);
                            }
                        }
                        // Closes the Events root; this only runs when every row succeeded.
                        xmlWriter.WriteEndElement();

                        Console.WriteLine(String.Format(Messages.EVT0011, rowsExtracted));
                        returnCode = 0;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(String.Format(Messages.EVT0009, g_fileName, ex.Message));
                        returnCode = -1;
                    }
                }

                // Close runs whether or not the loop succeeded so the output file is flushed and
                // released; an error on close is reported and makes the return code -1.
                if (xmlWriter!=null)
                {
                    try
                    {
                        xmlWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(String.Format(Messages.EVT0009, g_fileName, ex.Message));
                        returnCode = -1;
                    }
                }
            }
            else
            {
                // Uses the format-string overload of WriteLine, so the table name fills the
                // placeholder as in DoDelete.
                Console.WriteLine(Messages.EVT0007, EVENTLOG_TABLE_NAME);
                returnCode = -1;
            }

            return returnCode;
        }

        /// <summary>
        /// Prints the message and the syntax help, then ends the process with -1; callers never get
        /// control back, so the break after each call is never reached.
        /// </summary>
        static void OutputCommandLineError(string message)
        {
            Console.WriteLine(message);
            Console.WriteLine("");
            Console.WriteLine(Messages.EVENTLOG_AZURE_SYNTAX);
            System.Environment.Exit(-1);
        }

        /// <summary>
        /// The first argument must be a mode word; every later argument must be a parameter
        /// starting with '/' or '-'. A value follows ':' or '=', or comes as the next argument when
        /// that argument does not start with '/' or '-'.
        /// </summary>
        static void ProcessCommandLine(string[] args)
        {
            string arg;
            int i;
            string mandatoryOption = null;
            bool mandatoryRead = false;
            string paramName = null;
            string str;
            char[] splitDelims = {':', '='};
            string[] tokens = null;

            Console.WriteLine(String.Format(Messages.BANNER, Messages.EVENTLOG_AZURE_DESCRIPTION));
            Console.WriteLine(Messages.COPYRIGHT);
            Console.WriteLine("");

            // With no arguments, only the syntax is shown, and the exit code is 0.
            if (args.Length == 0)
            {
                Console.WriteLine(Messages.EVENTLOG_AZURE_SYNTAX);
                Environment.Exit(0);
            }

            for (i = 0; i < args.Length; i++)
            {
                arg = args[i];
                if (!mandatoryRead)
                {
                    // Kept so the missing-parameter and conflict messages at the end can name the
                    // chosen mode.
                    mandatoryOption = arg;
                    switch (arg.ToLower())
                    {
                        case OPTION_EXTRACT:
                            g_optionExtract = true;
                            break;

                        case OPTION_DELETE:
                            g_optionDelete = true;
                            break;

                        default:
                            OutputCommandLineError(Messages.EVT0001);
                            break;
                    }
                    mandatoryRead = true;
                    continue;
                }
                else
                {
                    // A lone "/" or "-" (length 1) is rejected, as is any argument without a
                    // leading switch character.
                    if (arg.Length > 1)
                    {
                        if (arg.StartsWith("/") || arg.StartsWith("-"))
                        {
                            // The split stops at the first ':' or '=', so later ones stay in the
                            // value: "/key:ab==" gives ["key", "ab=="], and "/file=c:\x.xml" gives
                            // ["file", "c:\x.xml"].
                            tokens = arg.Substring(1).Split(splitDelims, 2);
                            paramName = tokens[0].ToLower();
                            // For "-file out.xml" the tokens are ["file"], so the next argument
                            // "out.xml" becomes the value and i is advanced to skip it.
                            if (tokens.Length == 1 && (i + 1) < args.Length)
                            {
                                str = args[i + 1];
                                if (str != null && (!str.StartsWith("/") && !str.StartsWith("-")))
                                {
                                    tokens = new string[] { tokens[0], str };
                                    i++;
                                }
                            }
                        }
                        else
                        {
                            OutputCommandLineError(String.Format(Messages.EVT0002, arg));
                        }
                    }
                    else
                    {
                        OutputCommandLineError(String.Format(Messages.EVT0002, arg));
                    }
                    switch (paramName)
                    {
                        case PARAM_ACCOUNT:
                            if (tokens.Length == 2)
                                g_storageAccountName = tokens[1];
                            else
                               OutputCommandLineError(String.Format(Messages.EVT0003, arg));
                            break;

                        case PARAM_DELETE:
                            // The delete parameter accepts "/delete" or "/delete:" but not a
                            // value. "/delete yes" takes "yes" as its value and fails with
                            // EVT0010.
                            if (tokens.Length == 1 || (tokens.Length == 2 && String.IsNullOrEmpty(tokens[1])))
                                g_paramDelete = true;
                            else
                                OutputCommandLineError(String.Format(Messages.EVT0010, arg));
                            break;

                        case PARAM_FILE:
                            if (tokens.Length == 2)
                                g_fileName = tokens[1];
                            else
                                OutputCommandLineError(String.Format(Messages.EVT0003, arg));
                            break;

                        case PARAM_KEY:
                            if (tokens.Length == 2)
                                g_storageKey = tokens[1];
                            else
                                OutputCommandLineError(String.Format(Messages.EVT0003, arg));
                            break;

                        default:
                            OutputCommandLineError(String.Format(Messages.EVT0002, arg));
                            break;
                    }
                }
            } //for

            // The account and key are required in both modes. A repeated parameter is not an
            // error: the last value wins.
            if (g_storageAccountName == null)
                OutputCommandLineError(String.Format(Messages.EVT0005, PARAM_ACCOUNT, mandatoryOption));

            if (g_storageKey == null)               
                OutputCommandLineError(String.Format(Messages.EVT0005, PARAM_KEY, mandatoryOption));

            // Extract needs an output file, but delete must not have one, and the delete parameter
            // is refused with the delete mode.
            if (g_fileName == null && g_optionExtract)
                OutputCommandLineError(String.Format(Messages.EVT0005, PARAM_FILE, mandatoryOption));

            if (g_fileName != null && g_optionDelete)
                OutputCommandLineError(String.Format(Messages.EVT0004, PARAM_FILE, mandatoryOption));

            if (g_paramDelete && g_optionDelete)
                OutputCommandLineError(String.Format(Messages.EVT0004, PARAM_DELETE, mandatoryOption));
        }
      
        /// <summary>
        /// Writes the event root in the fixed event namespace and puts a comment with the row's
        /// DeploymentId and RoleInstance just inside it. Then it copies child elements and text,
        /// but not the root's own attributes.
        /// </summary>
        static void ProcessRootXmlElement(XmlWriter xmlWriter, XmlElement xmlElement, IDictionary<string, EntityProperty> properties)
        {
            xmlWriter.WriteStartElement(xmlElement.LocalName, ATTR_VALUE_EVENT_XMLNS);

            StringBuilder comment = new StringBuilder();

            if (properties.ContainsKey("DeploymentId"))
            {
                comment.Append("Deployment Id: ");
                comment.Append(properties["DeploymentId"].StringValue);
                comment.Append("; ");
            }
            if (properties.ContainsKey("RoleInstance"))
            {
                comment.Append("Role Instance: ");
                comment.Append(properties["RoleInstance"].StringValue);
                comment.Append("; ");
            }
            // The comment is written even when both properties are missing, and it is empty in
            // that case.
            xmlWriter.WriteComment(comment.ToString());

            foreach (XmlNode node in xmlElement.ChildNodes)
            {
                // Only element and text nodes are copied; comments, CDATA and whitespace nodes in
                // RawXml are dropped.
                switch (node.NodeType)
                {
                    case XmlNodeType.Element:
                        ProcessXmlElement(xmlWriter, (XmlElement)node);
                        break;

                    case XmlNodeType.Text:
                        xmlWriter.WriteString(((XmlText)node).Data);
                        break;
                }
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Copies one element tree by recursion, writing names by local name only, so source
        /// prefixes are not kept.
        /// </summary>
        static void ProcessXmlElement(XmlWriter xmlWriter, XmlElement xmlElement)
        {
            xmlWriter.WriteStartElement(xmlElement.LocalName);

            foreach (XmlAttribute xmlAttribute in xmlElement.Attributes)
            {
                if (xmlAttribute.LocalName != ATTR_NAME_XMLNS)
                {
                    WriteXmlAttribute(xmlWriter, xmlAttribute.LocalName, xmlAttribute.Value);
                }
            }

            foreach (XmlNode node in xmlElement.ChildNodes)
            {
                switch (node.NodeType)
                {
                    case XmlNodeType.Element:
                        ProcessXmlElement(xmlWriter, (XmlElement)node);
                        break;

                    case XmlNodeType.Text:
                        xmlWriter.WriteString(((XmlText)node).Data);
                        break;
                }
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the named table property as an attribute, or an empty attribute when the row has
        /// no such property.
        /// </summary>
        static void WriteXmlAttribute(XmlWriter xmlwriter, string attrName, IDictionary<string, EntityProperty> properties, string propertyName)
        {
            string propertyValue;

            if (properties.ContainsKey(propertyName))
                propertyValue = properties[propertyName].StringValue;
            else
                propertyValue = "";

            WriteXmlAttribute(xmlwriter, attrName, propertyValue);
        }

        /// <summary>
        /// Writes attrValue as the attribute's whole value, with the writer escaping it as needed.
        /// </summary>
        static void WriteXmlAttribute(XmlWriter xmlwriter, string attrName, string attrValue)
        {
            xmlwriter.WriteStartAttribute(attrName);
            xmlwriter.WriteValue(attrValue);
            xmlwriter.WriteEndAttribute();
        }

        /// <summary>
        /// Writes the named property as element text, or empty text when the row lacks it.
        /// </summary>
        static void WriteXmlString(XmlWriter xmlwriter, IDictionary<string, EntityProperty> properties, string propertyName)
        {
            string propertyValue;

            if (properties.ContainsKey(propertyName))
                propertyValue = properties[propertyName].StringValue;
            else
                propertyValue = "";

            xmlwriter.WriteString(propertyValue);
        }
    }
}
