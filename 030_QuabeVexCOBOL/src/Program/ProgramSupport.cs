using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;
using System.Threading;
using System.Resources;

namespace QuabeVex.COBOL.Program
{
    [CLSCompliant(false)]
    public class EnvVar : ICloneable
    {
        private IDictionaryMF environment;
        private bool isThreaded;
        private RunUnit runUnit;
        private string userName;

        internal EnvVar(RunUnit runUnit, string userName)
        {
            isThreaded = runUnit.IsThreaded;
            this.runUnit = runUnit;
            this.userName = userName;

            // On SQL Server hosting the table is not built here. It is built on first use through
            // GetEnvTable.
            if (!HostedGlobal.IsSQLServer)
            {
                // if SQL get from SSB when asked
                Init();
            }
        }

        /// <summary>
        /// Initializes the dictionary of environment variables register the in-built and add the defaults from the configuration files
        /// </summary>
        /// <returns>Dictionary of current environment variables</returns>
        private IDictionaryMF Init()
        {
            // The table is created empty before any config is read. The global section is then
            // applied first and the user section second, so a user setting with the same key
            // replaces the global one.
            environment = SafeAllocator.CreateHashtable(isThreaded, new HashtableMF(true));

            
            ProcessConfigSettings(RuntimePlatform.GetConfigurationSection(ConfigSectionId.RUNTIME_ENVIRONMENT));// global

            // USERNAME is looked up in the table just filled from the global section, falling back
            // to the process environment. This lets configuration choose which user section is
            // read.
            if (userName == null)
            {
                userName = GetValue("USERNAME");
            }
            if (userName != null)
            {
                StringBuilder sb = new StringBuilder("QuabeVex.COBOL.Application/");
                sb.Append(userName);
                sb.Append("/Environment");
                ProcessConfigSettings(RuntimePlatform.GetConfigurationSection(sb.ToString()));// user
            }
            return environment;
        }

        /// <summary>
        /// Builds the table lazily, so the first access decides when configuration is read.
        /// </summary>
        private IDictionaryMF GetEnvTable()
        {
            if(environment == null)
            {
                return Init();
            }
            else
            {
                return environment;
            }
        }

