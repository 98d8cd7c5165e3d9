/*
 * Converts an electronic invoice XML into a semicolon-delimited flat file, driven by a layout file
 * whose lines each give a record type followed by XPath expressions to read. ExportarPlano opens
 * the layout and the output in ISO-8859-1 and loads the invoice through LoadXmlContext. It then
 * sends each layout line, by its first field, to one Get* method, which evaluates the XPaths
 * through GetTagValue or GetNodeValue and writes one output line per matched node. Static fields
 * carry state between these calls: file2 is the shared output writer, and tagsExcluyentes collects
 * parent element names found by type 3 lines so that later type 4 and 5 lines skip nodes under
 * them. A Get* method that reports failure ends the process through HandleError, while exceptions
 * elsewhere in the loop return a failed response.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using FenvoTia.Utilities;
using FenvoTia.Enums;
using FenvoTia.Models;

namespace FenvoTia.Modules
{
    internal class ModExportarPlano
    {
        /// <summary>
        /// Scratch state for the line being processed: the trimmed layout line, its fields split on
        /// ';', and strValor, which is reset to empty for each line.
        /// </summary>
        public static string strLinea = "";
        public static string strValor = "";
        public static string[] arrLinea;
        /// <summary>
        /// Ten slots for parent element names that type 4 and 5 records must skip; ExportarPlano
        /// refills it with empty strings on each run and GetXMLItemSobreItem fills the first empty
        /// slot.
        /// </summary>
        public static string[] tagsExcluyentes;
        public static string rutaNuevoArchivoXml = "";
        /// <summary>
        /// Output writer opened by ExportarPlano and written directly by the Get* methods, so those
        /// methods need ExportarPlano to have opened it first.
        /// </summary>
        public static StreamWriter file2;
        public static int paisOrigen = 0;
        /// <summary>
        /// Returns the same response object, with Success true and ExitCode OK unless an exception
        /// escapes the loop; then ExitCode is LoadDocumentException (26), Success is false, and
        /// Message is not set. oWriter1 is the trace writer handed on to HandleError.
        /// </summary>
        public static AppResponse1 ExportarPlano(AppResponse1 response, StreamWriter oWriter1)
        {
            Utils.ShowMsg($"Ingreso a ExportarPlano", ConnectorEnum.MessageType.Debug, "");

            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();

            try
            {
                // Resetting to ten empty slots clears parent names recorded by any earlier export
                // in the same process.
                tagsExcluyentes = new string[] { "", "", "", "", "", "", "", "", "", "" };
                paisOrigen = response.Pais;

                // One AppResponse2 is reused for every line; each Get* method resets its Success,
                // Message and ExitCode on entry.
                AppResponse2 genList = new AppResponse2();

                StreamReader oFileReader = new StreamReader(response.FileEntrada, Encoding.GetEncoding("iso-8859-1"));
                // The second argument appends, so existing content in FileSalida is kept and new
                // lines go after it. The file is opened before the XML is loaded, so it is created
                // even when loading fails.
                file2 = new StreamWriter(response.FileSalida, true, Encoding.GetEncoding("iso-8859-1"));
                Utils.ShowMsg($"Creación archivo de entrada y salida", ConnectorEnum.MessageType.Debug, "");

                // Throws when no invoice content can be found or parsed; the catch below turns
                // that into LoadDocumentException.
                XmlContext context = LoadXmlContext(response.FileXml);

                while (!oFileReader.EndOfStream)
                {
                    strLinea = oFileReader.ReadLine().Trim();
                    // Example: '2;//cac:InvoiceLine;cbc:ID' splits into '2', '//cac:InvoiceLine'
                    // and 'cbc:ID'.
                    arrLinea = strLinea.Split(';');
                    strValor = "";

                    // The first field selects the record type. Codes outside 1 to 6 match no case
                    // and the line is skipped, while a blank or non-numeric field makes int.Parse
                    // throw and ends the export through the catch below.
                    switch (int.Parse(arrLinea[0]))
                    {
                        case 1:
                            // For a header record the built line comes back in strTexto and is
                            // written below; types 2 to 5 write through file2 inside their own
                            // methods.
                            genList = GetXMLEncabezado(arrLinea, context, genList);
                            if (!genList.Success)
                            {
                                // HandleError ends the process, so the WriteLine after it runs
                                // only when the record succeeded.
                                HandleError(genList.Message.Trim(), genList.ExitCode, oWriter1);
                            }
                            file2.WriteLine(genList.strTexto);
                            break;
                        case 2:
                            genList = GetXMLItem(arrLinea, context, genList);
                            if (!genList.Success)
                            {
                                HandleError(genList.Message.Trim(), genList.ExitCode, oWriter1);
                            }
                            break;
                        case 3:
                            genList = GetXMLItemSobreItem(arrLinea, context, genList);
                            if (!genList.Success)
                            {
                                HandleError(genList.Message.Trim(), genList.ExitCode, oWriter1);
                            }
                            break;
                        case 4:
                            genList = GetXMLDescGlobales(arrLinea, context, genList);
                            if (!genList.Success)
                            {
                                HandleError(genList.Message.Trim(), genList.ExitCode, oWriter1);
                            }
                            break;
                        case 5:
                            genList = GetXMLRetenciones(arrLinea, context, genList);
                            if (!genList.Success)
                            {
                                HandleError(genList.Message.Trim(), genList.ExitCode, oWriter1);
                            }
                            break;
                        case 6:
                            // strValor was reset to empty above, so a type 6 line writes an empty
                            // line to the output.
                            file2.WriteLine(strValor);
                            break;
                    }
                }

                oFileReader.Close();
                file2.Close();
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Exception: {ex.Message}\n{ex.InnerException}", ConnectorEnum.MessageType.Debug, "");
                // Any exception from opening files, loading the XML or parsing a type code lands
                // here; its text is passed to ShowMsg but not copied into response.Message.
                response.ExitCode = ConnectorEnum.ExitCodeEnum.LoadDocumentException.GetHashCode();
                response.Success = false;
            }

            return response;
        }


        /// <summary>
        /// Reads the whole XML file as ISO-8859-1 text, extracts the invoice markup with
        /// GetInvoiceContentFromXml, parses that alone and pairs it with a namespace manager built
        /// from its root. Throws when no content is found, and LoadXml also throws on malformed
        /// content.
        /// </summary>
        private static XmlContext LoadXmlContext(string fileXml)
        {
            Utils.ShowMsg($"Entrada al metodo LoadXmlContext", ConnectorEnum.MessageType.Debug, "");

            // Leer el archivo XML como un string en ISO-8859-1
            string xmlContent = File.ReadAllText(fileXml, Encoding.GetEncoding("iso-8859-1"));

            // Obtener el contenido del Invoice (directo, AttachedDocument o CDATA)
            string invoiceContent = GetInvoiceContentFromXml(xmlContent);

            if (string.IsNullOrWhiteSpace(invoiceContent))
            {
                throw new Exception("No fue posible obtener el contenido XML.");
            }

            XmlDocument xmlDoc = new XmlDocument();
            // For an AttachedDocument this parses the embedded text, so XPaths in the layout file
            // address the inner invoice, not the wrapper.
            xmlDoc.LoadXml(invoiceContent);   // SOLO el Invoice
            Utils.ShowMsg($"Nodo raiz => {xmlDoc.DocumentElement.Name}",ConnectorEnum.MessageType.Debug, "");

            return new XmlContext
            {
                XmlDoc = xmlDoc,
                NsManager = CreateNamespaceManager(xmlDoc)
            };
        }


        /// <summary>
        /// Evaluates each field after the first as an XPath against the whole document and joins
        /// the trimmed results after the type code. Example: '1;//cbc:ID;//cbc:IssueDate' yields
        /// '1;&lt;ID text&gt;;&lt;date text&gt;'. An XPath that matches nothing or is invalid adds
        /// an empty field, because GetTagValue swallows its errors. The line is returned in
        /// strTexto for the caller to write.
        /// </summary>
        public static AppResponse2 GetXMLEncabezado(string[] varrLinea, XmlContext context, AppResponse2 response)
        {
            Utils.ShowMsg($"Entrada al método GetXMLEncabezado", ConnectorEnum.MessageType.Debug, "");
            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";

            try
            {
                XmlDocument xmlDoc = context.XmlDoc;
                XmlNamespaceManager nsManager = context.NsManager;

                response.strTexto = varrLinea[0];
                for (int i = 1; i < varrLinea.Length; i++)
                {
                    response.strTexto += ";" + GetTagValue(xmlDoc, nsManager, varrLinea[i]);
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error en el método GetXMLEncabezado: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                response.Message = $"Error en el método GetXMLEncabezado: {ex.Message}";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// Selects nodes with the XPath in field 1 and writes one line per node: the type code, an
        /// empty field, then each field from index 2 evaluated relative to that node. Example:
        /// '2;//cac:InvoiceLine;cbc:ID;cbc:InvoicedQuantity' over two invoice lines with IDs 1 and
        /// 2 and quantities 5 and 3 writes '2;;1;5' and '2;;2;3'. strTexto is not touched.
        /// </summary>
        public static AppResponse2 GetXMLItem(string[] varrLinea, XmlContext context, AppResponse2 response)
        {
            Utils.ShowMsg($"Entrada al método GetXMLItem", ConnectorEnum.MessageType.Debug, "");
            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();

            try
            {
                XmlDocument xmlDoc = context.XmlDoc;
                XmlNamespaceManager nsManager = context.NsManager;

                // An invalid XPath, or a line with fewer than two fields, throws here and fails
                // the whole record; no match writes nothing.
                XmlNodeList nodos = xmlDoc.SelectNodes(varrLinea[1], nsManager);
                if (nodos != null)
                {
                    foreach (XmlNode nodo in nodos)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(varrLinea[0]);
                        // This separator plus the one added before each value leaves the second
                        // output column empty.
                        sb.Append(";");

                        for (int i = 2; i < varrLinea.Length; i++)
                        {
                            sb.Append(";");
                            sb.Append(GetNodeValue(nodo, nsManager, varrLinea[i]));
                        }

                        file2.WriteLine(sb.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error en el método GetXMLItem: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                response.Message = $"Error en el método GetXMLItem: {ex.Message}";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// Works like GetXMLItem, except that field 2 selects the nodes, field 1 is an XPath
        /// evaluated from each node's parent to fetch a sequence value for the second column, and
        /// fields from index 3 are read relative to each node. Output is 'code;sequence;;v1;v2...',
        /// with an empty third column. It also records the parent name of the first matched node in
        /// tagsExcluyentes.
        /// </summary>
        public static AppResponse2 GetXMLItemSobreItem(string[] varrLinea, XmlContext context, AppResponse2 response)
        {
            Utils.ShowMsg($"Entrada al método GetXMLItemSobreItem", ConnectorEnum.MessageType.Debug, "");
            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";

            try
            {
                bool primerElementoDetectado = true;
                XmlDocument xmlDoc = context.XmlDoc;
                XmlNamespaceManager nsManager = context.NsManager;

                XmlNodeList nodos = xmlDoc.SelectNodes(varrLinea[2], nsManager);
                if (nodos != null && nodos.Count > 0)
                {
                    foreach (XmlNode nodo in nodos)
                    {
                        response.strTexto = varrLinea[0];
                        // Field 1 is resolved from the parent rather than from the node, so it
                        // reads another child of the same parent, such as a line identifier next
                        // to the matched element.
                        XmlNode parentNode = nodo.ParentNode;
                        string cvSecItem = String.Empty;
                        if (parentNode != null)
                        {
                            XmlNode secItemNode = parentNode.SelectSingleNode(varrLinea[1], nsManager);
                            if (secItemNode != null)
                            {
                                cvSecItem = secItemNode.InnerText;
                            }
                        }
                        // When the parent or the sequence node is missing, the second column stays
                        // empty but the line is still written.
                        response.strTexto += ";" + cvSecItem + ";";

                        for (int i = 3; i < varrLinea.Length; i++)
                        {
                            response.strTexto += ";" + GetNodeValue(nodo, nsManager, varrLinea[i]);
                        }

                        // Runs once per call, for the first matched node, and stores that node's
                        // parent local name in the first empty slot, even if the same name is
                        // already present. Once all ten slots are filled, further names are
                        // dropped. If the parent is null the loop still breaks and the slot stays
                        // empty.
                        if (primerElementoDetectado)
                        {
                            for (int i = 0; i < tagsExcluyentes.Length; i++)
                            {
                                if (string.IsNullOrEmpty(tagsExcluyentes[i]))
                                {
                                    if (parentNode != null)
                                    {
                                        tagsExcluyentes[i] = parentNode.LocalName;
                                    }
                                    break;
                                }
                            }
                            primerElementoDetectado = false;
                        }

                        file2.WriteLine(response.strTexto);
                        response.strTexto = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error en el método GetXMLItemSobreItem: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                response.Message = $"Error en el método GetXMLItemSobreItem: {ex.Message}";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// Selects nodes with field 1 and writes 'code;;v1;v2...' for each, reading values relative
        /// to the node from field 2 on. It skips nodes whose parent's local name equals, ignoring
        /// case, any name in tagsExcluyentes. Those names come from type 3 records, so a type 3
        /// line must come earlier in the layout for the exclusion to apply. Example: after a type 3
        /// line matched nodes under InvoiceLine, '//cac:AllowanceCharge' writes only charges whose
        /// parent is not InvoiceLine.
        /// </summary>
        public static AppResponse2 GetXMLDescGlobales(string[] varrLinea, XmlContext context, AppResponse2 response)
        {
            Utils.ShowMsg($"Entrada al método GetXMLDescGlobales", ConnectorEnum.MessageType.Debug, "");
            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";

            try
            {
                XmlDocument xmlDoc = context.XmlDoc;
                XmlNamespaceManager nsManager = context.NsManager;

                XmlNodeList nodos = xmlDoc.SelectNodes(varrLinea[1], nsManager);
                if (nodos != null && nodos.Count > 0)
                {
                    foreach (XmlNode nodo in nodos)
                    {
                        string parentNodeName = "";
                        if (nodo.ParentNode != null)
                        {
                            parentNodeName = nodo.ParentNode.LocalName;
                        }

                        bool nodoValido = true;
                        // The comparison uses the local name, so the prefix in the document does
                        // not matter; a match with any slot drops the node.
                        for (int i = 0; i < tagsExcluyentes.Length; i++)
                        {
                            if (parentNodeName.Equals(tagsExcluyentes[i], StringComparison.OrdinalIgnoreCase))
                            {
                                nodoValido = false;
                                break;
                            }
                        }

                        if (nodoValido)
                        {
                            response.strTexto = varrLinea[0] + ";";
                            for (int i = 2; i < varrLinea.Length; i++)
                            {
                                response.strTexto += ";" + GetNodeValue(nodo, nsManager, varrLinea[i]);
                            }
                            file2.WriteLine(response.strTexto);
                            response.strTexto = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error en el método GetXMLDescGlobales: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                response.Message = $"Error en el método GetXMLDescGlobales: {ex.Message}";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// Uses the same selection, exclusion and output format as GetXMLDescGlobales, applied to
        /// the XPaths of a type 5 record, and reads the same tagsExcluyentes filled by type 3
        /// records.
        /// </summary>
        public static AppResponse2 GetXMLRetenciones(string[] varrLinea, XmlContext context, AppResponse2 response)
        {
            Utils.ShowMsg($"Entrada al método GetXMLRetenciones", ConnectorEnum.MessageType.Debug, "");
            response.Success = true;
            response.Message = "";
            response.ExitCode = ConnectorEnum.ExitCodeEnum.OK.GetHashCode();
            response.strTexto = "";

            try
            {
                XmlDocument xmlDoc = context.XmlDoc;
                XmlNamespaceManager nsManager = context.NsManager;

                XmlNodeList nodos = xmlDoc.SelectNodes(varrLinea[1], nsManager);
                if (nodos != null && nodos.Count > 0)
                {
                    foreach (XmlNode nodo in nodos)
                    {
                        string parentNodeName = "";
                        if (nodo.ParentNode != null)
                        {
                            parentNodeName = nodo.ParentNode.LocalName;
                        }

                        bool nodoValido = true;
                        for (int i = 0; i < tagsExcluyentes.Length; i++)
                        {
                            if (parentNodeName.Equals(tagsExcluyentes[i], StringComparison.OrdinalIgnoreCase))
                            {
                                nodoValido = false;
                                break;
                            }
                        }

                        if (nodoValido)
                        {
                            response.strTexto = varrLinea[0] + ";";
                            for (int i = 2; i < varrLinea.Length; i++)
                            {
                                response.strTexto += ";" + GetNodeValue(nodo, nsManager, varrLinea[i]);
                            }
                            file2.WriteLine(response.strTexto);
                            response.strTexto = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error en el método GetXMLRetenciones: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                response.Message = $"Error en el método GetXMLRetenciones: {ex.Message}";
                response.ExitCode = ConnectorEnum.ExitCodeEnum.GetPlaneNameError.GetHashCode();
                response.Success = false;
            }

            return response;
        }

        /// <summary>
        /// Finds the invoice markup in three ways, in order. It returns the text itself when the
        /// root's local name is Invoice, or the text of
        /// cac:Attachment/cac:ExternalReference/cbc:Description when the root is AttachedDocument.
        /// Otherwise it returns the content of the first CDATA section found by a regex. Parse
        /// errors in the first step are logged and fall through to the regex, and null is returned
        /// when none of these apply.
        /// </summary>
        private static string GetInvoiceContentFromXml(string xmlContent)
        {
            Utils.ShowMsg($"Entrada al metodo GetInvoiceContentFromXml", ConnectorEnum.MessageType.Debug, "");
            // PRIMERO: intentar cargar el XML normalmente
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlContent);

                if (xmlDoc.DocumentElement != null)
                {
                    string rootName = xmlDoc.DocumentElement.LocalName;
                    Utils.ShowMsg($"Nodo raíz detectado: {rootName}", ConnectorEnum.MessageType.Debug, "");

                    // CASO 1: Es un Invoice directo
                    if (rootName.Equals("Invoice", StringComparison.OrdinalIgnoreCase))
                    {
                        Utils.ShowMsg($"Invoice detectado directamente.", ConnectorEnum.MessageType.Debug, "");
                        // The original text is returned, not the parsed document, so
                        // LoadXmlContext parses it a second time.
                        return xmlContent;
                    }

                    // CASO 2: Es AttachedDocument
                    if (rootName.Equals("AttachedDocument", StringComparison.OrdinalIgnoreCase))
                    {
                        Utils.ShowMsg($"AttachedDocument detectado.", ConnectorEnum.MessageType.Debug, "");
                        XmlNamespaceManager nsManager = CreateNamespaceManager(xmlDoc);

                        // The leading // searches the whole document for this path, with prefixes
                        // resolved by CreateNamespaceManager.
                        XmlNode descriptionNode = xmlDoc.SelectSingleNode(
                            "//cac:Attachment/cac:ExternalReference/cbc:Description",
                            nsManager
                        );

                        if (descriptionNode != null)
                        {
                            // InnerText joins the node's text and CDATA content with entities
                            // decoded, which gives the embedded invoice back as XML text.
                            string invoice = descriptionNode.InnerText;
                            if (!string.IsNullOrWhiteSpace(invoice))
                            {
                                Utils.ShowMsg($"Invoice encontrado dentro del AttachedDocument.", ConnectorEnum.MessageType.Debug, "");
                                return invoice;
                            }

                        }

                        // An AttachedDocument without a non-blank Description falls through to the
                        // CDATA search below.
                        Utils.ShowMsg($"No se encontró Invoice dentro del AttachedDocument.", ConnectorEnum.MessageType.Debug, "");
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error procesando XML principal: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
            }

            // SEGUNDO: buscar CDATA con Regex (caso fallback)
            try
            {
                // The lazy [\s\S]*? stops at the first ']]>', so only the first CDATA section is
                // returned. It runs on the raw text, so it still works when the XML failed to
                // parse above.
                string cdataPattern = @"<!\[CDATA\[(?<invoiceContent>[\s\S]*?)\]\]>";

                Match match = Regex.Match(xmlContent, cdataPattern, RegexOptions.Singleline);

                if (match.Success)
                {
                    Utils.ShowMsg($"CDATA encontrado mediante expresión regular.", ConnectorEnum.MessageType.Debug, "");
                    return match.Groups["invoiceContent"].Value;
                }
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error buscando CDATA: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
            }
            Utils.ShowMsg($"No fue posible obtener el contenido del documento.", ConnectorEnum.MessageType.Debug, "");
            // A null here makes LoadXmlContext throw.
            return null;
        }


        /// <summary>
        /// Builds the prefix map that every XPath from the layout file is resolved against.
        /// </summary>
        private static XmlNamespaceManager CreateNamespaceManager(XmlDocument xmlDoc)
        {
            Utils.ShowMsg($"Entrada al metodo CreateNamespaceManager", ConnectorEnum.MessageType.Debug, "");
            XmlNamespaceManager nsManager = new XmlNamespaceManager(xmlDoc.NameTable);

            XmlElement root = xmlDoc.DocumentElement;
            if (root != null)
            {
                foreach (XmlAttribute attr in root.Attributes)
                {
                    // Only prefixed declarations on the root element are copied. A default
                    // namespace declaration has an empty prefix and is skipped, and declarations
                    // on inner elements are not read.
                    if (attr.Prefix == "xmlns")
                    {
                        // Evitar namespaces vacíos o null
                        if (!string.IsNullOrWhiteSpace(attr.LocalName))
                        {
                            // A prefix already known to the manager keeps its existing mapping.
                            if (nsManager.LookupNamespace(attr.LocalName) == null)
                            {
                                nsManager.AddNamespace(attr.LocalName, attr.Value);
                            }
                        }
                    }
                }
            }

            // These UBL prefixes are added only when the document did not declare them, so a
            // document that maps cbc, cac, ext or sts to another URI keeps its own mapping.
            if (nsManager.LookupNamespace("cbc") == null)
                nsManager.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");

            if (nsManager.LookupNamespace("cac") == null)
                nsManager.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");

            if (nsManager.LookupNamespace("ext") == null)
                nsManager.AddNamespace("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");

            if (nsManager.LookupNamespace("sts") == null)
                nsManager.AddNamespace("sts", "dian:gov:co:facturaelectronica:Structures-2-1");

            return nsManager;
        }


        /// <summary>
        /// Runs the XPath from the document root and returns the trimmed inner text of the first
        /// match. It returns an empty string when nothing matches or the XPath is invalid, so a bad
        /// tag in the layout gives an empty column instead of a failure.
        /// </summary>
        private static string GetTagValue(XmlDocument xmlDoc, XmlNamespaceManager nsManager, string sTag)
        {
            Utils.ShowMsg($"Entrada al metodo GetTagValue", ConnectorEnum.MessageType.Debug, "");
            try
            {
                XmlNode node = xmlDoc.SelectSingleNode(sTag, nsManager);
                if(node == null)
                {
                    Utils.ShowMsg($"No encontrado nodo: {sTag}", ConnectorEnum.MessageType.Debug, "");
                }
                else
                {
                    Utils.ShowMsg($"Encontrado nodo: {sTag} = {node.InnerText}", ConnectorEnum.MessageType.Debug, "");
                }
                if (node != null)
                {
                    return node.InnerText.Trim();
                }
                Utils.ShowMsg($"No se encontró el nodo: {sTag}", ConnectorEnum.MessageType.Debug, "");
                return string.Empty;
            }
            catch (Exception ex)
            {
                Utils.ShowMsg($"Error consultando nodo: {sTag} Error: {ex.Message}", ConnectorEnum.MessageType.Debug, "");
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs the XPath relative to parentNode and returns the trimmed inner text of the first
        /// match, or an empty string for a null node, no match or any exception. An XPath starting
        /// with / or // is still evaluated from the document root, not from the node.
        /// </summary>
        private static string GetNodeValue(XmlNode parentNode, XmlNamespaceManager nsManager, string xpath)
        {
            try
            {
                if (parentNode == null)
                {
                    return string.Empty;
                }

                XmlNode node = parentNode.SelectSingleNode(xpath, nsManager);
                return node != null ? node.InnerText.Trim() : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }


        /// <summary>
        /// Writes a JSON-like error file next to vPathTempo, with a millisecond timestamp in its
        /// name, then closes the trace writer and ends the process. It never returns. Cadena is
        /// escaped, so the file stays valid JSON.
        /// </summary>
        public static void HandleError(string Cadena, int ExitCode, StreamWriter oWriter1)
        {
            Utils.ShowMsg($"Entrada al metodo HandleError ", ConnectorEnum.MessageType.Debug, "");
            VarGlobal.appName = Assembly.GetExecutingAssembly().GetName().Name;
            VarGlobal.resultFileName = VarGlobal.appName + "LOG.txt";
            // The error file is named '<appName>Error<yyyyMMdd_HHmmssfff>.txt' and placed in
            // vPathTempo's directory; it is split into directory and file name below because
            // WriteFile takes them separately.
            VarGlobal.ErrorPath = Path.GetDirectoryName(VarGlobal.vPathTempo) + "\\" + VarGlobal.appName + "Error" + DateTime.Now.ToString("yyyyMMdd_HHmmssfff") + ".txt";

            if (!string.IsNullOrEmpty(VarGlobal.ErrorPath))
            {
                VarGlobal.FenvoTiaErrorPath1 = Path.GetDirectoryName(VarGlobal.ErrorPath);
                VarGlobal.enameFilePath1 = Path.GetFileName(VarGlobal.ErrorPath);
            }
            else
            {
                VarGlobal.enameFilePath1 = VarGlobal.resultFileName;
            }
            // The file name has no {0} placeholder on this path, so string.Format returns it
            // unchanged.
            Utils.WriteFile("{\"success\":\"false\", \"resultMessage\":\"" + System.Web.HttpUtility.JavaScriptStringEncode(Cadena) + "\"}",
                VarGlobal.FenvoTiaErrorPath1,
                string.Format(VarGlobal.enameFilePath1, Null.NullString));

            Utils.ShowMsg($"FenvoTia-HandleError: " + Cadena, ConnectorEnum.MessageType.Debug, "");

            oWriter1.Flush();

            // With saveTraceInFile on, one last entry 'HH:mm:ss => title:FenvoTia-HandleError:  --
            // msg:<Cadena>' is added to the trace before the writer closes; with it off, the file
            // named by VarGlobal.fielName is deleted after the close.
            if (AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
            {
                string msgList = $@"{String.Format("{0} => title:{1} -- msg:{2}", System.DateTime.Now.ToString("HH:mm:ss"), "FenvoTia-HandleError: ", Cadena)}";
                Utils.WriteFileTrace(oWriter1, msgList);
            }
            oWriter1.Close();

            if (!AppConfigUtils.GetGlobalSettingBoolean("saveTraceInFile"))
                Utils.DeleteFile(VarGlobal.fielName.Trim(), "");

            // A nonzero code, such as GetPlaneNameError (25) from a failed record, becomes the
            // process exit code; zero exits with OK's value, which is also 0.
            if (ExitCode != 0)
            {
                Environment.Exit(ExitCode);
            }
            else
            {
                Environment.Exit(ConnectorEnum.ExitCodeEnum.OK.GetHashCode());
            }
        }

    }
}
