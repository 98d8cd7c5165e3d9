/*
 * Declares, as enums nested in one class, a set of process exit codes, one operation selector,
 * message categories, document formats and parameter names; it holds no state or logic, so callers
 * refer to each as ConnectorEnum.Name.
 */
namespace TorleRio.Enums
{
    class ConnectorEnum
    {
        /// <summary>
        /// Values are explicit and contiguous from 0 (success) to 52, and UnknownError sits at 49
        /// rather than last, so a new code should take 53; renumbering changes any raw integer
        /// compared or returned.
        /// </summary>
        public enum ExitCodeEnum : int
        {
            OK = 0,
            NoEnoughParameters = 1,
            AccessNotAllowed = 2,
            ConnectionFailed = 3,
            FormatHeadError = 4,
            FormatRowError = 5,
            DeleteRowError = 6,
            DefineStyleError = 7,
            SubtotalsError = 8,
            AutoFitError = 9,
            AddCommentError = 10,
            FormatColumnError = 11,
            GetLetterColumnError = 12,
            DisplayScrollError = 13,
            NameSheetError = 14,
            MaximizedMinimizedWindowsError = 15,
            RowColorError = 16,
            RowFontError = 17,
            InsertRowError = 18,
            CellValueError = 19,
            TitlePositionError = 20,
            FileQFilesError = 21,
            RemoveSpecialCharactersError = 22,
            FileExistsError = 23,
            GetSymbolSeparatorError = 24,
            GetPlaneNameError = 25,
            LoadExcelError = 26,
            FileOpenError = 27,
            LoadWorkBookError = 28,
            NewSheetError = 29,
            OpenTxtInExcelError = 30,
            SaveAsBookPDFError = 31,
            SaveAsBookPDF2Error = 32,
            SaveAsError = 33,
            CloseExcelError = 34,
            CloseAndQuitExcelError = 35,
            CleanUpError = 36,
            AddAndCreateSheetError = 37,
            AddAndCreateSheetLoadWorkBookError = 38,
            AddAndCreateSheetNameSheetError = 39,
            AddAndCreateSheetOpenTxtInExcelError = 40,
            AddAndCreateSheetAutoFitError = 41,
            CreateHelpFilesError = 42,
            SelectSheetError = 43,
            PrintAreaError = 44,
            GenerarGraficosError = 45,
            GenerarGraficosGraphCreateError = 46,
            GenerarGraficosGraphSeriesError = 47,
            GenerarGraficosGraphShowError = 48,
            UnknownError = 49,
            AddAndCreateSheetAdicionalAutoFitError = 50,
            LoadSheetAdicionalesAutoFitError = 51,
            RutaFensatixError = 52
        }

        public enum OperationEnum : int
        {
            /// <summary>
            /// No member has value 0, so default(OperationEnum) matches no named operation.
            /// </summary>
            LoadSerial1 = 1
        }

        /// <summary>
        /// Implicit values run 0 to 4 in order, so Confirmation is the default and inserting a
        /// member shifts every later value.
        /// </summary>
        public enum MessageType
        {
            Confirmation,
            Warning,
            Error,
            Debug,
            Mandatory
        }

        public enum DocumentTypeEnum
        {
            /// <summary>
            /// None takes value 0 and is therefore the default of an unset field.
            /// </summary>
            None,
            UBL,
            XML,
            PDF,
            JSON
        }
        /// <summary>
        /// Implicit values 0 to 4 follow declaration order, so reordering changes the integer each
        /// name maps to.
        /// </summary>
        public enum ParameterEnum
        {
            TipoOperacion,
            FileConsulta,
            FileRespPath,
            CierraExcel,
            ParameEjecu
        }
    }
}
