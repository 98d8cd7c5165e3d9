namespace QuabeVex.COBOL.Runtime.MsSqlUtils {
    /// <summary>
    ///   Strings of MSSqlTool: the command-line help, the messages and the SQL templates.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("QuabeVex.COBOL.Runtime.MsSqlUtils.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string banner {
            get { return ResourceManager.GetString("banner", Culture); }
        }

        internal static string CmdlineHelp_UseSQLExpress {
            get { return ResourceManager.GetString("CmdlineHelp_UseSQLExpress", Culture); }
        }

        internal static string CmdlineHelp_TurnOnVerboseMessages {
            get { return ResourceManager.GetString("CmdlineHelp_TurnOnVerboseMessages", Culture); }
        }

        internal static string CmdlineHelp_TurnOffVerboseMessages {
            get { return ResourceManager.GetString("CmdlineHelp_TurnOffVerboseMessages", Culture); }
        }

        internal static string CmdlineHelp_DisplayNoMessages {
            get { return ResourceManager.GetString("CmdlineHelp_DisplayNoMessages", Culture); }
        }

        internal static string CmdlineHelp_ResourceFromGAC {
            get { return ResourceManager.GetString("CmdlineHelp_ResourceFromGAC", Culture); }
        }

        internal static string CmdlineHelp_NoExec {
            get { return ResourceManager.GetString("CmdlineHelp_NoExec", Culture); }
        }

        internal static string CmdlineHelp_DropStoredProcs {
            get { return ResourceManager.GetString("CmdlineHelp_DropStoredProcs", Culture); }
        }

        internal static string CmdLineHelp_SaveSQLCommands {
            get { return ResourceManager.GetString("CmdLineHelp_SaveSQLCommands", Culture); }
        }

        internal static string CmdLineHelp_IncludeFileHandler {
            get { return ResourceManager.GetString("CmdLineHelp_IncludeFileHandler", Culture); }
        }

        internal static string CmdLineHelp_IncludeADONetSQLCLRRuntime {
            get { return ResourceManager.GetString("CmdLineHelp_IncludeADONetSQLCLRRuntime", Culture); }
        }

        internal static string CmdlineHelp_IncludeMessages {
            get { return ResourceManager.GetString("CmdlineHelp_IncludeMessages", Culture); }
        }

        internal static string CmdlineHelp_ListAssemblies {
            get { return ResourceManager.GetString("CmdlineHelp_ListAssemblies", Culture); }
        }

        internal static string CmdlineHelp_RemoveAssembly {
            get { return ResourceManager.GetString("CmdlineHelp_RemoveAssembly", Culture); }
        }

        internal static string CmdlineHelp_RemoveAllAssemblies {
            get { return ResourceManager.GetString("CmdlineHelp_RemoveAllAssemblies", Culture); }
        }

        internal static string CmdlineHelp_DropLogins {
            get { return ResourceManager.GetString("CmdlineHelp_DropLogins", Culture); }
        }

        internal static string CmdlineHelp_StartGUI {
            get { return ResourceManager.GetString("CmdlineHelp_StartGUI", Culture); }
        }

        internal static string CmdlineHelp_IntallOneAssembly {
            get { return ResourceManager.GetString("CmdlineHelp_IntallOneAssembly", Culture); }
        }

        internal static string CmdlineHelp_InstallAll {
            get { return ResourceManager.GetString("CmdlineHelp_InstallAll", Culture); }
        }

        internal static string CmdLineHelp_ListEnv {
            get { return ResourceManager.GetString("CmdLineHelp_ListEnv", Culture); }
        }

        internal static string CmdlineHelp_AddEnv {
            get { return ResourceManager.GetString("CmdlineHelp_AddEnv", Culture); }
        }

        internal static string CmdlineHelp_ExecSQL {
            get { return ResourceManager.GetString("CmdlineHelp_ExecSQL", Culture); }
        }

        internal static string CmdlineHelp_addtrustedassemblyhash {
            get { return ResourceManager.GetString("CmdlineHelp_addtrustedassemblyhash", Culture); }
        }

        internal static string CmdlineHelp_droptrustedassemblyhash {
            get { return ResourceManager.GetString("CmdlineHelp_droptrustedassemblyhash", Culture); }
        }

        internal static string CmdlineHelp_BadPerm {
            get { return ResourceManager.GetString("CmdlineHelp_BadPerm", Culture); }
        }

        internal static string CmdlineHelp_selfcontained_unsafe {
            get { return ResourceManager.GetString("CmdlineHelp_selfcontained_unsafe", Culture); }
        }

        internal static string CmdLineHelp_MissingAssemblyError {
            get { return ResourceManager.GetString("CmdLineHelp_MissingAssemblyError", Culture); }
        }

        internal static string CmdLineHelp_NotFoundError {
            get { return ResourceManager.GetString("CmdLineHelp_NotFoundError", Culture); }
        }

        internal static string CmdLineHelp_UnknownModifierForCheck {
            get { return ResourceManager.GetString("CmdLineHelp_UnknownModifierForCheck", Culture); }
        }

        internal static string CreateRuntimeConfigMessage {
            get { return ResourceManager.GetString("CreateRuntimeConfigMessage", Culture); }
        }

        internal static string InstallRuntime {
            get { return ResourceManager.GetString("InstallRuntime", Culture); }
        }

        internal static string FailedToConnect {
            get { return ResourceManager.GetString("FailedToConnect", Culture); }
        }

        internal static string TestConnectionOK {
            get { return ResourceManager.GetString("TestConnectionOK", Culture); }
        }

        internal static string add {
            get { return ResourceManager.GetString("add", Culture); }
        }

        internal static string addowner {
            get { return ResourceManager.GetString("addowner", Culture); }
        }

        internal static string addasymmkey {
            get { return ResourceManager.GetString("addasymmkey", Culture); }
        }

        internal static string addlogin {
            get { return ResourceManager.GetString("addlogin", Culture); }
        }

        internal static string addserial {
            get { return ResourceManager.GetString("addserial", Culture); }
        }

        internal static string add_trusted_hash {
            get { return ResourceManager.GetString("add_trusted_hash", Culture); }
        }

        internal static string drop_trusted_hash {
            get { return ResourceManager.GetString("drop_trusted_hash", Culture); }
        }

        internal static string addenv {
            get { return ResourceManager.GetString("addenv", Culture); }
        }

        internal static string listenv {
            get { return ResourceManager.GetString("listenv", Culture); }
        }

        internal static string createruntimetable {
            get { return ResourceManager.GetString("createruntimetable", Culture); }
        }

        internal static string listassemblies {
            get { return ResourceManager.GetString("listassemblies", Culture); }
        }

        internal static string drop {
            get { return ResourceManager.GetString("drop", Culture); }
        }

        internal static string dropagg {
            get { return ResourceManager.GetString("dropagg", Culture); }
        }

        internal static string cleanup {
            get { return ResourceManager.GetString("cleanup", Culture); }
        }

        internal static string pre_addinstall {
            get { return ResourceManager.GetString("pre_addinstall", Culture); }
        }

        internal static string post_addinstall {
            get { return ResourceManager.GetString("post_addinstall", Culture); }
        }

        internal static string getdepprocs {
            get { return ResourceManager.GetString("getdepprocs", Culture); }
        }

        internal static string getdepfuncs {
            get { return ResourceManager.GetString("getdepfuncs", Culture); }
        }

        internal static string getdepaggs {
            get { return ResourceManager.GetString("getdepaggs", Culture); }
        }

        internal static string getdeptriggers {
            get { return ResourceManager.GetString("getdeptriggers", Culture); }
        }

        internal static string gettypes {
            get { return ResourceManager.GetString("gettypes", Culture); }
        }

        internal static string getdepassemblies {
            get { return ResourceManager.GetString("getdepassemblies", Culture); }
        }
    }
}
