/*
 * Defines the integer codes the connector works with, as enums nested in one holder class:
 * operations, document kinds, message kinds, parameters and process exit codes. Values are fixed
 * explicitly, so reordering members does not change the numbers callers store or return.
 */
namespace FenvoTia.Enums
{
    internal class ConnectorEnum
    {
        public enum OperationEnum
        {
            LoadSerial1 = 1
        }

        public enum DocumentTypeEnum
        {
            None = 0,
            UBL = 1,
            XML = 2,
            PDF = 3,
            JSON = 4
        }

        /// <summary>
        /// These are process exit codes. ModExportarPlano reads them with GetHashCode, which gives
        /// the number itself for these int-backed values, and passes them through HandleError to
        /// Environment.Exit. GetPlaneNameError (25) marks a failed layout record and
        /// LoadDocumentException (26) a failed export.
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
            LoadDocumentException = 26,
            LoadExcelError = 27,
            FileOpenError = 28,
            LoadWorkBookError = 29,
            NewSheetError = 30,
            OpenTxtInExcelError = 31,
            SaveAsBookPDFError = 32,
            SaveAsBookPDF2Error = 33,
            SaveAsError = 34,
            CloseExcelError = 35,
            CloseAndQuitExcelError = 36,
            CleanUpError = 37,
            AddAndCreateSheetError = 38,
            AddAndCreateSheetLoadWorkBookError = 39,
            AddAndCreateSheetNameSheetError = 40,
            AddAndCreateSheetOpenTxtInExcelError = 41,
            AddAndCreateSheetAutoFitError = 42,
            CreateHelpFilesError = 43,
            SelectSheetError = 44,
            PrintAreaError = 45,
            GenerarGraficosError = 46,
            GenerarGraficosGraphCreateError = 47,
            GenerarGraficosGraphSeriesError = 48,
            GenerarGraficosGraphShowError = 49,
            UnknownError = 50
        }

        /// <summary>
        /// Debug is the kind passed with every ShowMsg call in ModExportarPlano.
        /// </summary>
        public enum MessageType
        {
            Confirmation = 0,
            Warning = 1,
            Error = 2,
            Debug = 3,
            File = 4,
            Mandatory = 5
        }

        public enum ParameterEnum
        {
            Pais = 0,
            ArchEnt = 1,
            ArchXML = 2,
            ArchSal = 3
        }
    }
}
