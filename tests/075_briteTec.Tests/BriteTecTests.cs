/*
 * Drives the briteTec.exe command-line program end to end. Each test gets a fresh temporary folder
 * and a fresh local web-service server on port 5075, launches the program under Mono with one
 * comma-separated argument list, and then checks the exit code and the text files the program
 * writes. Most tests first call CreateCompany, which registers a company (operation 8) and returns
 * the tenant code that later runs pass in field 10. LoadInvoice builds on that: it grants a
 * voucher balance and loads an XML document. The static nit counter gives every created company
 * its own NIT, and tests read it right after creating one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WebServices;
using Xunit;

namespace briteTec.Tests
{
    /// <summary>
    /// Runs briteTec.exe against the stand-in web services on port 5075 (App.config). Each test
    /// registers its own company through the CreateCompany operation.
    /// </summary>
    public class BriteTecTests : IDisposable
    {
        /// <summary>
        /// The folder is unique for each test instance. The trailing slash lets every path below be
        /// built by plain concatenation, such as root + "result.txt".
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "britetec-" + Guid.NewGuid().ToString("N")) + "/";
        /// <summary>
        /// Every instance uses the same fixed port, so each test's server has to be disposed before
        /// the next test creates its own.
        /// </summary>
        private readonly StandInServer server = new StandInServer(5075);
        /// <summary>
        /// It is static, so the value survives the separate instance xUnit builds for each test.
        /// CreateCompany pre-increments it, so the first company gets 900100001 and each later one
        /// the next number.
        /// </summary>
        private static int nit = 900100000;

        public BriteTecTests()
        {
            // The folder must exist before any run, because Args points every result file into it.
            Directory.CreateDirectory(root);
            server.Start();
        }

        public void Dispose()
        {
            server.Dispose();
            // The recursive delete also removes subfolders the runs created, such as nomina.
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Waits with no time limit for the process to end, then returns its exit code. Tests
        /// compare that code with the program's error codes.
        /// </summary>
        private static int Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "briteTec.exe");
            // The whole comma-separated list is wrapped in quotes, so it reaches the program as a
            // single argument even when the temp path contains spaces.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + args + "\"") { UseShellExecute = false };
            // MONO_IOMAP=all has Mono map Windows-style separators and letter case onto the local
            // file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        /// <summary>Operation fields: data, company, operation, user, password, result path, the rest.</summary>
        private string Args(string data, int operation, string password, string rest = "")
        {
            // For example, Args("/t/a.xml", 1, "Secreta1", ",N,,,T1") gives
            // "/t/a.xml,001,1,ana,Secreta1,/t/result.txt,N,,,T1". The rest starts at field 7, so a
            // tenant written after ",N,,," lands in field 10.
            return data + ",001," + operation + ",ana," + password + "," + root + "result.txt" + rest;
        }

        private string CreateCompany(string name = "Demo SAS")
        {
            // The user and password match the ana and Secreta1 that Args and most tests send. The
            // NIT is the freshly incremented counter.
            File.WriteAllText(root + "company.json", "{\"CompanyName\":\"" + name + "\",\"NIT\":\"" + (++nit) + "\",\"CompanyEmail\":\"info@demo.example\",\"UserName\":\"ana\",\"Passwd\":\"Secreta1\"}");
            // Operation 8 registers the company and must exit with 0. Its data file is this same
            // company.json, which the program then rewrites.
            Assert.Equal(0, Run(Args(root + "company.json", 8, "Secreta1")));
            // After the run, company.json holds the tenant code instead of the JSON written above,
            // so its text is returned as the tenant.
            return File.ReadAllText(root + "company.json");
        }

        private string LoadInvoice(string tenant, string name, string customerNit = "")
        {
            // A balance of 5 that expires a month from today is what lets operation 1 load.
            // Without a purchase the load exits with 5, as
            // WithoutAPurchaseTheBalanceIsZeroAndNoDocumentIsLoaded shows.
            server.Invoicing.SetVoucherBalance(tenant, 5, DateTime.Today.AddMonths(1));
            // customerNit lets the shopping-tray test address the invoice to a second company.
            File.WriteAllText(root + name + ".xml", "<Invoice><ID>" + name + "</ID><Customer>" + customerNit + "</Customer></Invoice>");
            Assert.Equal(0, Run(Args(root + name + ".xml", 1, "Secreta1", ",N,,," + tenant)));
            // CUFE_<name>.txt is pipe-separated with the 96-character CUFE first, and only that
            // first field is returned.
            return File.ReadAllText(root + "CUFE_" + name + ".txt").Split('|')[0];
        }

        [Fact]
        public void CreateCompanyWritesTheTenantCodeAndTheNitExists()
        {
            string tenant = CreateCompany();

            Assert.NotNull(server.Invoicing.FindCompany(tenant));
            // Operation 8 also writes its JSON outcome to the shared result.txt.
            Assert.Equal("{\"success\":\"true\", \"resultMessage\":\"Empresa registrada\"}", File.ReadAllText(root + "result.txt"));
            // Operation 64 is given no tenant; the NIT goes in the last field. The data path is
            // the output file, which must read 0|True for the NIT just registered, even with the
            // password x.
            Assert.Equal(0, Run(Args(root + "existe.txt", 64, "x", ",N,,,,,,,,,,,," + nit)));
            Assert.Equal("0|True", File.ReadAllText(root + "existe.txt").Trim());
        }

        [Fact]
        public void LoadDocumentUploadsTheXmlAndWritesItsCufe()
        {
            string tenant = CreateCompany();

            LoadInvoice(tenant, "SETF00000010000");

            string[] cufe = File.ReadAllText(root + "CUFE_SETF00000010000.txt").Split('|');
            // Fields of the CUFE file: index 0 is the 96-character CUFE, index 1 the document
            // name, and index 5 holds 4.
            Assert.Equal(96, cufe[0].Length);
            Assert.Equal("SETF00000010000", cufe[1]);
            Assert.Equal("4", cufe[5]);
            // The load writes its own outcome to result<name>.txt, not to result.txt.
            Assert.Contains("\"success\":\"true\"", File.ReadAllText(root + "resultSETF00000010000.txt"));
        }

        [Fact]
        public void APdfLoadedForADocumentIsDownloadedByItsCufe()
        {
            string tenant = CreateCompany();
            string cufe = LoadInvoice(tenant, "SETF00000030000");
            // The content is arbitrary; the test only checks that the same bytes come back.
            File.WriteAllBytes(root + "SETF00000030000.pdf", new byte[] { 37, 80, 68, 70, 1, 2, 3 });

            // Operation 2 uploads the PDF and ties it to the document whose CUFE is in field 13.
            Assert.Equal(0, Run(Args(root + "SETF00000030000.pdf", 2, "Secreta1", ",N,,," + tenant + ",,0," + cufe)));
            // Operation 3 downloads into the data path, here named after the CUFE, so the
            // comparison below reads the downloaded copy.
            Assert.Equal(0, Run(Args(root + cufe + ".pdf", 3, "Secreta1", ",N,,," + tenant)));

            Assert.Equal(new byte[] { 37, 80, 68, 70, 1, 2, 3 }, File.ReadAllBytes(root + cufe + ".pdf"));
        }

        [Fact]
        public void TheCufeOfALoadedDocumentIsFoundByItsName()
        {
            string tenant = CreateCompany();
            string cufe = LoadInvoice(tenant, "SETF00000040000");
            // Deleting the file shows that operation 5 writes it anew from the document name
            // alone.
            File.Delete(root + "CUFE_SETF00000040000.txt");

            Assert.Equal(0, Run(Args(root + "SETF00000040000.xml", 5, "Secreta1", ",N,,," + tenant)));

            Assert.StartsWith(cufe + "|SETF00000040000|", File.ReadAllText(root + "CUFE_SETF00000040000.txt"));
        }

        [Fact]
        public void TheMailOfADocumentIsInItsMailStatus()
        {
            string tenant = CreateCompany();
            string cufe = LoadInvoice(tenant, "SETF00000050000");

            // Operation 6 sends a mail. Field 7 is S here, fields 8 and 9 carry the recipient's
            // name and address, and field 13 carries the CUFE.
            Assert.Equal(0, Run(Args(root + "mail.txt", 6, "Secreta1", ",S,Juan_Perez,juan@example.com," + tenant + ",,0," + cufe)));
            // Operation 47 puts the status JSON checked below in estadoJSON.json, not in the
            // estado.txt given as data.
            Assert.Equal(0, Run(Args(root + "estado.txt", 47, "Secreta1", ",N,,," + tenant + ",,0," + cufe)));

            Assert.Contains("\"DestinationMail\":\"juan@example.com\"", File.ReadAllText(root + "estadoJSON.json"));
        }

        [Fact]
        public void ABillV4IsUploadedAndItsValidationQueried()
        {
            string tenant = CreateCompany();
            server.Invoicing.SetVoucherBalance(tenant, 5, DateTime.Today.AddMonths(1));
            File.WriteAllText(root + "factura.json", "{\"Prefix\":\"FV\",\"Number\":1}");

            // The V4 operations keep their log folder under the result path, so it is a folder here.
            Assert.Equal(0, Run(root + "factura.json,001,62,ana,Secreta1," + root + ",N,,," + tenant));

            // The file holds "TransactId: " followed by the id. Cutting the prefix's length leaves
            // the id, which names the UUID file and goes in field 13 of the query.
            string transaction = File.ReadAllText(root + "TransactId-factura.txt").Trim().Substring("TransactId: ".Length);
            // The file is removed so that the one read next must come from operation 63, whatever
            // operation 62 left behind.
            File.Delete(root + "UUID-" + transaction + ".txt");
            Assert.Equal(0, Run(root + "factura.json,001,63,ana,Secreta1," + root + ",N,,," + tenant + ",,0," + transaction));
            string[] validation = File.ReadAllText(root + "UUID-" + transaction + ".txt").Split('|');
            // Expected UUID fields: 0 is the transaction, 1 is 0, 2 is empty and 4 is 4; field 3
            // is the 96-character code checked next.
            Assert.Equal(new[] { transaction, "0", "", "4" }, new[] { validation[0], validation[1], validation[2], validation[4] });
            Assert.Equal(96, validation[3].Length);
        }

        [Fact]
        public void TheIdentityCodeSentToTheCompanyGivesItsCredentials()
        {
            string tenant = CreateCompany();

            // Operation 65 mails an identity code. SER123 and the user's mail go in fields 8 and
            // 9, and the NIT goes last.
            Assert.Equal(0, Run(Args(root + "codigo.txt", 65, "x", ",N,SER123,ana@demo.example,,,,,,,,,," + nit)));
            Tuple<string, string> mail;
            // The server queues each mail as a (recipient, body) pair; the assertion fails if
            // nothing was queued.
            Assert.True(server.Invoicing.Outbox.TryDequeue(out mail));
            // The code is the last space-separated word of the body; for example, a body ending in
            // "... 4821" gives 4821.
            string code = mail.Item2.Substring(mail.Item2.LastIndexOf(' ') + 1);
            // Operation 66 checks the code, which is in field 12, with 1 in field 11.
            Assert.Equal(0, Run(Args(root + "valida.txt", 66, "x", ",N,SER123,ana@demo.example,,1," + code + ",,,,,,," + nit)));

            Assert.Equal("info@demo.example", mail.Item1);
            string[] credentials = File.ReadAllText(root + "valida.txt").Trim().Split('|');
            // On success the reply holds status 0, CK plus the NIT, the user, the tenant and the
            // company mail; field 3 is not checked.
            Assert.Equal(new[] { "0", "CK" + nit, "ana", tenant, "info@demo.example" }, new[] { credentials[0], credentials[1], credentials[2], credentials[4], credentials[5] });
        }

        [Fact]
        public void ANitWithATenantStaysPendingUntilItsIdentityIsValidated()
        {
            string tenant = CreateCompany();

            // Operation 27 asks whether the NIT, in field 13, needs identity validation. A
            // registered company answers 1 with the reason.
            Assert.Equal(0, Run(Args(root + "tenant.txt", 27, "x", ",N,,,SER9,,2," + nit)));
            // Before validation, operation 28 reports only 0|.
            Assert.Equal(0, Run(Args(root + "estado1.txt", 28, "x", ",N,,,SER9,,0," + nit)));
            // These runs are not asserted; they only bring the identity to the validated state
            // before the second status query.
            Run(Args(root + "codigo.txt", 65, "x", ",N,SER9,ana@demo.example,,,,,,,,,," + nit));
            Tuple<string, string> mail;
            server.Invoicing.Outbox.TryDequeue(out mail);
            Run(Args(root + "valida.txt", 66, "x", ",N,SER9,ana@demo.example,,1," + mail.Item2.Substring(mail.Item2.LastIndexOf(' ') + 1) + ",,,,,,," + nit));
            // Once validated, the status reply carries 1, the tenant, the user and CK plus the
            // NIT.
            Assert.Equal(0, Run(Args(root + "estado2.txt", 28, "x", ",N,,,SER9,,0," + nit)));

            Assert.StartsWith("1|VALIDACION DE IDENTIDAD|", File.ReadAllText(root + "tenant.txt"));
            Assert.Equal("0|", File.ReadAllText(root + "estado1.txt").Trim());
            string[] status = File.ReadAllText(root + "estado2.txt").Trim().Split('|');
            Assert.Equal(new[] { "1", tenant, "ana", "CK" + nit }, new[] { status[0], status[1], status[2], status[4] });
        }

        [Fact]
        public void ANitWithoutTenantNeedsNoIdentityValidation()
        {
            // NIT 123 lies below every counter value, so no company has it.
            Assert.Equal(0, Run(Args(root + "tenant.txt", 27, "x", ",N,,,SER9,,2,123")));

            Assert.Equal("0|No debe realizar validación de identidad", File.ReadAllText(root + "tenant.txt").Trim());
        }

        [Fact]
        public void AWrongIdentityCodeIsRefused()
        {
            CreateCompany();

            Run(Args(root + "codigo.txt", 65, "x", ",N,SER123,ana@demo.example,,,,,,,,,," + nit));
            Run(Args(root + "valida.txt", 66, "x", ",N,SER123,ana@demo.example,,1,12,,,,,,," + nit));

            // A refused code produces a reply that starts with 1|400|.
            Assert.StartsWith("1|400|", File.ReadAllText(root + "valida.txt"));
        }

        [Fact]
        public void AnAssociatedResolutionIsListedWithItsLastConsecutive()
        {
            string tenant = CreateCompany();
            // Loading SETF00000030000 under prefix SETF is what the last consecutive of 3, read
            // below, reflects.
            LoadInvoice(tenant, "SETF00000030000");
            File.WriteAllText(root + "resolucion.json", "{\"Number\":\"18760000001\",\"Prefix\":\"SETF\",\"StartNumber\":1,\"EndNumber\":1000," +
                "\"AuthorizationDate\":\"2026-01-02\",\"StartDate\":\"2026-01-02\",\"EndDate\":\"2027-12-31\",\"ResolutionType\":1}");

            // Operation 40 associates the resolution and writes its message to resolucion.txt
            // rather than to the JSON given as data.
            Assert.Equal(0, Run(Args(root + "resolucion.json", 40, "Secreta1", ",N,,," + tenant)));
            // Operation 38 lists the resolutions, with 1 in field 12.
            Assert.Equal(0, Run(Args(root + "lista.txt", 38, "Secreta1", ",N,,," + tenant + ",,1")));
            // Operation 39 returns the last consecutive for the resolution number in field 14.
            Assert.Equal(0, Run(Args(root + "ultimo.txt", 39, "Secreta1", ",N,,," + tenant + ",,0,,18760000001")));
            Assert.Equal(0, Run(Args(root + "resoluciones.txt", 4, "Secreta1", ",N,,," + tenant)));

            Assert.Equal("Resolución 18760000001 asociada", File.ReadAllText(root + "resolucion.txt").Trim());
            // The list line carries the number, authorization date, prefix, range 1 to 1000, and
            // start and end dates. Dates come back as yyyyMMdd without dashes.
            Assert.Equal("1|18760000001|20260102|SETF|1|1000|20260102|20271231|", File.ReadAllText(root + "lista.txt").Trim());
            Assert.Equal("3", File.ReadAllText(root + "ultimo.txt").Trim());
            // Operation 4 must produce exactly the same text as operation 38.
            Assert.Equal(File.ReadAllText(root + "lista.txt"), File.ReadAllText(root + "resoluciones.txt"));
        }

        [Fact]
        public void TheResolutionListOfTheOlderServiceReportsItsSuccess()
        {
            string tenant = CreateCompany();

            Assert.Equal(0, Run(Args(root + "resoluciones.txt", 18, "Secreta1", ",N,,," + tenant)));

            Assert.Contains("\"success\":\"true\"", File.ReadAllText(root + "result.txt"));
        }

        [Fact]
        public void APrivateUserIsCreatedAndListedAmongTheActiveUsers()
        {
            string tenant = CreateCompany();

            // Operation 20 takes the folder itself as data and writes PrivateUserInfo.txt there as
            // tenant|user|password.
            Assert.Equal(0, Run(Args(root, 20, "x", ",N,,," + tenant)));
            string[] privateUser = File.ReadAllText(root + "PrivateUserInfo.txt").Split('|');
            Assert.Equal(0, Run(Args(root + "usuarios.txt", 26, "x", ",N,,," + tenant)));

            Assert.Equal(tenant, privateUser[0]);
            // The active-user list has one user per line: the registering user, then the new one.
            Assert.Equal(new[] { "ana", privateUser[1] }, File.ReadAllLines(root + "usuarios.txt"));
            // Logging in with the new user's name and password for a balance query (operation 7)
            // shows the returned credentials work.
            Assert.Equal(0, Run(root + "saldo.txt,001,7," + privateUser[1] + "," + privateUser[2] + "," + root + "result.txt,N,,," + tenant));
        }

        [Fact]
        public void TheActiveUsersListReportsItsSuccess()
        {
            string tenant = CreateCompany();

            Assert.Equal(0, Run(Args(root + "usuarios.txt", 26, "x", ",N,,," + tenant)));

            Assert.Contains("\"success\":\"true\"", File.ReadAllText(root + "result.txt"));
        }

        [Fact]
        public void TheShoppingTrayListsAndDownloadsTheInvoicesReceived()
        {
            string tenant = CreateCompany("Cliente SAS");
            // Read before the next line: creating the supplier increments nit again, and this
            // value must stay the customer's NIT.
            string customerNit = nit.ToString();
            string cufe = LoadInvoice(CreateCompany("Proveedor SAS"), "SETF00000060000", customerNit);
            string today = DateTime.Today.ToString("yyyy-MM-dd");

            // Operation 58 requests received documents. Fields 8 and 9 hold the date range, field
            // 10 the tenant, field 11 a token URL and field 13 the value 1.
            Assert.Equal(0, Run(Args(root + "solicitud.txt", 58, "Secreta1", ",N," + today + "," + today + "," + tenant + ",https://dian.example/token,0,1")));
            // Operation 60 lists what was received, with 1 and 10 in fields 17 and 18 and the
            // customer NIT in field 19.
            Assert.Equal(0, Run(Args(root + "lista.txt", 60, "Secreta1", ",N," + today + "," + today + "," + tenant + ",,0,,,,,1,10," + customerNit)));
            // Operation 61 downloads the received document by its CUFE, and the result must match
            // the XML the supplier loaded.
            Assert.Equal(0, Run(Args(root + "recibida.xml", 61, "Secreta1", ",N,,," + tenant + ",,0," + cufe)));

            Assert.EndsWith("|1 documentos descargados", File.ReadAllText(root + "solicitud.txt").Trim());
            string[] items = File.ReadAllLines(root + "lista.txt");
            // The first line is a header; the items follow, one per line.
            Assert.Equal("0|1|1|1|", items[0]);
            Assert.Contains("|" + cufe + "|", items[1]);
            Assert.Contains("|Proveedor SAS|", items[1]);
            Assert.Equal(File.ReadAllText(root + "SETF00000060000.xml"), File.ReadAllText(root + "recibida.xml"));
        }

        /// <summary>
        /// Valid JSON yields status 0 with empty error fields. Malformed JSON yields status 1 with
        /// an error code and message. Both follow the document key 5-DS-1 given in field 13.
        /// </summary>
        [Theory]
        [InlineData("{\"Total\":100}", "5-DS-1|0||")]
        [InlineData("{Total", "5-DS-1|1|JSON01|El documento no es un JSON valido|")]
        public void ASupportDocumentIsUploadedAndItsValidationWritten(string source, string expected)
        {
            string tenant = CreateCompany();
            server.Invoicing.SetVoucherBalance(tenant, 5, DateTime.Today.AddMonths(1));
            File.WriteAllText(root + "5-DS-1.json", source);

            // The exit code is not checked; the UUID file alone shows the outcome in both cases.
            Run(Args(root + "5-DS-1.json", 30, "Secreta1", ",N,,," + tenant + ",,0,5-DS-1"));

            Assert.StartsWith(expected, File.ReadAllText(root + "UUID-5-DS-1.txt"));
        }

        [Fact]
        public void TheV2MailAndAttachmentsOfADocumentAreInItsMailStatus()
        {
            string tenant = CreateCompany();
            string cufe = LoadInvoice(tenant, "SETF00000070000");
            File.WriteAllText(root + "correo.json", "{\"Cufe\":\"" + cufe + "\",\"To\":[{\"Email\":\"juan@example.com\"}]}");
            File.WriteAllText(root + "anexo.txt", "anexo");
            // The attachment list names one file path per CRLF-terminated line.
            File.WriteAllText(root + "adjuntos.txt", root + "anexo.txt\r\n");

            Assert.Equal(0, Run(Args(root + "correo.json", 51, "Secreta1", ",N,,," + tenant)));
            Assert.Equal(0, Run(Args(root + "estado.txt", 52, "Secreta1", ",N,,," + tenant + ",,0," + cufe)));
            // Operation 53 reads the attachment list from the path in field 11 and sends the
            // attachments for the CUFE in field 13.
            Assert.Equal(0, Run(Args(root + "x.txt", 53, "Secreta1", ",N,,," + tenant + "," + root + "adjuntos.txt,0," + cufe)));

            Assert.Contains("juan@example.com", File.ReadAllText(root + "estadoJSON.json"));
            Assert.Contains("\"success\":\"true\"", File.ReadAllText(root + "result.txt"));
        }

        /// <summary>
        /// Operation 42 finds the document by the CUFE in field 13. Operation 43 finds it by the
        /// prefix SETF and the number 8 in fields 15 and 16. Both must name the same Uuid.
        /// </summary>
        [Theory]
        [InlineData(42, true)]
        [InlineData(43, false)]
        public void ALoadedDocumentIsRevalidatedByCufeOrName(int operation, bool byCufe)
        {
            string tenant = CreateCompany();
            string cufe = LoadInvoice(tenant, "SETF00000080000");
            File.WriteAllText(root + "revalida.json", "{\"Origen\":\"ERP\"}");

            Assert.Equal(0, Run(Args(root + "revalida.json", operation, "Secreta1", ",N,,," + tenant + ",,0," + (byCufe ? cufe + ",,," : ",,SETF,8"))));

            Assert.Contains("\"Uuid\":\"" + cufe + "\"", File.ReadAllText(root + "revalidaJSON.json"));
        }

        [Fact]
        public void PayrollLoadStatusAndQueriesGiveTheCuneOfEachDocument()
        {
            string tenant = CreateCompany();
            server.Invoicing.SetVoucherBalance(tenant, 5, DateTime.Today.AddMonths(1));
            Directory.CreateDirectory(root + "nomina");
            // The payroll document's file name, 102-NE-1, is the key that the later queries and
            // response files use.
            File.WriteAllText(root + "nomina/102-NE-1.json", "{\"Empleado\":\"1\"}");

            // Operation 21 sends the folder as batch 7, given in field 8. Each payroll operation
            // answers in Response<operation>.txt inside the folder.
            Assert.Equal(0, Run(Args(root + "nomina", 21, "Secreta1", ",N,7,," + tenant)));
            // Operation 22 reports the status of the batch given in field 13.
            Assert.Equal(0, Run(Args(root + "nomina", 22, "Secreta1", ",N,,," + tenant + ",,0,7")));
            // Operation 29 counts documents of type NE, given in field 8, and the expected count
            // is 1.
            Assert.Equal(0, Run(Args(root + "nomina", 29, "Secreta1", ",N,NE,," + tenant)));
            // Operation 48 queries one document by name, given in field 13.
            Assert.Equal(0, Run(Args(root + "nomina", 48, "Secreta1", ",N,,," + tenant + ",,0,102-NE-1")));

            Assert.StartsWith("0|", File.ReadAllText(root + "nomina/Response21.txt"));
            // A copy of each sent file must appear under sendedJsons.
            Assert.True(File.Exists(root + "nomina/sendedJsons/102-NE-1.json"));
            string[] status = File.ReadAllText(root + "nomina/Response22.txt").Trim().Split('|');
            Assert.Equal(new[] { "7", "102-NE-1", "0" }, new[] { status[0], status[1], status[2] });
            Assert.Equal(96, status[4].Length);
            Assert.Equal("1", File.ReadAllText(root + "nomina/Response29.txt").Trim());
            Assert.StartsWith("102-NE-1|True|", File.ReadAllText(root + "nomina/Response48.txt"));
            // The CUNE that operation 22 returned in field 4 must also end operation 48's reply.
            Assert.EndsWith("|" + status[4] + "|", File.ReadAllText(root + "nomina/Response48.txt").Trim());
        }

        [Fact]
        public void AnEventOnAReceivedInvoiceNamesItsSupplierAndLocksTheInvoice()
        {
            string supplierTenant = CreateCompany("Proveedor SAS");
            string cufe = LoadInvoice(supplierTenant, "SETF00000020000");
            string tenant = CreateCompany("Cliente SAS");
            server.Invoicing.SetVoucherBalance(tenant, 5, DateTime.Today.AddMonths(1));
            // The event is issued by the customer against the supplier's CUFE, with event type 30
            // and key EV-1.
            File.WriteAllText(root + "event.json", "{\"CloudTenantCode\":\"" + tenant + "\",\"Key\":\"EV-1\",\"Cufe\":\"" + cufe + "\",\"EventTypeID\":30}");
            // Operation 33 reads event keys from this file, one per line.
            File.WriteAllText(root + "keys.txt", "EV-1\n");

            // The send writes its Response32.txt into the folder given as result path.
            Assert.Equal(0, Run(root + "event.json,001,32,ana,Secreta1," + root + ",N,,," + tenant));
            Assert.Equal(0, Run(Args(root + "keys.txt", 33, "Secreta1", ",N,,," + tenant)));
            // Operation 34 runs as the supplier and asks whether its invoice can still be
            // modified; after the event the answer is 0.
            Assert.Equal(0, Run(Args(root + "modificable.txt", 34, "Secreta1", ",N,,," + supplierTenant + ",,0," + cufe)));

            Assert.Equal("1|EV-1", File.ReadAllText(root + "Response32.txt").Trim());
            string[] line = File.ReadAllText(root + "Response33.txt").Trim().Split('|');
            // Reply fields: key, CUFE, event type and 1 lead the line, field 7 is the document
            // name and field 10 the supplier.
            Assert.Equal(new[] { "EV-1", cufe, "30", "1" }, new[] { line[0], line[1], line[2], line[3] });
            Assert.Equal("SETF00000020000", line[7]);
            Assert.Equal("Proveedor SAS", line[10]);
            Assert.Equal("0", File.ReadAllText(root + "modificable.txt").Trim());
        }

        /// <summary>
        /// Formatting "{0}" with nit gives the company's own NIT, so the update succeeds. "1" is
        /// another NIT, so the update is refused with 99025 and the acquirer data keeps its old
        /// name and mail.
        /// </summary>
        [Theory]
        [InlineData("{0}", 0, "0|Nuevo Nombre SAS|nuevo@demo.example|False")]
        [InlineData("1", 99025, "0|Demo SAS|info@demo.example|False")]
        public void UpdateCompanyChangesTheProfileOfItsOwnNit(string profileNit, int exitCode, string acquirer)
        {
            string tenant = CreateCompany();
            File.WriteAllText(root + "perfil.json", "{\"CompanyName\":\"Nuevo Nombre SAS\",\"NIT\":\"" + string.Format(profileNit, nit) + "\",\"CompanyEmail\":\"nuevo@demo.example\"}");

            // Process exit codes keep only their low 8 bits, so 99025 arrives as 99025 & 0xFF =
            // 209.
            Assert.Equal(exitCode & 0xFF, Run(Args(root + "perfil.json", 24, "Secreta1", ",N,,," + tenant)));
            // Operation 49 looks up the acquirer for the NIT in field 18, with 31 in field 17. Its
            // reply shows whether the profile changed.
            Run(Args(root + "tercero.txt", 49, "x", ",N,,,,,0,,,,,31," + nit));

            Assert.Equal(acquirer, File.ReadAllText(root + "tercero.txt").Trim());
        }

        [Theory]
        [InlineData(true, "0|Tercero SAS|info@demo.example|False")]
        [InlineData(false, "1|99034|")]
        public void ThirdPartyDataComesFromTheDianAcquirers(bool registered, string expected)
        {
            string number = registered ? null : "1";
            // A registered NIT answers with the company name and mail; the unregistered "1" gets
            // 1|99034|.
            if (registered) { CreateCompany("Tercero SAS"); number = nit.ToString(); }

            Run(Args(root + "tercero.txt", 49, "x", ",N,,,,,0,,,,,31," + number));

            Assert.StartsWith(expected, File.ReadAllText(root + "tercero.txt"));
        }

        [Fact]
        public void ABlankEntryTypeStillRunsTheOperation()
        {
            CreateCompany("Tercero SAS");

            // Field 12 is left blank here instead of the 0 that the other third-party queries
            // send.
            Assert.Equal(0, Run(Args(root + "tercero.txt", 49, "x", ",N,,,,,,,,,,31," + nit)));

            Assert.StartsWith("0|Tercero SAS|", File.ReadAllText(root + "tercero.txt"));
        }

        [Fact]
        public void AThirdPartyQueryTheServiceRefusesExitsWithItsErrorCode()
        {
            // With field 17 blank and NIT 123, the service refuses with 99035, whose low byte 219
            // becomes the exit code.
            Assert.Equal(99035 & 0xFF, Run(Args(root + "tercero.txt", 49, "x", ",N,,,,,0,,,,,,123")));

            Assert.StartsWith("1|99035|", File.ReadAllText(root + "tercero.txt"));
        }

        [Fact]
        public void WithoutAPurchaseTheBalanceIsZeroAndNoDocumentIsLoaded()
        {
            string tenant = CreateCompany();
            File.WriteAllText(root + "SETF00000010000.xml", "<Invoice/>");

            // No balance was set, so operation 7 writes nine zeros and yesterday's date to
            // CUFE_SALDO.txt.
            Assert.Equal(0, Run(Args(root + "saldo.txt", 7, "Secreta1", ",N,,," + tenant)));
            // Exit code 5 means the load was refused, so no CUFE file is written.
            Assert.Equal(5, Run(Args(root + "SETF00000010000.xml", 1, "Secreta1", ",N,,," + tenant)));

            Assert.Equal("000000000|" + DateTime.Today.AddDays(-1).ToString("yyyyMMdd"), File.ReadAllText(root + "CUFE_SALDO.txt").Trim());
            Assert.Contains("vencido", File.ReadAllText(root + "resultSETF00000010000.txt"));
            Assert.False(File.Exists(root + "CUFE_SETF00000010000.txt"));
        }

        [Fact]
        public void AWrongPasswordExitsWithAuthorizationError()
        {
            string tenant = CreateCompany();

            // A wrong password makes the program exit with 2.
            Assert.Equal(2, Run(Args(root + "saldo.txt", 7, "Otra", ",N,,," + tenant)));

            // This error goes to result.txt next to the test binaries, not to the result path
            // given in the arguments.
            Assert.Contains("Verifique su usuario", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "result.txt")));
        }

        /// <summary>
        /// Both lists fall short: one has two fields, the other ten, the tenth empty because of the
        /// trailing comma. Both exit with 1.
        /// </summary>
        [Theory]
        [InlineData("a,b", 1)]
        [InlineData("{0}saldo.txt,001,7,ana,pw,{0}result.txt,N,,,", 1)]
        public void MissingParametersExitWithNoEnoughParameters(string args, int exitCode)
        {
            Assert.Equal(exitCode, Run(string.Format(args, root)));
        }

        [Fact]
        public void AnUnknownOperationExitsWithOperationCodeNotFound()
        {
            string tenant = CreateCompany();

            // Unknown operation 98 exits with 4.
            Assert.Equal(4, Run(Args(root + "x.txt", 98, "Secreta1", ",N,,," + tenant)));

            Assert.Contains("Operacion solicitada no valida", File.ReadAllText(root + "result.txt"));
        }

        [Fact]
        public void TheDailyTraceKeepsTheMessagesOfEveryRun()
        {
            string tenant = CreateCompany();
            // The trace file sits next to the test binaries and is named after today's date.
            string trace = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DateTime.Now.ToString("yyyy_MM_dd") + "_trace.txt");
            // Deleting it first means the count covers only the two runs below; File.Delete does
            // not throw when the file is absent.
            File.Delete(trace);

            Assert.Equal(4, Run(Args(root + "x.txt", 98, "Secreta1", ",N,,," + tenant)));
            Assert.Equal(4, Run(Args(root + "x.txt", 98, "Secreta1", ",N,,," + tenant)));

            // Each failed run must add exactly one line with the error message.
            Assert.Equal(2, File.ReadAllLines(trace).Count(l => l.Contains("msg:ERROR: Operación solicitada no valida")));
        }
    }
}
