/*
 * Builds XML files from fixed-width PRN text files, for each configured format code whose header
 * and detail PRN files both exist. ExportarPlanoXml reads the comma-separated format list and, for
 * each code, calls GetXMLEncabezado and then GetXMLItem. GetXMLEncabezado creates a file with a
 * mas root and a Cab element filled from the header file, and stores its path in
 * VarGlobal.FileXml. GetXMLItem reloads that path and appends one element per detail line, so the
 * header call must come first. Both cut fields with "name|start|length|type" layout strings, clean
 * values with QuitarCeros and CaracterEspecial, and pass state through the class's static fields.
 */
using DianXML.Enums;
using DianXML.Models;
using DianXML.Utilities;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace DianXML.Modules
{
    internal class ModExportarPlano
    {
        #region VARIABLES ESPECIALES

        /// <summary>
        /// Start offset and length of the layout entry being processed. Both XML builders overwrite
        /// them for every field, so they only hold meaning inside one field's loop step.
        /// </summary>
        public static int PosInicialx = 0;
        public static int Longitudx = 0;
        /// <summary>
        /// Format codes split from the "Formatos" setting; ExportarPlanoXml walks them in order.
        /// </summary>
        public static string[] arrFormatos = null;
        public static string[] arrEsctructura = null;
        public static string[] arrTamano = null;
        /// <summary>
        /// Detail-record layout chosen by the switch in GetXMLItem; every line of the detail file
        /// is cut with the same entries.
        /// </summary>
        public static string[] arrItems = null;
        public static bool boolExiENCAB = false;
        public static bool boolExiFORMA = false;
        /// <summary>
        /// Reset to true for each field in GetXMLItem and cleared when the attribute must be left
        /// out (empty name parts, tdoc13).
        /// </summary>
        public static bool imprimeDato = false;

        /// <summary>
        /// Etiquetax is the XML tag or attribute name of the current layout entry. TipoCamx is its
        /// type letter: N strips leading zeros, A and S go through CaracterEspecial, F is read as
        /// yyyyMMdd, and E keeps the trimmed text unchanged.
        /// </summary>
        public static string Etiquetax;
        public static string TipoCamx;
        public static string campoExtraido;
        /// <summary>
        /// Holds the QuitarCeros result before it is copied back into campoExtraido.
        /// GetXMLEncabezado declares a local campoExtraido that hides the static one, but it still
        /// writes this static field.
        /// </summary>
        public static string campoExtraido1;
        public static string strLinea = "";
        public static string strValor = "";
        public static string rutaNuevoArchivoXml = "";
        public static string strFormatos = "";
        public static string ArchivoENCAB = "";
        public static string ArchivoFORMA = "";
        /// <summary>
        /// Set by GetXMLEncabezado to the DMUISCA folder plus the generated file name.
        /// GetXMLEncabezado declares a local with the same name, but it assigns this static field,
        /// not the local.
        /// </summary>
        public static string rutaArchivoXML = "";
        public static int paisOrigen = 0;
        public static string sEstCabecera = "";
        /// <summary>
        /// Element name given to each detail record, set per format in GetXMLItem (for example
        /// pagos for 1001).
        /// </summary>
        public static string nomEtiqueta = "";
        public static string sEstFormato = "";
        /// <summary>
        /// Only 2276 uses these three pieces. Each of the first two ends in ';', so their
        /// concatenation splits into clean entries.
        /// </summary>
        public static string sEstFormato1 = "";
        public static string sEstFormato2 = "";
        public static string sEstFormato3 = "";
        #endregion

        #region Export document XML

        /// <summary>
        /// Runs the header and detail conversion for every configured format. A failure inside one
        /// format is only logged, so response stays successful unless reading or splitting the
        /// setting throws.
        /// </summary>
        public static AppResponse1 ExportarPlanoXml(AppResponse1 response, StreamWriter oWriter1)
        {
            Utils.ShowMsg("Ingreso a ExportarPlano ", ConnectorEnum.MessageType.Debug);

            response.Success = true;
            response.Message = "";
            // GetHashCode on these enum values yields their integer code, which is what ExitCode
            // stores.
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();

            try {

                // One AppResponse2 is reused for all formats; each builder resets Success and
                // Message at entry, so no result leaks into the next call.
                AppResponse2 re = new AppResponse2();
                strFormatos = AppConfigUtils.GetGlobalSetting("Formatos");
                
                
                
                arrFormatos = strFormatos.Split(',');
                if(arrFormatos.Length>0)
                {
                   

                    foreach (var item in arrFormatos)
                    {
                        try {
                           


                            // Raiza, Emp and the code are joined with no separator, so Raiza must
                            // already end in one. Example: Raiza "C:\data\", Emp "01", code "1001"
                            // gives C:\data\01ENCABEZ-1001.PRN.
                            ArchivoENCAB = response.Raiza.Trim()+ response.Emp.Trim()+ "ENCABEZ-"+item.Trim()+".PRN";
                            boolExiENCAB = File.Exists(ArchivoENCAB);


                            ArchivoFORMA = response.Raiza.Trim() + response.Emp.Trim() + "FORMATO-" + item.Trim()+".PRN";
                            boolExiFORMA = File.Exists(ArchivoFORMA);

                          
                            // A format runs only when both its header and detail files exist;
                            // otherwise it is skipped without a log line.
                            if (boolExiENCAB==true && boolExiFORMA==true)
                            {
                                string rutaArchivoXML = "";
                                // Must run before GetXMLItem: it creates the XML file and sets
                                // VarGlobal.FileXml, which GetXMLItem loads.
                                re = GetXMLEncabezado(ArchivoENCAB, item, re);
                                if (re.Success != true)
                                {
                                    Utils.ShowMsg("Error al crear encabezado XML: " + ArchivoENCAB + "Exception" + re.Message, ConnectorEnum.MessageType.Debug);
                                }
                                else
                                {
                                    // The empty path passed here is replaced inside GetXMLItem by
                                    // VarGlobal.FileXml.
                                    re = GetXMLItem(ArchivoFORMA, item, rutaArchivoXML, re);

                                    if (re.Success != true)
                                    {
                                        Utils.ShowMsg("Error al crear items del XML: " + ArchivoFORMA + "Exception" + re.Message, ConnectorEnum.MessageType.Debug);
                                    }

                                    if (re.Success != true)
                                    {
                                        Utils.ShowMsg("Error al cerrar archivo XML: " + ArchivoFORMA + "Exception" + re.Message, ConnectorEnum.MessageType.Debug);
                                    }
                                }
                            }
                          
                        }
                        catch (Exception ex)
                        {
                            // Catches per format, so one bad code does not stop the remaining
                            // codes.
                            Utils.ShowMsg("Error al eliminar el archivo: " + item + "Exception" + ex.Message, ConnectorEnum.MessageType.Debug);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Exception: " + ex.Message + "\n" + ex.InnerException, ConnectorEnum.MessageType.Debug);
                // Reached only when reading or splitting the Formatos setting throws; per-format
                // errors are caught inside the loop.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode();
                response.Success = false;
                
            }
            return response;
        }

        #endregion Export document XML

        /// <summary>
        /// Reads the whole header file, names the output file from fixed positions in it, and
        /// writes the root, the Cab element and one child per header field. It returns the shared
        /// response with Success false and GetPlaneNameError if anything outside the per-field loop
        /// throws.
        /// </summary>
        public static AppResponse2 GetXMLEncabezado(string ArchivoENCAB,string vFormato,AppResponse2 response)
        {
            Utils.ShowMsg("Entrada a la rutina GetXMLEncabezado ", ConnectorEnum.MessageType.Debug);
        

            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";
            try
            {
                //Leer PRN
                string strLeePRN = File.ReadAllText(ArchivoENCAB);
                // The header text must be at least 21 characters long, or Substring throws here,
                // before the emptiness check further down.
                int vAño = int.Parse(strLeePRN.Substring(0, 4)); //precodigo 
                string vMesFrac = strLeePRN.Substring(11, 2); //fraccion
                string vNumeso = strLeePRN.Substring(4, 2); //mes formato4
                string vNumEnvio = strLeePRN.Substring(13, 8); //numenvio
                // Example: chars 4-5 "01", format "1001", chars 11-12 "10", year "2023", chars
                // 13-20 "00000001" give Dmuisca_010100110202300000001.xml. The year goes through
                // int.Parse, so leading zeros in it are dropped.
                string vnomArchi = "Dmuisca_" + vNumeso+"0"+vFormato + vMesFrac+vAño + vNumEnvio +".xml";

                if (!string.IsNullOrEmpty(strLeePRN))
                {
                     // The path is stored both in this static field and in VarGlobal.FileXml,
                     // which GetXMLItem reads back.
                     rutaArchivoXML = Models.VarGlobal.rutaCarpetaDMUISCA + @"\" + vnomArchi;

                    Models.VarGlobal.FileXml = rutaArchivoXML;


                    // Crear un nuevo documento XML
                    XmlDocument xmlDoc = new XmlDocument();

                    // Crear el elemento raíz
                    XmlElement rootElement = xmlDoc.CreateElement("mas");
                    // The root is appended first so the declaration can then be inserted before
                    // it.
                    xmlDoc.AppendChild(rootElement);

                    // Crear la declaración XML
                    XmlDeclaration xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "ISO-8859-1", null);
                    xmlDoc.InsertBefore(xmlDeclaration, rootElement);
                    // Create the xmlns:xsi attribute
                    XmlAttribute xmlnsXsiAttribute = xmlDoc.CreateAttribute("xmlns:xsi");
                    // The xsi prefix is declared on the root so that the noNamespaceSchemaLocation
                    // attribute below is written with that prefix.
                    xmlnsXsiAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";

                    // Append the xmlns:xsi attribute to the root element
                    rootElement.SetAttributeNode(xmlnsXsiAttribute);

                    // Crear atributos del elemento raíz
                    XmlAttribute schemaLocationAttribute = xmlDoc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
                    // The schema file name is the format code plus .xsd, for example 1001.xsd.
                    schemaLocationAttribute.Value = vFormato+".xsd";
                    rootElement.SetAttributeNode(schemaLocationAttribute);

                    // Agregar el elemento raíz al documento
                    xmlDoc.AppendChild(rootElement);

                    // Crear el elemento Cab
                    XmlElement cabElement = xmlDoc.CreateElement("Cab");
                    // Cab holds every header field and the generated FecEnvio, in layout order.
                    rootElement.AppendChild(cabElement);

                 
                    // Save the XML document
                    xmlDoc.Save(rutaArchivoXML);
                    sEstCabecera = "";
                    // Each ';' entry is tag|start|length|type. Offsets are zero-based positions in
                    // the raw header text, which is never trimmed.
                    sEstCabecera = "Ano|0|4|E;CodCpt|4|2|E;Formato|6|5|N;Version|11|2|N;NumEnvio|13|8|N;FecInicial|21|8|F;FecFinal|29|8|F;ValorTotal|37|15|N;CantReg|52|4|N";

                    arrEsctructura = sEstCabecera.Split(';');
                    if (arrEsctructura.Length > 0)
                    {
                        foreach (var item in arrEsctructura)
                        {
                            try
                            {
                                response.strTexto = item.ToString();
                                // Split on '|' gives four parts; a malformed entry makes the
                                // indexing or int.Parse throw, and the per-field catch skips it.
                                arrTamano = response.strTexto.Split('|');
                                Etiquetax = arrTamano[0];
                                PosInicialx = int.Parse(arrTamano[1]);
                                Longitudx = int.Parse(arrTamano[2]);
                                TipoCamx = arrTamano[3];
                                // A range past the end of the text throws, so that field is
                                // skipped while later fields still run.
                                string campoExtraido = strLeePRN.Substring(PosInicialx, Longitudx);
                                // A blank field becomes one space so the element still gets text.
                                if (string.IsNullOrWhiteSpace(campoExtraido))
                                {
                                    campoExtraido = " ";
                                }
                                // Header values are not trimmed, so only zeros at the very start
                                // go: "000000000150000" gives "150000", while a blank " " stays "
                                // " because TrimStart('0') leaves spaces.
                                if (TipoCamx== "N")
                                {
                                    campoExtraido1 = QuitarCeros(campoExtraido);
                                    campoExtraido = "";
                                    campoExtraido = campoExtraido1.ToString();
                                }
                                // Dates are matched by tag name, not by the F type: "20230131"
                                // becomes "2023-01-31". A value that is not eight valid date
                                // digits throws, and the element is not added.
                                if (Etiquetax == "FecInicial" || Etiquetax== "FecFinal") {
                                    // Formatos de fecha de entrada y salida
                                    string formatoEntrada = "yyyyMMdd";
                                    string formatoSalida = "yyyy-MM-dd";

                                    // Convertir la fecha de en el formato deseado
                                    DateTime fecha = DateTime.ParseExact(campoExtraido, formatoEntrada, null);
                                    string fechaFormateada = fecha.ToString(formatoSalida);
                                    campoExtraido = "";
                                    campoExtraido = fechaFormateada.ToString();
                                }
                                // Crear el elemento de la etiqueta
                                XmlElement newElement = xmlDoc.CreateElement(Etiquetax);
                                XmlText textNode = xmlDoc.CreateTextNode(campoExtraido);

                                // Agregar el elemento al documento
                                newElement.AppendChild(textNode);
                                cabElement.AppendChild(newElement);

                                // FecEnvio is added right after NumEnvio, with the local time at
                                // generation formatted like 2024-05-01T14:03:09.
                                if (Etiquetax == "NumEnvio")
                                {
                                    DateTime fechaHoraActual = DateTime.Now;
                                    string formatoDeseado = "yyyy-MM-ddTHH:mm:ss";
                                    string fechoy = fechaHoraActual.ToString(formatoDeseado);
                                    XmlElement FecEnvio = xmlDoc.CreateElement("FecEnvio");
                                    XmlText textnodefec = xmlDoc.CreateTextNode(fechoy);
                                    FecEnvio.AppendChild(textnodefec);
                                    cabElement.AppendChild(FecEnvio);
                                }

                                // Guardar el documento XML actualizado
                                xmlDoc.Save(rutaArchivoXML);

                               
                            }
                            catch (Exception ex)
                            {
                                // Per-field catch: a failure leaves that field out of Cab and the
                                // loop goes on with the next entry.
                                Utils.ShowMsg("Error al eliminar el archivo: " + item + "Exception" + ex.Message, ConnectorEnum.MessageType.Debug);
                            }
                        }
                    }
                    
                }
                 
            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error en función GetXMLEncabezado Error: " + ex.Message, ConnectorEnum.MessageType.Debug);

                response.Message = ex.Message;
                // Only errors outside the field loop reach here, such as an unreadable file or a
                // failed first save.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }
            return response;
        }

      /// <summary>
      /// Loads the XML written by GetXMLEncabezado, chooses the detail layout and record tag from
      /// the format code, then turns each detail line into one element whose attributes are the cut
      /// fields. The file is saved after every line. An unknown code or a load failure returns
      /// Success false with GetPlaneNameError.
      /// </summary>
      public static AppResponse2 GetXMLItem(string ArchivoFORMA, string vFormato, string rutaArchivoXML, AppResponse2 response)
        {
            Utils.ShowMsg("Entrada a la rutina GetXMLItem ", ConnectorEnum.MessageType.Debug);


            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";
            
            try
            {
                // The rutaArchivoXML argument is overwritten here, so the file always comes from
                // VarGlobal.FileXml.
                rutaArchivoXML = Models.VarGlobal.FileXml;
                XmlDocument xmlDoc = new XmlDocument();
                // The file must already hold the mas root, because new records are appended to
                // DocumentElement.
                xmlDoc.Load(rutaArchivoXML);
                // An unlisted code fails here, so it never takes the layout and tag name left by
                // an earlier format.
                switch (vFormato)
                {
                    case "1001":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;apl1|26|15|A;apl2|41|15|A;nom1|56|15|A;nom2|71|15|A;raz|86|60|A;dir|146|50|A;dpto|196|2|E;mun|198|3|E;pais|201|4|N;pago|205|15|N;pnded|220|15|N;ided|235|15|N;inded|250|15|N;retp|265|15|N;reta|280|15|N;comun|295|15|N;ndom|310|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "pagos";
                        break;
                    case "1002":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;dv|26|1|E;apl1|27|15|A;apl2|42|15|A;nom1|57|15|A;nom2|72|15|A;raz|87|60|A;dir|147|50|A;dpto|197|2|E;mun|199|3|E;pais|202|4|N;vabo|206|15|N;vret|221|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "rets";
                        break;
                    case "1003":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;dv|26|1|E;apl1|27|15|A;apl2|42|15|A;nom1|57|15|A;nom2|72|15|A;raz|87|60|A;dir|147|50|A;dpto|197|2|E;mcpo|199|3|E;valor|202|15|N;ret|217|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "rets";
                        break;
                    case "1004":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nit|6|20|S;pap|26|60|A;sap|86|60|A;pno|146|60|A;ono|206|60|A;raz|266|60|A;dir|326|50|A;dpto|376|2|E;mun|378|3|E;pais|381|4|N;email|385|50|A;vdesc|435|15|N;vdescsol|450|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "descuentos";
                        break;
                    case "1005":
                        sEstFormato = "";
                        sEstFormato = "tdoc|0|2|N;nid|2|20|S;dv|22|1|E;apl1|23|15|A;apl2|38|15|A;nom1|53|15|A;nom2|68|15|A;raz|83|60|A;vimp|143|15|N;ivade|158|15|N;Ivavcg|173|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "impventas";
                        break;
                    case "1006":
                        sEstFormato = "";
                        sEstFormato = "tdoc|0|2|N;nid|2|20|S;dv|22|1|E;apl1|23|15|A;apl2|38|15|A;nom1|53|15|A;nom2|68|15|A;raz|83|60|A;imp|143|15|N;iva|158|15|N;icon|173|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "impoventas";
                        break;
                    case "1007":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;apl1|26|15|A;apl2|41|15|A;nom1|56|15|A;nom2|71|15|A;raz|86|60|A;pais|146|4|N;ibru|150|15|N;dred|165|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "ingresos";
                        break;
                    case "1008":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;dv|26|1|E;apl1|27|15|A;apl2|42|15|A;nom1|57|15|A;nom2|72|15|A;raz|87|60|A;dir|147|50|A;dpto|197|2|E;mun|199|3|E;pais|202|4|N;sal|206|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "saldoscc";
                        break;
                    case "1009":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;dv|26|1|E;apl1|27|15|A;apl2|42|15|A;nom1|57|15|A;nom2|72|15|A;raz|87|60|A;dir|147|50|A;dpto|197|2|E;mun|199|3|E;pais|202|4|N;sal|206|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "saldoscp";
                        break;
                    case "1010":
                        sEstFormato = "";
                        sEstFormato = "tdoc|0|2|E;nid|2|20|S;dv|22|1|E;apl1|23|15|A;apl2|38|15|A;nom1|53|15|A;nom2|68|15|A;raz|83|60|A;dir|143|50|A;dpto|193|2|E;mun|195|3|E;pais|198|4|N;valnom|202|15|N;valprm|217|15|N;por|232|15|N;dec|247|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "socios";
                        break;
                    case "1011":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;sal|4|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "decl";
                        break;
                    case "1012":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nid|6|20|S;dv|26|1|E;apl1|27|15|A;apl2|42|15|A;nom1|57|15|A;nom2|72|15|A;raz|87|60|A;pais|147|4|N;val|151|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "dectri";
                        break;
                    case "1037":
                        sEstFormato = "";
                        sEstFormato = "nit|0|13|N;tdoc13|13|2|N;dv|15|1|E;apl1|16|15|A;apl2|31|15|A;nom1|46|15|A;nom2|61|15|A;raz|76|60|A;res|136|15|N;pre|151|10|S;facini|161|11|N;facfin|172|11|N;fecelab|183|8|F";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "facturacion";
                        break;
                    case "2275":
                        sEstFormato = "";
                        sEstFormato = "cpt|0|4|E;tdoc|4|2|N;nit|6|20|S;pap|26|60|A;sap|86|60|A;pno|146|60|A;ono|206|60|A;raz|266|60|A;dir|326|50|A;dpto|376|2|E;mun|378|3|E;pais|381|4|N;email|385|50|A;vrenta|435|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "ingresos";
                        break;
                    case "2276":
                        sEstFormato = "";
                        sEstFormato1 = "entinfo|0|2|N;tdocb|2|2|N;nitb|4|20|S;pap|24|60|A;sap|84|60|A;pno|144|60|A;ono|204|60|A;dir|264|100|A;dpto|364|2|E;mun|366|3|E;pais|369|4|N;pasa|373|15|N;paec|388|15|N;pabop|403|15|N;";
                        sEstFormato2 = "vaex|418|15|N;paho|433|15|N;pase|448|15|N;paco|463|15|N;papre|478|15|N;pavia|493|15|N;paga|508|15|N;patra|523|15|N;vapo|538|15|N;potro|553|15|N;cein|568|15|N;ceco|583|15|N;auce|598|15|N;peju|613|15|N;tingbtp|628|15|N;apos|643|15|N;apof|658|15|N;aprais|673|15|N;";
                        sEstFormato3 = "apov|688|15|N;apafc|703|15|N;apavc|718|15|N;vare|733|15|N;ivav|748|15|N;rfiva|763|15|N;pagahuvt|778|15|N;vilap|793|15|N;tdocde|808|2|E;nitde|810|14|S;identfc|824|14|S;tdocpcc|838|2|E;nitpcc|840|20|S";
                        // The three pieces give one layout string for 2276, which the split below
                        // handles like any other format.
                        sEstFormato = sEstFormato1 + sEstFormato2 + sEstFormato3;
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "rentra";
                        break;
                    case "2278":
                        sEstFormato = "";
                        sEstFormato = "tdocb|0|2|N;nitb|2|20|S;pap|22|60|A;sap|82|60|A;pno|142|60|A;ono|202|60|A;raz|262|60|A;dir|322|50|A;dpto|372|2|E;mun|374|3|E;pais|377|4|N;email|381|50|A;clasebn|431|1|N;vtotal|432|15|N";
                        arrItems = sEstFormato.Split(';');
                        nomEtiqueta = "comprabonos";
                        break;
                    default:
                        throw new ArgumentException("Formato no definido: " + vFormato);
                }

                
                // Leer el archivo de texto línea por línea
                using (StreamReader lector = new StreamReader(ArchivoFORMA, System.Text.Encoding.GetEncoding("iso-8859-1")))
                {
                    // The detail file is read as ISO-8859-1, so each byte maps to one character
                    // and the offsets count bytes.
                    Utils.ShowMsg("Lectura del archivo FORMA_ PRN y generacion del XML del formato", ConnectorEnum.MessageType.Debug);
                    while (lector.EndOfStream != true)
                    {

                          // Each line is trimmed at both ends before the offsets are applied, so
                          // positions count from its first non-blank character.
                          strLinea = lector.ReadLine()?.Trim();
                       

                        // Crear el elemento del registro
                        XmlElement newElement = xmlDoc.CreateElement(nomEtiqueta);

                    // A record element is created for every line, blank lines included, and is
                    // appended even if all of its fields fail.
                    if (arrItems.Length > 0)
                    {
                        foreach (var item in arrItems)
                        {
                            try
                            {
                                
                                    // Reset per field so that an exclusion for one field does not
                                    // carry over to the next.
                                    imprimeDato = true;
                                response.strTexto = item.ToString();
                                arrTamano = response.strTexto.Split('|');
                                Etiquetax = arrTamano[0];
                                PosInicialx = int.Parse(arrTamano[1]);
                                Longitudx = int.Parse(arrTamano[2]);
                                TipoCamx = arrTamano[3];
                                // A field that starts past the line or runs beyond its end becomes
                                // a single space, which the trim below turns into "".
                                if (!string.IsNullOrEmpty(strLinea) && PosInicialx >= 0 && !(PosInicialx + Longitudx > strLinea.Length))
                                {
                                    campoExtraido = strLinea.Substring(PosInicialx, Longitudx);
                                }
                                else
                                {
                                    campoExtraido = " ";
                                }
                                //limpiar espacios
                                campoExtraido = campoExtraido.Trim();
                                //quitar caracteres especiales
                                if (TipoCamx == "A" || TipoCamx== "S")
                                {
                                    // Only A and S fields go through the character substitution;
                                    // N, E and F text is left as read.
                                    campoExtraido = CaracterEspecial(campoExtraido);
                                }
                                //quitar ceros a la izquierda
                                if (TipoCamx == "N")
                                {
                                    // Here the value is already trimmed, so an empty or all-zero
                                    // field becomes "0" and "0001500" becomes "1500".
                                    campoExtraido1 = QuitarCeros(campoExtraido);
                                    campoExtraido = "";
                                    campoExtraido = campoExtraido1.ToString();
                                }
                                //fecha
                                if (TipoCamx == "F")
                                {
                                    // "00000000" is turned into "0", which ParseExact cannot read
                                    // as yyyyMMdd. It throws, the catch logs it, and the attribute
                                    // is left out; an empty date does the same.
                                    if( campoExtraido== "00000000")
                                    {
                                        campoExtraido = "0";
                                    }
                                    //convertir fecha
                                    // Formatos de fecha de entrada y salida
                                    string formatoEntrada = "yyyyMMdd";
                                    string formatoSalida = "yyyy-MM-dd";

                                    // Convertir la fecha de en el formato deseado
                                    string cadenaFecha = campoExtraido;
                                    // A valid value such as "20230131" is written as "2023-01-31".
                                    DateTime fecha = DateTime.ParseExact(cadenaFecha, formatoEntrada, null);
                                    string fechaFormateada = fecha.ToString(formatoSalida);
                                    campoExtraido = "";
                                    campoExtraido = fechaFormateada;
                                }

                              
                                // Empty name parts are left out rather than written as empty
                                // attributes. Other empty A or S fields, such as raz or dir, are
                                // still written with "".
                                if (Etiquetax == "apl1" || Etiquetax == "apl2"
                                    || Etiquetax == "nom1" || Etiquetax == "nom2"
                                    || Etiquetax == "pap" || Etiquetax == "sap" || Etiquetax == "pno" || Etiquetax == "ono"
                                    )
                                {
                                    if ( campoExtraido=="")
                                    {
                                        imprimeDato = false;
                                    }
                                }
                                //excepciones tdoc13 se cre con nombre tdoc porque el formato es irregular
                                if (Etiquetax == "tdoc13" )
                                {
                                    // tdoc13 is cut so that the later offsets line up, but it is
                                    // never written as an attribute.
                                    imprimeDato = false;
                                }

                               
                                    if (imprimeDato)
                                {
                                    // Attributes are added in layout order; SetAttribute replaces
                                    // any attribute that already has the same name.
                                    newElement.SetAttribute(Etiquetax, campoExtraido);
                                }
                            }
                            catch (Exception ex)
                            {
                                Utils.ShowMsg("Error al eliminar el archivo: " + item + "Exception" + ex.Message, ConnectorEnum.MessageType.Debug);
                            }
                        }
                    }

                      
                    // Records are appended to the root after Cab, one per line, in file order.
                    xmlDoc.DocumentElement.AppendChild(newElement);

                        // Guardar el documento XML actualizado
                        xmlDoc.Save(rutaArchivoXML);

                      
                    }
                    // The using block would also dispose the reader; Close here only ends it after
                    // the last line.
                    lector.Close();
                }

            }
            catch (Exception ex)
            {
                Utils.ShowMsg("Error en función GetXMLItem Error: " + ex.Message, ConnectorEnum.MessageType.Debug);

                // Errors during the per-field loop are only logged and do not reach here. This
                // path covers the load, an unknown format code, and failures while reading or
                // saving.
                response.Message = "Error en función GetXMLItem:  Error: " + ex.Message;
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }
            return response;
        }

        /// <summary>
        /// Removes leading zeros. Examples: "000150" gives "150", "0000" and "" give "0", and "
        /// 012" stays unchanged because only zeros at the very start are removed.
        /// </summary>
        public static string QuitarCeros(string campoExtraido)
        {
            if (string.IsNullOrEmpty(campoExtraido))
            {
                return "0";
            }
            else
            {
                // Usar TrimStart para eliminar ceros a la izquierda
                string resultado = campoExtraido.TrimStart('0');

                // Si el resultado está vacío (solo ceros), devolver "0"
                if (string.IsNullOrEmpty(resultado))
                {
                    return "0";
                }
                else
                {
                    return resultado;
                }
            }
        }
        /// <summary>
        /// Replaces each listed character with the character it maps to in the dictionary, and
        /// removes the one entry mapped to "". No replacement value is itself a key, so the result
        /// does not depend on the order in which the entries are applied.
        /// </summary>
        public static string CaracterEspecial(string campoExtraido)
        {
                // Crear un diccionario con las sustituciones
                Dictionary<string, string> reemplazos = new Dictionary<string, string>
                {

        {"ÿ", "á" },
        {"ß", "á" },
        {"\u0094", "Á"},

        {"\u008A", "é" },
        {"ò", "é" },
        {"\u009C", "É"},

        {"×", "í" },
        {"ý", "ó" },
        {"\u0095", ""},
        {"®", "Ó"},

        {"·", "ú" },
        {"\u0081", "ü" },
        {"¾", "Ú"},

        {"±", "ñ" },
        {"©", "Ñ" },
        {"\u00A0", "á"},

        {"\u0082", "é"},
        {"¡", "í"},
        {"¢", "ó"},
        {"£", "ú"},

        {"¤", "ñ"},
        {"¥", "Ñ"}

    };



                            // Aplicar cada sustitución
                            foreach (var reemplazo in reemplazos)
                            {
                            // Replace acts on the whole string, so every occurrence of the key is
                            // changed in one pass.
                            campoExtraido = campoExtraido.Replace(reemplazo.Key, reemplazo.Value);

                            }

                return campoExtraido;

          
        }


        #region Utilities

        /// <summary>
        /// Writes a JSON error record next to the temporary path, flushes and closes the trace
        /// writer, and ends the process. It never returns, so callers must not use oWriter1 or
        /// expect code after the call to run.
        /// </summary>
        public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {
            Utils.ShowMsg("Entrada a la rutina HandleError ", ConnectorEnum.MessageType.Debug);
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = $"{VarGlobal.appName}LOG.txt";
            // The timestamp goes down to milliseconds, so each call writes its own error file, for
            // example DianXMLError20240501_140309123.txt.
            VarGlobal.ErrorPath = Path.GetDirectoryName (VarGlobal.vPathTempo) + @"\" + $"{VarGlobal.appName}Error{DateTime.Now.ToString("yyyyMMdd_HHmmssfff")}.txt";
            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                VarGlobal.DianXMLErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
                VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                VarGlobal.enameFilePath1 = VarGlobal.resultFileName;
            }
            // The message is escaped into a JSON line with success set to "false".
            Utils.WriteFile($"{{\"success\":\"false\", \"resultMessage\":\"{System.Web.HttpUtility.JavaScriptStringEncode(Cadena)}\"}}",
                VarGlobal.DianXMLErrorPath1, string.Format(VarGlobal.enameFilePath1, Null.NullString));
            Utils.ShowMsg($"DianXML-HandleError: " + Cadena, ConnectorEnum.MessageType.Debug);
            // The writer is flushed before the optional trace line is written, and closed after
            // it.
            oWriter1.Flush();
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                string content = string.Format("{0} => title:{1} -- msg:{2}", DateTime.Now.ToString("HH:mm:ss"), $"DianXML-HandleError: ", Cadena);
                Utils.WriteFileTrace(oWriter1, content);
            }
            // After this the writer is closed, so nothing else may write to it.
            oWriter1.Close();
            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                // Without trace saving, the file named by VarGlobal.fielName is deleted after the
                // writer is closed.
                Utils.DeleteFile(VarGlobal.fielName.Trim(), string.Empty);
            }



            // A nonzero ExitCode becomes the process exit status; zero exits with the OK code.
            if (ExitCode != 0)
            {
                Environment.Exit(ExitCode);
            }
            else
            {
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
        }

        #endregion Utilities
    }
}
