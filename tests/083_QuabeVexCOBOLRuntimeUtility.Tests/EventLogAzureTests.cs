/*
 * Runs the QuabeVexCOBOLRuntimeUtility executable under mono against the development storage
 * account's WADWindowsEventLogsTable, using rows that PutEvent adds under partition "tests". The
 * extract command writes the rows as Event XML inside an Events root and, with -delete, removes
 * them; the delete command drops the table. Failures and bad command lines end in exit 255. All
 * tests share one table and one test drops it, so PutEvent recreates the table and writes until
 * its row stays. Each test finds its own rows by a unique marker in the event's Data element.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using Xunit;

namespace QuabeVex.COBOL.Runtime.Utility.Tests
{
    public class EventLogAzureTests
    {
        /// <summary>
        /// This only builds a reference; no request is made until the table is used.
        /// </summary>
        private static CloudTable EventLogTable()
        {
            CloudStorageAccount account = CloudStorageAccount.DevelopmentStorageAccount;
            CloudTable table = new CloudTableClient(account.TableEndpoint, account.Credentials).GetTableReference("WADWindowsEventLogsTable");
            return table;
        }

        private static string PutEvent(string message)
        {
            CloudTable table = EventLogTable();
            // A fresh row key per call keeps rows from different tests from replacing each other.
            string rowKey = Guid.NewGuid().ToString("N");
            var row = new DynamicTableEntity("tests", rowKey);
            row.Properties["RawXml"] = new EntityProperty(
                "<Event xmlns=\"http://schemas.microsoft.com/win/2004/08/events/event\"><System><Provider Name=\"Src\" /><EventID>7</EventID></System>" +
                "<EventData><Data>" + message + "</Data></EventData></Event>");
            // These two values come back from extract as the text of the event's first child node.
            row.Properties["DeploymentId"] = new EntityProperty("dep1");
            row.Properties["RoleInstance"] = new EntityProperty("role_IN_0");
            // A table another test just dropped answers 409 until the store has removed it; the
            // client's own retry of a write that went through is harmless with InsertOrReplace.
            for (int i = 0; ; i++)
            {
                // After 30 passes (i = 30) the waiting stops: a 409 is no longer caught and
                // escapes, and a missing table returns the key anyway. A call therefore sleeps for
                // at most about 30 seconds.
                try
                {
                    // The table is created on every pass because it may have been dropped since
                    // the last one.
                    table.CreateIfNotExists();
                    table.Execute(TableOperation.InsertOrReplace(row));
                    // A table being dropped can still take the row and then vanish: write again until it stays.
                    if (table.Exists() || i >= 30)
                        return rowKey;
                    System.Threading.Thread.Sleep(1000);
                }
                catch (StorageException e) when (i < 30 && e.RequestInformation.HttpStatusCode == 409)
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        private static int EventLogAzure(out string output, string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuabeVexCOBOLRuntimeUtility.exe");
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(psi))
            {
                // Reading all the output before WaitForExit keeps the child from blocking on a
                // full pipe.
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void ExtractWritesTheRowsAsEventXml()
        {
            string marker = "eventlog-tests-" + Guid.NewGuid().ToString("N");
            PutEvent(marker);
            string file = Path.Combine(Path.GetTempPath(), marker + ".xml");
            string output;
            Assert.Equal(0, EventLogAzure(out output, "extract -account: -key: -file:" + file));
            Assert.Contains("rows extracted", output);

            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("Events", doc.DocumentElement.Name);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("e", "http://schemas.microsoft.com/win/2004/08/events/event");
            // The marker picks this test's event out of rows left by other tests. The e prefix is
            // needed because the elements are in the event namespace.
            XmlNode ev = doc.SelectSingleNode("/Events/e:Event[e:EventData/e:Data='" + marker + "']", ns);
            Assert.NotNull(ev);
            Assert.Equal("Src", ev.SelectSingleNode("e:System/e:Provider/@Name", ns).Value);
            // FirstChild must be a non-element node holding the DeploymentId and RoleInstance
            // values, since an element's Value would be null.
            Assert.Equal("Deployment Id: dep1; Role Instance: role_IN_0; ", ev.FirstChild.Value);
        }

        [Fact]
        public void ExtractWithDeleteRemovesTheRows()
        {
            // Mono's web client at times fails a request with "Error writing headers" after the
            // store has carried it out; the storage client's retry of a row's delete then gets 404
            // and the run ends with EVT0009. Such a run is made again, with a new row.
            for (int attempt = 1; ; attempt++)
            {
                string marker = "eventlog-tests-" + Guid.NewGuid().ToString("N");
                string rowKey = PutEvent(marker);
                string file = Path.Combine(Path.GetTempPath(), marker + ".xml");
                string output;
                int returnCode = EventLogAzure(out output, "extract -account: -key: -file:" + file + " -delete");
                // Only the first two attempts may retry, and only when the output shows a 404. A
                // third failure reaches the assertion, which prints the output.
                if (returnCode != 0 && attempt < 3 && output.Contains("(404) Not Found"))
                    continue;
                Assert.True(returnCode == 0, output);
                Assert.Contains(marker, File.ReadAllText(file));
                // A null result means the row is gone from the table.
                Assert.Null(EventLogTable().Execute(TableOperation.Retrieve("tests", rowKey)).Result);
                return;
            }
        }

        [Fact]
        public void ExtractFailsWhenTheFileCannotBeWrittenOut()
        {
            // The row makes sure the table exists, so the failure comes from writing the file.
            PutEvent("eventlog-tests-" + Guid.NewGuid().ToString("N"));
            string output;
            // The full device opens, and the output kept in the writer's buffer fails when it is closed.
            Assert.Equal(255, EventLogAzure(out output, "extract -account: -key: -file:/dev/full"));
            Assert.Contains("/dev/full", output);
        }

        [Fact]
        public void DeleteDropsTheTable()
        {
            // PutEvent creates the table if needed, so the first delete has a table to drop. The
            // second delete finds none and fails with 255.
            PutEvent("to be deleted");
            string output;
            Assert.Equal(0, EventLogAzure(out output, "delete -account: -key:"));
            Assert.False(EventLogTable().Exists());
            Assert.Equal(255, EventLogAzure(out output, "delete -account: -key:"));
            Assert.Contains("WADWindowsEventLogsTable does not exist", output);
        }

        [Theory]
        [InlineData("-extract -account: -key: -file:x.xml")]
        [InlineData("extract -account: -key:")]
        [InlineData("delete -account: -key: -file:x.xml")]
        [InlineData("extract -account: -key: -file:x.xml -delete:yes")]
        public void BadCommandLinePrintsTheUsage(string args)
        {
            string output;
            // The four cases are a dash before the command, extract with no -file, delete with a
            // -file, and a value on -delete; each one prints the usage line.
            Assert.Equal(255, EventLogAzure(out output, args));
            Assert.Contains("EventLogAzure {extract|delete}", output);
        }
    }
}
