/*
 * Shared compile-time constants: feature acronyms, folder fragments, file extensions and names,
 * registry key paths, a connection string, an integer flag value and help topic IDs. Being const,
 * their values are copied into every referencing assembly at build time, so a changed value needs
 * those assemblies rebuilt. REX_REGISTRY and REX_ACCEPTED together define the flag read and
 * written by ApplicationAssessmentSecurity.
 */
namespace ValvoZa
{
    public class GarraZoCommon
    {
        /// <summary>
        /// Short codes kept as plain strings with no behaviour attached.
        /// </summary>
        public const string ACRONYM_CONNECTION_MANAGER = "CONMAN";
        public const string ACRONYM_SCHEMA_CAPTURE = "SCHEMCAP";
        public const string ACRONYM_TARGET_LIST_MANAGER = "TLMAN";
        public const string ACRONYM_SCHEMA_MIGRATION = "SCHEMMIG";
        public const string ACRONYM_DATA_TRANSFER = "DATTRANS";
        public const string ACRONYM_DATA_COMPARE = "DATCOMP";
        public const string ACRONYM_MANAGE_PACKAGES_PLANS = "BINDTASKS";
        public const string ACRONYM_OPTIONS = "OPT";
        public const string ACRONYM_APPLICATION_ASSESSMENT = "APPLICAS";
  
        /// <summary>
        /// Each fragment starts and ends with a backslash, so it goes between a root without a
        /// trailing separator and a file name. For example, C:\Data + SCHEMAS_PATH + x gives
        /// C:\Data\Schemas\x.
        /// </summary>
        public const string CONNECTIONS_PATH = "\\Connections\\";
        /// <summary>
        /// Same value as CONNECTIONS_PATH, so both constants resolve to one folder.
        /// </summary>
        public const string AZURE_CONNECTIONS_PATH = "\\Connections\\";
        public const string PDS_PATH = "\\PDS\\";
        public const string SCHEMAS_PATH = "\\Schemas\\";
        public const string TARGET_LISTS_PATH = "\\TargetLists\\";
        public const string DDL_TASKS_PATH = "\\DDLTasks\\";
        public const string DATA_TASKS_PATH = "\\DataTasks\\";
        public const string COMPARE_TASKS_PATH = "\\CompareTasks\\";
        public const string BIND_TASKS_PATH = "\\BindTasks\\";        
        public const string APP_ASSESS_PATH = "\\ApplicationAssessments\\";               

        /// <summary>
        /// These extensions include the leading dot and can be appended directly to a base name.
        /// </summary>
        public const string TARGET_LIST_FILE_EXTENSION = ".hcolst";
        public const string SCHEMA_MIG_SCRIPT_FILE_EXTENSION = ".hcoscr";
        public const string DB_SCHEMA_FILE_EXTENSION = ".hcodbs";

        public const string DATA_TRANSFER_FILE_EXTENSION = ".hcodtt";
        public const string DATA_COMPARE_FILE_EXTENSION = ".hcocpt";

        /// <summary>
        /// A relative fragment with no leading backslash and a trailing one, meant to be appended
        /// to a folder path that already ends in a separator.
        /// </summary>
        public const string BIN_ANYCPU_SEE_PATH = "binANYCPU\\SEE\\";

        /// <summary>
        /// Unlike the folder fragments above, this fragment has a leading backslash and no trailing
        /// one, so it is appended to a base folder and needs a separator before anything added
        /// after it.
        /// </summary>
        public const string QUABEVEX_HCOSS_PATH = "\\QuabeVex\\HCOSS";
        public const string NETEXPRESS_6_PATH = "\\QuabeVex\\Enterprise Developer";
        /// <summary>
        /// Resolves to "\QuabeVex\Enterprise Developer\hcoss", the same fragment that
        /// DBRMFileMigration builds inline for its source folder.
        /// </summary>
        public const string HCOSS_PATH = NETEXPRESS_6_PATH + "\\hcoss";

        /// <summary>
        /// A path relative to a registry hive, which ApplicationAssessmentSecurity opens under the
        /// current user. It is a subkey of INSTALL_REGISTRY, and the verbatim strings keep single
        /// backslashes.
        /// </summary>
        public const string REX_REGISTRY = @"Software\QuabeVex\Visual COBOL\9.0\GarraZoUI.Connect";
        public const string INSTALL_REGISTRY = @"Software\QuabeVex\Visual COBOL\9.0";

