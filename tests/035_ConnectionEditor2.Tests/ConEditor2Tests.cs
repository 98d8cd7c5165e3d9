/*
 * Opens the connection editor window against a per-user connection store prepared for each test.
 * It checks that the window is visible, that NXBin is the program folder with one trailing
 * separator, and that the prepared DSN is listed. The constructor backs up any existing store and
 * settings, copies a template store, then adds a DSN through DataAccess. It also writes a settings
 * row naming "32", "4" and "User", which matches the UserConnections32_v4 store name. Dispose
 * deletes both files and moves back the backups that exist.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConnEditorLib;
using ConnectionEditor2;
using Xunit;

namespace ConnectionEditor2.Tests
{
    // The editor window as the program starts it, on the per-user store (put back afterwards).
    public class ConEditor2Tests : IDisposable
    {
        // The user's local application data folder (XDG_DATA_HOME under Mono) is a private one for
        // this test assembly, so that test assemblies running side by side do not share the stores;
        // the galnelor helpers started by the code inherit it.
        private static readonly string dataHome = SetDataHome(Path.Combine(Path.GetTempPath(), "connectioneditor2-tests-data"));

        /// <summary>
        /// Static fields initialize in text order, so this runs before dataDir reads
        /// LocalApplicationData. It returns the path so that the call can also initialize dataHome.
        /// </summary>
        private static string SetDataHome(string path)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", path);
            return path;
        }

        private static readonly string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuabeVex");
        private static readonly string store = Path.Combine(dataDir, "UserConnections32_v4.config");
        private static readonly string settings = Path.Combine(dataDir, "ADONETConnectionEditorStartupSettings.xml");

        public ConEditor2Tests()
        {
            Directory.CreateDirectory(dataDir);
            foreach (string f in new[] { store, settings })
            {
                // A backup is made only for a file that exists, and Dispose restores only those,
                // so a first run leaves no store behind.
                if (File.Exists(f)) File.Copy(f, f + ".testbackup", true);
            }
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conntemplate.config"), store, true);
            var d = new DataAccess();
            // Loads the template just copied, adds the TestWindow DSN and saves the user store, so
            // the window finds the DSN when it starts.
            d.LoadConnectionStrings(true, DataAccess.DSNKind.User, true, true, true);
            d.AddDSN("TestWindow", "System.Data.Odbc", true, false, "Driver={PostgreSQL Unicode};Server=127.0.0.1", false);
            d.SaveConfig(false, DataAccess.DSNKind.User);
            var startup = new CustomConnEditor.StartupSettings();
            startup.Settings.AddSettingsRow("32", "4", "User", false, false);
            startup.WriteXml(settings, XmlWriteMode.WriteSchema);
        }

        public void Dispose()
        {
            foreach (string f in new[] { store, settings })
            {
                File.Delete(f);
                if (File.Exists(f + ".testbackup")) File.Move(f + ".testbackup", f);
            }
        }

        [Fact]
        public void Window_ShowsTheEditorWithItsOwnFolderAsNXBin()
        {
            var window = new ConEditor2();
            try
            {
                var editor = window.Controls.OfType<CustomConnEditor.CustomConnEditor>().Single();
                Assert.True(window.Visible);
                // NXBin ends in exactly one separator whether or not BaseDirectory already has
                // one.
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, editor.NXBin);
                // lbDSN is private, so the list is read through reflection. Renaming that field
                // makes GetField return null and breaks the test.
                var list = (ListBox)typeof(CustomConnEditor.CustomConnEditor).GetField("lbDSN", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
                Assert.Contains("TestWindow", list.Items.Cast<object>().Select(o => o.ToString()));
            }
            finally
            {
                // Closed in the finally block so that a failing assertion does not leave the
                // window open for the next test.
                window.Close();
            }
        }
    }
}
