/*
 * Runs FenvoTia.exe under mono on a UBL invoice and a line-based template, then checks the flat
 * file it writes, or its exit code and the Result.txt JSON when the input is bad. The constructor
 * creates a fresh temp folder holding plantilla.txt for each test, and Dispose deletes it.
 * Arguments travel as one quoted string of ';'-separated fields: a leading number, the template,
 * the XML and the output path. Result.txt lives in the test output folder, so each failure test
 * deletes it first to avoid reading an earlier run's message.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace FenvoTia.Tests
{
    public class FenvoTiaTests : IDisposable
    {
        /// <summary>
        /// Two invoice lines, the first with its own AllowanceCharge of 10.00, plus a
        /// document-level AllowanceCharge of 50.00; FE-100 is the first cbc:ID in document order.
        /// </summary>
        private const string Invoice =
            "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" " +
            "xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" " +
            "xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\">" +
            "<cbc:ID>FE-100</cbc:ID><cbc:IssueDate>2024-05-02</cbc:IssueDate>" +
            "<cac:AllowanceCharge><cbc:Amount>50.00</cbc:Amount></cac:AllowanceCharge>" +
            "<cac:InvoiceLine><cbc:ID>1</cbc:ID><cbc:InvoicedQuantity>2</cbc:InvoicedQuantity>" +
            "<cac:AllowanceCharge><cbc:Amount>10.00</cbc:Amount></cac:AllowanceCharge></cac:InvoiceLine>" +
            "<cac:InvoiceLine><cbc:ID>2</cbc:ID><cbc:InvoicedQuantity>1</cbc:InvoicedQuantity></cac:InvoiceLine>" +
            "</Invoice>";

        /// <summary>
        /// After the row code, each field is an XPath expression. The expected output gives an
        /// empty field for a repeating element such as //cac:InvoiceLine, reads the fields after it
        /// once per match, and leaves //cbc:Missing empty.
        /// </summary>
        private const string Template =
            "1;//cbc:ID;//cbc:IssueDate;//cbc:Missing\n" +
            "2;//cac:InvoiceLine;cbc:ID;cbc:InvoicedQuantity\n" +
            "3;cbc:ID;//cac:InvoiceLine/cac:AllowanceCharge;cbc:Amount\n" +
            "4;//cac:AllowanceCharge;cbc:Amount\n";

        private readonly string dir = Path.Combine(Path.GetTempPath(), "fenvotia-" + Guid.NewGuid().ToString("N"));

        public FenvoTiaTests()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "plantilla.txt"), Template);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private int Run(string xml)
        {
            // The closing ';' keeps the trailing blank of the joined arguments out of the output name.
            return RunArgs("169;" + Path.Combine(dir, "plantilla.txt") + ";" + xml + ";" + Path.Combine(dir, "salida.txt") + ";");
        }

        private static int RunArgs(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenvoTia.exe");
            // Everything after the executable path goes inside one pair of quotes, so the tool
            // receives the joined fields as a single argument; WaitForExit is needed before
            // ExitCode can be read.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void InvoiceAndTemplateBecomeTheFlatFile()
        {
            File.WriteAllText(Path.Combine(dir, "factura.xml"), Invoice);

            Assert.Equal(0, Run(Path.Combine(dir, "factura.xml")));

            // Row 2 repeats once per invoice line, giving its ID and quantity. Row 4 appears once,
            // holding only the document-level 50.00, even though //cac:AllowanceCharge also
            // matches the charge inside the first line.
            Assert.Equal(new[] { "1;FE-100;2024-05-02;", "2;;1;2", "2;;2;1", "3;1;;10.00", "4;;50.00" },
                File.ReadAllLines(Path.Combine(dir, "salida.txt")));
        }

        [Fact]
        public void InvoiceInsideAnAttachedDocumentIsRead()
        {
            // The whole invoice sits as text inside a CDATA section of cbc:Description, yet it
            // must produce the same first row as the bare invoice.
            File.WriteAllText(Path.Combine(dir, "adjunto.xml"),
                "<AttachedDocument xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" " +
                "xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\">" +
                "<cac:Attachment><cac:ExternalReference><cbc:Description><![CDATA[" + Invoice + "]]></cbc:Description>" +
                "</cac:ExternalReference></cac:Attachment></AttachedDocument>");

            Assert.Equal(0, Run(Path.Combine(dir, "adjunto.xml")));

            Assert.Equal("1;FE-100;2024-05-02;", File.ReadAllLines(Path.Combine(dir, "salida.txt"))[0]);
        }

        [Fact]
        public void MissingInvoiceEndsWithLoadDocumentException()
        {
            string result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Result.txt");
            File.Delete(result);

            // A missing XML file gives exit code 26, and the Result.txt message says ExportarPlano
            // rather than naming the path.
            Assert.Equal(26, Run(Path.Combine(dir, "no-existe.xml")));

            Assert.Equal("{\"success\":\"false\", \"resultMessage\":\"ExportarPlano\"}", File.ReadAllText(result));
        }

        [Fact]
        public void ANonNumericCountryWritesItsErrorToResultTxt()
        {
            string result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Result.txt");
            File.Delete(result);

            // Putting text in place of the leading 169 also ends with 26; here only a non-empty
            // Result.txt is required, not a particular message.
            Assert.Equal(26, RunArgs("abc;" + Path.Combine(dir, "plantilla.txt") + ";" + Path.Combine(dir, "factura.xml") + ";" + Path.Combine(dir, "salida.txt") + ";"));

            Assert.NotEmpty(File.ReadAllText(result));
        }

        [Fact]
        public void AnEmptyXmlParameterStopsWithNoEnoughParameters()
        {
            string result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Result.txt");
            File.Delete(result);

            // An empty XML field is refused with exit code 1 and a fixed message, and no output
            // file is created.
            Assert.Equal(1, RunArgs("169;" + Path.Combine(dir, "plantilla.txt") + ";;" + Path.Combine(dir, "salida.txt") + ";"));

            Assert.Equal("{\"success\":\"false\", \"resultMessage\":\"Valores no permitidos en parametros de entrada\"}", File.ReadAllText(result));
            Assert.False(File.Exists(Path.Combine(dir, "salida.txt")));
        }

        [Fact]
        public void NoArgumentsStopWithNoEnoughParameters()
        {
            string result = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Result.txt");
            File.Delete(result);

            // With no argument at all the exit code is also 1, and only the start of Result.txt is
            // compared.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FenvoTia.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                Assert.Equal(1, p.ExitCode);
            }

            Assert.StartsWith("{\"success\":\"false\", \"resultMessage\":\"Faltan parametros de entrada\"}", File.ReadAllText(result));
        }
    }
}