        /// <summary>
        /// An ADO.NET connection string that signs in with the Windows identity of the running
        /// process.
        /// </summary>
        public const string LOCAL_CONNECTION_STRING = "Data Source=localhost;Integrated Security=True";
        public const string DEFAULT_TEST_DB = "HCO$$$SQL";

        /// <summary>
        /// Bare file names with no folder, to be combined with a directory by the caller.
        /// </summary>
        public const string DATA_MAPPINGS_FILE = "DataMappings.hcomap";
        public const string DATA_MAPPINGS_DEFAULT_BACKUP_FILE = "DataMappingsBackup.hcomap";
        /// <summary>
        /// Same text as the folder name that DBRMFileMigration builds inline.
        /// </summary>
        public const string DBRMDataSets = "DBRMDataSets";
        /// <summary>
        /// Has no leading dot, unlike the extensions above. DBRMFileMigration prepends "*." itself
        /// when it searches with this value.
        /// </summary>
        public const string DBRMLIBExtension = "hcodbrm";
        public const string DBRMDefaultLibrary = "DBRMLIB";

        public const string DIALECT_MAPPINGS_FILE = "DialectMappings.hcomap";
        public const string DILAECT_MAPPINGS_BACKUP_FILE = "DialectMappingsBackup.hcomap";

        /// <summary>
        /// Each tail starts with a backslash, so it is appended to a base folder that has no
        /// trailing separator. The four variants differ only by bitness and the v2 or v4 suffix in
        /// the file name.
        /// </summary>
        public const string USERCONFIGTAIL32_V2 = "\\QuabeVex\\UserConnections32_v2.config";
        public const string USERCONFIGTAIL32_V4 = "\\QuabeVex\\UserConnections32_v4.config";
        public const string USERCONFIGTAIL64_V2 = "\\QuabeVex\\UserConnections64_v2.config";
        public const string USERCONFIGTAIL64_V4 = "\\QuabeVex\\UserConnections64_v4.config";
        public const string USERCONFIGTEMPLATETAIL = "\\QuabeVex\\conntemplate.config";
        public const string AZURECONFIGTAIL = "\\QuabeVex\\AzureConnections.config";
        public const string AZURECONFIGTEMPLATETAIL = "\\QuabeVex\\azureconntemplate.config";

        /// <summary>
        /// Bare file names sharing the .hcocon extension.
        /// </summary>
        public const string DSN_TRACKING_FILE = "ConnectionTracking.hcocon";
        public const string DSN_USER_TRACKING_FILE = "UserConnectionTracking.hcocon";
        public const string DSN_AZURE_TRACKING_FILE = "AzureConnectionTracking.hcocon";
        public const string DSN_USER_SETTINGS_FILE = "UserSettings.hcocon";
        public const string SQLCODE_REMAPPING_FILE = "mfhcocds.txt";

        /// <summary>
        /// GetFlag treats only exactly this number as set, ClearFlag writes 0, and any other stored
        /// integer reads as not set.
        /// </summary>
        public const int REX_ACCEPTED = 963;

        /// <summary>
        /// Help IDs are plain strings, and several constants share ALL_LOG_FILES_TAB, so different
        /// screens can point at one topic.
        /// </summary>
        public const string GENERAL_HCOSS_HELP_ID = "GENERAL_HCOSS";

        public const string MANAGECONNUI_CONNECTION_LIST_HELP_ID = "MC_CONNECTION_LIST_TAB";
        public const string MANAGECONNUI_DB2_CONNECTION_HELP_ID = "MC_DB2_CONNECTION_TAB";
        public const string MANAGECONNUI_SQL_CONNECTION_HELP_ID = "MC_SQL_SERVER_CONNECTION_TAB";
        public const string MANAGECONNUI_EXPORT_HELP_ID = "MC_EXPORT_TAB";
        public const string MANAGECONNUI_IMPORT_HELP_ID = "MC_IMPORT_TAB";
        public const string MANAGECONNUI_LOGFILES_HELP_ID = "ALL_LOG_FILES_TAB";

        public const string SCHEMAEXTRACTUI_SCHEMA_EXTRACT_HELP_ID = "XS_SCHEMA_EXTRACT_TAB";
        public const string SCHEMAEXTRACTUI_RESULTS_HELP_ID = "XS_RESULTS_TAB";
        public const string SCHEMAEXTRACTUI_LOGFILES_HELP_ID = "ALL_LOG_FILES_TAB";

