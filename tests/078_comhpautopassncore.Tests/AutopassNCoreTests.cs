/*
 * Calls the licensing library directly, in process. The startup, product-definition and
 * licence-decryption paths must fail with specific error codes when keys or signatures don't
 * verify. A client check-out and a file upload run against a local license server, and a heartbeat
 * manager is started and stopped. The tests also read back usage records past the 32-bit range,
 * look up reporters from many threads, and load XML containing a document type declaration. Each
 * test makes its own temporary folders, and each server test uses its own port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AutoPassLicenseServer;
using com.hp.autopassn.bean;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.exception;
using com.hp.autopassn.exception.crypto;
using com.hp.autopassn.exception.pdf;
using com.hp.autopassn.net;
using Xunit;
using Properties = com.hp.autopassn.common.util.Properties;

namespace AutopassNCore.Tests
{
    public class AutopassNCoreTests
    {
        /// <summary>A licence file entry: an HP licence whose signature was not made with the vendor's key.</summary>
        private const string UNVERIFIED_LICENSE =
            "<HPLicense><licenseVersion>1.0</licenseVersion><licenseID>0b9c6e5e-7c1e-4e8e-9d8e-000000000001</licenseID>"
            + "<ltu>1</ltu><expiration>FOREVER</expiration><capacity uom=\"units\">1</capacity><description>Demo feature 1001</description>"
            + "<signature>bm90IGEgc2lnbmF0dXJl</signature></HPLicense>";

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "078tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string TempFile(string dir, string name, string content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void AutopassNRefusesToStartWithoutTheCryptoKeys()
        {
            string dir = TempDir();
            Properties props = new Properties();
            // The product definition, data folder and licence file all live in the test's own
            // folder.
            props.setProperty("autopassn.pd.file.path", TempFile(dir, "product.pd", "UERGOklEPTEwMDEK"));
            props.setProperty("autopassn.data.dir", dir);
            props.setProperty("autopassn.license.file", TempFile(dir, "licenses.dat", UNVERIFIED_LICENSE));

            // Constructing the main object alone must throw, before any licence is used.
            AutopassNException e = Assert.ThrowsAny<AutopassNException>(() => { new AutopassN(props); });

            Assert.Equal(7011, e.AutopassNErrorDetails.ErrorCode);
            Assert.Contains("not available", e.AutopassNErrorDetails.CustomMessage);
        }

        [Fact]
        public void ProductDefinitionThatDoesNotVerifyIsRejectedWithItsCode()
        {
            string pd = TempFile(TempDir(), "product.pd", "UERGOklEPTEwMDEKUERGOkN1cnJlbnRWZXJzaW9uPTEuMAo=");

            // The store is a shared singleton, so a unique temporary path keeps this entry apart
            // from other tests.
            ProductDefinitionDecryptException e = Assert.Throws<ProductDefinitionDecryptException>(
                () => ProductDefinitionStore.Instance.addProductDefinition("Text", pd, "ProductDefinition", 0, 2));

            Assert.Equal(5904, e.AutopassNErrorDetails.ErrorCode);
            Assert.Equal("Decryption failed: The ProductDefinition cipher of the AutoPass crypto library is not available", e.AutopassNErrorDetails.CustomMessage);
            // A definition that fails to decrypt must not be left registered under its path.
            Assert.Null(ProductDefinitionStore.Instance.getProductDefinition(pd));
        }

        [Fact]
        public void LicenceThatDoesNotVerifyIsRejected()
        {
            License license = new FloatingLicense(UNVERIFIED_LICENSE);

            CryptoException e = Assert.Throws<CryptoException>(() => license.decrypt());

            // A failed decrypt leaves the licence marked as not decrypted.
            Assert.False(license.isDecrypted);
            Assert.Contains("cannot be verified", e.AutopassNErrorDetails.CustomMessage);
        }

        [Fact]
        public void CheckOutAgainstTheStandInServerIsRefused()
        {
            using (LicenseServerStandIn server = new LicenseServerStandIn(18766, TempDir()))
            {
                CheckOutRequest checkOut = new CheckOutRequestImpl();
                // The check-out carries an empty unique id and the current time.
                checkOut.UniqueID = "";
                checkOut.RequestTime = com.hp.autopassn.util.AutopassNDate.currentTimeMillis();
                ClientRequest clientRequest = new ClientRequestImpl();
                clientRequest.CheckOutRequest = checkOut;
                Request request = new RequestImpl();
                request.Action = Request.Actions.CHECK_OUT.ToString();
                request.ProductCode = "DEMO";
                request.ClientRequest = clientRequest;
                ClientRequestResponseHandler handler = new ClientRequestResponseHandler(request, "AUTOPASS_DEFAULT_GROUP");
                // The handler talks plain HTTP to the local server on the same port the test
                // opened.
                handler.setLicenseServer(new LicenseServer("127.0.0.1", 18766, "http"));

                AutopassNException e = Assert.ThrowsAny<AutopassNException>(() => handler.processClientRequest());

                // The server answers HTTP 403, which the handler must turn into its server-refused
                // error code.
                Assert.Equal(ClientRequestResponseHandler.SERVER_REFUSED_ERROR_CODE, e.AutopassNErrorDetails.ErrorCode);
                Assert.Contains("HTTP 403", e.AutopassNErrorDetails.ErrorMessage);
            }
        }

        [Fact]
        public void UploaderPostsTheFileAndReportsTheResult()
        {
            string uploads = TempDir();
            string pd = TempFile(TempDir(), "product.pd", "PDF:ID=1001");
            using (LicenseServerStandIn server = new LicenseServerStandIn(18767, uploads))
            {
                // Main prints to the console, so output is captured here. The finally block
                // restores the previous writer even if Main throws, so later output is not
                // swallowed.
                StringWriter console = new StringWriter();
                TextWriter previous = Console.Out;
                Console.SetOut(console);
                try
                {
                    ProductDefinationFileUploader.Main(new[] { "http://127.0.0.1:18767" + LicenseServerStandIn.UPLOAD_PATH, pd });
                }
                finally
                {
                    Console.SetOut(previous);
                }

                Assert.Contains("Uploaded " + pd, console.ToString());
                Assert.Equal(1, server.Uploads);
                // The server stores the first upload as upload-1.bin in the uploads folder.
                Assert.Contains("PDF:ID=1001", File.ReadAllText(Path.Combine(uploads, "upload-1.bin")));
            }
        }

        [Fact]
        public void UploaderReportsAnUploadTheServerRefusesAsFailed()
        {
            string pd = TempFile(TempDir(), "product.pd", "PDF:ID=1001");
            using (LicenseServerStandIn server = new LicenseServerStandIn(18768, TempDir()))
            {
                // The URL path differs from UPLOAD_PATH, so the server refuses the post; pdfUpload
                // must return false and nothing is stored.
                bool uploaded = new ProductDefinationFileUploader().pdfUpload("http://127.0.0.1:18768/autopass/cs/other", pd, null);

                Assert.False(uploaded);
                Assert.Equal(0, server.Uploads);
            }
        }

        /// <summary>
        /// An empty server list gives each heartbeat tick no server to contact.
        /// </summary>
        private class NoHeartBeatServers : HeartBeatServerList
        {
            public List<LicenseServer> getServerList()
            {
                return new List<LicenseServer>();
            }
        }

        [Fact]
        public void HeartBeatStoppedBeforeItsFirstTickStaysStoppedAndStartsAgain()
        {
            HeartBeatManager manager = new HeartBeatManager(new NoHeartBeatServers(), 50, null, "AUTOPASS_DEFAULT_GROUP");

            // Stopping right after starting tests the case where no tick has run yet. The 500 ms
            // sleep gives any pending tick time to turn the manager back on.
            manager.start();
            manager.stop();
            Thread.Sleep(500);

            Assert.False(manager.Running);
            Assert.Equal(HeartBeatManager.WorkItemStatus.STOP, manager.getStatus());

            // A stopped manager must be able to start again.
            manager.start();
            Thread.Sleep(500);

            Assert.True(manager.Running);
            manager.stop();
        }

        [Fact]
        public void UsageRecordAboveTheInt32RangeIsReadBack()
        {
            // The value type is not public, so it is fetched by name; passing true makes a missing
            // type throw instead of returning null.
            Type valueType = typeof(AutopassN).Assembly.GetType("com.hp.autopassn.core.vuh.VUHStoreElementValue", true);
            // The signature string plus three longs, the first two above Int32.MaxValue
            // (2147483647), must survive the round trip below.
            object written = Activator.CreateInstance(valueType, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { "SIG", 3000000000L, 2500000000L, 1700L }, null);

            // The second constructor parses the text that ToString produced, and the two long
            // properties must come back unchanged.
            object read = Activator.CreateInstance(valueType, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
                null, new object[] { "SIG", written.ToString() }, null);

            Assert.Equal(3000000000L, valueType.GetProperty("AvailableCapacityLong").GetValue(read));
            Assert.Equal(2500000000L, valueType.GetProperty("PeakConsumptionLong").GetValue(read));
        }

        [Fact]
        public void ReportersForNewKeysAskedFromSeveralThreadsAreEachFound()
        {
            // Assertions thrown on worker threads would not fail the test by themselves, so they
            // are collected here under a lock and checked at the end.
            var failures = new List<Exception>();
            var threads = new List<Thread>();
            for (int t = 0; t < 8; t++)
            {
                int id = t;
                threads.Add(new Thread(() =>
                {
                    try
                    {
                        // Eight threads each ask for 100000 new keys (800000 in total), and every
                        // lookup must return a reporter.
                        for (int i = 0; i < 100000; i++)
                            Assert.NotNull(com.hp.autopassn.core.usage.providers.FeatureUsageReporter.getFeatureUsageReporter(id + "-" + i));
                    }
                    catch (Exception e) { lock (failures) failures.Add(e); }
                }) { IsBackground = true });
            }
            threads.ForEach(thread => thread.Start());
            // Join waits up to 60000 ms per thread and returns false on timeout, which fails the
            // test.
            threads.ForEach(thread => Assert.True(thread.Join(60000)));
            Assert.Empty(failures);
        }

        [Fact]
        public void LicenceFileParserRefusesDocumentTypes()
        {
            XMLParser parser = new XMLParser();

            // A document type declaration with an external entity must make loadXML throw an
            // XmlException, and the parser must then report the XML as invalid.
            Assert.ThrowsAny<System.Xml.XmlException>(() => parser.loadXML("<!DOCTYPE x [<!ENTITY e SYSTEM \"file:///etc/passwd\">]><LicenseList>&e;</LicenseList>"));
            Assert.False(parser.isValidXML());
        }
    }
}
