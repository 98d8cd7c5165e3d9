/*
 * Builds an Excel report from a delimited plain-text file: GenerarInformes reads the run
 * parameters from the response, opens the plain file in Excel through ModFunction, saves it, and
 * then reads the same file again line by line to apply formatting directives keyed by a two-letter
 * code. It then auto-fits columns, optionally exports a PDF and charts, adds optional "Fórmulas"
 * and "Fuente" sheets, saves to the destination path and deletes the temporary files. State is
 * shared through static fields here and in VarGlobal and ObjExcel, so values from an earlier call
 * stay until overwritten and concurrent calls would interfere. The finally block restores the
 * Excel application flags and, unless quitting was requested, shows the destination workbook on
 * its report sheet and saves it.
 */
namespace TorleRio.Modules
{
  using System;
  using System.IO;
  using System.Resources;
  using System.Linq;

  using System.Text;
  using TorleRio;
  using TorleRio.Models;
  using TorleRio.Utilities;
  using TorleRio.Enums;


  // OBJETIVO: Generación de informes en Excel a partir de un archivo plano

  class ModInformes
  {

    // Strings informes
    public static string strLinea = "";
    /// <summary>
    /// Scratch line buffers; only strLinea is assigned here, holding the current trimmed line of
    /// the plain file during the directive pass.
    /// </summary>
    public static string strLinea1 = "";
    public static string strLinea2 = "";
    public static string strLinea3 = "";
    public static string strLinea4 = "";

    // Variables de Linea de ParametrosEjec
    public static string[] arrParametros;
    /// <summary>
    /// Fields of the current directive line after splitting on '!': index 0 is the two-letter code
    /// and index 1 its comma-separated arguments.
    /// </summary>
    public static string[] arrParameTmp;
    /// <summary>
    /// Arguments of the most recent directive that uses it (CV, FC, PA, RC, RF, RI, ST, TP); it
    /// keeps the last value set, which the chart branch of the column-width step later iterates.
    /// </summary>
    public static string[] arrLineas;
    /// <summary>
    /// Per-column entries from the AG directive, where the value "OCU" marks a column that is
    /// skipped by auto-fit.
    /// </summary>
    public static string[] arrAutoFit;
    public static string[] arrTmpInfo;
    public static string[] arrGraphCrea;
    public static string[] arrGraphSeri;
    public static string[] arrGraphShow;
    public static string[] arrToolTips;

    /// <summary>
    /// Holds the .xls or .xlsx candidate built from the plain-file path; whichever candidate was
    /// checked last is deleted again at the end of a successful run.
    /// </summary>
    public static string PathExcelOld = "";
    /// <summary>
    /// Destination path, taken from VarGlobal.vPathExcel before each PDF export or save.
    /// </summary>
    public static string PathExcelNew = "";

    // Variables de iteración Informes
    public static int i = 0;
    /// <summary>
    /// Static loop counters shared by every loop in this class that uses them, so a nested call
    /// that touched them would change the outer loop.
    /// </summary>
    public static int j = 0;


    /// <summary>
    /// Last exit code copied from a failed ModFunction result before it is passed to HandleError.
    /// </summary>
    public static int ExitCode = 0;
    public static int intNumPlano = 0;
    /// <summary>
    /// First row passed to OpenTxtInExcel, copied from VarGlobal.intLinTitulo.
    /// </summary>
    public static int intLinImp = 0;

    // Arreglo de separador con 6 columnas
    public static bool[] bolSeparador;


