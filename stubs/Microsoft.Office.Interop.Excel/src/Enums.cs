// Stand-in for Microsoft.Office.Interop.Excel: the enumerations the Excel programs name, with
// Excel's own values.
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Only four formats are listed here. Excel's list is longer, with
    /// xlOpenXMLWorkbookMacroEnabled = 52 among others, so naming a missing one does not compile.
    /// </summary>
    public enum XlFileFormat { xlCSV = 6, xlTextWindows = 20, xlOpenXMLWorkbook = 51, xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlPasteType { xlPasteAll = -4104, xlPasteValues = -4163 }
    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone = -4142, xlPasteSpecialOperationAdd = 2, xlPasteSpecialOperationSubtract = 3, xlPasteSpecialOperationMultiply = 4, xlPasteSpecialOperationDivide = 5 }
    public enum XlCutCopyMode { xlCopy = 1, xlCut = 2 }
    public enum XlWindowState { xlMaximized = -4137, xlMinimized = -4140, xlNormal = -4143 }
    public enum XlCalculation { xlCalculationAutomatic = -4105, xlCalculationManual = -4135, xlCalculationSemiautomatic = 2 }
    public enum XlHAlign { xlHAlignGeneral = 1, xlHAlignFill = 5, xlHAlignCenterAcrossSelection = 7, xlHAlignCenter = -4108, xlHAlignDistributed = -4117, xlHAlignJustify = -4130, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
    public enum XlVAlign { xlVAlignCenter = -4108, xlVAlignBottom = -4107, xlVAlignDistributed = -4117, xlVAlignJustify = -4130, xlVAlignTop = -4160 }
    public enum XlTextQualifier { xlTextQualifierDoubleQuote = 1, xlTextQualifierSingleQuote = 2, xlTextQualifierNone = -4142 }
    public enum XlTextParsingType { xlDelimited = 1, xlFixedWidth = 2 }
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0, xlQualityMinimum = 1 }
    public enum XlPrintLocation { xlPrintSheetEnd = 1, xlPrintInPlace = 16, xlPrintNoComments = -4142 }
    public enum XlPageOrientation { xlPortrait = 1, xlLandscape = 2 }
    public enum XlPaperSize { xlPaperLetter = 1, xlPaperLegal = 5, xlPaperA4 = 9 }
    public enum XlOrder { xlDownThenOver = 1, xlOverThenDown = 2 }
    public enum XlDeleteShiftDirection { xlShiftToLeft = -4159, xlShiftUp = -4162 }
    public enum XlCellInsertionMode { xlOverwriteCells = 0, xlInsertDeleteCells = 1, xlInsertEntireRows = 2 }
    public enum XlChartLocation { xlLocationAsNewSheet = 1, xlLocationAsObject = 2, xlLocationAutomatic = 3 }
    public enum XlAxisType { xlCategory = 1, xlValue = 2, xlSeriesAxis = 3 }
    public enum XlAxisGroup { xlPrimary = 1, xlSecondary = 2 }
    public enum XlConsolidationFunction { xlAverage = -4106, xlCount = -4112, xlSum = -4157 }
    public enum XlSummaryRow { xlSummaryAbove = 0, xlSummaryBelow = 1 }
    public enum XlUnderlineStyle { xlUnderlineStyleNone = -4142, xlUnderlineStyleSingle = 2 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }
    public enum XlLink { xlExcelLinks = 1, xlOLELinks = 2 }
    public enum XlLinkType { xlLinkTypeExcelLinks = 1, xlLinkTypeOLELinks = 2 }
    /// <summary>
    /// Only a subset of Excel's chart types is listed here. Scatter types such as xlXYScatter =
    /// -4169 are absent.
    /// </summary>
    public enum XlChartType
    {
        xlArea = 1, xlLine = 4, xlPie = 5, xlColumnClustered = 51, xlColumnStacked = 52, xlColumnStacked100 = 53,
        xl3DColumnClustered = 54, xl3DColumnStacked = 55, xl3DColumnStacked100 = 56, xlBarClustered = 57,
        xlBarStacked = 58, xlBarStacked100 = 59, xl3DBarClustered = 60, xl3DBarStacked = 61, xl3DBarStacked100 = 62,
        xlLineStacked = 63, xlLineStacked100 = 64, xlLineMarkers = 65, xlLineMarkersStacked = 66,
        xlLineMarkersStacked100 = 67, xlPieOfPie = 68, xlPieExploded = 69, xl3DPieExploded = 70, xlBarOfPie = 71,
        xlAreaStacked = 76, xlAreaStacked100 = 77, xl3DAreaStacked = 78, xl3DAreaStacked100 = 79,
        xl3DArea = -4098, xl3DColumn = -4100, xl3DLine = -4101, xl3DPie = -4102
    }
}