        public const string ASSESSDATAMGIUI_DATA_ASSESS_TASK_HELP_ID = "ADM_DATA_ASSESSMENT_TASKS_TAB";
        public const string ASSESSDATAMIG_RESULTS_HELP_ID = "ADM_RESULTS_TAB";

        public const string OBJLISTMGR_TRANSER_LIST_HELP_ID = "DL_TRANSFER_LISTS_TAB";
        public const string OBJLISTMGR_LOGFILES_HELP_ID = "ALL_LOG_FILES_TAB";

        public const string SCHEMATOOLUI_SCRIPTS_HELP_ID = "GDDL_DDL_TASKS_TAB";
        public const string SCHEMATOOLUI_DDL_CUSTOMIZE_HELP_ID = "GDDL_CUSTOMIZE_DDL_TAB";
        public const string SCHEMATOOLUI_SCHEMAS_HELP_ID = "GDDL_SCHEMA_MAPPINGS_TAB";
        public const string SCHEMATOOLUI_RESULTS_HELP_ID = "GDDL_RESULTS_TAB";
        public const string SCHEMATOOLUI_LOGFILES_HELP_ID = "ALL_LOG_FILES_TAB";

        public const string TRANSDATAUI_TRANS_DATA_TASK_HELP_ID = "TD_TRANSFER_DATA_TASKS_TAB";
        public const string TRANSDATAUI_CUSTOMIZE_HELP_ID = "TD_CUSTOMIZE_TRANSFER_DATA_TAB";
        public const string TRANSDATAUI_RESULTS_HELP_ID = "TD_RESULTS_TAB";

        public const string COMPAREDATAUI_COMPARE_DATA_TASK_HELP_ID = "CD_COMPARE_DATA_TASKS_TAB";
        public const string COMPAREDATAUI_CUSTOMIZE_HELP_ID = "CD_CUSTOMIZE_COMPARE_DATA_TAB";
        public const string COMPAREDATAUI_RESULTS_HELP_ID = "CD_RESULTS_TAB";

        public const string APPASSESSUI_ASSES_TASK_HELP_ID = "AAM_ASSESSMENT_TASKS_TAB";
        public const string APPASSESSUI_RESULTS_ID = "AAM_RESULTS_TAB";
        public const string APPASSESSUI_SOURCE_CODE_HELP_ID = "AAM_SOURCE_CODE_TAB";
        public const string APPASSESSUI_SQL_CONVERSION_HELP_ID = "AAM_SQL_CONVERSION_TAB";
        public const string APPASSESSUI_DATA_ANALYIS_HELP_ID = "AAM_DATA_ANALYSIS_TAB";
        public const string APPASSESSUI_LOGFILES_HELP_ID = "ALL_LOG_FILES_TAB";

        public const string MANPACKPLANSUI_BIND_SCRIPTS_HELP_ID = "MPP_BIND_SCRIPTS_TAB";
        public const string MANPACKPLANSUI_BIND_PACKAGES_HELP_ID = "MPP_BIND_PACKAGES_TAB";
        public const string MANPACKPLANSUI_BIND_PLANS_HELP_ID = "MPP_BIND_PLANS_TAB";
        public const string MANPACKPLANSUI_FREE_PACKAGES_HELP_ID = "MPP_FREE_PACKAGES_TAB";
        public const string MANPACKPLANSUI_FREE_PLANS_HELP_ID = "MPP_FREE_PLANS_TAB";
        public const string MANPACKPLANSUI_RESULTS_HELP_ID = "MPP_RESULTS_TAB";
        public const string MANPACKPLANSUI_LOGFILES_HELP_ID = "ALL_LOG_FILES_TAB";

        public const string SPDGENUI_GENERATESPD_HELP_ID = "GSPD_GENERATE_SPD_FILE_TAB";

        /// <summary>
        /// These four IDs share the CO_ prefix, unlike the screen-specific prefixes above.
        /// </summary>
        public const string DATAMAPPERUI_DATA_MAPPINGS_HELP_ID = "CO_CTM_DATA_MAPPINGS_TAB";
        public const string DIALECTMAPPERUI_NAME_MAPPINGS_HELP_ID = "CO_CSNM_SQL_NAME_TAB";
        public const string SQLCODEREMAPUI_REMAP_HELP_ID = "CO_CSCM_SQLCODE_MAPPINGS_TAB";
        public const string SQLCODEREMAPUI_PUBLISH_HELP_ID = "CO_CSCM_DEPLOY_EXTRACT_TAB";

    }
}