    /// <summary>
    /// Runs the whole report pipeline and reports the outcome on the caller's response: Success
    /// true with ExitCode OK when the try block completes, or Success false with the exception text
    /// otherwise. Every ModFunction step shares one AppResponse2, whose Success, Message, ExitCode
    /// and strTexto are overwritten by each call.
    /// </summary>
    public static AppResponse1 GenerarInformes(AppResponse1 response, System.IO.StreamWriter oWriter1)
    {
      Stream streamA2E = null;  // Recurso a liberar (abrir/leer/cerrar archivo)

      // Mantener referencias determinísticas para cerrar exactamente este libro/app
      Microsoft.Office.Interop.Excel.Application myExcel = null;
      // Captured near the end of the try block and used in finally to choose the workbook that is
      // activated and saved.
      Microsoft.Office.Interop.Excel.Workbook myWorkbook = null;

      try
      {
        // Tracing is controlled by the global "saveTraceInFile" setting and goes to the writer
        // passed by the caller.
        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
        {
          string strLineTrace = string.Format("{0} => title:{1} -- msg:{2}", System.DateTime.Now.ToString("HH:mm:ss"), "Función-GenerarInformes: ", "Ingreso a la función");
          Utils.WriteFileTrace(oWriter1, strLineTrace);
        }

        // Adjuntando parametros requeridos en MODULE VarGlobal
        VarGlobal.vPathTempo = response.filePlano.Trim();       // Path Plano para generar el informe, para exportar el informe y permitir recrear el marco del informe.
        VarGlobal.vPathExcel = response.FileAExportar.Trim();   // Path informe en Excel para actualizarlo.
        VarGlobal.vQuitExcel = response.CerrarExcel.Trim();     // Cerrar el Excel N/S
        arrParametros = response.ParametrosEjec.Trim().Split(',');
        VarGlobal.strTieneTitulos = arrParametros[0];           // Si el informe serializado en el plano (.txt) tiene títulos, true / false.
        VarGlobal.strGeneraPdf = arrParametros[1];              // Si genera archivo PDF, S = SI generar PDF del Excel del informe.
        VarGlobal.strGeneraGra = arrParametros[2];              // Si genera Graficos del Excel del informe.
        // Number of leading plain-file lines kept as title lines; it becomes the first row for
        // OpenTxtInExcel and a lower bound on how many lines the directive loop reads.
        VarGlobal.intLinTitulo = Convert.ToInt32(arrParametros[3]);

        // Adjuntando la columna Separador de decimales para conversión de formatos numericos de plano.
        arrTmpInfo = arrParametros[4].Split('!');
        // The '!'-separated fifth field has one entry per column, so its count becomes the total
        // column count until an FC directive replaces it.
        VarGlobal.intTotCol = arrTmpInfo.Count();
        // Builds a two-column table of (column index, numeric value); "0!2!0" yields {0,0}, {1,2},
        // {2,0}, and any non-integer entry throws.
        int[,] arrColumns = new int[arrTmpInfo.Count(), 2];
        j = 0;
        // The inner loop over j only picks which of the two cells to fill; j==0 stores the
        // zero-based position and j==1 the parsed value.
        for (i = 0; i < arrTmpInfo.Count(); i++)
        {
          for (j = 0; j < 2; j++)
          {
            if (j == 0)
            {
              arrColumns[i, j] = i;
            }
            if (j == 1)
            {
              arrColumns[i, j] = Convert.ToInt32(arrTmpInfo[i]);   // columna con separador decimales.
            }
          }
        }
        // Stores the table in ObjExcel.oFieldInfo before any Excel call in this method is made.
        ObjExcel.oFieldInfo = arrColumns;

        // Inicializar AppResponse 2
        AppResponse2 response2 = new AppResponse2();

        // intOpenExc is reset to 0 each run and becomes 1 only when the plain file is not found.
        VarGlobal.intOpenExc = 0;
        // Each failed step copies its message and exit code into shared state before calling
        // HandleError with the trace writer; the same pattern repeats after every ModFunction call
        // below.
        response2 = ModFunction.FileExists(VarGlobal.vPathTempo, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.intOpenExc = 1;
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Leer Símbolo decimal de archivo plano
        response2 = ModFunction.GetSymbolSeparator(response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Preguntar si ya existe un archivo y el informe a generar es el primero
        PathExcelOld = VarGlobal.vPathTempo.Trim() + ".xls";
        // Checks for a workbook left beside the plain file with ".xls" or ".xlsx" appended to its
        // full name, for example "plano.txt.xls"; only the first one found is deleted, and the
        // .xlsx name is tried only when the .xls one is absent.
        response2 = ModFunction.FileExists(PathExcelOld, response2);
        if (response2.Success)
        {
          Utils.DeleteFile(PathExcelOld.Trim(), "");
        }
        else
        {
          PathExcelOld = VarGlobal.vPathTempo.Trim() + ".xlsx";
          response2 = ModFunction.FileExists(PathExcelOld, response2);
          if (response2.Success)
          {
            Utils.DeleteFile(PathExcelOld.Trim(), "");
          }
        }

        // Cargar Excel
        response2 = ModFunction.LoadExcel(response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Preparar la aplicación Excel
        myExcel = ObjExcel.m_objExcel;
        // Excel must have been started by LoadExcel and published in ObjExcel.m_objExcel;
        // otherwise the run fails here through the catch block.
        if (myExcel == null) throw new InvalidOperationException("Excel no está inicializado.");
        // Alerts, events and screen updates stay off for the whole build and are switched back on
        // in the finally block.
        myExcel.DisplayAlerts = false;
        myExcel.EnableEvents = false;
        myExcel.ScreenUpdating = false;
        myExcel.Visible = false;
        myExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized;

        // Leer datos de archivo plano y generar informe.xlsx
        intLinImp = VarGlobal.intLinTitulo;
        // Six positional flags for OpenTxtInExcel, with only the third and fourth set to true.
        bolSeparador = new bool[] { false, false, true, true, false, false };
        // Opens the plain file in Excel starting at the title-line row, using the column table
        // stored earlier in ObjExcel.oFieldInfo.
        response2 = ModFunction.OpenTxtInExcel(VarGlobal.vPathTempo, intLinImp, bolSeparador, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Agregar hoja de trabajo al informe
        VarGlobal.intNumHoja++;
        // intNumHoja is a global sheet counter: it is raised here for the report sheet and again
        // for each additional sheet added later.
        response2 = ModFunction.LoadWorkBook(VarGlobal.intNumHoja, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Agregar nombre a la hoja de trabajo
        VarGlobal.strNomHoja = "Informe";
        response2 = ModFunction.NameSheet(VarGlobal.strNomHoja, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Guardar en ruta uwsiigotmp-05092025112233.txt como EXCEL de 97-2003
        response2 = ModFunction.SaveAs(VarGlobal.vPathTempo, 0, response2);
        {
          // Saves the workbook under the plain file's own path (format code 0) before the
          // directives are applied.
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Codificar attributos del informe de archivo PLANO -- PARAMETROS EJECUCION.
        StreamReader oReader3 = new StreamReader(VarGlobal.vPathTempo, System.Text.Encoding.GetEncoding("iso-8859-1"));
        VarGlobal.lngFila = 1;
        // lngFila counts lines read, starting at 1; the loop keeps reading while the stream has
        // data or the count has not yet passed intLinTitulo.
        while (!oReader3.EndOfStream || VarGlobal.lngFila <= VarGlobal.intLinTitulo)  // hasta fin archivo
        {
          // Blank or whitespace-only lines are skipped, but they still advance the line counter
          // below.
          strLinea = oReader3.ReadLine().Trim();
          if (strLinea != "")
          {
            // Removes every '&' and ';' anywhere in the line before splitting, so
            // "&TT!Nombre,,Total;" becomes the code "TT" with the arguments "Nombre,,Total"; these
            // characters can never appear in directive values.
            arrParameTmp = strLinea.Replace("&", "").Replace(";", "").Split('!');
            // Codes that only record arguments (AG, GC, GS, GV) store their list for later steps;
            // the others act on the sheet at once, in file order.
            switch (arrParameTmp[0])
            {
              case "TT":
                {
                  // One comment per column, using one-based positions; blank entries are skipped
                  // but still consume a position, so "Nombre,,Total" puts comments on columns 1
                  // and 3.
                  arrToolTips = arrParameTmp[1].Split(',');
                  i = 0;
                  foreach (string strLetraTitulo in arrToolTips)
                  {
                    // The counter is raised before the blank check so that column positions stay
                    // aligned with the list.
                    i++;
                    if (strLetraTitulo.Trim() != "")
                    {
                      response2 = ModFunction.GetLetterColumn(i, response2);
                      {
                        if (!(response2.Success))
                        {
                          VarGlobal.Cadena = response2.Message.Trim();
                          ExitCode = response2.ExitCode;
                          ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                        }
                      }

                      // The column text returned in strTexto is joined with "1" to address the
                      // first row of that column, the cell that receives the comment.
                      VarGlobal.strLetraColumn = response2.strTexto.Trim() + Convert.ToString(1);
                      response2 = ModFunction.AddComment(VarGlobal.strLetraColumn, strLetraTitulo, response2);
                      {
                        if (!(response2.Success))
                        {
                          VarGlobal.Cadena = response2.Message.Trim();
                          ExitCode = response2.ExitCode;
                          ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                        }
                      }
                    }
                  }
                  break;
                }


              case "AG":
                {
                  arrAutoFit = arrParameTmp[1].Split(',');
                  break;
                }

              case "CV":
                {
                  // CV needs five arguments, with the fourth and fifth parsed as integers; Split
                  // never yields null elements, so the null check always passes.
                  arrLineas = arrParameTmp[1].Split(',');
                  if (arrLineas[0] != null)
                  {
                    response2 = ModFunction.CellValue(arrLineas[0], arrLineas[1], arrLineas[2], Convert.ToInt32(arrLineas[3]), Convert.ToInt32(arrLineas[4]), response2);
                    {
                      if (!(response2.Success))
                      {
                        VarGlobal.Cadena = response2.Message.Trim();
                        ExitCode = response2.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                      }
                    }
                  }

                  break;
                }

              // DS lines are recognized and ignored.
              case "DS":
                {
                  break;
                }

              case "FC":
                {
                  // FC supplies one format per column and its count replaces the column total
                  // taken from the parameters.
                  arrLineas = arrParameTmp[1].Split(',');
                  VarGlobal.intTotCol = arrLineas.Count();
                  i = 0;
                  foreach (string strFormatCol in arrLineas)
                  {
                    // Column positions are one-based, so the first format goes to the column for
                    // index 1.
                    i++;
                    response2 = ModFunction.GetLetterColumn(i, response2);
                    {
                      if (!(response2.Success))
                      {
                        VarGlobal.Cadena = response2.Message.Trim();
                        ExitCode = response2.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                      }
                    }

                    VarGlobal.strLetraColumn = response2.strTexto.Trim();
                    response2 = ModFunction.FormatColumn(VarGlobal.strLetraColumn, strFormatCol.Trim(), response2);
                    {
                      if (!(response2.Success))
                      {
                        VarGlobal.Cadena = response2.Message.Trim();
                        ExitCode = response2.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                      }
                    }
                  }
                  break;
                }

              case "GC":
                {
                  // Chart arguments are only stored here; they are used after the main save, and
                  // only when the third run parameter is "S".
                  arrGraphCrea = arrParameTmp[1].Split(',');
                  break;
                }

              case "GS":
                {
                  arrGraphSeri = arrParameTmp[1].Split(',');
                  break;
                }

              case "GV":
                {
                  arrGraphShow = arrParameTmp[1].Split(',');
                  break;
                }


              case "PA":
                {
                  // PA takes four arguments, with the third and fourth parsed as integers; a
                  // non-numeric value throws and ends the run through the catch block.
                  arrLineas = arrParameTmp[1].Split(',');
                  response2 = ModFunction.PrintArea(arrLineas[0], arrLineas[1], Convert.ToInt32(arrLineas[2]), Convert.ToInt32(arrLineas[3]), response2);
                  {
                    if (!(response2.Success))
                    {
                      VarGlobal.Cadena = response2.Message.Trim();
                      ExitCode = response2.ExitCode;
                      ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                  }

                  break;
                }

              case "RC":
                {
                  arrLineas = arrParameTmp[1].Split(',');
                  // RC takes two arguments, the second parsed as an integer.
                  response2 = ModFunction.RowColor(arrLineas[0], Convert.ToInt32(arrLineas[1]), response2);
                  {
                    if (!(response2.Success))
                    {
                      VarGlobal.Cadena = response2.Message.Trim();
                      ExitCode = response2.ExitCode;
                      ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                  }

                  break;
                }

              case "RF":
                {
                  arrLineas = arrParameTmp[1].Split(',');
                  response2 = ModFunction.RowFont(arrLineas[0], arrLineas[1], Convert.ToInt32(arrLineas[2]), Convert.ToInt32(arrLineas[3]), response2);
                  {
                    if (!(response2.Success))
                    {
                      VarGlobal.Cadena = response2.Message.Trim();
                      ExitCode = response2.ExitCode;
                      ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                  }

                  break;
                }

              case "RI":
                {
                  arrLineas = arrParameTmp[1].Split(',');
                  if (arrLineas[0] != null)
                  {
                    response2 = ModFunction.InsertRow(arrLineas[0], response2);
                    {
                      if (!(response2.Success))
                      {
                        VarGlobal.Cadena = response2.Message.Trim();
                        ExitCode = response2.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                      }
                    }
                  }

                  break;
                }

              case "ST":
                {
                  arrLineas = arrParameTmp[1].Split(',');
                  // ST needs six arguments; positions 1, 3 and 4 are parsed as integers.
                  response2 = ModFunction.Subtotals(arrLineas[0], Convert.ToInt32(arrLineas[1]), arrLineas[2], Convert.ToInt32(arrLineas[3]), Convert.ToInt32(arrLineas[4]), arrLineas[5], response2);
                  {
                    if (!(response2.Success))
                    {
                      VarGlobal.Cadena = response2.Message.Trim();
                      ExitCode = response2.ExitCode;
                      ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                    }
                  }

                  break;
                }

              case "TP":
                {
                  // TP takes three arguments, the second and third parsed as integers.
                  arrLineas = arrParameTmp[1].Split(',');
                  if (arrLineas[0] != null)
                  {
                    response2 = ModFunction.TitlePosition(arrLineas[0], Convert.ToInt32(arrLineas[1]), Convert.ToInt32(arrLineas[2]), response2);
                    {
                      if (!(response2.Success))
                      {
                        VarGlobal.Cadena = response2.Message.Trim();
                        ExitCode = response2.ExitCode;
                        ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                      }
                    }
                  }

                  break;
                }

              // Unknown codes, and lines with no '!' at all, fall here and are ignored.
              default:
                {
                  break;
                }
            }
          }

          // The counter advances for every line read, including blank ones, so the title-line
          // bound counts physical lines.
          VarGlobal.lngFila++;
        }
        // Closed after the loop on the normal path; an exception inside the loop leaves it to the
        // garbage collector.
        oReader3.Close();

        // Preguntar si Informe debe llevar gráfica(s), en ese caso no hacer AutoFit sobre las columnas.
        if (VarGlobal.strGeneraGra.Trim() != "S")
        {
          // Without charts, each AG entry maps to column i+1 and every column not marked "OCU" is
          // auto-fitted; arrAutoFit must have been set by an AG line in this or an earlier run.
          i = 0;
          for (i = 0; i < arrAutoFit.Count(); i++)
          {
            if (arrAutoFit[i].Trim() != "OCU")
            {
              // The loop index is zero-based while column positions are one-based, hence i + 1.
              response2 = ModFunction.GetLetterColumn(i + 1, response2);
              {
                if (!(response2.Success))
                {
                  VarGlobal.Cadena = response2.Message.Trim();
                  ExitCode = response2.ExitCode;
                  ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
              }

              VarGlobal.strLetraColumn = response2.strTexto.Trim();
              response2 = ModFunction.AutoFit(VarGlobal.strLetraColumn, response2);
              {
                if (!(response2.Success))
                {
                  VarGlobal.Cadena = response2.Message.Trim();
                  ExitCode = response2.ExitCode;
                  ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
              }
            }
          }
        }
        else
        {
          // With charts, every column is auto-fitted, and the column count is taken from whichever
          // directive last filled arrLineas.
          i = 0;
          for (i = 0; i < arrLineas.Count(); i++)
          {
            response2 = ModFunction.GetLetterColumn(i + 1, response2);
            {
              if (!(response2.Success))
              {
                VarGlobal.Cadena = response2.Message.Trim();
                ExitCode = response2.ExitCode;
                ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
              }
            }

            VarGlobal.strLetraColumn = response2.strTexto.Trim();
            response2 = ModFunction.AutoFit(VarGlobal.strLetraColumn, response2);
            {
              if (!(response2.Success))
              {
                VarGlobal.Cadena = response2.Message.Trim();
                ExitCode = response2.ExitCode;
                ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
              }
            }
          }
        }

        // Generar archivo PDF si la variable strGeneraPdf lo indica.
        switch (VarGlobal.strGeneraPdf)
        {
          // "S" exports a PDF and later also saves the workbook.
          case "S":
            {
              PathExcelNew = Convert.ToString(VarGlobal.vPathExcel.Trim());
              response2 = ModFunction.SaveAsBookPDF(PathExcelNew, response2);
              {
                if (!(response2.Success))
                {
                  VarGlobal.Cadena = response2.Message.Trim();
                  ExitCode = response2.ExitCode;
                  ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
              }

              break;
            }

          // "O" runs the same PDF export as "S"; nothing in this switch prevents the Excel save
          // that follows.
          case "O":      // Solo generar PDF    
            {
              PathExcelNew = Convert.ToString(VarGlobal.vPathExcel.Trim());
              response2 = ModFunction.SaveAsBookPDF(PathExcelNew, response2);
              {
                if (!(response2.Success))
                {
                  VarGlobal.Cadena = response2.Message.Trim();
                  ExitCode = response2.ExitCode;
                  ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
                }
              }

              break;
            }
          // "N", and any other value, skip the PDF export.
          case "N":
            {
              break;
            }
          default:
            {
              break;
            }
        }

        // Both calls receive 0 as their argument, before the destination save.
        response2 = ModFunction.DisplayScroll(0, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        response2 = ModFunction.MaximizedMinimizedWindows(0, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Guardar en ruta de VarGlobal.vPathExcel informe.xlsx ó nombre asignado en plano/informe--.txt como EXCEL
        PathExcelNew = Convert.ToString(VarGlobal.vPathExcel.Trim());
        // First save to the destination path, before charts and additional sheets are added; it is
        // saved again further down.
        response2 = ModFunction.SaveAs(PathExcelNew, 0, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // GRAFICOS ??? x,x,x,x,*x,x,x,x,*x,x,x,x,*x,x,x,x,
        // Genera gráfica s.
        if (VarGlobal.strGeneraGra == "S")
        {
          // Its outcome is not checked here; response2 is replaced by the next call.
          response2 = GenerarGraficos(response2);
        }

        // Agregar al Informe las formulas utilizadas, si las hay
        // Adjuntando Hoja de definición de formulas .for
        response2 = ModFunction.RutaFensatix(response2);
        // When the lookup succeeds with a non-empty path, a formulas sheet is looked for under
        // that path.
        if (response2.Success)
        {
          // The part of the file name before the first '-' selects the formulas file, for example
          // "REPORTE-20250101.txt" gives "REPORTE".
          string tmp0 = Path.GetFileName(VarGlobal.vPathTempo.Trim()); // ej: UWSIIGOTMP-09102025134313.txt
          string[] tmp1 = tmp0.Split('-');
          string strTmp2 = response2.strTexto;
          if (strTmp2.Trim() != "")
          {
            // Path.Combine with a single argument returns it unchanged, so the base path in
            // strTexto must already end with a separator; the result is like base +
            // "Formulas\REPORTE.for".
            string pathFensatixSrvFor = System.IO.Path.Combine(strTmp2.Trim() + @"Formulas\" + tmp1[0] + ".for");
            response2 = ModFunction.FileExists(pathFensatixSrvFor, response2);
            if (response2.Success)
            {
              // The sheet name is set in shared state before the helper runs.
              VarGlobal.strNomHoja = "Fórmulas";
              response2 = AddAndCreateSheetAdicional(pathFensatixSrvFor, response2);
            }
          }
        }

        // Adjuntando Hoja Fuente si existe archivo [nombre-plano].fue
        string pathFensatixSrvFue = System.IO.Path.ChangeExtension(VarGlobal.vPathTempo.Trim(), ".fue");
        // The source sheet comes from the plain file's path with its extension changed, for
        // example "C:\t\plano.txt" gives "C:\t\plano.fue".
        response2 = ModFunction.FileExists(pathFensatixSrvFue, response2);
        if (response2.Success)
        {
          // Actualizar la hoja activa en ObjExcel antes de cargar la hoja del .fue
          try
          {
            // Points ObjExcel.m_objSheet at the active sheet before the next sheet is loaded; any
            // COM error here is ignored.
            var app = ObjExcel.m_objExcel;
            if (app != null && app.ActiveWorkbook != null)
              ObjExcel.m_objSheet = (Microsoft.Office.Interop.Excel.Worksheet)app.ActiveWorkbook.ActiveSheet;
          }
          catch { }
          // Adjuntando hoja Fuente
          VarGlobal.strNomHoja = "Fuente";
          response2 = AddAndCreateSheetAdicional(pathFensatixSrvFue, response2);
        }
        else
        {
          // Written regardless of the "saveTraceInFile" setting.
          Utils.WriteFileTrace(oWriter1, string.Format("{0:HH:mm:ss} => No se encontró el archivo .fue en: {1}", DateTime.Now, pathFensatixSrvFue));
        }


        // Final save to the destination path, so that charts and additional sheets are included.
        PathExcelNew = Convert.ToString(VarGlobal.vPathExcel.Trim());
        response2 = ModFunction.SaveAs(PathExcelNew, 0, response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Asegurar que el archivo destino tenga extensión (cuando no hay hojas adicionales)
        if (!string.IsNullOrWhiteSpace(VarGlobal.vPathExcel))
        {
          // Runs after the saves, so it changes only the path used below to match workbooks;
          // "C:\out\informe" becomes "C:\out\informe.xlsx".
          if (!Path.HasExtension(VarGlobal.vPathExcel))
          {
            VarGlobal.vPathExcel = Path.ChangeExtension(VarGlobal.vPathExcel, ".xlsx");
          }
        }

        // Obtener la referencia al libro destino
        try
        {
          // Falls back in order: the active workbook, then the parent of the current sheet, then a
          // workbook whose FullName matches the destination path ignoring case.
          myWorkbook = myExcel.ActiveWorkbook;
          if (myWorkbook == null && ObjExcel.m_objSheet != null)
          {
            myWorkbook = (Microsoft.Office.Interop.Excel.Workbook)ObjExcel.m_objSheet.Parent;
          }
          if (myWorkbook == null && !string.IsNullOrWhiteSpace(VarGlobal.vPathExcel))
          {
            string target = VarGlobal.vPathExcel.Trim();
            // Excel collections are one-based, so the loop runs from 1 to Count inclusive.
            for (int idx = 1; idx <= myExcel.Workbooks.Count; idx++)
            {
              Microsoft.Office.Interop.Excel.Workbook wb = myExcel.Workbooks[idx];
              try
              {
                // A workbook whose FullName cannot be read is skipped instead of ending the
                // search.
                if (string.Equals(wb.FullName, target, StringComparison.OrdinalIgnoreCase))
                {
                  myWorkbook = wb;
                  break;
                }
              }
              catch { }
            }
          }
        }
        catch { }

        // QuitExcel
        if (VarGlobal.vQuitExcel == "S")
        {
          // Only the exact value "S" quits here, while the finally block compares the same flag
          // ignoring case.
          response2 = ModFunction.CloseAndQuitExcel(response2);
          {
            if (!(response2.Success))
            {
              VarGlobal.Cadena = response2.Message.Trim();
              ExitCode = response2.ExitCode;
              ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
            }
          }
        }

        // Liberar memoria
        response2 = ModFunction.CleanUp(response2);
        {
          if (!(response2.Success))
          {
            VarGlobal.Cadena = response2.Message.Trim();
            ExitCode = response2.ExitCode;
            ModFunction.HandleError(VarGlobal.Cadena, ExitCode, oWriter1);
          }
        }

        // Eliminar archivos temporales uwsiigotmp.xlsx y uwsiigotmp.txt
        Utils.DeleteFile(VarGlobal.vPathTempo.Trim(), "");
        // Removes the workbook saved under the plain-file name together with the plain file
        // deleted just above.
        Utils.DeleteFile(PathExcelOld.Trim(), "");

        // Enviar respuesta
        response.Message = "";
        // GetHashCode on an int-based enum returns its numeric value, so this is the numeric OK
        // code.
        response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
        response.Success = true;
      }
      catch (Exception ex)
      {
        // Any exception from the steps above lands here, including parse errors in the parameters
        // or directive arguments.
        Utils.ShowMsg("Exception: " + ex.Message + "\n" + ex.InnerException, ConnectorEnum.MessageType.Debug, "");
        // Only the caller's response is updated here; the shared AppResponse2 is discarded.
        response.Message = ": Error al ejecutar GenerarInformes. " + ex.Message;
        response.Success = false;

        if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
        {
          string strLineTrace = string.Format("{0} => title:{1} -- msg:{2}", System.DateTime.Now.ToString("HH:mm:ss"), "TorleRio-GenerarInformes", "errExcep-" + response.Message);
          Utils.WriteFileTrace(oWriter1, strLineTrace);
        }

        // The finally block still runs before the caller receives this response.
        return response;
      }
      finally
      {
        // ---------------- CIERRE "A LA VB6": determinístico y enfocado al libro destino ----------------
        try
        {
          // 0) Cancelar marcas de Cut/Copy para liberar 'Application cannot access that operation'
          try
          {
            myExcel.CutCopyMode = Microsoft.Office.Interop.Excel.XlCutCopyMode.xlCut;
          }
          catch { }

          // Ruta/nombre del archivo destino generado
          string targetPath = (VarGlobal.vPathExcel ?? string.Empty).Trim();

          // Cerrar SOLO libros huérfanos (no el destino ni el anterior), leyendo hacia atrás
          ModFunction.CloseOrphanWorkbooks(myExcel, myWorkbook, targetPath);

          // Restablecer estado de la aplicación por si vamos a dejarla visible
          myExcel.Calculation = Microsoft.Office.Interop.Excel.XlCalculation.xlCalculationAutomatic;
          // Undoes the build-time settings while alerts are still off; if the failure happened
          // before myExcel was assigned, these calls throw and the outer empty catch absorbs them.
          myExcel.EnableEvents = true;
          myExcel.DisplayAlerts = true;
          myExcel.ScreenUpdating = true;

          // ---------------- Mostrar y enfocar el libro destino ----------------
          if (!string.Equals(VarGlobal.vQuitExcel, "S", StringComparison.OrdinalIgnoreCase))
          {
            // Only when Excel is kept open: it is made visible and maximized, and the destination
            // workbook is brought forward.
            myExcel.Visible = true;
            // The window is set to normal first and then maximized, moving it out of the minimized
            // state set at the start.
            myExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;
            myExcel.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized;

            try
            {
              // Si no se pudo capturar el destino arriba, tomar el activo ahora
              if (myWorkbook == null) myWorkbook = myExcel.ActiveWorkbook;
              // If no workbook was captured earlier, the active workbook or else the first open
              // one is used.
              if (myWorkbook == null && myExcel.Workbooks.Count > 0) myWorkbook = myExcel.Workbooks[1];

              if (myWorkbook != null)
              {
                // Activates the chosen workbook, then looks for a sheet named "Informe" ignoring
                // case, falling back to the first sheet.
                myWorkbook.Activate();

                // Buscar hoja "Informe" case-insensitive; si no existe, usar la primera
                Microsoft.Office.Interop.Excel.Worksheet targetSheet = null;
                // This loop declares its own local i, which hides the static field of the same
                // name.
                for (int i = 1; i <= myWorkbook.Sheets.Count; i++)
                {
                  Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)myWorkbook.Sheets[i];
                  if (string.Equals(ws.Name, "Informe", StringComparison.OrdinalIgnoreCase))
                  {
                    targetSheet = ws; break;
                  }
                }
                if (targetSheet == null)
                {
                  targetSheet = (Microsoft.Office.Interop.Excel.Worksheet)myWorkbook.Sheets[1];
                }

                // Leaves the report sheet active with A1 selected, so the saved file reopens at
                // its top-left cell.
                targetSheet.Activate();
                targetSheet.get_Range("A1").Select();

                // Guardar sin prompts
                bool prevAlerts = myExcel.DisplayAlerts;
                // Saves without prompts and then restores the previous alert setting; any failure
                // is swallowed by the surrounding catch.
                myExcel.DisplayAlerts = false;
                myWorkbook.Save();
                myExcel.DisplayAlerts = prevAlerts;
              }
            }
            catch { }
          }
        }
        catch { }

        if (streamA2E != null) streamA2E.Dispose();
      }
      // Reached after a successful try block, returning the response marked OK.
      return response;   // Devolver Success=true o Success=false
    }


    // ==========================
    // Métodos de carga que van 
    // ==========================
    private static AppResponse2 GenerarGraficos(AppResponse2 response)
    {
      // Inicializar AppResponse 2
      response.Success = true;
      // Clears the shared response before the three chart steps run in order: create, series,
      // show.
      response.Message = "";

      // Each step receives the arrays stored from the GC, GS and GV directives; these can be null
      // when the plain file had no such lines.
      try
      {
        // Crear gráfico GraphCreate
        response = ModFunction.GraphCreate(arrGraphCrea, response);
        // On failure the step name is prefixed to the message, and the result is still handed to
        // the next call, which replaces response.
        if (response.Success == false)
        {
          response.Message = "Error en función GenerarGraficos-GraphCreate - Error: " + response.Message;
          response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosGraphCreateError.GetHashCode();
          response.Success = false;
        }

        // Crear gráfico GraphSeries
        response = ModFunction.GraphSeries(arrGraphSeri, response);
        if (response.Success == false)
        {
          response.Message = "Error en función GenerarGraficos-GraphSeries - Error: " + response.Message;
          response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosGraphCreateError.GetHashCode();
          response.Success = false;
        }

        // Crear gráfico GraphShow
        response = ModFunction.GraphShow(arrGraphShow, response);
        if (response.Success == false)
        {
          response.Message = "Error en función GenerarGraficos-GraphShow - Error: " + response.Message;
          response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosGraphShowError.GetHashCode();
          response.Success = false;
        }

        // strTexto is cleared so that no column text from earlier calls is passed on.
        response.strTexto = "";
      }
      catch (Exception ex)
      {
        // Exceptions become a failed response here rather than propagating to GenerarInformes.
        response.Message = "Error en función GenerarGraficos - Error: " + ex.Message;
        response.ExitCode = ConnectorEnum.ExitCodeEnum.GenerarGraficosError.GetHashCode();
        response.Success = false;
      }

      // The caller ignores this result and overwrites response2 with its next call.
      return response;

    }

    // ==============================================================
    // Abrir un Excel con hoja adicional y agregarlo como hoja.
    // ==============================================================

    private static AppResponse2 AddAndCreateSheetAdicional(string vPathFileInst, AppResponse2 response)
    {
      // Inicializar AppResponse 2
      response.Success = true;
      // Resets the shared response, then raises the global sheet counter before loading the file
      // given as an extra sheet.
      response.Message = "";

      try
      {
        // Agregar nuevo sheet al workbook del informe
        VarGlobal.intNumHoja++;
        // Loads the file with a comma delimiter and a fixed set of options; the sheet name comes
        // from VarGlobal.strNomHoja, set by the caller.
        response = ModFunction.LoadSheetAdicionales(vPathFileInst, response, ',', null, true, true, false, true, true, 50);
        if (response.Success == false)
        {
          response.Message = "Error en función AddAndCreateSheet-LoadSheet - Error: " + response.Message;
          response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetNameSheetError.GetHashCode();
          response.Success = false;
        }

        // The input file is deleted afterwards unless its path contains "Formulas"
        // (case-sensitive), so .for files are kept and .fue files are removed.
        if (!vPathFileInst.Contains("Formulas"))
          Utils.DeleteFile(vPathFileInst.Trim(), "");

        // Columnas con ancho Auto
        response = ModFunction.AutoFit("A", response);
        // Only column A of the new sheet is auto-fitted.
        if (response.Success == false)
        {
          response.Message = "Error en función AddAndCreateSheetAdicionales-AutoFit - Error: " + response.Message;
          response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetAdicionalAutoFitError.GetHashCode();
          response.Success = false;
        }

        // strTexto is cleared before returning, as in GenerarGraficos.
        response.strTexto = "";
      }
      catch (Exception ex)
      {
        // An exception here is reported in the response and does not stop the caller's report
        // save.
        response.Message = "Error en función AddAndCreateSheet - Error: " + ex.Message;
        response.ExitCode = ConnectorEnum.ExitCodeEnum.AddAndCreateSheetError.GetHashCode();
        response.Success = false;
      }

      return response;
    }

  }
}
