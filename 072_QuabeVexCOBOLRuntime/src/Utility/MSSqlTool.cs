/*
 * Command-line tool that gathers arguments, groups them, and then carries out installer actions
 * against a SQL Server connection. Main adds words from the CBLMSSQLTOOL environment variable,
 * then the command-line words, and expands "@file" response files. ProcessArguments splits the
 * word list into groups: each group holds optional config words, one action word and that action's
 * operands. ActionArguments then makes two passes over the groups. The first pass sets the
 * connection string and the static option flags, and one SqlAssemblyInstaller is built from the
 * result. The second pass runs each group's actions on that installer, and the value it returns
 * becomes the process exit code.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;
using System.IO;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace QuabeVex.COBOL.Runtime.Utility
{
    public class MSSqlTool
    {
        /// <summary>
        /// Static flags are set during the first pass of ActionArguments and read in the second.
        /// Because they are static, their values outlive a single call within the same process.
        /// </summary>
        private static bool verbose = false;
        private static bool diag    = false;
        private static bool quiet   = false;
        private static bool useCLRv4 = true;
        private static bool selfContained = false;
        private static bool trusted_assembly = false;
        /// <summary>
        /// Exit codes. Some paths also return -1, 2 or 3 directly.
        /// </summary>
        const  int ERROR_CODE_OK = 0;
        const  int ERROR_CODE_BAD_ARGUMENT = 1;

        /// <summary>
        /// Holds the dialog opened by the gui action.
        /// </summary>
        private static BuildTasks.SQLInstallerDialog dlg;


        /// <summary>
        /// Words listed here are config words. In ProcessArguments they may only appear before an
        /// action word. ShowCommandLine prints only entries with a non-empty description, so
        /// entries with "" or with no description work but are left out of the usage text.
        /// </summary>
        private static readonly ConfigArgument[] configArguments = 
        {
            new ConfigArgument("connectionstring", "c"         ,"set database connection string\n eg:  -connectionstring:\"Integrated Security=True;Database=master\"\n      -connectionstring:\"Integrated Security=TRUE;Data Source=.\\SQLEXPRESS\""),
            new ConfigArgument("sqlexpress",      ""          ,MsSqlUtils.Resources.CmdlineHelp_UseSQLExpress),
            new ConfigArgument("verbose",         "v"         ,MsSqlUtils.Resources.CmdlineHelp_TurnOnVerboseMessages),
            new ConfigArgument("noverbose",       "nv"        ,MsSqlUtils.Resources.CmdlineHelp_TurnOffVerboseMessages),
            new ConfigArgument("quiet",           "q"         ,MsSqlUtils.Resources.CmdlineHelp_DisplayNoMessages),
            new ConfigArgument("fromgac",         "fg"        ,MsSqlUtils.Resources.CmdlineHelp_ResourceFromGAC),
            new ConfigArgument("noexec",          "ne"        ,MsSqlUtils.Resources.CmdlineHelp_NoExec),
            new ConfigArgument("dropdeps",        "dp"        ,MsSqlUtils.Resources.CmdlineHelp_DropStoredProcs),
            new ConfigArgument("savesqlcommands", "ssc"       ,MsSqlUtils.Resources.CmdLineHelp_SaveSQLCommands),
            new ConfigArgument("filehandler",     "fs"        ,MsSqlUtils.Resources.CmdLineHelp_IncludeFileHandler),
            new ConfigArgument("adonet",          "ad"        ,MsSqlUtils.Resources.CmdLineHelp_IncludeADONetSQLCLRRuntime),
            new ConfigArgument("messages",        "ms"        ,MsSqlUtils.Resources.CmdlineHelp_IncludeMessages),
            new ConfigArgument("framework",       "fw"),
            new ConfigArgument("errcolour",       "ec"        ,""),
            new ConfigArgument("infocolour",       "ic"       ,""),
            new ConfigArgument("warncolour",       "wc"       ,""),
            new ConfigArgument("sqldirs",         "sd"       , ""),
            new ConfigArgument("ao",              "ao"       ,""),
            new ConfigArgument("diag",            "d"        ,""),
            new ConfigArgument("vside",           "vside"    , ""),
            new ConfigArgument("selfcontained",   "sc"       , "Self contained"),
            new ConfigArgument("xmlgen",          "xl"),
            new ConfigArgument("trustedassembly", "ta"       , "Trusted assembly"),
        };
        /// <summary>
        /// Words listed here are actions. The first action word in a group switches
        /// ProcessArguments into operand mode for the words that follow it.
        /// </summary>
        private static readonly ConfigArgument[] actionArguments = 
        {
            new ConfigArgument("check",           "c"),
            new ConfigArgument("listassemblies",  "la"       , MsSqlUtils.Resources.CmdlineHelp_ListAssemblies),
            new ConfigArgument("uninstall",       "ui"       , MsSqlUtils.Resources.CmdlineHelp_RemoveAssembly),
            new ConfigArgument("uninstallall",    "uia"      , MsSqlUtils.Resources.CmdlineHelp_RemoveAllAssemblies),
            new ConfigArgument("droplogin",       "dl"       , MsSqlUtils.Resources.CmdlineHelp_DropLogins),
            new ConfigArgument("gui",             "g"        , MsSqlUtils.Resources.CmdlineHelp_StartGUI),

            new ConfigArgument("install",         "i"        , MsSqlUtils.Resources.CmdlineHelp_IntallOneAssembly),
            new ConfigArgument("installall",      "ia"       , MsSqlUtils.Resources.CmdlineHelp_InstallAll),
            new ConfigArgument("listenv",         "le"       , MsSqlUtils.Resources.CmdLineHelp_ListEnv),
            new ConfigArgument("addenv",          "ae"       , MsSqlUtils.Resources.CmdlineHelp_AddEnv),
            new ConfigArgument("exec",            ""         , MsSqlUtils.Resources.CmdlineHelp_ExecSQL),
            new ConfigArgument("addtahash",       "ata"      , MsSqlUtils.Resources.CmdlineHelp_addtrustedassemblyhash),
            new ConfigArgument("droptahash",      "dta"      , MsSqlUtils.Resources.CmdlineHelp_droptrustedassemblyhash),
        };

        /// <summary>
        /// Returns true only when the SQLEXPRESS CurrentVersion registry value exists.
        /// Registry.GetValue returns the null default when the value is missing. The result only
        /// picks the default connection string.
        /// </summary>
        static bool isSQLExpressInstalled()
        {
            object o = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Microsoft SQL Server\\SQLEXPRESS\\MSSQLServer\\CurrentVersion",
                  "CurrentVersion", null);
            if ( o != null)
                return true;

            return false;
        }
        /// <summary>
        /// Reading Console.Title and WindowHeight throws IOException or InvalidOperationException
        /// when the process has no usable console, and either one is taken to mean a GUI launch.
        /// Any other exception propagates to the caller.
        /// </summary>
        static bool IsGUI()
        {
            string s = String.Empty;

            try
            {
                s = Console.Title;
                int h = Console.WindowHeight;
            }
            catch (System.IO.IOException) // CDBLB-393 VS throws exception if no VS debug console, so we are in a GUI
            {
                return true;
            }
            catch (InvalidOperationException)
            {
                // Console APIs not valid for this mode
                return true;
            }

            return false;
        }

        /// <summary>
        /// WinForms needs STAThread for the dialog that the gui action opens.
        /// </summary>
        [STAThread]
        [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
        static int Main(string[] args)
        {
            // Appending "-gui" makes the last group run the dialog. It also makes args non-empty,
            // so a GUI launch never reaches the usage branch below.
            if (IsGUI())
            {
                List<string> argsList = new List<string>();
                argsList.AddRange(args);
                argsList.Add("-gui");
                args = argsList.ToArray();
            }

            // With no arguments at all, the banner and usage are printed and -1 is returned
            // without touching any database.
            if (args.Length == 0)
            {
                Console.WriteLine(MsSqlUtils.Resources.banner);
                ShowCommandLine();
                return -1;
            }
            List<String> argsSplit = new List<string>();

            // Words from this variable are placed before the command-line words. Both sets feed
            // one list, so they can form parts of the same group.
            String cblmssqltool = Environment.GetEnvironmentVariable("CBLMSSQLTOOL");

            if (cblmssqltool != null)
            {
                // A value starting with '@' names a response file whose lines are read as
                // arguments.
                if (cblmssqltool.StartsWith("@"))
                {
                    argsSplit.AddRange(AddArgsFromFile(cblmssqltool.Substring(1)));
                }
                else
                {
                    // Split on spaces
                    var list = Regex.Matches(cblmssqltool, @"[\""].+?[\""]|[^ \t]+")
                                .Cast<Match>()
                                .Select(m => m.Value)
                                .ToList();
                    
                    // The regex produces tokens that are either a double-quoted run, quotes
                    // included and ending at the next quote, or a run of characters other than
                    // space and tab. For example, "a b" x yields "a b" with its quotes and x.
                    // ProcessArguments later strips the quotes.
                    argsSplit.AddRange(list);
                }
            }
        
            foreach ( string theArg in args)
            {
                // Each '@' word is replaced in place by the lines of its file, which keeps the
                // order. The lines are not expanded again, so a line starting with '@' is kept as
                // written.
                if (theArg.StartsWith("@")) 
                {
                   argsSplit.AddRange(AddArgsFromFile(theArg.Substring(1)));
                }
                else
                {
                    argsSplit.Add(theArg);
                }

           }

            // A null result means at least one word matched no table. All bad words have already
            // been reported, and no action runs.
            var arguments = ProcessArguments(argsSplit);

            if (arguments == null)
            {
                return ERROR_CODE_BAD_ARGUMENT;
            }

            return (ActionArguments (arguments));
            
        }

        /// <summary>
        /// If the file is missing, a message is printed and the process exits with code 1, so this
        /// method never returns in that case. Each non-empty line not starting with '#' becomes one
        /// whole argument, spaces included. The file is read as ASCII, and a line of only spaces is
        /// kept.
        /// </summary>
        private static String [] AddArgsFromFile(string filename )
        {
            if (!File.Exists(filename))
            {
                Console.WriteLine(MsSqlUtils.Resources.CmdlineHelp_BadPerm, filename);
                Environment.Exit(ERROR_CODE_BAD_ARGUMENT);
            }
 
            List<string> fileLines = new List<string>();

            // Get each line in file and ignore lines starting with # or len = 0
            foreach(String f in File.ReadLines(filename, Encoding.ASCII))
            {
                if( !f.StartsWith("#") && f.Length > 0)
                    fileLines.Add(f);
            }

            return fileLines.ToArray();
        }

        /// <summary>
        /// Works as a two-state machine. In mode 0, config words are collected until an action word
        /// is added to the group, which switches to mode 1. In mode 1, unknown words are the
        /// action's operands. The next known word closes the group without being consumed. For
        /// example, config C1, action A1, operands x y, config C2, action A2 give the groups [C1 A1
        /// x y] and [C2 A2].
        /// </summary>
        static List<Arguments> ProcessArguments (List<string> _arguments)
        {
            List<string> currentarguments = new List<string>();
            List<Arguments> actions = new List<Arguments>();
            int mode = 0;  // 0 -> expect config, 1 -> expect action arguments
            bool invalidArg = false;
            bool finished = false;

            // The index moves forward only when a word is consumed. Mode 1 never consumes a known
            // word, but mode 0 always consumes what it reads, so the loop ends.
            for (int i = 0; !finished; )
            {
                if (i >= _arguments.Count)
                {
                    finished = true;
                    break;
                }

                String arg = _arguments[i];
                // Surrounding quotes are removed only when the word both starts and ends with a
                // double quote, so "a b" becomes a b.
                if (arg.StartsWith("\"") && arg.EndsWith("\""))
                {
                        arg = arg.Substring(1, arg.Length - 2);
                }

                switch (mode)
                {
                    case 0:
                        if (ConfigArgument. IsValidArgument(configArguments, arg))
                        {
                            currentarguments.Add(arg);
                            i++;
                        }
                        else if (ConfigArgument.IsValidArgument(actionArguments, arg))
                        {
                            currentarguments.Add(arg);
                             mode++;
                             i++;
                        }
                        else
                        {
                            // An unknown word in mode 0 is reported and skipped rather than
                            // stopping parsing, so every bad word is listed before null is
                            // returned.
                            Console.Error.WriteLine("{0}: Invalid argument {1}",
                                AppDomain.CurrentDomain.FriendlyName, arg);
                            invalidArg = true;
                            i++;
                            break;
                        }
                        break;
                    case 1:
                        if (ConfigArgument.IsValidArgument(actionArguments, arg) || ConfigArgument.IsValidArgument(configArguments, arg))
                        {
                            // The group is closed before the known word. Since i is not advanced,
                            // the same word is read again in mode 0 and begins the next group.
                            actions.Add(new Arguments(currentarguments.ToArray()));
                            currentarguments.Clear();
                            mode = 0;
                        }
                        else
                        {
                            currentarguments.Add(arg);
                            i++;
                        }
                        break;
                }

            }
            if (invalidArg)
                return null;

            // Adds the final group, which may hold only config words with no action.
            if (currentarguments.Count != 0)
                actions.Add(new Arguments(currentarguments.ToArray()));

            return actions;
        }

        /// <summary>
        /// The first loop settles the connection string and global flags across all groups. The
        /// last group that gives a connection string wins, while quiet, diag, trustedassembly and
        /// selfcontained are reassigned by every group, so the last group's setting counts. The
        /// second loop runs each group's actions in a fixed order, regardless of word order in the
        /// group: installall, uninstallall, uninstall, install, listassemblies, droplogin, exec,
        /// check, addenv, listenv, addtahash, droptahash, gui.
        /// </summary>
        public static int ActionArguments (List<Arguments> arguments)
        {
            // Actions overwrite this value, so the result comes from the last action that set it.
            // Check outside vside mode, addenv and listenv leave it unchanged.
            int retVal = -1; // Error case


            string connectionString = null;
            foreach (Arguments arg in arguments)
            {
                // connectionString keeps the last value given in any group, or its default when
                // no group gives one.
                connectionString = arg.GetModifier(new string[]{"connectionstring","c"}) ?? connectionString;

                // Checked after the connectionstring modifier, so sqlexpress overrides a
                // connection string given in the same group.
                if (arg.ExistArgument(new string[] { "sqlexpress" }))
                {
                    connectionString = "Integrated Security=TRUE;Data Source=.\\SQLEXPRESS;Database=master";
                }

                // This default applies only while no group has supplied a string. Once it is set,
                // later groups keep it unless they give their own.
                if (connectionString == null)
                {
                    if (isSQLExpressInstalled())
                        connectionString = "Integrated Security=TRUE;Data Source=.\\SQLEXPRESS;Database=master";
                    else
                        connectionString = "Integrated Security=True;Database=master";
                }

                // Setting ConnectionString parses the key=value pairs, so a malformed string
                // throws an ArgumentException here, before any installer is built.
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;



                quiet = arg.ExistArgument(new string[] { "quiet" });

                // Merged verbose & diag
                if (arg.ExistArgument(new string[] { "verbose", "v" }))
                {
                    verbose = true;
                }

                if (arg.ExistArgument(new string[] { "noverbose", "nv" }))
                {
                    verbose = false;
                }

                trusted_assembly = arg.GetBooleanModifier(false, true, new string[] { "trustedassembly", "ta" });

                selfContained = arg.GetBooleanModifier(false, true, new string[] { "selfcontained", "sc" });

                // useCLRv4 becomes true only when the value starts with "4" or "v4". For example,
                // "v4.0" gives true and "2.0" gives false. Without this option the field keeps its
                // initial true.
                if (arg.ExistArgument(new string[] { "framework", "fw" }))
                {
                    String fw = arg.GetModifier(new string[] { "framework", "fw" });
                    useCLRv4 = false; // Default to v2 of CLR/.net framework

                    useCLRv4 = fw.StartsWith("4") || fw.StartsWith("v4")    ;
                }


                diag = arg.ExistArgument(new string[] { "diag", "d" });
            }



          
            // One installer serves all groups and is built after the first pass. A connection
            // string or framework choice from a later group therefore also applies to actions in
            // earlier groups.
            SqlAssemblyInstaller dbInstaller = new SqlAssemblyInstaller(connectionString, verbose,null, diag, useCLRv4);

            if (verbose)
            {
                dbInstaller.Messages.WriteInfoMessage("Connection String : {0}", connectionString);
                dbInstaller.Messages.WriteInfoMessage("Using CLR v4: {0}", useCLRv4);
            }



            foreach (Arguments arg in arguments)
            {
                // These values are reset for each group, so permissions and dropdeps do not carry
                // over between groups.
                SqlAssemblyInstaller.PermStyle assemblyStyle = SqlAssemblyInstaller.PermStyle.SAFE;
                bool drop_stored_procs = false;
                bool bActionDone = false;

                string arguments_for_assembly = arg.GetModifier(new string[] {"ao"});


                // Set on the shared installer for each group, so a group without noexec runs for
                // real even if an earlier group had it.
                dbInstaller.DryRun = arg.ExistArgument(new string[] { "noexec" });

                drop_stored_procs = arg.GetBooleanModifier(false, true, new string[] { "dropdeps" });

                // Sending Console.Out to TextWriter.Null discards normal output for the rest of
                // the run. Messages written through the installer are not covered by this.
                if (quiet)
                {
                    // Mimic echo off
                    Console.SetOut(TextWriter.Null);
                }
                else
                {
                    System.Console.SetOut(Console.Out);
                }



                // The permission comes from the modifier of installall or uninstallall. Names are
                // matched without regard to case, as are the digits 1 to 3. For example,
                // "external_access" or "2" selects EXTERNAL_ACCESS. Comparing against null is
                // non-zero, so no modifier keeps SAFE, and an unknown value prints a message and
                // also keeps SAFE.
                string perm_type = arg.GetModifier(new string[] { "uninstallall", "installall", "uia", "ia" });
                string sqldirs = arg.GetModifier(new string[] { "sqldirs", "sd" });

                // Get permission, install and uninstall need them.

                bool isInstall = arg.ExistArgument(new string[] { "installall", "ia", "uninstall", "ui" });
              

                // If user has supplied a permission

                if (string.Compare(perm_type, "safe", true) == 0 || string.Compare(perm_type, "1", true) == 0)
                {
                    assemblyStyle = SqlAssemblyInstaller.PermStyle.SAFE;
                }

                else if (string.Compare(perm_type, "external_access", true) == 0 || string.Compare(perm_type, "2", true) == 0)
                {
                    assemblyStyle = SqlAssemblyInstaller.PermStyle.EXTERNAL_ACCESS;
                }
                else if (string.Compare(perm_type, "unsafe", true) == 0 || string.Compare(perm_type, "3", true) == 0)
                    assemblyStyle = SqlAssemblyInstaller.PermStyle.UNSAFE;
                else if (perm_type != null && perm_type.Length > 0)
                {
                    Console.WriteLine(MsSqlUtils.Resources.CmdlineHelp_BadPerm, perm_type);
                }

                // assemblyStyle is a flag set, with the permission in some bits and optional parts
                // as extra flags. The filehandler and messages options can remove parts, while
                // adonet and xmlgen can add them.
                if (!arg.GetBooleanModifier(true, true, new string[] { "filehandler", "fs" }))
                {
                    assemblyStyle |= SqlAssemblyInstaller.PermStyle.NO_FILEHANDLER;
                }

                if (!arg.GetBooleanModifier(true, true, new string[] { "messages", "ms" }))
                {
                    assemblyStyle &= ~SqlAssemblyInstaller.PermStyle.INCLUDE_MESSAGES;
                }

                if (arg.GetBooleanModifier(false, true, new string[] { "adonet", "ad" }))
                {
                    assemblyStyle |=SqlAssemblyInstaller.PermStyle.INCLUDE_ADONET_SQLCLR;
                }


                if ( arg.GetBooleanModifier(false, true, new string[] { "xmlgen", "xl" }))
                {
                    assemblyStyle |= SqlAssemblyInstaller.PermStyle.INCLUDE_XMLGEN;
                }


                // After trimming, a sqldirs value containing DBMAN=NADO or DBMAN=ADO also adds the
                // ADO.NET SQLCLR flag. This check is case-sensitive.
                if (sqldirs != null)
                {
                    sqldirs = sqldirs.Trim();
                    if (sqldirs.Contains("DBMAN=NADO") || sqldirs.Contains("DBMAN=ADO"))
                    {
                        assemblyStyle |= SqlAssemblyInstaller.PermStyle.INCLUDE_ADONET_SQLCLR;
                    }
                }




                // On two bools the non-short-circuit & gives the same result as &&.
                if (verbose & isInstall)
                {
                    // Inform the user that this MAY not match the permissions, due to some checks
                    // such  as if there are managed code, etc.
                    dbInstaller.Messages.WriteInfoMessage("Permission Level : {0}", assemblyStyle);
                }


                if (arg.ExistArgument(new string[] { "savesqlcommands", "ssc" }))
                {
                    dbInstaller.TempSqlCommandFile = arg.GetModifier(new string[] { "savesqlcommands", "ssc" });

                }

                // Colour changes land on the shared installer's Messages, so they also apply to
                // later groups.
                if (arg.ExistArgument(new string[] { "errcolour", "ec" }))
                {
                    dbInstaller.Messages.ErrorColour = flexiEnumColourParse(arg.GetModifier(new string[] { "errcolour", "ec" }));
                }

                if (arg.ExistArgument(new string[] { "infocolour", "ic" }))
                {
                    dbInstaller.Messages.InfoColour = flexiEnumColourParse(arg.GetModifier(new string[] { "infocolour", "ic" }));
                }

                if (arg.ExistArgument(new string[] { "warncolour", "wc" }))
                {
                    dbInstaller.Messages.WarningColour = flexiEnumColourParse(arg.GetModifier(new string[] { "warncolour", "wc" }));
                }





                // An installall or install refused for selfcontained prints a message and returns
                // 0 at once, so no later group runs.
                if (arg.ExistArgument(new string[] { "installall", "ia" }))
                {
                    if (selfContained && (assemblyStyle & SqlAssemblyInstaller.PermStyle.SAFE) != SqlAssemblyInstaller.PermStyle.SAFE)
                    {
                        Console.WriteLine(MsSqlUtils.Resources.CmdlineHelp_selfcontained_unsafe);
                        return ERROR_CODE_OK; // GBDOTNET-165
                    }
                    dbInstaller.InstallCommonFiles(assemblyStyle, arguments_for_assembly, useCLRv4, selfContained, trusted_assembly);
                    retVal = ERROR_CODE_OK;
                    bActionDone = true;

                }

                if (arg.ExistArgument(new string[] { "uninstallall", "uia" }))
                {
                    dbInstaller.UninstallCommonFiles(assemblyStyle, drop_stored_procs, useCLRv4, trusted_assembly);

                    retVal = 0;
                    bActionDone = true;

                }

                // Each operand is dropped on its own. A failure is printed, sets retVal to 1, and
                // moves on to the next name.
                if (arg.ExistArgument(new string[] { "uninstall", "ui" }))
                {
                    foreach (string s in arg.GetArguments(new string[] { "uninstall", "ui" }))
                    {
                        try
                        {
                            dbInstaller.Drop(s, drop_stored_procs, trusted_assembly);
                            retVal = 0;
                            bActionDone = true;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                            retVal = 1;
                        }

                    }
                }

                // The install modifier is the permission type and defaults to "SAFE". Each
                // assembly is first dropped by its file name without extension, so C:\x\Foo.dll
                // drops "Foo", and is then added again.
                if (arg.ExistArgument(new string[] { "install", "i" }))
                {
                
                    string[] assemblies = arg.GetArguments(new string[] { "install", "i" });
                    string install_assembly_type = arg.GetModifier(new string[] { "install", "i" });
                    bool fromGAC = arg.ExistArgument(new string[] { "fromgac" });

                    if (assemblies == null)
                    {
                        Console.WriteLine(MsSqlUtils.Resources.CmdLineHelp_MissingAssemblyError);
                        return ERROR_CODE_OK; // GBDOTNET-165
                    }
                    if (selfContained && (assemblyStyle & SqlAssemblyInstaller.PermStyle.SAFE) != SqlAssemblyInstaller.PermStyle.SAFE)
                    {
                        Console.WriteLine(MsSqlUtils.Resources.CmdlineHelp_selfcontained_unsafe);
                        return ERROR_CODE_OK; // GBDOTNET-165
                    }
                    if (string.IsNullOrEmpty(install_assembly_type))
                    {
                        install_assembly_type = "SAFE";
                    }
                    foreach (string assembly in assemblies)
                    {
                        try
                        {
                            try
                            {
                                string name = Path.GetFileNameWithoutExtension(new FileInfo(assembly).FullName);
                                bool ret_val = dbInstaller.Drop(name, drop_stored_procs, trusted_assembly);
                                // Drop returning false ends the whole run with -1. Drop throwing
                                // is only printed, and the add still goes ahead.
                                if (!ret_val)
                                    return -1;
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                                Console.WriteLine(e.StackTrace);
                                retVal = 2;
                            }
                            dbInstaller.AddAssembly(assembly, assembly, install_assembly_type, fromGAC,  arguments_for_assembly, selfContained, trusted_assembly);

                            // A successful add overwrites the 2 left by a failed drop.
                            retVal = ERROR_CODE_OK; // GBDOTNET-165
                            bActionDone = true;
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                            Console.WriteLine(e.StackTrace);
                            retVal = 3;
                        }
                    }
                }
				
                // The "brief" modifier, compared with case, prints only the assembly names.
                // Otherwise the listassemblies SQL resource runs with all message colours forced
                // to white, and they stay white for later groups.
                if (arg.ExistArgument(new string[] { "listassemblies", "la" }))
                {
                    Console.WriteLine( "Database Version : {0}", dbInstaller.Productversion);
                    Console.WriteLine( "Database Edition : {0}", dbInstaller.Edition);
                    Console.WriteLine( "Product Level    : {0}", dbInstaller.Productlevel);
                    Console.WriteLine( "CLR Version Used : {0}\n", dbInstaller.BuildClrVersion);
 
                
                    if (string.Compare(arg.GetModifier(new string[] { "listassemblies", "la" }), "brief") == 0)
                    {
                        
                        foreach (string a in dbInstaller.GetAssemblies())
                        {
                            System.Console.WriteLine(a);
                        }
                    }
                    else
                    {

                        dbInstaller.Messages.InfoColour = ConsoleColor.White;
                        dbInstaller.Messages.WarningColour =  ConsoleColor.White;
                        dbInstaller.Messages.ErrorColour =  ConsoleColor.White;
  
                        dbInstaller.ExecCommand(MsSqlUtils.Resources.listassemblies, false);
                    }
                    retVal = 0;
                    bActionDone = true;
                }
               
                if (arg.ExistArgument(new string[] { "droplogin", "dl" }))
                {
                    string [] logins =  arg.GetArguments(new string[] {"droplogin", "dl"});
                    if (logins.Length != 0)
                    {
                        foreach(String s in logins)
                            dbInstaller.DropLogin(s);
                    }
                    retVal = 0;
                    bActionDone = true;
                }

                // Each operand that names an existing file is run as SQL, and any other operand
                // prints a not-found message. An "xml" modifier, compared without case, turns on
                // XML conversion. PipeFile is set even when it is null.
                if (arg.ExistArgument(new string[] { "exec" }))
                {
                    List<string> files_or_CRs = new List<string>();
                    files_or_CRs.AddRange (arg.GetArguments(new string[]{ "exec"}));
                    string xmlConvert = arg.GetModifier(new string[] { "exec" });
                    string pipeFileName = arg.GetModifier(new string[] { "pipefile", "pf" });

                    
                    if (files_or_CRs.Count != 0)
                    {
                        bool convertXMLToANSI = xmlConvert != null && string.Compare(xmlConvert, "xml", true) == 0;
                        dbInstaller.PipeFile = pipeFileName; // Could be null if no -pipefile
                        
                        foreach (string file_or_CR in files_or_CRs)
                        {
                            FileInfo sqlFile = new FileInfo(file_or_CR);

                            if (sqlFile.Exists)
                                dbInstaller.ExecCommand(sqlFile, convertXMLToANSI);
                            else
                                Console.WriteLine(MsSqlUtils.Resources.CmdLineHelp_NotFoundError, file_or_CR);
                        }
                    }
                    retVal = 0;
                    bActionDone = true;
                }

                if (arg.ExistArgument(new string[] { "check" }))
                {
                    string[] assemblies = arg.GetArguments(new string[] { "check" });
                    string assemblyLevelS = arg.GetModifier(new string[] { "check" });
                   
                    bool fromGAC = arg.ExistArgument(new string[] { "fromgac" });
                    bool vsIde = arg.ExistArgument(new string[] { "vside" });
                    // If no 'assembly level' given, test against all
                    if ( String.IsNullOrEmpty(assemblyLevelS))
                    {
                        AssemblyLevel[] levels = { AssemblyLevel.Safe, AssemblyLevel.External, AssemblyLevel.Unsafe};
                        foreach (string assembly in assemblies)
                        {
                            Console.WriteLine("Check: {0} -> ", assembly);

                            ArrayList errors;
                            ArrayList warnings;
                            int count = 0;
                            foreach(AssemblyLevel aLevel in levels)
                            {
                                Console.Write(" {1} == {0}",        ValidateAssembly(assembly, aLevel, out errors , out warnings, vsIde)
                                    ? "OK" : "Failed", aLevel);
                                if (count++ < 2)
                                    Console.Write(", ");
                            }
                            Console.WriteLine();
                        }
                    }
                    else
                    {
                        // "safe" and "unsafe" must match exactly, ignoring case. Any value
                        // starting with "external", such as "external_access", selects External.
                        // Any other value prints a message and returns 0, ending the run.
                        AssemblyLevel aLevel = AssemblyLevel.Safe;

                        if (string.Compare(assemblyLevelS, "safe", true) == 0)
                            aLevel = AssemblyLevel.Safe;
                        else if (string.Compare(assemblyLevelS, "unsafe", true) == 0)
                            aLevel = AssemblyLevel.Unsafe;
                        else if (assemblyLevelS.StartsWith("external", true, System.Globalization.CultureInfo.CurrentCulture))
                            aLevel = AssemblyLevel.External;
                        else
                        {
                            Console.WriteLine(MsSqlUtils.Resources.CmdLineHelp_UnknownModifierForCheck, assemblyLevelS);
                            return 0;
                        }


                        if (assemblies != null)
                        {

                            foreach (string assembly in assemblies)
                            {
                                ArrayList errors;
                                ArrayList warnings;

                                // vside mode writes each problem as "assembly:Error:text" or
                                // "assembly:Warning:text". retVal becomes 1 when the assembly has
                                // errors, so the last assembly checked decides the result.
                                if (vsIde)
                                {
                                    Console.WriteLine("{1} -> {0}", ValidateAssembly(assembly, aLevel, out errors, out warnings, vsIde)
                                        ? "OK" : "Failed", assembly, aLevel);
                                    foreach (string err in errors)
                                    {
                                        Console.WriteLine("{0}:Error:{1}", assembly, err);
                                    }
                                    foreach (string warning in warnings)
                                    {
                                        Console.WriteLine("{0}:Warning:{1}", assembly, warning);
                                    }
                                    retVal = 0;
                                    if (errors.Count != 0)
                                        retVal = 1;
                                }
                                else
                                {
                                    Console.WriteLine("{1} -> {0}", ValidateAssembly(assembly, aLevel, out errors, out warnings, vsIde)
                                    ? "OK" : "Failed", assembly, aLevel);

                                    foreach (string err in errors)
                                    {
                                        Console.WriteLine("  E:" + err);
                                    }

                                    foreach (string warning in warnings)
                                    {
                                        Console.WriteLine("  W:" + warning);
                                    }
                                }
                            }
                        }
                    }
                    bActionDone = true;
                }

                // Each operand is split at its first '=', so "A=b=c" gives the key A and the value
                // b=c. Operands without '=' are skipped.
                if (arg.ExistArgument(new string[]{"addenv"}))
                {
                   
                    foreach (string e1 in arg.GetArguments(new string[] { "addenv" }) )
                    {
                        int n = e1.IndexOf('=');

                        if (n != -1)
                        {
                            string key = e1.Substring(0, n);
                            string val = e1.Substring(n + 1);

                             dbInstaller.AddEnv(key, val);
                             bActionDone = true;
                        }
                    }
                    bActionDone = true;
                }

                if (arg.ExistArgument (new string[] { "listenv", "le"}))
                {
                    // The modifier is passed as the table name and may be null.
                    string tableName = arg.GetModifier(new string[] { "listenv", "le" });
                    foreach(string x in dbInstaller.GetEnvironment(tableName))
                       System.Console.WriteLine (x);
                    bActionDone = true;
                }

                // NoPostInstallScript is set on the shared installer and stays set for later
                // groups. Hashes are added only when trustedassembly is on, but the action reports
                // success either way. The droptahash block below follows the same rules.
                if (arg.ExistArgument(new string[] { "addtahash", "ata" }))
                {
                    string[] filenames = arg.GetArguments(new string[] { "addtahash", "ata" });

                    bool fromGAC = arg.ExistArgument(new string[] { "fromgac" });
                    dbInstaller.NoPostInstallScript = true;

                    if (filenames == null)
                    {
                        Console.WriteLine(MsSqlUtils.Resources.CmdLineHelp_MissingAssemblyError);
                        return ERROR_CODE_OK; // GBDOTNET-165
                    }
                    if (trusted_assembly)
                    {
                        foreach (string filename in filenames)
                        {
                            dbInstaller.AddTrustedAssemblyHash(filename, fromGAC);
                        }
                    }

                    bActionDone = true;
                    retVal = ERROR_CODE_OK; // GBDOTNET-165
                }


                if (arg.ExistArgument(new string[] { "droptahash", "dta" }))
                {
                    string[] filenames = arg.GetArguments(new string[] { "droptahash", "dta" });

                    bool fromGAC = arg.ExistArgument(new string[] { "fromgac" });
                    dbInstaller.NoPostInstallScript = true;

                    if (filenames == null)
                    {
                        Console.WriteLine(MsSqlUtils.Resources.CmdLineHelp_MissingAssemblyError);
                        return ERROR_CODE_OK; // GBDOTNET-165
                    }
                    if (trusted_assembly)
                    {
                        foreach (string filename in filenames)
                        {
                            dbInstaller.DropTrustedAssemblyHash(filename, fromGAC);
                        }
                    }


                    bActionDone = true;
                    retVal = ERROR_CODE_OK; // GBDOTNET-165
                }

                // Console output and error output are discarded for the rest of the process before
                // the modal dialog opens. A result of DialogResult.OK is the only one that sets
                // retVal.
                if (arg.ExistArgument(new string[] { "gui", "g" }))
                {
                    Console.SetOut(TextWriter.Null);
                    Console.SetError(TextWriter.Null);
     
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    dlg = new BuildTasks.SQLInstallerDialog();
                    if (dlg.ShowDialog() == DialogResult.OK)
                        retVal = ERROR_CODE_OK; // Showing GUI will not return something code OK but that's fine.

                    bActionDone = true;
                }


                // A group with no recognised action prints the usage text and counts as success.
                if (!bActionDone)
                {
                    ShowCommandLine();
                    retVal = ERROR_CODE_OK; // GBDOTNET-165
                }

            }
            // Early returns inside the loop skip this call.
            if ( dbInstaller != null)
                 dbInstaller.LastClose();

            return retVal;
        }
/// <summary>
/// Flexi Enum parser
/// </summary>
/// <param name="color"> predefined string with colour.</param>
/// <returns></returns>
        private static ConsoleColor flexiEnumColourParse (string color)
        {
            // Names are compared without regard to case, so "darkred" returns DarkRed. A null or
            // unknown name returns White without any message.
            foreach (String s in Enum.GetNames(typeof(ConsoleColor)))
            {
                if (string.Compare(s, color, true) == 0)
                {
                    return (ConsoleColor)Enum.Parse (typeof(ConsoleColor), s);
                }
            }
	
            return ConsoleColor.White; // Default value is handled silently
        }
       
        /// <summary>
        /// Lists config and action entries through the ToString of ConfigArgument, skipping entries
        /// with no description.
        /// </summary>
        private static void ShowCommandLine()
        {
            System.Console.WriteLine("Usage : " + AppDomain.CurrentDomain.FriendlyName);
            Console.WriteLine();
            System.Console.WriteLine("ConfigAction: ");
            foreach (ConfigArgument ca in configArguments)
            {
                if (ca.Description != null && ca.Description.Length != 0)
                    System.Console.WriteLine(string.Format(" {0}", ca));
            }

            Console.WriteLine();
            System.Console.WriteLine("Actions: ");
            foreach (ConfigArgument ca in actionArguments)
            {
                if (ca.Description != null && ca.Description.Length != 0)
                    System.Console.WriteLine(string.Format(" {0}", ca));
            }

        }

        /// <summary>
        /// For Safe and External, the assembly must first pass IsVerifable. If it fails, the method
        /// returns false with empty lists and drops the verifier's message. Unsafe skips that step.
        /// Check then fills the lists, and only errors, not warnings, make the result false.
        /// </summary>
        private static bool ValidateAssembly (String assembly, AssemblyLevel level, out ArrayList errorList, out ArrayList warningsList, bool vsIde)
        {
            string message;
            errorList    = new ArrayList();
            warningsList = new ArrayList();

            AssemblyValidator avalidator = new AssemblyValidator(assembly);

            if (level != AssemblyLevel.Unsafe)
            if (!avalidator.IsVerifable(assembly, out message))
                return false;

            //photon check as per gBDOTNEt-472
            avalidator.Check(level, vsIde, true, errorList, warningsList);

            if (errorList.Count != 0)
                return false;

            return true;
        }

        /**
         *  For extra information, not really used    as yet
         */
        private static bool IsAssemblyDebugBuild(Assembly assemb)
        {
            // Returns IsJITTrackingEnabled from the first DebuggableAttribute found. It returns
            // false when there is none, or after printing the message if reading the attributes
            // throws.
            try
            {
                foreach (object attribute in assemb.GetCustomAttributes(false))
                {
                    DebuggableAttribute debugAttribute =
                        attribute as DebuggableAttribute;
                        
                    if (debugAttribute != null)
                    {
                        return debugAttribute.IsJITTrackingEnabled;
                    }
                 }
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception in IsAssemblyDebugBuild({0}, is {1}", assemb.FullName, e.Message);
            }
 
            return false;
        }

    }
}
