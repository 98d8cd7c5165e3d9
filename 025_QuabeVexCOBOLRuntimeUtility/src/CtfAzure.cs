/*
 * Lists, deletes or extracts trace-event tables held in Azure Table storage, as a console program.
 * ProcessCommandLine runs first and fills the static g_ fields, ending the process on any usage
 * error. Main then builds the storage account and table client from those fields and hands control
 * to exactly one of DoList, DoDelete or DoExtract. DoExtract uses the DoesTableContains probes to
 * decide the row kind. It then either copies text events line by line or rebuilds a binary trace
 * file in which MachineInfo tags each event with a per-machine prefix. Each action returns 0 or
 * -1, which Main returns as the exit code.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Queue;
using Microsoft.WindowsAzure.Storage.Table;
using Microsoft.WindowsAzure.Storage.Table.DataServices;
using QuabeVex.COBOL.Tracing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QuabeVex.COBOL.Runtime.Utility
{
    public class CtfAzure
    {
        /*
         * Binary trace file constants
         */

        /* File header -*/
        private const int BINFILHDR_SIGNATURE_OFFSET = 0;   /* 8 byte signature - this is the same on all platforms */
        /// <summary>
        /// Byte offsets into the signature event's data. The values there are big-endian, so reads
        /// go through NetworkToHostOrder: the version is read as 16 bits and the flags as 32 bits.
        /// </summary>
        private const int BINFILHDR_VERSION_OFFSET = 8;   /* Version associated with the file */
        private const int BINFILHDR_PTR_SIZE_OFFSET = 10; /* Size of pointers */
        private const int BINFILHDR_PID_SIZE_OFFSET = 12; /* Size of process ID */
        private const int BINFILHDR_PID_OFFSET_OFFSET = 14; /* Process ID offset in event */
        private const int BINFILHDR_TID_SIZE_OFFSET = 16; /* Size of thread ID */
        private const int BINFILHDR_FLAGS_OFFSET = 18; /* Flags */

        /*
         * Command line constants
         */

        /* Options */
        private const string OPTION_DELETE = "delete";
        /// <summary>
        /// Action words, matched case-insensitively against the first argument only.
        /// </summary>
        private const string OPTION_EXTRACT = "extract";
        private const string OPTION_LIST = "list";

        /* Parameters */
        private const string PARAM_ACCOUNT = "account";
        /// <summary>
        /// Parameter names, compared with the lowercased text that comes before the first ':' or
        /// '=' of an argument.
        /// </summary>
        private const string PARAM_FILE = "file";
        private const string PARAM_KEY = "key";
        private const string PARAM_TABLE = "table";
        private const string PARAM_TRACETYPE = "tracetype";

        /* Parameter values */
        private const string TRACETYPE_BINSTORAGE = "BINSTORAGE";
        /// <summary>
        /// With BINSTORAGE above, the only accepted tracetype values; the supplied value is
        /// uppercased first, so any letter case matches.
        /// </summary>
        private const string TRACETYPE_TEXTSTORAGE = "TEXTSTORAGE";

        /*
         * Private variables
         */

        /* Options */
        private static string g_fileName = null;
        /// <summary>
        /// Exactly one of these three flags is set once ProcessCommandLine returns, because the
        /// first argument must name an action or the process exits.
        /// </summary>
        private static bool g_optionDelete = false;
        private static bool g_optionExtract = false;
        private static bool g_optionList = false;

        /* Parameters */
        private static string g_storageAccountName = null;
        /// <summary>
        /// Set by ProcessCommandLine and read by Main and the Do methods, so ProcessCommandLine
        /// must run before any of them; a parameter given twice keeps its last value.
        /// </summary>
        private static string g_storageKey = null;
        private static string g_tableName = null;
        private static string g_traceType = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
        [STAThread]
        static int Main(string[] args)
        {
            // Stays -1 when no storage account can be built, so the process then exits with -1.
            int retVal = -1;
            CloudStorageAccount storageAccount = null;

            ProcessCommandLine(args);

            // An account given with an empty value, as in /account: , selects the local
            // development storage emulator instead of a named account, and the key is not used.
            if (g_storageAccountName == null || g_storageAccountName.Length == 0)
            {
                storageAccount = CloudStorageAccount.DevelopmentStorageAccount;
            }
            else if (g_storageKey != null)
            {
                // The true argument makes the account's endpoints use HTTPS.
                storageAccount = new CloudStorageAccount(new StorageCredentials(g_storageAccountName, g_storageKey), true);
            }

            if (storageAccount != null)
            {
                // One table client serves every action: list works across all tables in the
                // account, while delete and extract use the named table.
                CloudTableClient cloudTableClient = new CloudTableClient(storageAccount.TableEndpoint, storageAccount.Credentials);

                if (g_optionList)
                {
                    retVal = DoList(cloudTableClient);
                }
                else
                {
                    CloudTable cloudTable = cloudTableClient.GetTableReference(g_tableName);

                    // Delete is tested before extract, and extract is the remaining case because
                    // ProcessCommandLine leaves exactly one action flag set.
                    if (g_optionDelete)
                    {
                        retVal = DoDelete(cloudTable);
                    }
                    else
                    {
                        retVal = DoExtract(cloudTableClient, cloudTable);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Chooses text or binary output for the table and returns that writer's result, or -1 when
        /// the table is missing or holds no row of the wanted kind.
        /// </summary>
        private static int DoExtract(CloudTableClient tableClient, CloudTable cloudTable)
        {
            int retVal;

            if (cloudTable.Exists() == true)
            {
                // Without a tracetype, text events are probed first, so a table holding rows of
                // both kinds is extracted as text.
                if (g_traceType == null)
                {
                    /*
                     * We don't know the trace type of the table
                     */

                    if (DoesTableContainsTextEvents(tableClient, cloudTable) != null)
                    {
                        /*
                         * Create the text format file for the trace output
                         */

                        retVal = DoCreateTextFile(tableClient, cloudTable);
                    }
                    else if (DoesTableContainsBinaryEvents(tableClient, cloudTable) != null)
                    {
                        /*
                         * Create the binary format file for the trace output
                         */

                        retVal = DoCreateBinaryFile(tableClient, cloudTable);
                    }
                    else
                    {
                        // Neither probe found a row; this also covers both queries failing, since
                        // the probes swallow exceptions and return null.
                        Console.WriteLine(Messages.CTF0006);
                        retVal = -1;
                    }
                }
                else if (g_traceType == TRACETYPE_BINSTORAGE)
                {
                    // With a requested type, only that kind is probed; a mismatch reports CTF0010
                    // with the type and table name and creates no file.
                    if (DoesTableContainsBinaryEvents(tableClient, cloudTable) != null)
                    {
                        retVal = DoCreateBinaryFile(tableClient, cloudTable);
                    }
                    else
                    {
                        Console.WriteLine(Messages.CTF0010, TRACETYPE_BINSTORAGE, g_tableName);
                        retVal = -1;
                    }
                }
                else
                {
                    if (DoesTableContainsTextEvents(tableClient, cloudTable) != null)
                    {
                        retVal = DoCreateTextFile(tableClient, cloudTable);
                    }
                    else
                    {
                        Console.WriteLine(Messages.CTF0010, TRACETYPE_TEXTSTORAGE.ToUpper(), g_tableName);
                        retVal = -1;
                    }
                }
            }
            else
            {
                // The output file is never created when the table does not exist.
                Console.WriteLine(Messages.CTF0008, g_tableName);
                retVal = -1;
            }

            return retVal;
        }

       /// <summary>
       /// Writes the table's binary events to g_fileName in timestamp order, returning 0, or -1
       /// when the file cannot be created or reading or writing fails; a failure partway leaves the
       /// partly written file on disk.
       /// </summary>
       private static int DoCreateBinaryFile(CloudTableClient tableClient, CloudTable cloudTable)
        {
            int retVal = 0;
            BinaryWriter fileWriter = null;
            int rowNumber;

            Console.WriteLine(string.Format(Messages.CTF0011, TRACETYPE_BINSTORAGE, cloudTable.Name));

            /*
             * Create the file for the trace output
             */

            try
            {
                // FileMode.Create truncates any existing file, and FileShare.None keeps other
                // processes from opening it while it is written.
                fileWriter = new BinaryWriter(new FileStream(g_fileName, FileMode.Create, FileAccess.Write, FileShare.None));
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format(Messages.CTF0012, g_fileName, e.Message));
                retVal = -1;
            }

            if (retVal == 0)
            {
                /*
                 * Process the entire table and - on the first row only - remove
                 * the thread id fields from the file header (if they're present).
                 *
                 * Also, prefix each row with the machine information, if it has
                 * changed, or if this is the first row in a new partition.
                 */

                try
                {
                    TableServiceContext TableServiceContext = tableClient.GetTableServiceContext();

                    // Execute returns the table's rows, and the null filter and timestamp sort
                    // then run over them in memory; OrderBy buffers everything, so all rows are
                    // read before the first byte is written.
                    var binaryTraceEvents =
                        (from item in TableServiceContext.CreateQuery<BinaryTraceEventEntity>(cloudTable.Name).AsTableServiceQuery(TableServiceContext).Execute()
                         where item.BinaryTraceEvent != null
                         orderby item.Timestamp
                         select item);

                    rowNumber = 0;

                    foreach (BinaryTraceEventEntity row in binaryTraceEvents)
                    {
                        byte[] eventType;
                        byte[] eventData;

                        // rowNumber counts only rows that passed the filter, so row 1 is the
                        // earliest binary event by timestamp.
                        rowNumber++;

                        // EventType must hold at least four bytes, since bytes 2 and 3 are tested
                        // next; both being zero marks a signature event.
                        eventType = row.EventType;
                        eventData = row.BinaryTraceEvent;

                        /*
                         * If the event type is Signature then output the event if this is
                         * the first row otherwise this row is part of a split file and
                         * will be written through normal trace output processing.
                         *
                         * For the first row, the thread id must be removed from the signature
                         * if it's present - the thread id field in the signature record
                         * will be written through normal trace output processing.
                         */

                        if (eventType[2] == 0 && eventType[3] == 0)
                        {
                            // Only the first row can supply the file header. A signature in any
                            // later row is skipped entirely, and if row 1 is not a signature, no
                            // header is written at all.
                            if (rowNumber == 1)
                            {
                                /*
                                 * Ensure the version number is at least 2 as the thread identifier was added in version 2
                                 */

                                if (System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt16(eventData, BINFILHDR_VERSION_OFFSET)) < 2)
                                {
                                    // A stored version below 2 is raised to 2 in place in
                                    // eventData; a version of 2 or more is left as read.
                                    BinaryTraceUtil.PutX2(eventData, BINFILHDR_VERSION_OFFSET, 2);
                                }

                                /*
                                 * Remove the thread id from the signature data
                                 */

                                Int32 flags = (System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(eventData, BINFILHDR_FLAGS_OFFSET)));
                                flags |= BINFILHDR_TID_SIZE_OFFSET;
                                BinaryTraceUtil.PutX4(eventData, BINFILHDR_FLAGS_OFFSET, flags);

                                /*
                                 * Output the header row
                                 */

                                fileWriter.Write(eventType);
                                // The header is written as type bytes then data, with no machine
                                // prefix in front. The GetMachineInfo call after it writes the
                                // prefix and name record for this row's machine, if that machine
                                // is new, and makes it current.
                                fileWriter.Write(eventData);

                                /*
                                 * Change the prefix to be local prefix - it could have changed from the original
                                 */

                                MachineInfo.GetMachineInfo(row.PartitionKey, fileWriter);
                            }
                        }
                        else
                        {
                            /*
                             * Write machine prefix first
                             */

                            MachineInfo MachineInfo = MachineInfo.GetMachineInfo(row.PartitionKey, fileWriter);
                            // GetMachineInfo has already written the prefix and a name record if
                            // this partition key is new, so a machine's definition always comes
                            // before its first event; the prefix is then written again to tag this
                            // event.
                            fileWriter.Write(MachineInfo.Prefix);

                            /*
                             * And the trace event
                             */

                            fileWriter.Write(eventType);
                            fileWriter.Write(eventData);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(string.Format(Messages.CTF0013, g_fileName, e.Message));
                    retVal = -1;
                }
            }

            // Close runs after success and failure alike, and any error it raises is ignored, so
            // the return value reflects only file creation and copying.
            if (fileWriter != null)
            {
                try
                {
                    fileWriter.Close();
                }
                catch
                {
                }
            }

            return retVal;
        }

        /// <summary>
        /// Writes each text event as one line of g_fileName in timestamp order, returning 0, or -1
        /// on a file or query failure.
        /// </summary>
        private static int DoCreateTextFile(CloudTableClient tableClient, CloudTable cloudTable)
        {
            int retVal = 0;
            StreamWriter fileWriter = null;
            int rowNumber;

            Console.WriteLine(string.Format(Messages.CTF0011, TRACETYPE_TEXTSTORAGE.ToUpper(), cloudTable.Name));

            /*
             * Create the file for the trace output
             */

            try
            {
                // As with the binary output, an existing file is overwritten and held exclusively
                // while it is written.
                fileWriter = new StreamWriter(new FileStream(g_fileName, FileMode.Create, FileAccess.Write, FileShare.None));
            }
            catch (Exception e)
            {
                Console.WriteLine(string.Format(Messages.CTF0012, g_fileName, e.Message));
                retVal = -1;
            }

            if (retVal == 0)
            {
                /*
                 * Process the entire table
                 */

                try
                {
                    TableServiceContext TableServiceContext = tableClient.GetTableServiceContext();

                    // As in the binary path, all matching rows are fetched and sorted by timestamp
                    // before any line is written.
                    var textTraceEvents =
                        (from item in TableServiceContext.CreateQuery<TextTraceEventEntity>(cloudTable.Name).AsTableServiceQuery(TableServiceContext).Execute()
                         where item.TextTraceEvent != null
                         orderby item.Timestamp
                         select item);

                    rowNumber = 0;

                    foreach (TextTraceEventEntity row in textTraceEvents)
                    {
                        rowNumber++;
                        // Lines starting with '#' are kept only from the first row, so such lines
                        // repeated later in the table are dropped. An empty event string makes the
                        // index throw, which the catch below turns into a CTF0013 message and -1.
                        if (row.TextTraceEvent[0] != '#' || rowNumber == 1)
                        {
                            fileWriter.WriteLine(row.TextTraceEvent);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(string.Format(Messages.CTF0013, g_fileName, e.Message));
                    retVal = -1;
                }
            }

            if (fileWriter != null)
            {
                try
                {
                    fileWriter.Close();
                }
                catch
                {
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns 0 after deleting an existing table, or -1 when it does not exist; either way,
        /// one message naming the table is printed.
        /// </summary>
        private static int DoDelete(CloudTable cloudTable)
        {
            int retVal;
            string message;

            if (cloudTable.Exists() == true)
            {
                cloudTable.DeleteIfExists();
                message = Messages.CTF0007;
                retVal = 0;
            }
            else
            {
                message = Messages.CTF0008;
                retVal = -1;
            }

            Console.WriteLine(string.Format(message, cloudTable.Name));

            return retVal;
        }

        /// <summary>
        /// Probes whether the table's rows read as binary trace events by looking at one row at
        /// most. It returns a descriptor carrying that row's timestamp, or null.
        /// </summary>
        private static TraceEventTable DoesTableContainsBinaryEvents(CloudTableClient tableClient, CloudTable cloudTable)
        {
            TraceEventTable TraceEventTable = null;

            try
            {
                TableServiceContext TableServiceContext = tableClient.GetTableServiceContext();

                // Take(1) ends enumeration at the first row whose event data is non-null.
                var binaryTraceEvents =
                    (from item in TableServiceContext.CreateQuery<BinaryTraceEventEntity>(cloudTable.Name).Execute()
                     where item.BinaryTraceEvent != null
                     select item).Take(1);

                foreach (BinaryTraceEventEntity row in binaryTraceEvents)
                {
                    // A row with event data but no EventType gives null, even though it passed the
                    // query filter.
                    if (row.BinaryTraceEvent != null && row.EventType != null)
                    {
                        TraceEventTable = new TraceEventTable(cloudTable.Name, TraceEventTableType.BINSTORAGE, row.Timestamp);
                    }
                    break;
                }
            }
            catch
            {
            }

            // Any exception from the query or enumeration is swallowed, so null means either no
            // matching row or a failed query.
            return TraceEventTable;
        }

        /// <summary>
        /// Same one-row probe for text events; only TextTraceEvent has to be non-null here.
        /// </summary>
        private static TraceEventTable DoesTableContainsTextEvents(CloudTableClient tableClient, CloudTable cloudTable)
        {
            TraceEventTable TraceEventTable = null;

            try
            {
                TableServiceContext TableServiceContext = tableClient.GetTableServiceContext();

                var textTraceEvents =
                    (from item in TableServiceContext.CreateQuery<TextTraceEventEntity>(cloudTable.Name).Execute()
                     where item.TextTraceEvent != null
                     select item).Take(1);

                foreach (TextTraceEventEntity row in textTraceEvents)
                {
                    if (row.TextTraceEvent != null)
                    {
                        TraceEventTable = new TraceEventTable(cloudTable.Name, TraceEventTableType.TEXTSTORAGE, row.Timestamp);
                    }
                    break;
                }
            }
            catch
            {
            }

            return TraceEventTable;
        }

        /// <summary>
        /// Prints one line per trace table in the account under a padded, underlined header, or
        /// CTF0006 when none is found; it returns 0 in both cases.
        /// </summary>
        private static int DoList(CloudTableClient tableClient)
        {
            TraceEventTable TraceEventTable;

            /*
             * Obtain the names of all tables within the storage account
             */

            List<TraceEventTable> TraceEventTables = new List<TraceEventTable>();

            // Both probes run on every table, so a table holding both row kinds is listed twice,
            // once for each type.
            foreach (CloudTable cloudTable in tableClient.ListTables())
            {
                /*
                 * Determine if the table is a CTF Binary table
                 */

                TraceEventTable = DoesTableContainsBinaryEvents(tableClient, cloudTable);
                if (TraceEventTable != null)
                {
                    TraceEventTables.Add(TraceEventTable);
                }

                /*
                 * Determine if the table is a CTF Text table
                 */

                TraceEventTable = DoesTableContainsTextEvents(tableClient, cloudTable);
                if (TraceEventTable != null)
                {
                    TraceEventTables.Add(TraceEventTable);
                }
            }

            /*
             * Produce the output
             */

            if (TraceEventTables.Count != 0)
            {
                // The name column is as wide as the longest name or its header, whichever is
                // longer; the type column is handled the same way. For example, names of 7 and 12
                // characters with a 5-character header give a width of 12.
                int maxNameLen = 0;
                int maxTypeLen = Messages.CTF_AZURE_LIST_TRACE_TYPE_COL.Length;

                foreach (TraceEventTable item in TraceEventTables)
                {
                    if (item.Name.Length > maxNameLen)
                    {
                        maxNameLen = item.Name.Length;
                    }
                    if (item.Type.ToString().Length > maxTypeLen)
                    {
                        maxTypeLen = item.Type.ToString().Length;
                    }
                }

                int columnLen;
                columnLen = Messages.CTF_AZURE_LIST_TABLE_COL.Length;
                if (columnLen > maxNameLen)
                {
                    maxNameLen = columnLen;
                }

                StringBuilder output = new StringBuilder();
                output.Clear();

                output.Append(Messages.CTF_AZURE_LIST_TABLE_COL);
                // Each column is followed by width minus text length plus one spaces, so the count
                // is always at least one. For example, a 7-character name in a 12-wide column gets
                // 6 spaces.
                int spaces = maxNameLen - columnLen + 1;
                while (spaces-- != 0)
                {
                    output.Append(' ');
                }

                output.Append(Messages.CTF_AZURE_LIST_TRACE_TYPE_COL);
                spaces = maxTypeLen - Messages.CTF_AZURE_LIST_TRACE_TYPE_COL.Length + 1;
                while (spaces-- != 0)
                {
                    output.Append(' ');
                }

                output.Append(Messages.CTF_AZURE_LIST_TRACE_CREATED_COL);

                Console.WriteLine(output.ToString());

                /*
                 * Output the column underline
                 */

                output.Clear();

                columnLen = Messages.CTF_AZURE_LIST_TABLE_COL.Length;
                // Each underline is only as long as its header text, then padded to the column
                // width, as in the header line.
                while (columnLen-- != 0)
                {
                    output.Append('-');
                }
                spaces = maxNameLen - Messages.CTF_AZURE_LIST_TABLE_COL.Length + 1;
                while (spaces-- != 0)
                {
                    output.Append(' ');
                }

                columnLen = Messages.CTF_AZURE_LIST_TRACE_TYPE_COL.Length;
                while (columnLen-- != 0)
                {
                    output.Append('-');
                }
                spaces = maxTypeLen - Messages.CTF_AZURE_LIST_TRACE_TYPE_COL.Length + 1;
                while (spaces-- != 0)
                {
                    output.Append(' ');
                }

                columnLen = Messages.CTF_AZURE_LIST_TRACE_CREATED_COL.Length;
                while (columnLen-- != 0)
                {
                    output.Append('-');
                }
                // Together with WriteLine's own newline, this leaves a blank line between the
                // underline and the rows.
                output.Append(Environment.NewLine);

                Console.WriteLine(output.ToString());

                /*
                 * Output the trace event tables found
                 */

                foreach (TraceEventTable item in TraceEventTables)
                {
                    int newLen = item.Name.Length;
                    spaces = maxNameLen - newLen + 1;

                    output.Clear();
                    output.Append(item.Name);

                    while (spaces-- != 0)
                    {
                        output.Append(' ');
                    }

                    // The type column shows the enum name, BINSTORAGE at 10 characters or
                    // TEXTSTORAGE at 11.
                    output.Append(item.Type.ToString());
                    spaces = maxTypeLen - item.Type.ToString().Length + 1;
                    while (spaces-- != 0)
                    {
                        output.Append(' ');
                    }

                    // Only the time of day of the first row read is printed, to milliseconds, for
                    // example 09:05:03.007; the date is not shown.
                    var ts = item.Timestamp;
                    output.Append(String.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", ts.Hour, ts.Minute, ts.Second, ts.Millisecond));

                    Console.WriteLine(output.ToString());
                }
            }
            else
            {
                // Finding no trace table is not treated as an error; the method still returns 0.
                Console.WriteLine(Messages.CTF0006);
            }

            return 0;
        }

        /// <summary>
        /// Prints the message, a blank line and the syntax text, then ends the process with exit
        /// code -1, so no caller code after this call runs.
        /// </summary>
        private static void OutputCommandLineError(string message)
        {
            Console.WriteLine(message);
            Console.WriteLine("");
            Console.WriteLine(Messages.CTFAZURE_SYNTAX);

            Environment.Exit(-1);
        }

        /// <summary>
        /// Parses args into the static fields and exits the process with the syntax text on any
        /// error. When it returns, exactly one action flag is set and the parameters that action
        /// requires are present.
        /// </summary>
        private static void ProcessCommandLine(string[] args)
        {
            string arg;
            int index;
            string first = null;
            bool optionSupplied = false;
            string parameter = null;
            string[] parameterElements = null;
            string value;

            char[] splitOnDelimiter = new char[] { ':', '=' };

            /*
             * Display banner
             */

            Console.WriteLine(string.Format(Messages.BANNER, Messages.CTFAZURE_DESCRIPTION));
            Console.WriteLine(Messages.COPYRIGHT);
            Console.WriteLine("");

            /*
             * Display syntax if no arguments
             */

            if (args.Length == 0)
            {
                // With no arguments, the syntax is shown and the process exits with 0 rather than
                // -1.
                Console.WriteLine(Messages.CTFAZURE_SYNTAX);
                Environment.Exit(0);
            }

            /*
             * Process command-line
             */

            for (index = 0; index < args.Length; index++)
            {
                arg = args[index];

                // Only the first argument is read as an action; every later one must be a
                // parameter, so a second action word is rejected as a parameter error.
                if (!optionSupplied)
                {
                    /*
                     * All commands MUST start with an action
                     */

                    first = arg;

                    switch (arg.ToLower())
                    {
                        case OPTION_EXTRACT:
                            g_optionExtract = true;
                            break;

                        case OPTION_DELETE:
                            g_optionDelete = true;
                            break;

                        case OPTION_LIST:
                            g_optionList = true;
                            break;

                        default:
                            OutputCommandLineError(Messages.CTF0001);
                            break;
                    }

                    optionSupplied = true;
                }
                else
                {
                    /*
                     * Check the argument is a parameter
                     */

                    if (arg.Length > 1 && (arg.StartsWith("/") || arg.StartsWith("-")))
                    {
                        // Splitting into at most two pieces at the first ':' or '=' keeps later
                        // delimiters inside the value. For example, /file:C:\t.bin gives file and
                        // C:\t.bin, and -table=T gives table and T.
                        parameterElements = arg.Substring(1).Split(splitOnDelimiter, 2);
                        parameter = parameterElements[0].ToLower();

                        /*
                         * The parameter may have the value in a separate argument
                         */

                        if (parameterElements.Length == 1 && index + 1 < args.Length)
                        {
                            // With no delimiter, the next argument becomes the value unless it
                            // starts with / or -. For example, -table T consumes T and skips it,
                            // while -table -key leaves table without a value, which is then
                            // rejected.
                            string nextArg = args[index + 1];
                            value = nextArg;
                            if (value != null && !value.StartsWith("/") && !value.StartsWith("-"))
                            {     /* Value */
                                parameterElements = new string[] { parameterElements[0], value };
                                index++;
                            }
                        }
                    }
                    else
                    {
                        OutputCommandLineError(string.Format(Messages.CTF0002, arg));
                    }

                    // The parameter name was lowercased, so names match in any case, while values
                    // keep their case except for tracetype.
                    switch (parameter)
                    {
                        case PARAM_ACCOUNT:
                            // Each parameter needs a value, though an empty value after a
                            // delimiter, such as /table:, is accepted.
                            if (parameterElements.Length == 2)
                            {
                                g_storageAccountName = parameterElements[1];
                            }
                            else
                            {
                                OutputCommandLineError(string.Format(Messages.CTF0003, arg));
                            }
                            break;

                        case PARAM_FILE:
                            if (parameterElements.Length == 2)
                            {
                                g_fileName = parameterElements[1];
                            }
                            else
                            {
                                OutputCommandLineError(string.Format(Messages.CTF0003, arg));
                            }
                            break;

                        case PARAM_KEY:
                            if (parameterElements.Length == 2)
                            {
                                g_storageKey = parameterElements[1];
                            }
                            else
                            {
                                OutputCommandLineError(string.Format(Messages.CTF0003, arg));
                            }
                            break;

                        case PARAM_TABLE:
                            if (parameterElements.Length == 2)
                            {
                                g_tableName = parameterElements[1];
                            }
                            else
                            {
                                OutputCommandLineError(string.Format(Messages.CTF0003, arg));
                            }
                            break;

                        case PARAM_TRACETYPE:
                            if (parameterElements.Length == 2)
                            {
                                // Uppercased before the check, so binstorage and textstorage pass
                                // in any letter case and the stored value is the uppercase form.
                                g_traceType = parameterElements[1].ToUpper();
                                if (g_traceType == TRACETYPE_BINSTORAGE || g_traceType == TRACETYPE_TEXTSTORAGE)
                                {
                                    /* Do Nothing */
                                }
                                else
                                {
                                    OutputCommandLineError(string.Format(Messages.CTF0009, arg));
                                }
                            }
                            else
                            {
                                OutputCommandLineError(string.Format(Messages.CTF0003, arg));
                            }
                            break;

                        default: OutputCommandLineError(string.Format(Messages.CTF0002, arg)); break;
                    }
                }
            }

            /*
             * Ensure the mandatory parameters were supplied
             */

            if (g_storageAccountName == null)
            {
                // Account and key are required for every action, including list.
                OutputCommandLineError(string.Format(Messages.CTF0005, PARAM_ACCOUNT, first));
            }

            if (g_storageKey == null)
            {
                OutputCommandLineError(string.Format(Messages.CTF0005, PARAM_KEY, first));
            }

            if (g_tableName == null && (g_optionExtract || g_optionDelete))
            {
                // A table is required for extract and delete, and a file only for extract.
                OutputCommandLineError(string.Format(Messages.CTF0005, PARAM_TABLE, first));
            }

            if (g_fileName == null && g_optionExtract)
            {
                OutputCommandLineError(string.Format(Messages.CTF0005, PARAM_FILE, first));
            }

            /*
             * Ensure illegal parameter and option combinations were not specified
             */

            if (g_tableName != null && g_optionList)
            {
                // These checks reject parameters that the chosen action would not use: table with
                // list, and file or tracetype with list or delete.
                OutputCommandLineError(string.Format(Messages.CTF0004, PARAM_TABLE, first));
            }

            if (g_fileName != null)
            {
                if (g_optionList || g_optionDelete)
                {
                    OutputCommandLineError(string.Format(Messages.CTF0004, PARAM_FILE, first));
                }
            }

            if (g_traceType != null)
            {
                if (g_optionList || g_optionDelete)
                {
                    OutputCommandLineError(string.Format(Messages.CTF0004, PARAM_TRACETYPE, first));
                }
            }
        }
    }
}