        /// <summary>
        /// Process the provided settings from a config file (global or user)
        /// </summary>
        /// <param name="envSettings">The collection of environment settings</param>
        private void ProcessConfigSettings(NameValueCollection envSettings)
        {
            // The process environment is written only outside sessions and only when the tuneable
            // asks for it. Either way, the private table always gets the expanded value.
            bool overrideEnv = RuntimePlatformTuneables.SetAppconfigEnvironmentVariables;

            if (envSettings != null)
            {
                foreach (string key in envSettings)
                {
                    environment[key] = RuntimePlatform.ExpandEnvironmentVariables(envSettings[key]);
                    if (!runUnit.IsSession && overrideEnv)
                    {
                        try
                        {
                            RuntimePlatform.SetEnvironmentVariable(key, RuntimePlatform.ExpandEnvironmentVariables(envSettings[key]));
                        }
                        catch (SecurityException) { }
                    }
                }
            }
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "SETENV"
        /// <param name="paramName">(I) The name of the environment variable</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static void SetName(string paramName, IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();

            // System and user programs each keep their own pending variable name. A SETENV in one
            // kind never changes which name GETENV uses in the other.
            if (runUnit.GetCurrentProgramAttributes(ruThread).IsSystemProgram)
                ruThread.systemEnvironmentName = paramName.TrimEnd();
            else
                ruThread.userEnvironmentName = paramName.TrimEnd();

            // A new name clears the failure flag left by an earlier call.
            ruThread.envOperationFailed = false;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "GETENV"
        /// </IL>
        /// </summary>
        public static string GetEnvVar(out bool status, IObjectControl pgInstance)
        {
            return getEnvVar(out status, pgInstance);
        }

        /// <summary>
        /// <IL type="method"> CALL "GETENV"
        /// </IL>
        /// </summary>
        public static string GetEnvVar(IObjectControl pgInstance)
        {
            bool status;
            return getEnvVar(out status, pgInstance);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> Gets the value of the environment variable specified in the most recent call to the SetName method
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        private static string getEnvVar(out bool status, IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();

            string paramName = runUnit.GetCurrentProgramAttributes(ruThread).IsSystemProgram ?
                                    ruThread.systemEnvironmentName : ruThread.userEnvironmentName;
            string retValue = null;
            if (paramName != null)
            {
                
                retValue = getValue(runUnit, paramName);
            }
            // A missing, empty, all-blank or NUL-led value counts as not found. The caller gets a
            // single blank and the failure flag set, never null.
            if (retValue == null || retValue.Length == 0 || retValue.TrimStart().Length == 0 || retValue[0] == '\0')
            {
                retValue = " ";
                ruThread.envOperationFailed = true;
            }
            else
                ruThread.envOperationFailed = false;

            status = ruThread.envOperationFailed;
            return retValue;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> Sets the value of the environment variable specified in the most recent call to the SetName method
        /// <param name="paramValue">The value of the environment variable</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static void SetEnvVar(string paramValue, IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();

            string paramName = runUnit.GetCurrentProgramAttributes(ruThread).IsSystemProgram ?
                                    ruThread.systemEnvironmentName : ruThread.userEnvironmentName;
            // Trailing blanks of the fixed-length field are dropped before storing.
            string value = paramValue.TrimEnd(null);
            IDictionaryMF environment = runUnit.EnvVars.GetEnvTable();
            if (paramName != null && environment != null)
            {
                // Outside a session the process variable must be set first. If that fails, the
                // table is left unchanged, so the two never disagree.
                if (!runUnit.IsSession)
                {
                    if (!RuntimePlatform.SetEnvironmentVariable(paramName, value))
                    {
                        ruThread.envOperationFailed = true;
                        return;
                    }
                }
                environment[paramName] = value;
                ruThread.envOperationFailed = false;
            }
            else
                ruThread.envOperationFailed = true;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> Gets the most recent exception on a call "SETENV" or "GETENV"
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static bool IsOnException(IObjectControl pgInstance)
        {
            return RunUnit.GetCurrentRunUnitThread().envOperationFailed;
        }

        internal static string getValue(RunUnit runUnit, string paramName)
        {
            return runUnit.EnvVars.GetValue(paramName);
        }

        /// <summary>
        /// The table wins over the process environment. A name not in the table falls back to the
        /// process value, which may be null.
        /// </summary>
        internal string GetValue(string paramName)
        {
            IDictionaryMF environment = GetEnvTable();
            string retValue = null;
            if (environment != null)
            {
                retValue = (string)environment[paramName];
            }
            if (retValue == null)
            {
                retValue = RuntimePlatform.GetEnvironmentVariable(paramName);
            }
            return retValue;
        }

        //--------------------------------------------------------------------

        internal void SetVar(string name, string val)
        {
            if (environment.Contains(name))
                environment.Remove(name);
            if (val != null)
                environment.Add(name, val);
        }

        //--------------------------------------------------------------------

        public object Clone()
        {
            // The new instance builds its own table from configuration. The copied entries are
            // then written on top, replacing any key already loaded by that build.
            EnvVar clonedEnvVar = new EnvVar(runUnit, userName);

            // The entries are copied to an array first, so the loop does not walk the live table.
            object[] arrayEnv = new object[environment.Count];
            environment.CopyTo(arrayEnv, 0);
            foreach (DictionaryEntry de in arrayEnv)
                clonedEnvVar.environment[(string)de.Key] = (string)de.Value;
            return clonedEnvVar;
        }

        //--------------------------------------------------------------------

        public void Clear()
        {
            environment.Clear();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "getenvNx"
        /// <param name="varName">The variable name</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        // Signature: CALL "GetEnvVarN" USING varName BY REFERENCE BY CONTENT
        public static string GetEnvVar(string varName, IObjectControl pgInstance)
        {
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread(RunUnit.GetCurrentRunUnit(pgInstance));
            const int JVNAMEMAX = 7;
            const int JVVALUEMAX = 256;
            byte[] name = new byte[JVNAMEMAX];
            byte[] value = new byte[JVVALUEMAX];
            Reference value_length = new Reference(4);
            // The length field tells the call the value buffer is 256 bytes. The returned text is
            // trimmed of padding.
            value_length.Put4CompX(JVVALUEMAX);
            int status;

            // Names are cut or padded to 7 bytes.
            Helper.MoveStringToAlpha(name, 0, JVNAMEMAX, varName, pgInstance);
            status = SniAPI.CBL_SNI_ACCEPT_JV(new Reference(name, 0), value_length, new Reference(value, 0));
            // A non-zero status is stored as failure, following the usual success-zero reading.
            ruThread.envOperationFailed = status != 0;

            return Helper.MoveAlphaToString(value, 0, JVVALUEMAX, pgInstance).Trim();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "SETENVNx"
        /// <param name="varName">(I) The variable name</param>
        /// <param name="varValue">(I) The variable value</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
		// Signature: CALL "SetEnvVarN" USING varName varValue BY REFERENCE BY CONTENT
		public static void SetEnvVar(string varName, string varValue, IObjectControl pgInstance)
        {
            const int JVNAMEMAX = 7;
            const int JVVALUEMAX = 256;
            byte[] name = new byte[JVNAMEMAX];
            byte[] value = new byte[JVVALUEMAX];
            Reference value_length = new Reference(4);
            value_length.Put4CompX(JVVALUEMAX);

            Helper.MoveStringToAlpha(name, 0, JVNAMEMAX, varName, pgInstance);
            Helper.MoveStringToAlpha(value, 0, JVVALUEMAX, varValue, pgInstance);

            SniAPI.CBL_SNI_DISPLAY_JV(new Reference(name, 0), value_length, new Reference(value, 0));
        }
    }

    //--------------------------------------------------------------------
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------

    [CLSCompliant(false)]
    public class Switches
    {

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "CBL_GET_X91" USING By value X#1 BY REFERENCE boolean
        /// <param name="swNo">The switch identifier value 1-26</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static bool GetSwitch(int swNo, IObjectControl pgInstance)
        {
            // Switch numbers 26 and above always read as off and cannot be set. No lower bound is
            // checked.
            if (swNo >= 26 || RunUnit.GetCurrentRunUnit(pgInstance).Switches.GetCobolSwitch(swNo) == 0)
                return false;
            return true;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "CBL_SET_X91" USING By value X#1 BY REFERENCE boolean = B"1"
        /// <param name="swNo">The switch identifier value 1-26</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static void SetSwitch(int swNo, IObjectControl pgInstance)
        {
            if (swNo < 26)
                RunUnit.GetCurrentRunUnit(pgInstance).Switches.SetCobolSwitch(swNo, 1);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "CBL_SET_X91" USING By value X#1 BY REFERENCE boolean = B"0"
        /// <param name="swNo">The switch identifier value 1-26</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static void UnsetSwitch(int swNo, IObjectControl pgInstance)
        {
            if (swNo < 26)
                RunUnit.GetCurrentRunUnit(pgInstance).Switches.SetCobolSwitch(swNo, 0);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "getswitchNx"
        /// <param name="swNo">The switch identifier value 1-70</param>
        /// </IL>
        /// </summary>
        public static bool GetSwitchSni(int swNo, IObjectControl pgInstance)
        {
            Reference value = new Reference(1);
            // A non-zero call status reads as off, whatever the value byte holds.
            if (SniAPI.CBL_SNI_GET_SWITCH(swNo, value) != 0 || value[0] == 0)
                return false;
            return true;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "setswitchNx"
        /// <param name="swNo">The switch identifier value 1-70</param>
        /// </IL>
        /// </summary>
        public static void SetSwitchSni(int swNo, IObjectControl pgInstance)
        {
            SniAPI.CBL_SNI_SET_SWITCH(swNo, 1);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "unsetswitchNx"
        /// <param name="swNo">The switch identifier value 1-70</param>
        /// </IL>
        /// </summary>
        public static void UnsetSwitchSni(int swNo, IObjectControl pgInstance)
        {
            SniAPI.CBL_SNI_SET_SWITCH(swNo, 0);
        }

    }

    //--------------------------------------------------------------------
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------

    [CLSCompliant(false)]
    public class CommandLine
    {

        private String commandTail;
        private String[] commandArgs;
        private RunUnit runUnit;
        private Reference linkage;

        internal CommandLine(RunUnit runUnit, String[] args, String commandLine)
        {
            this.runUnit = runUnit;
            linkage = Reference.getNull();
            commandTail = String.Empty;
            if (args != null)
            {
                int from = 1, to = args.Length - 1;
                bool probableHyphen = false;
                int i, j;
                // A second argument that starts with "(" carries program switches, not a
                // parameter. The text between "(" and the first ")" goes to the switch parser, and
                // that argument is left out of the tail and the argument list.
                if (args.Length > 1 && args[1].StartsWith("("))
                {
                    int k = args[1].IndexOf(")");
                    if (k > 0)
                    {
                        runUnit.Switches.ProcessSwitchString(args[1].Substring(1, k - 1));
                    }
                    from++;
                    // The loop runs i from 'from' to to + from - 1. Shifting 'from' up and 'to'
                    // down by one keeps the last index at args.Length - 1.
                    to--;
                }
                j = 1;
                // Sized as to + 1: the program name plus the arguments copied, both with and
                // without a leading "(switches)" argument. Example: 4 args with "(AB)" at [1]
                // give from 2, to 2 and 3 slots, all of which are filled.
                commandArgs = new String[to + 1];
                commandArgs[0] = args[0];
                for (i = from; i < to + from; i++)
                {
                    String arg = args[i];
                    if (commandTail != String.Empty)
                        commandTail += " ";
                    
                    // An argument holding a blank is wrapped in quotes in the tail so it still
                    // splits back into one argument. Example: args "a b" and "c" give the tail
                    // "\"a b\" c".
                    if (arg.Contains(" "))
                    {
                        probableHyphen = true;
                        commandTail += "\"";
                    }
                    commandTail += arg;
                    if (probableHyphen)
                        commandTail += "\"";

                    // With the unquoted tuneable set, the argument list keeps the raw text even
                    // though the tail was quoted. Otherwise both keep the same quotes.
                    if (RuntimePlatformTuneables.command_line_arguments_unquoted)
                        commandArgs[j++] = arg;
                    else
                        commandArgs[j++] = probableHyphen ? "\"" + arg + "\"" : arg;
                    probableHyphen = false;
                }
            }
            else
            {
                commandArgs = new String[1];
                commandArgs[0] = "";
            }
            // When a full command line is given, it replaces the tail built from args. The first
            // blank-separated token outside quotes is skipped, as the program name, along with the
            // blanks after it.
            if (commandLine != null)
            {
                bool insideQuote = false;
                bool needsUnquoting = false;
                int i = 0;

                //Find the trailing blanks
                for (; i < commandLine.Length; ++i)
                {
                    if (commandLine[i] == '\"')
                        insideQuote = !insideQuote;
                    if (commandLine[i] == ' ' && !insideQuote)
                        needsUnquoting = true;
                    else if (needsUnquoting)
                        //Found the trailing blanks
                        break;
                }
                //If the trailing blanks is a braket return by value data
                if (i < commandLine.Length)
                {
                    // A "(...)" group right after the program name carries switches. The tail
                    // starts after the ")" and the blanks that follow it, so the group is never
                    // seen as an argument.
                    if (commandLine[i] == '(')
                    {
                        needsUnquoting = false;

                        bool closebrace = false;
                        //Find the trailer after the return by value
                        for (; i < commandLine.Length; ++i)
                        {
                            if (commandLine[i] == ')')
                                closebrace = true;
                            else if (closebrace)
                            {
                                if (commandLine[i] == ' ')
                                    needsUnquoting = true;
                                else if (needsUnquoting)
                                    //Found it
                                    break;
                            }
                        }
                    }
                }

                // If the scan runs off the end, i equals the length and Substring gives an empty
                // tail.
                commandTail = commandLine.Substring(i).Trim();
            }
        }

        //--------------------------------------------------------------------

        public static void initArgs(String[] args)
        {
            Global.envInfo.initArgs = args;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "setcommandline"
        /// <param name="commandLine">The command line</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static void SetCommandLine(string commandLine, IObjectControl pgInstance)
        {
            RunUnit.GetCurrentRunUnit(pgInstance).commandLine.SetCommandLineBuffer(commandLine);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "getcommandline"
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static String GetCommandLine(IObjectControl pgInstance)
        {
            return RunUnit.GetCurrentRunUnit(pgInstance).commandLine.GetCommandLine();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "getargcmdline"
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static Reference GetLinkage(IObjectControl pgInstance)
        {
            RunUnit runUnit = RunUnit.GetCurrentRunUnit(pgInstance);
            Reference toReturn;

            // The linkage block is built once per command line and shared by all threads. It is
            // rebuilt only after SetCommandLineBuffer replaces it.
            using (new SafeThreadLock(runUnit.commandLine))
            {
                toReturn = runUnit.commandLine.linkage;

                if (toReturn.IsNull)
                {
                    //The length field
                    int length = runUnit.commandLine.commandTail.Length;

                    // The layout is a 2-byte length followed by the tail text. Example: tail "ab
                    // c" gives 6 bytes, holding 4 and then "ab c". A tail longer than 65535 chars
                    // truncates the length field.
                    toReturn = new Reference(length + 2);
                    toReturn.Put2CompX((ushort)length);
                    toReturn.PutString(2, runUnit.commandLine.commandTail, runUnit);
                    runUnit.commandLine.linkage = toReturn;
                }
            }
            return toReturn;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "SETCAA" USING "SET-NEXT-ARG"
        /// <param name="argument">The argument number</param>
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static void SetCurrentArgument(int argument, IObjectControl pgInstance)
        {
            RunUnit.GetCurrentRunUnit(pgInstance).commandLine.SetCurrentArg(argument);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "getargvalue"
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static String GetCurrentArgument(IObjectControl pgInstance)
        {
            return RunUnit.GetCurrentRunUnit(pgInstance).commandLine.GetCurrentArg();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "getargcount"
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static int GetArgumentCount(IObjectControl pgInstance)
        {
            return RunUnit.GetCurrentRunUnit(pgInstance).commandLine.GetArgCount();
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// <IL type="method"> CALL "cmdlineexRM"
        /// <param name="pgInstance">The program which is executing</param>
        /// </IL>
        /// </summary>
        public static bool IsOnException(IObjectControl pgInstance)
        {
            return RunUnit.GetCurrentRunUnit(pgInstance).commandLine.IsOnException();
        }

        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        internal void SetCommandLineBuffer(string commandLine)
        {
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread(runUnit);
            List<String> cArgs = new List<string>();

            int pointer;
            string temp = commandLine.TrimStart();
            // A quoted argument runs to the next quote, and an unclosed quote takes the rest of
            // the line without its opening quote. Unquoted arguments end at a blank.
            while (!temp.Equals(String.Empty))
            {
                if (temp.StartsWith("\""))
                {
                    pointer = temp.IndexOf("\"", 1);
                    if (pointer == -1)
                    {
                        cArgs.Add(temp.Substring(1));
                        temp = String.Empty;
                    }
                    else
                    {
                        if (RuntimePlatformTuneables.command_line_arguments_unquoted)
                            cArgs.Add(temp.Substring(1, pointer - 1));
                        else
                            cArgs.Add(temp.Substring(0, pointer + 1));
                        temp = temp.Substring(pointer + 1);
                    }
                }
                else
                {
                    pointer = temp.IndexOf(" ");
                    if (pointer == -1)
                    {
                        cArgs.Add(temp);
                        temp = String.Empty;
                    }
                    else
                    {
                        cArgs.Add(temp.Substring(0, pointer));
                        temp = temp.Substring(pointer);
                    }
                }
                //Strip out extra whitespace
                if (!temp.Equals(String.Empty))
                    temp = temp.TrimStart();
            }

            using (new SafeThreadLock(this))
            {
                //Insert the program name
                cArgs.Insert(0, commandArgs[0]);
                commandArgs = cArgs.ToArray();
                commandTail = commandLine;
                linkage = Reference.getNull();
            }
            //reset args
            ruThread.currentArgument = 1;
            ruThread.commandLineException = false;
        }

        internal String GetCommandLineForTracing()
        {
            return commandTail;
        }

        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        internal String GetCommandLine()
        {
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();
            String retValue;
            using (new SafeThreadLock(this))
            {
                if (commandTail.Equals(String.Empty))
                    retValue = " ";
                else
                {
                    retValue = commandTail.TrimStart();
                    if (retValue.Equals(String.Empty))
                        retValue = " ";

                    // Reading the command line consumes it. Later reads return " ", and the
                    // argument list drops to just the program name.
                    commandTail = String.Empty;
                    commandArgs = new String[] { commandArgs[0] };
                    ruThread.currentArgument = 1;
                }
            }
            ruThread.commandLineException = false;
            return retValue;
        }

        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        private void SetCurrentArg(int argument)
        {
            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();
            ruThread.currentArgument = argument;
            ruThread.commandLineException = false;
        }

        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        private String GetCurrentArg()
        {
            String retValue = null;

            RunUnitThread ruThread = RunUnit.GetCurrentRunUnitThread();
            int current = ruThread.currentArgument;

            using (new SafeThreadLock(this))
            {
                // Reading past the last argument returns null, sets the exception flag, and leaves
                // the position unchanged.
                if (current < commandArgs.Length)
                {
                    retValue = commandArgs[current];
                    ruThread.currentArgument = ++current;
                }
            }
            ruThread.commandLineException = (retValue == null);
            return retValue;
        }

        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        private int GetArgCount()
        {
            using (new SafeThreadLock(this))
            {
                RunUnit.GetCurrentRunUnitThread().commandLineException = false;
                // Element 0 is the program name, so it is not counted.
                return commandArgs.Length - 1;
            }
        }

        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        private bool IsOnException()
        {
            return RunUnit.GetCurrentRunUnitThread().commandLineException;
        }

    }

    //--------------------------------------------------------------------
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------

    /// <summary>
    /// <IL type="class"> A class that represents a stop-run in COBOL
    /// </IL>
    /// </summary>
    [Serializable]
    public class COBOLStopRunException : ApplicationException
    {

        private int returnCode;
        private COBOLStopRunException(SerializationInfo si, StreamingContext sc)
            : base(si, sc)
        {
            // The key must match the one written in GetObjectData.
            returnCode = si.GetInt32("IChangedReturnCode");
        }

        /// <summary>
        /// <IL type="method"> Constructs an exception with a return code but without a message
        /// <param name="returnCode">The return code of the stop-run </param>
        /// </IL>
        /// </summary>
        public COBOLStopRunException(int returnCode)
            : base()
        {
            this.returnCode = returnCode;
        }

        /// <summary>
        /// <IL type="method"> Constructs an exception with a return code and a message
        /// <param name="returnCode">The return code of the stop-run </param>
        /// <param name="message">The exception message </param>
        /// </IL>
        /// </summary>
        public COBOLStopRunException(int returnCode, String message)
            : base(message)
        {
            this.returnCode = returnCode;
        }

        /// <summary>
        /// <IL type="method"> Serialize the exception
        /// <param name="si">The serialization info</param>
        /// <param name="sc">The streaming context </param>
        /// </IL>
        /// </summary>
        public override void GetObjectData(SerializationInfo si, StreamingContext sc)
        {
            // The return code is saved under its own key, so a deserialized exception keeps it.
            si.AddValue("IChangedReturnCode", returnCode);
            base.GetObjectData(si, sc);
        }

        /// <summary>
        /// <IL type="property"> The return code of the stop-run
        /// </IL>
        /// </summary>
        public int ReturnCode
        {
            get { return returnCode; }
        }
    }

    //--------------------------------------------------------------------
    //--------------------------------------------------------------------
    //--------------------------------------------------------------------

    /// <summary>
    /// <IL type="class"> A class that represents a Thread of execution
    /// </IL>
    /// </summary>
    public class RunUnitThread
    {
        internal WeakReference refToRunUnit;
        internal int currentArgument;
        internal bool commandLineException;

        //system prog environment name is the name of the environment in SET ENVIRONMENT
        internal String userEnvironmentName;
        internal String systemEnvironmentName;
        internal bool envOperationFailed;

        internal CallStackEntry[] CallStack;
        //The next array element to be used next
        internal int stackNext;
        //The number of allocated entries that are not used because the stack heuristic has decided its no longer needed
        internal int stackMax;

        internal SourceTarget Source;
        internal SourceTarget Target;
        //A hint to the runtime to indicate whether we have put a sign on the exponent for this one (and only this one) cycle
        internal bool oneCycleIncludedSign;

        /// <summary>
        /// POSIX regex library has no concept of returning the last error message, so we store it here
        /// in TLS & RunUnit()
        /// </summary>
        internal int cregexp_last_error;

        /// <summary>
        /// TLS storage for per-program data
        /// for data storage accessed under locks for multi-thread programs
        /// as per GETPDAT & PUTPDAT()
        /// </summary>
        internal IDictionary PinnedData;

        internal IDictionary KeyedThreadData;

        // ALL DIS variables
        /// <summary>
        /// DIS uctl_block - actual array or whatever it needs to be sequential 3 byte blocks, 2 used
        /// </summary>
        internal Reference ADIS_uctl_area = new Reference(32);
        /// <summary>
        /// 2 pointers: higher level cursor and our cursor into uctl block
        /// </summary>
        internal Reference ADIS_cursor = new Reference(2 * IntPtr.Size);
        /// <summary>
        /// wherever we've mapped the bytearray, if we have one
        /// </summary>
        internal Reference ADIS_map = Reference.getNull();

        /// <summary>
        /// methods dealing with reentrancy, locking and exception-on-reentry
        /// (threaded programs) are previously split out and included here
        /// </summary>
        internal bool threadingAPIExclusionMonitorTaken;
        internal RunUnitThread outerRuThread;
        internal bool errorOnDuplicateEntryPoint;

        private const int initalStackSize = 16;
        private const int stackSizeIncrement = 16;
        private const int stackDepthWaterMark = 5;

        private RuntimeTracing trace;
        private bool traceEnterExit;

        internal RunUnitThread(RunUnit runUnit)
            : base()
        {
            init(runUnit);
        }

        internal RunUnitThread(RunUnit runUnit, RunUnitThread previousRunUnitThread)
            : base()
        {
            init(runUnit);
            outerRuThread = previousRunUnitThread;
        }

        private void init(RunUnit runUnit)
        {
            refToRunUnit = new WeakReference(runUnit);
            commandLineException = false;
            currentArgument = 1;
            userEnvironmentName = systemEnvironmentName = null;
            envOperationFailed = false;
            stackNext = 0;
            stackMax = 0;
            PinnedData = null;
            CallStack = new CallStackEntry[initalStackSize];
            PinnedData = new HybridDictionary();
            KeyedThreadData = new HybridDictionary();
            this.trace = runUnit.RtsTrace;
            errorOnDuplicateEntryPoint = runUnit.errorOnDuplicateEntryPoint;

            // Enter and exit tracing is fixed when the thread is created. A later change to the
            // trace flags or level does not reach an existing thread.
            if ((trace.Flags & (RTSTraceFlags.Programs | RTSTraceFlags.SystemPrograms)) != 0)
            {
                if (trace.Level <= 1)
                    traceEnterExit = true;
            }
        }

        internal RunUnit runUnit
        {
            get
            {
                // The thread holds its run unit only weakly. Once the run unit is collected, this
                // getter clears the thread state and returns null.
                RunUnit toRet = refToRunUnit.Target as RunUnit;
                if (toRet == null)
                {
                    Reset();
                }
                return toRet;
            }
        }

        internal void PushCallStack(Type programType)
        {
            CallStackEntry cse;
            // The array grows by 16 at a time and never shrinks in length. Only its trailing
            // entries are released.
            if (1 + stackNext > CallStack.Length)
            {
                CallStackEntry[] newCallStack = new CallStackEntry[CallStack.Length + stackSizeIncrement];
                Array.Copy(CallStack, newCallStack, CallStack.Length);
                CallStack = newCallStack;
            }
            // Entries above stackNext and below stackMax are kept for reuse, so a repeated call
            // depth allocates no new entry.
            if (CallStack[stackNext] == null)
            {
                cse = new CallStackEntry(programType, runUnit.LinkLevel);
                CallStack[stackNext] = cse;
                stackMax++;
                stackNext++;
            }
            else
            {
                cse = CallStack[stackNext++];
                cse.ProgramType = programType;
                cse.linkLevel = runUnit.LinkLevel;
            }

            if (traceEnterExit)
            {
                trace.WriteProgram(RTSTraceEvents.ProgramEntry, programType, runUnit.RuInfo);
            }
        }

        /// <summary>
        /// The caller must not pop an empty stack, because index -1 would throw. Reused slots count
        /// as waste once at least 5 of them sit above the top, and one of them is released per pop.
        /// The method returns true when the last entry has gone.
        /// </summary>
        internal bool PopCallStack()
        {
            // Perform an extra element removal only if at least a specified number of elements is being wasted:
            // in this we allow no more than a specified number of elements to serve no longer needed purpose.
            CallStackEntry cse = CallStack[--stackNext];
            if (stackMax - stackNext >= stackDepthWaterMark)
            {
                --stackMax;
                CallStack[stackMax] = null;
            }

            if (traceEnterExit)
            {
                trace.WriteProgram(RTSTraceEvents.ProgramExit, cse.ProgramType, runUnit.RuInfo);
            }

            return (stackNext == 0);
        }

        internal CallStackEntry PeekCallStack(int index)
        {
            if (index >= stackNext)
                return null;
            
            return CallStack[index];
        }

        internal Type PeekCallStackType()
        {
            if (stackNext == 0)
                return null;

            return CallStack[stackNext-1].ProgramType;
        }

        /// <summary>
        /// Locks the program type of the top entry. The taken flag is kept on that entry so that
        /// unlock only releases a lock this entry took.
        /// </summary>
        internal void ProgramLock()
        {
            CallStackEntry cse = CallStack[stackNext-1];
            RuntimePlatform.MonitorEnter(cse.ProgramType, ref cse.monitortaken);
        }

        // Unlock a program lock, but only if this run unit is the one that did the locking.
        internal void ProgramUnlock()
        {
            CallStackEntry cse = CallStack[stackNext - 1];
            if (cse.monitortaken)
            {
                RuntimePlatform.MonitorExit(cse.ProgramType);
                cse.monitortaken = false;
            }
        }

        /// <summary>
        /// Keeps the current capacity but drops every entry.
        /// </summary>
        internal void DropStack()
        {
            CallStack = new CallStackEntry[CallStack.Length];
            stackNext = 0;
            stackMax = 0;
        }

        internal void Reset()
        {
            commandLineException = false;
            currentArgument = 1;
            userEnvironmentName = systemEnvironmentName = null;
            envOperationFailed = false;
            stackNext = 0;
            stackMax = 0;
            PinnedData = null;
            CallStack = new CallStackEntry[initalStackSize];
            PinnedData = new HybridDictionary();
            KeyedThreadData = new HybridDictionary();
        }
    }
}
