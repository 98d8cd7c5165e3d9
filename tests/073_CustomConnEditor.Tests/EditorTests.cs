using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConnEditorLib;
using MFWizard;
using Xunit;

namespace CustomConnEditor.Tests
{
    // The editor control hosted in a window (as 035 does) under Xvfb, on the per-user store of
    // 32-bit CLR 4 connections. Message boxes are answered and wizards are driven by a timer that
    // runs inside their modal loops. The user's own store and startup settings are put back after.
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// The test connection; TestButton needs a PostgreSQL server listening on this address.
        /// </summary>
        private const string PgOdbc = "Driver={PostgreSQL Unicode};Server=127.0.0.1;Port=5432;Database=postgres;Uid=postgres";
        // The user's local application data folder (XDG_DATA_HOME under Mono) is a private one for
        // this test assembly, so that test assemblies running side by side do not share the stores;
        // the galnelor helpers started by the code inherit it.
        private static readonly string dataHome = SetDataHome(Path.Combine(Path.GetTempPath(), "customconneditor-tests-data"));

        private static string SetDataHome(string path)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", path);
            return path;
        }

        /// <summary>
        /// Static initialisers run in textual order, so dataHome has already set XDG_DATA_HOME when
        /// this folder is resolved.
        /// </summary>
        private static readonly string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QuabeVex");
        private static readonly string store = Path.Combine(dataDir, "UserConnections32_v4.config");
        private static readonly string store64 = Path.Combine(dataDir, "UserConnections64_v4.config");
        private static readonly string settings = Path.Combine(dataDir, "ADONETConnectionEditorStartupSettings.xml");
        private readonly string exportFile = Path.Combine(Path.GetTempPath(), "customconneditor-export.xml");

        private readonly List<string> messages = new List<string>();
        private Action<MFWizardDlg> wizardStep;
        /// <summary>
        /// A Windows Forms timer ticks through the message loop, so it still fires while a modal
        /// dialog or wizard runs its own loop.
        /// </summary>
        private readonly Timer answer = new Timer { Interval = 100 };
        private Form window;
        private CustomConnEditor editor;

        public EditorTests()
        {
            Directory.CreateDirectory(dataDir);
            foreach (string f in new[] { store, store64, settings })
            {
                // Existing files are copied aside; Dispose moves them back.
                if (File.Exists(f)) File.Copy(f, f + ".testbackup", true);
            }
            // The store is reset from the template and then given only TestPg, so every test
            // starts from the same one-entry list.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conntemplate.config"), store, true);
            var d = new DataAccess();
            d.LoadConnectionStrings(true, DataAccess.DSNKind.User, true, true, true);
            d.AddDSN("TestPg", "System.Data.Odbc", true, false, PgOdbc, false);
            d.SaveConfig(false, DataAccess.DSNKind.User);

            var startup = new StartupSettings();
            // 32-bit, CLR 4, User: the same store as UserConnections32_v4.config above.
            startup.Settings.AddSettingsRow("32", "4", "User", false, false);
            startup.WriteXml(settings, XmlWriteMode.WriteSchema);

            answer.Tick += Answer;
            answer.Start();
            window = new Form { Width = 800, Height = 600 };
            editor = new CustomConnEditor { Dock = DockStyle.Fill, NXBin = AppDomain.CurrentDomain.BaseDirectory, Pub = new ConEdPublisher() };
            window.Controls.Add(editor);
            window.Show();
            // Loading runs only once the window is shown.
            editor.PerformLoadPostShow();
        }

        public void Dispose()
        {
            // The timer is stopped first so it cannot tick against a closed window.
            answer.Stop();
            window.Close();
            foreach (string f in new[] { store, store64, settings })
            {
                // A file with no backup did not exist before the test and is left deleted;
                // File.Delete does not throw when the file is missing.
                File.Delete(f);
                if (File.Exists(f + ".testbackup")) File.Move(f + ".testbackup", f);
            }
            File.Delete(exportFile);
        }

        /// <summary>
        /// At most one form is handled per tick; a second dialog waits for the next tick, 100 ms
        /// later.
        /// </summary>
        private void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // If the private text field is not found, the form's title is recorded
                    // instead.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                    return;
                }
                if (f is MFWizardDlg && wizardStep != null)
                {
                    wizardStep((MFWizardDlg)f);
                    return;
                }
            }
        }

        /// <summary>
        /// Reaches private members by name; a renamed field or method makes these calls throw.
        /// </summary>
        private T Get<T>(string field)
        {
            return (T)typeof(CustomConnEditor).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
        }

        private object Call(string method, params object[] args)
        {
            return typeof(CustomConnEditor).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);
        }

        private static void Click(MFWizardDlg wizard, string button)
        {
            ((Button)wizard.Controls[button]).PerformClick();
        }

        [Fact]
        public void Editor_OpensOnTheUserStoreAndListsItsConnections()
        {
            ListBox lbDSN = Get<ListBox>("lbDSN");
            Assert.Contains("TestPg", lbDSN.Items.Cast<object>().Select(o => o.ToString()));
            Assert.Contains("User", Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
        }

        [Fact]
        public void TestButton_ReachesPostgreSqlThroughGalneLor()
        {
            ListBox lbDSN = Get<ListBox>("lbDSN");
            lbDSN.SelectedItem = "TestPg";
            Get<Button>("btnTest").PerformClick();
            Assert.Contains("Test connection succeeded.", messages);
        }

        [Fact]
        public void AddDSN_IsSavedToTheUserStore()
        {
            // The private provider field is set to ODBC before the private AddDSN is invoked
            // directly.
            typeof(CustomConnEditor).GetField("provider", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, "System.Data.Odbc");
            // The same connection as TestPg but with Database=template1, so the stored string can
            // be told apart.
            Assert.True((bool)Call("AddDSN", "TestAdded", PgOdbc.Replace("postgres;Uid", "template1;Uid")));

            Assert.Contains("TestAdded", Get<ListBox>("lbDSN").Items.Cast<object>().Select(o => o.ToString()));
            var d = new DataAccess();
            d.LoadConnectionStrings(true, DataAccess.DSNKind.User, true, true, true);
            Assert.Contains("Database=template1", d.GetConnectionString("TestAdded"));
        }

        [Fact]
        public void ExportWizard_WritesTheChosenConnectionsEncryptedAndImportBringsThemBack()
        {
            // Runs on each tick while the wizard is open: it picks TestPg on list pages, fills in
            // the export path on the file page, then presses Finish on the last page and Next
            // otherwise.
            wizardStep = wizard =>
            {
                object page = wizard.CurrentPage;
                if (page is MFExportConnList || page is GalneLorList)
                {
                    ListBox list = ((Control)page).Controls.OfType<ListBox>().First();
                    list.SelectedItem = "TestPg";
                }
                else if (page is MFFilePage)
                {
                    ((Control)page).Controls.OfType<TextBox>().First().Text = exportFile;
                }
                Click(wizard, ((MFWizardPage)page).NextPage == null ? "btnFinish" : "btnNext");
            };
            Call("SetupandRunExportWizard");

            Assert.Contains("1 connections exported.", messages);
            var t = new DataTable();
            t.ReadXml(exportFile);
            DataRow row = t.Rows.Cast<DataRow>().Single();
            Assert.Equal("TestPg", row["name"]);
            Assert.Equal("System.Data.Odbc", row["providerName"]);
            Assert.Equal(true, row["isEncrypted"]);
            // The exported connection string is stored encrypted and must decrypt back to the
            // original.
            Assert.NotEqual(PgOdbc, row["connectString"]);
            Assert.Equal(PgOdbc, QuataZa.Crypto.Decrypt((string)row["connectString"], "<encryption-key>"));

            // Imported into the 64-bit store (the galnelor helpers run as 64-bit processes here).
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conntemplate.config"), store64, true);
            // The 64-bit menu item is checked before its handler runs, and the import then targets
            // the 64-bit store.
            Get<ToolStripMenuItem>("ToolStripMenuItem64").Checked = true;
            Call("ProcessToolStripMenuItem64Selected");
            Call("SetupandRunImportWizard");
            Assert.Contains("TestPg", Get<ListBox>("lbDSN").Items.Cast<object>().Select(o => o.ToString()));
            var d = new DataAccess();
            d.LoadConnectionStrings(true, DataAccess.DSNKind.User, false, true, true);
            Assert.Equal(PgOdbc, d.GetConnectionString("TestPg"));
        }

        [Fact]
        public void AddWizard_CancelledAddsNothing()
        {
            // Cancel is pressed on the wizard's first page.
            wizardStep = wizard => Click(wizard, "btnCancel");
            Get<Button>("btnAdd").PerformClick();
            Assert.Contains("No connection was added.", messages);
            // Only TestPg, added in the constructor, remains.
            Assert.Single(Get<ListBox>("lbDSN").Items);
        }
    }
}
