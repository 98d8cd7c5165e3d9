/*
 * Groups the enumerations the program shares as nested types of one class, which callers import
 * with a static using. MessageType decides whether Utils.ShowMsg opens a message box. ExitCodeEnum
 * supplies the numbers that Program passes to Environment.Exit.
 */
namespace ValInternet.Enums
{
    class ConnectorEnum
    {
        /// <summary>
        /// Utils.ShowMsg shows Debug only when ShowDebugMessages is true and shows Error and
        /// Mandatory every time. It shows Confirmation and Warning only when ShowAllMessages is
        /// true, and Mandatory also takes the caller's title as its whole caption.
        /// </summary>
        public enum MessageType
        {
            Confirmation = 0,
            Warning = 1,
            Error = 2,
            Debug = 3,
            Mandatory = 4 // Mensajes que deberan accionar al usuario
        }


        public enum ParameterEnum
        {
            TipoOperacion = 0
        }



        /// <summary>
        /// The values are explicit because they leave the process as exit codes. Program maps a
        /// verified connection to OK (0) and every failure, including an exception, to
        /// ConnectionFailed (3), so renumbering either changes what callers of the executable see.
        /// </summary>
        public enum ExitCodeEnum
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
        }
        public enum DocumentTypeEnum
        {
            /// <summary>
            /// None is 0, which is also the value an unassigned DocumentTypeEnum field holds.
            /// </summary>
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4
        }
        public enum OperationEnum
        {
            LoadSerial1 = 1
        }
    }
}
