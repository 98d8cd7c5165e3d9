using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using TorleRio.Models;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using ExitCodeEnum = TorleRio.Enums.ConnectorEnum.ExitCodeEnum;

namespace TorleRio.Modules
{ 
    /// <summary>
    /// Static helpers that drive one shared Excel session held in ObjExcel. Each helper that takes
    /// an AppResponse2 first resets Success to true and Message to empty, then reports failure by
    /// setting Message, ExitCode and Success = false instead of throwing. Callers must check
    /// Success after each call. ObjExcel.m_objSheet must already be set, by FileOpen or
    /// LoadWorkBook, before any of the sheet helpers are used.
    /// </summary>
    internal partial class ModFunction
    {
        #region Funciones

        /// <summary>
        /// Función para dar formato a una Columna en el Excel
        /// </summary>
        /// <param name="Column">Columna a la que se le da Formato</param>
        /// <param name="strTitCol">Formato a dar</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 FormatColumn(string Column, string strTitCol, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            try
            {
                // Turns a column letter into a whole-column range. For example " B " becomes
                // "B:B".
                Column = Convert.ToString(String.Concat(Column.Trim(), ":", Column.Trim()));

                switch (Convert.ToString(strTitCol))
                {
                    case "NUMERICO":
                        // "_)" leaves space the width of ")" after positive numbers so they line
                        // up with negatives, which are shown in red parentheses. NUMERICO, MONEDA,
                        // CURRENCY and CURRENCYPDF all apply this same two-decimal format.
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "##,##0.00_);[Red](##,##0.00)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "NUMERO5":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "##,##0.00000_);[Red](##,##0.00000)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "ENTERO":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "##,##0_);[Red](##,##0)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "ENTSINCO":
                        // No thousands grouping here, unlike ENTERO.
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "####0_);[Red](####0)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "SINCOMAS":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "General";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "CARACTER":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "General";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "CARACTEXTE":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "General";
                        // The width of 60 is set before wrapping. AutoFit then runs on the whole
                        // column with wrapping already on.
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).ColumnWidth = 60;
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignGeneral;
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).VerticalAlignment = XlVAlign.xlVAlignTop;
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).WrapText = true;
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "PORCENTAJE":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "0.00%";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "PORCENTA5":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "0.00000%";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "MONEDA":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "##,##0.00_);[Red](##,##0.00)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "FECHA":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "yyyy/mm/dd";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "HIDDEN":
                        // The column is sized before it is hidden.
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.Hidden = true;
                        break;
                    case "CURRENCY":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "##,##0.00_);[Red](##,##0.00)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    case "CURRENCYPDF":
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "##,##0.00_);[Red](##,##0.00)";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                    // Any unrecognised format name, including a null one, falls back to General.
                    default:
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).NumberFormat = "General";
                        ObjExcel.m_objSheet.get_Range(Column, Missing.Value).EntireColumn.AutoFit();
                        break;
                }
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                // Column already holds the "X:X" form here if the failure happened after it was
                // built.
                vModel.Message = "Error en función FormatColumn - Columna: " + Convert.ToString(Column) + " - Formato: " + Convert.ToString(strTitCol) + " Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.FormatColumnError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        ///  Información de la función GetLetterColumn
        ///  Devuelve la equivalencia de la letra de la columna
        ///  para q sea Válida en celdas
        ///  Ej:  5 = "E" , 28 = "AB"  
        /// </summary>
        /// <param name="vNumCol">Número de columna a Convertir</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 GetLetterColumn(int vNumCol, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                String letra = "", strTitCol = "", strTempo = "";
                int Ifila = 0, Itemporal = 0;

                letra = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

                // Splits the number into a leading letter (Ifila) and a trailing letter (vNumCol),
                // both counted from 1. For 28: Ifila = 1 and Itemporal = 26, so the remainder is 2
                // and the result is "AB".
                Ifila = vNumCol / 26;
                Itemporal = Ifila * 26;

                // An exact multiple of 26 must end in "Z", not in a zero remainder, so one is
                // borrowed from the leading letter. For 52 this gives Ifila 1 and vNumCol 26,
                // which is "AZ". For 26 it gives Ifila 0, which is plain "Z".
                if (vNumCol == Itemporal)
                {
                    vNumCol = 26;
                    Ifila -= 1;
                }
                else
                {
                    vNumCol -= Itemporal;
                }
                if (Ifila > 0)
                {
                    // Only one leading letter is supported, so the result covers 1 ("A") through
                    // 702 ("ZZ"). From 703 on, Ifila is 27 and Substring throws; the catch then
                    // returns Success = false.
                    strTempo = letra.Substring(Ifila - 1, 1);
                }
                else
                {
                    strTempo = "";
                }
                strTitCol = strTempo + letra.Substring(vNumCol - 1, 1);
                vModel.strTexto = strTitCol;
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función GetLetterColumn - Columna: " + Convert.ToString(vNumCol) + " Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.GetLetterColumnError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        public static AppResponse2 DisplayScroll(int vScroll, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                if (vScroll == 0)
                {
                    ObjExcel.m_objExcel.ActiveWindow.DisplayHorizontalScrollBar = true;
                    ObjExcel.m_objExcel.ActiveWindow.DisplayVerticalScrollBar = true;
                }
                else
                {
                    ObjExcel.m_objExcel.ActiveWindow.DisplayHorizontalScrollBar = false;
                    ObjExcel.m_objExcel.ActiveWindow.DisplayVerticalScrollBar = false;
                }
                // Selects A1 so the view is left at the top-left cell. Any vScroll other than 0
                // hides both scroll bars.
                ObjExcel.m_objSheet.get_Range("A1:A1", Missing.Value).Select();
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función DisplayScroll - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.DisplayScrollError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Función para retornar la ruta de Fensatix en el Cliente
        /// </summary>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 RutaFensatix(AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            string RegKey = "SOFTWARE\\WOW6432Node\\Informatica y Gestion S.A\\Fensatix Windows";
            string valor = "Programas";

            try
            {
                // Reads the value from the 32-bit (WOW6432Node) view under HKLM. A missing key or
                // a missing value both give an empty strTexto, with Success still true.
                using (RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegKey))
                {
                    if (key != null)
                    {
                        object value = key.GetValue(valor);

                        if (value != null)
                        {
                            vModel.strTexto = value.ToString();
                        }
                        else
                        {
                            vModel.strTexto = "";
                        }
                    }
                    else
                    {
                        vModel.strTexto = "";
                    }
                }
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función RutaFensatix - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.RutaFensatixError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Función para darle Nombre a una Hoja en Excel
        /// </summary>
        /// <param name="vNomHoja">Nombre a ponerle a la hoja</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 NameSheet(string vNomHoja, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                // Excel rejects some sheet names, such as names that are too long, that contain
                // characters it does not allow, or that duplicate another sheet. That error ends
                // up in the catch.
                ObjExcel.m_objSheet.Name = vNomHoja.Trim();
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función NameSheet - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.NameSheetError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Función para maximizar o minimizar la venatan de Excel
        /// </summary>
        /// <param name="vIntOpc">Maximizar o Minimizar</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 MaximizedMinimizedWindows(int vIntOpc, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                // 0 maximizes the window. Any other value minimizes it.
                if (vIntOpc == 0)
                    ObjExcel.m_objExcel.WindowState = XlWindowState.xlMaximized;
                else
                    ObjExcel.m_objExcel.WindowState = XlWindowState.xlMinimized;

                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función MaximizedMinimizedWindows - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.MaximizedMinimizedWindowsError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Función para establecer el color de la Fila en excel
        /// </summary>
        /// <param name="vRango">Rango a colocar el color</param>
        /// <param name="vColor">Código del Color a definir</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 RowColor(string vRango, int vColor, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                // vColor is an index into the workbook's colour palette, not an RGB value.
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).Interior.ColorIndex = vColor;
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función RowColor:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.RowColorError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Función para configurar la fuente de la fila en excel
        /// </summary>
        /// <param name="vRango">Rango a colocar la fuente</param>
        /// <param name="vFontName">Nombre de la Fuente a Colocar</param>
        /// <param name="vFontSize">Tamaño de la Fuente a Colocar</param>
        /// <param name="vFontBold">Definir si la fuente es negrilla</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 RowFont(string vRango, string vFontName, int vFontSize, int vFontBold, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).Font.Name = vFontName;
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).Font.Size = vFontSize;
                // Any non-zero vFontBold means bold.
                if (vFontBold == 0)
                    ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).Font.Bold = false;
                else
                    ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).Font.Bold = true;

                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función RowFont:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.RowFontError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Función para insertar una fila en Excel
        /// </summary>
        /// <param name="vRango">Rango que indica la fila donde se inserta la fila</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 InsertRow(string vRango, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            try
            {
                // Shifts the existing rows down and inserts a full row above each row in vRango.
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).EntireRow.Insert(Missing.Value, Missing.Value);
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función InsertRow:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.InsertRowError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }


        /// <summary>
        /// Sets the font of vCelda and then writes vValor into it, trimmed. Any non-zero vFontBold
        /// means bold.
        /// </summary>
        public static AppResponse2 CellValue(string vCelda, string vValor, string vFontName, int vFontSize, int vFontBold, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                ObjExcel.m_objSheet.get_Range(vCelda, Missing.Value).Font.Name = vFontName;
                ObjExcel.m_objSheet.get_Range(vCelda, Missing.Value).Font.Size = vFontSize;

                if (vFontBold == 0)
                    ObjExcel.m_objSheet.get_Range(vCelda, Missing.Value).Font.Bold = false;
                else
                    ObjExcel.m_objSheet.get_Range(vCelda, Missing.Value).Font.Bold = true;

                // Written through FormulaR1C1, so a value starting with "=" is taken as a formula
                // in R1C1 notation, and other text is entered as a constant.
                ObjExcel.m_objSheet.get_Range(vCelda, Missing.Value).FormulaR1C1 = vValor.Trim();
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función CellValue:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.CellValueError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }
        /// <summary>
        /// Función para alinear y combinar el rango de un título
        /// </summary>
        /// <param name="vRango">Rango a alinear</param>
        /// <param name="vAlign">Tipo de Alineado</param>
        /// <param name="vMergeUse">Ajustar celdas en Column</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 TitlePosition(string vRango, int vAlign, int vMergeUse, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            try
            {
                // Values 0, 1 and 2 give centre, left and right. Any other value leaves the
                // current horizontal alignment as it is.
                if (vAlign == 0)
                {
                    ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                }
                if (vAlign == 1)
                {
                    ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignLeft;
                }
                if (vAlign == 2)
                {
                    ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).HorizontalAlignment = XlHAlign.xlHAlignRight;
                }

                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).VerticalAlignment = XlVAlign.xlVAlignBottom;
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).WrapText = false;
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).Orientation = 0;
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).AddIndent = false;
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).ShrinkToFit = false;
                // Merging is cleared first so that a range merged before is unmerged when
                // vMergeUse is not 1.
                ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).MergeCells = false;

                if (vMergeUse == 1)
                {
                    ObjExcel.m_objSheet.get_Range(vRango, Missing.Value).MergeCells = true;
                }
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función TitlePosition:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.TitlePositionError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Información de la función RemoveSpecialCharacters: recibe como parámetro la cadena
        /// y un modelo
        /// Modelo = 0 - Para campos texto; Modelo = 1 -  Normal
        /// Validación de caracteres especiales
        /// </summary>
        /// <param name="vStrLinea">Línea a Convertir</param>
        /// <param name="vIntPattern">Tipo de Equivalencia que se va a aplicar</param>
        /// <returns>Devuelve la línea Convertida
        /// </returns>
        public static string RemoveSpecialCharacters(string vStrLinea, int vIntPattern)
        {
            string strPattern = "";

            // Mode 0 is a negated character class, so it deletes every character not listed.
            // Letters, digits, "_", the listed punctuation, accented vowels, ñ and the fraction
            // signs are kept. The double quote (char 34) is appended inside the class so it is
            // kept too. Mode 1 deletes only control characters 0 through 31, including tab, line
            // feed and carriage return.
            switch (vIntPattern)
            {
                case 0:
                    strPattern = @"[^\w\.@-\\% !#$%&()*+-.\/\[\]\|\:<=>?@_{}'ñÑ¿¡äáàãâÄÁÀéèêëËÉÈÊíìïÍÌÎÏóòôõöÓÒÔÕÖúùûüÚÙÛÜ½¼¾" + Convert.ToChar(34).ToString() + "]";
                    break;
                case 1:
                    strPattern = @"[" + Convert.ToChar(0).ToString() + Convert.ToChar(1).ToString() + Convert.ToChar(2).ToString() + Convert.ToChar(3).ToString() + Convert.ToChar(4).ToString() + Convert.ToChar(5).ToString() + Convert.ToChar(6).ToString() + Convert.ToChar(7).ToString() +
                                    Convert.ToChar(8).ToString() + Convert.ToChar(9).ToString() + Convert.ToChar(10).ToString() + Convert.ToChar(11).ToString() + Convert.ToChar(12).ToString() + Convert.ToChar(13).ToString() + Convert.ToChar(14).ToString() + Convert.ToChar(15).ToString() +
                                    Convert.ToChar(16).ToString() + Convert.ToChar(17).ToString() + Convert.ToChar(18).ToString() + Convert.ToChar(19).ToString() + Convert.ToChar(20).ToString() + Convert.ToChar(21).ToString() + Convert.ToChar(22).ToString() + Convert.ToChar(23).ToString() +
                                    Convert.ToChar(24).ToString() + Convert.ToChar(25).ToString() + Convert.ToChar(26).ToString() + Convert.ToChar(27).ToString() + Convert.ToChar(28).ToString() + Convert.ToChar(29).ToString() + Convert.ToChar(30).ToString() + Convert.ToChar(31).ToString() + "]";
                    break;
            }
            // For any other mode the pattern stays empty. An empty pattern only matches empty
            // positions, so the line comes back unchanged. This method has no try/catch, so a null
            // line throws to the caller.
            return Regex.Replace(vStrLinea, strPattern, string.Empty);
        }

        /// <summary>
        /// Función para validar que exista un archivo
        /// </summary>
        /// <param name="vFile">Archivo a evaluar</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 FileExists(string vFile, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            try
            {
                // The existence check uses the trimmed name, but the message shows vFile as it was
                // passed. A null vFile goes to the catch.
                if (!File.Exists(vFile.Trim()))
                {
                    vModel.Message = " Función-FileExists: El Archivo de datos no existe - " + vFile;
                    vModel.ExitCode = 3;
                    vModel.Success = false;
                }
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función FileExists:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.FileExistsError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        ///  Información de la función GetSymbolSeparator
        ///  Obtiene los separadores de miles y decimal y establece los datos inintegrables al proceso
        ///  de formación de los datos que se van a pasar al Excel
        /// </summary>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 GetSymbolSeparator(AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            try
            {
                NumberFormatInfo dSepObj = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

                VarGlobal.separadorDecimal = dSepObj.NumberDecimalSeparator;
                VarGlobal.separadorDeMiles = dSepObj.NumberGroupSeparator;

                // When the culture uses a comma as the decimal mark, the two separators are
                // swapped so the export always uses "." for decimals and "," for thousands. For
                // example, a culture with "," decimals and "." grouping ends with "." and ",". Any
                // other culture keeps its own pair unchanged.
                if (VarGlobal.separadorDecimal == ",")
                {
                    VarGlobal.separadorDecimal = ".";
                    VarGlobal.separadorDeMiles = ",";
                }
                // The negative sign always comes from the current culture, whether or not the
                // separators were swapped.
                VarGlobal.signoNegativo = dSepObj.NegativeSign;

                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función GetSymbolSeparator:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.GetSymbolSeparatorError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        ///  Información de la función GetPlaneName
        ///  Obtiene un Nombre provisional para el Plano
        /// </summary>
        /// <param name="vtemp2"></param>
        /// <param name="vIntNumPlano"></param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 GetPlaneName(string vtemp2, int vIntNumPlano, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                // Builds the directory of vtemp2 plus "TX", the number, and a 17-digit local
                // timestamp down to milliseconds. For example "C:\tmp\a.txt" with 3 gives
                // "C:\tmp\TX3" followed by those 17 digits. Two calls with the same number in the
                // same millisecond return the same name. A vtemp2 with no directory part gives a
                // null directory, so the result starts with "\TX".
                vModel.strTexto = Path.GetDirectoryName(vtemp2) + "\\TX" + Convert.ToString(vIntNumPlano) + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función GetPlaneName:  Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.GetPlaneNameError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }


        /// <summary>
        /// Información de la función LoadExcel: Abrir una nueva aplicación Excel
        /// </summary>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 LoadExcel(AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";

            try
            {
                // intOpenExc is cleared at the start and set to 1 on every failure path below.
                // Callers can read it as the open/failed flag even without the returned model.
                VarGlobal.intOpenExc = 0;
                // Mono has no COM activation: the ProgID "Excel.Application" is served by the interop
                // stand-in's class of that name.
                Type objExecl = Type.GetType("Microsoft.Office.Interop.Excel.Application, Microsoft.Office.Interop.Excel");
                if (objExecl == null)
                {
                    vModel.Message = "TorleRio: Excel no está instalado o no está registrado correctamente en el sistema.";
                    vModel.ExitCode = ExitCodeEnum.LoadExcelError.GetHashCode();
                    vModel.Success = false;
                    VarGlobal.intOpenExc = 1;
                    return vModel;
                }

                ObjExcel.m_objExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(objExecl);

                if (ObjExcel.m_objExcel == null)
                {
                    vModel.Message = "TorleRio: No se pudo crear la instancia de Excel.";
                    vModel.ExitCode = ExitCodeEnum.LoadExcelError.GetHashCode();
                    vModel.Success = false;
                    VarGlobal.intOpenExc = 1;
                    return vModel;
                }

                // When Version cannot be read, the text keeps "Desconocida" and loading still
                // succeeds.
                string version = "Desconocida";
                try
                {
                    version = ObjExcel.m_objExcel.Version;
                }
                catch
                {
                }

                // The window is minimized before it is made visible. DisplayAlerts = false makes
                // Excel skip its prompts and take the default answer, for example when saving over
                // a file.
                ObjExcel.m_objExcel.WindowState = XlWindowState.xlMinimized;
                ObjExcel.m_objExcel.DisplayAlerts = false;
                ObjExcel.m_objExcel.Visible = true;

                // The thread culture is briefly switched to Excel's UI language, but the finally
                // block always restores the original. SheetName below follows Excel's language,
                // or the thread's original culture when that language cannot be read.
                CultureInfo originalCulture = Thread.CurrentThread.CurrentCulture;
                CultureInfo excelCulture = originalCulture;
                try
                {
                    int lcid = ObjExcel.m_objExcel.LanguageSettings[MsoAppLanguageID.msoLanguageIDUI];
                    excelCulture = new CultureInfo(lcid);
                    Thread.CurrentThread.CurrentCulture = excelCulture;
                }
                catch
                {
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = originalCulture;
                }

                // A culture name starting with "es" gives "Hoja" as the sheet name prefix. Any
                // other culture gives "Sheet".
                VarGlobal.SheetName = excelCulture.Name.StartsWith("es") ? "Hoja" : "Sheet";

                vModel.strTexto = "Excel detectado correctamente. Versión instalada: " + version;
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función LoadExcel - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.LoadExcelError.GetHashCode();
                vModel.Success = false;
                VarGlobal.intOpenExc = 1;
            }

            return vModel;
        }


        /// <summary>
        /// Información de la función FileOpen: Abre un Archivo Excel que se esté creando
        /// para su manipulación
        /// </summary>
        /// <param name="vFileName">Nombre del Archivo Excel</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 FileOpen(string vFileName, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                // Opens the file with all optional Open arguments left at Excel's defaults. It
                // then makes the first worksheet the current one, since Excel sheet indexes start
                // at 1.
                ObjExcel.m_objBooks = ObjExcel.m_objExcel.Workbooks;
                ObjExcel.m_objBook = ObjExcel.m_objBooks.Open(vFileName.Trim(), Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                         Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                         Missing.Value, Missing.Value, Missing.Value);
                ObjExcel.m_objSheets = ObjExcel.m_objBook.Worksheets;
                ObjExcel.m_objSheet = ObjExcel.m_objSheets[1];
                ObjExcel.m_objSheet.Activate();

                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función FileOpen - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.FileOpenError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }

        /// <summary>
        /// Información de la función LoadWorkBook: Se va a cargar una nueva hoja de trabajo
        /// </summary>
        /// <param name="vIHoja">Número de Hoja a Cargar</param>
        /// <param name="vModel">Modelo de datos que transporta las respuestas</param>
        /// <returns>Devuelve el modelo de datos que transporta las respuestas</returns>
        public static AppResponse2 LoadWorkBook(int vIHoja, AppResponse2 vModel)
        {
            vModel.Success = true;
            vModel.Message = "";
            try
            {
                // Works on whatever workbook is active, not a workbook passed in. vIHoja starts at
                // 1, and an index out of range is reported through the catch.
                ObjExcel.m_objBook = ObjExcel.m_objExcel.ActiveWorkbook;
                ObjExcel.m_objSheets = ObjExcel.m_objBook.Worksheets;
                ObjExcel.m_objSheet = ObjExcel.m_objSheets[vIHoja];
                ObjExcel.m_objExcel.Visible = true;
                // Verdana 10 is applied to every cell of the sheet. Later RowFont or CellValue
                // calls override it for their ranges.
                ObjExcel.m_objSheet.Cells.Font.Name = "Verdana";
                ObjExcel.m_objSheet.Cells.Font.Size = 10;
                vModel.strTexto = "";
            }
            catch (Exception eCatch)
            {
                vModel.Message = "Error en función LoadWorkBook - Error: " + eCatch.Message;
                vModel.ExitCode = ExitCodeEnum.LoadWorkBookError.GetHashCode();
                vModel.Success = false;
            }
            return vModel;
        }
        #endregion Funciones
    }
}
