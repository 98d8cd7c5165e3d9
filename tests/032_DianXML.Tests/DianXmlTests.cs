/*
 * Runs DianXML.exe as a separate mono process against a temporary root. The root holds a company
 * folder 01 with a DMUISCA subfolder, a header PRN and a fixed-width detail PRN for format 1001.
 * The program takes one semicolon-separated argument that includes the year, the root and the
 * company. The tests check its exit code, which old XML files it removed, and the XML it wrote,
 * whose name and header values come from the header PRN.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Xunit;

namespace DianXML.Tests
{
    public class DianXmlTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "dianxml-" + Guid.NewGuid().ToString("N")) + "/";

        public DianXmlTests()
        {
            Directory.CreateDirectory(root + "01/DMUISCA");
            // Header: year, concept, format, version, send number, from, to, total, count.
            File.WriteAllText(root + "01ENCABEZ-1001.PRN", "2024" + "01" + "01001" + "10" + "00000007" + "20240101" + "20241231" + "000000001500000" + "0002");
            // Two detail lines: a person with a surname and a first name, and a company with only
            // a business name, so both kinds of payee are read.
            File.WriteAllText(root + "01FORMATO-1001.PRN",
                Line("5002", "13", "900123456", "PEREZ", "", "JUAN", "", "", "CALLE 1", "11", "001", "0169", "000000001000000") + "\r\n" +
                Line("5016", "31", "800999888", "", "", "", "", "ACME SAS", "CRA 7", "05", "001", "0169", "000000000500000") + "\r\n");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>A format 1001 line: the fields up to the payment, the other amounts zero.</summary>
        private static string Line(string cpt, string tdoc, string nid, string apl1, string apl2, string nom1, string nom2,
            string raz, string dir, string dpto, string mun, string pais, string pago)
        {
            // dpto, mun and pais are not padded, so callers must give them at their exact widths
            // of 2, 3 and 4. With the 15-character payment and seven zero amounts, each line comes
            // to 325 characters.
            return cpt + tdoc + nid.PadRight(20) + apl1.PadRight(15) + apl2.PadRight(15) + nom1.PadRight(15) + nom2.PadRight(15) +
                   raz.PadRight(60) + dir.PadRight(50) + dpto + mun + pais + pago + new string('0', 15 * 7);
        }

        private static int Run(string args, string exe = null)
        {
            exe = exe ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DianXML.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            // MONO_IOMAP=all lets Mono map backslashes and letter case in the file paths the
            // program uses.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void PrnFilesBecomeTheDmuiscaXml()
        {
            File.WriteAllText(root + "01/DMUISCA/Dmuisca_old2024.xml", "<old/>");

            Assert.Equal(0, Run("X;1;12;31;2024;" + root + ";01"));

            // An existing Dmuisca file for the same year is expected to be removed by the run.
            Assert.False(File.Exists(root + "01/DMUISCA/Dmuisca_old2024.xml"));
            var xml = new XmlDocument();
            // The file name comes from the header: concept 01, format 01001, version 10, year 2024
            // and send number 00000007 give 010100110202400000007.
            xml.Load(root + "01/DMUISCA/Dmuisca_010100110202400000007.xml");
            Assert.Equal("1001.xsd", xml.DocumentElement.GetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance"));
            Assert.Equal("2024-01-01", xml.SelectSingleNode("/mas/Cab/FecInicial").InnerText);
            // Header numbers lose their leading zeros: 000000001500000 becomes 1500000 and
            // 00000007 becomes 7, while the date 20240101 comes out as 2024-01-01.
            Assert.Equal("1500000", xml.SelectSingleNode("/mas/Cab/ValorTotal").InnerText);
            Assert.Equal("7", xml.SelectSingleNode("/mas/Cab/NumEnvio").InnerText);
            XmlNodeList pagos = xml.SelectNodes("/mas/pagos");
            Assert.Equal(2, pagos.Count);
            var persona = (XmlElement)pagos[0];
            Assert.Equal("1000000", persona.GetAttribute("pago"));
            Assert.Equal("169", persona.GetAttribute("pais"));
            Assert.Equal("PEREZ", persona.GetAttribute("apl1"));
            // An empty field produces no attribute at all rather than an empty one.
            Assert.False(persona.HasAttribute("apl2"));
            Assert.Equal("ACME SAS", ((XmlElement)pagos[1]).GetAttribute("raz"));
        }

        [Fact]
        public void AnUnlistedFormatIsNotReadWithThePreviousFormatsLayout()
        {
            File.WriteAllText(root + "01ENCABEZ-1647.PRN", "2024" + "01" + "01647" + "10" + "00000008" + "20240101" + "20241231" + "000000001500000" + "0002");
            File.Copy(root + "01FORMATO-1001.PRN", root + "01FORMATO-1647.PRN");
            // A copy of the program whose Formatos setting lists 1647 after 1001.
            Directory.CreateDirectory(root + "bin");
            // The copied exe reads the .exe.config beside it, so only this run sees a Formatos
            // setting that lists 1647.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DianXML.exe"), root + "bin/DianXML.exe");
            File.WriteAllText(root + "bin/DianXML.exe.config",
                "<configuration><appSettings><add key=\"Formatos\" value=\"1001,1647\" /></appSettings></configuration>");

            // The exit code is not asserted; only the XML for send number 8 is checked.
            Run("X;1;12;31;2024;" + root + ";01", root + "bin/DianXML.exe");

            var xml = new XmlDocument();
            xml.Load(root + "01/DMUISCA/Dmuisca_010164710202400000008.xml");
            // The 1647 detail file holds lines in the 1001 layout, yet no pagos element comes out
            // of it.
            Assert.Empty(xml.SelectNodes("/mas/pagos"));
        }

        [Fact]
        public void MissingDmuiscaFolderEndsWithUnknownParam()
        {
            Directory.Delete(root + "01/DMUISCA");

            Assert.Equal(1, Run("X;1;12;31;2024;" + root + ";01"));
        }

        [Fact]
        public void EmptyYearStopsBeforeAnyFileIsDeleted()
        {
            File.WriteAllText(root + "01/DMUISCA/Dmuisca_old2023.xml", "<old/>");

            Run("X;1;12;31;;" + root + ";01");

            // Only the 2023 file remains, so nothing was deleted and no XML was written.
            Assert.Equal(new[] { root + "01/DMUISCA/Dmuisca_old2023.xml" }, Directory.GetFiles(root + "01/DMUISCA"));
        }

        [Fact]
        public void FormatWithoutItsDetailFileIsSkipped()
        {
            File.Delete(root + "01FORMATO-1001.PRN");

            Assert.Equal(0, Run("X;1;12;31;2024;" + root + ";01"));
            // Exit code 0 with no XML means the format is passed over instead of failing the run.
            Assert.Empty(Directory.GetFiles(root + "01/DMUISCA"));
        }
    }
}
