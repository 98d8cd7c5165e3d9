/*
 * Hosts the ConfigUtilUC settings page in a form, feeds it a per-test ESQLOC.cfg holding
 * DefaultBehavior=ANSI and BatchSize=250, and checks the radio buttons and text box it fills from
 * that file. Each test changes a control, clicks a save button, and then checks three things: the
 * exact text of the rewritten file, the message box texts gathered by the Answer timer, and the
 * closed flag set by the page's publisher event. The constructor has to create the file and the
 * registry keys before any test calls Open.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using QuabeVex.OpenESQL;
using Xunit;

namespace QuabeVexOpenESQL.Tests
{
    // The settings page hosted in a window as the IDE hosts it, under Xvfb, on an ESQLOC.cfg of the
    // test's own. The machine registry is a private Mono store (MONO_REGISTRY_PATH, read on first use)
    // whose product key points at the test's folder. Message boxes are answered by a timer that runs
    // inside their modal loops.
    public class ConfigUtilTests : IDisposable
    {
        private static readonly string root = Path.Combine(Path.GetTempPath(), "openesql-page-tests");
        /// <summary>
        /// This field exists only so that the environment variable is set during type
        /// initialization, before the constructor first touches Registry.LocalMachine. Static
        /// initializers run in textual order, so root already has its value here.
        /// </summary>
        private static readonly string registry = SetRegistry(Path.Combine(root, "registry"));

        private static string SetRegistry(string path)
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", path);
            return path;
        }

        /// <summary>
        /// Each test instance gets its own folder, so tests never share a cfg file, and Dispose
        /// deletes the folder afterwards.
        /// </summary>
        private readonly string dir = Path.Combine(root, Guid.NewGuid().ToString("N"));
        private readonly string ini;
        private readonly List<string> messages = new List<string>();
        private readonly Timer answer = new Timer { Interval = 100 };
        private readonly Form window = new Form { Width = 560, Height = 440 };
        private readonly ConfigUtilUC page = new ConfigUtilUC { Dock = DockStyle.Fill };
        private bool closed;

        public ConfigUtilTests()
        {
            ini = Path.Combine(dir, "ESQLOC.cfg");
            Directory.CreateDirectory(dir);
            // The file uses "\n" line endings, and the tests compare whole file texts, so a save
            // must keep the sections, blank line and endings exactly as written.
            File.WriteAllText(ini, "[OpenESQL]\nDefaultBehavior=ANSI\n\n[BatchUtilities]\nBatchSize=250\n");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"Software\QuabeVex\Visual COBOL\9.0"))
                k.SetValue("ALLUSERSPROFILEPRODUCT", dir + "/");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"Software\QuabeVex\Visual COBOL\9.0\COBOL\Environment"))
                k.SetValue("MFPLI_PRODUCT_DIR", dir);
            answer.Tick += Answer;
            answer.Start();
            page.Pub = new ConfigUtilPublisher();
            page.Pub.RaiseCustomEvent += (s, e) => closed = true;
            window.Controls.Add(page);
        }

        public void Dispose()
        {
            answer.Stop();
            window.Close();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Each tick handles at most one message box. Returning right after Close stops the loop
        /// from going on over OpenForms once Close has changed it.
        /// </summary>
        private void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                // The form is found by its type name. Its text is read by reflection from the
                // private field msgbox_text, and if that field is absent the window title is
                // recorded instead.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                    return;
                }
            }
        }

        /// <summary>
        /// The third test calls Open twice on the same page after rewriting the file and expects
        /// the controls to match the new contents.
        /// </summary>
        private void Open(ConfigUtilUC.Modes mode)
        {
            page.ModeForUI = mode;
            page.DoSetup();
            window.Show();
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches all nested controls and takes the first match. A name that matches nothing
            // throws at [0].
            return (T)page.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EsqlPage_ShowsTheFilesBehaviorAndSavesAChange()
        {
            Open(ConfigUtilUC.Modes.ESQL);
            Assert.True(Get<RadioButton>("rbANSI").Checked);

            Get<RadioButton>("rbError").Checked = true;
            Get<Button>("btnSave").PerformClick();

            // Exactly one message is expected. Only the DefaultBehavior value changes, and the
            // [BatchUtilities] section is left as it was.
            Assert.Equal(new[] { "Behavior setting has been successfully saved." }, messages);
            Assert.True(closed);
            Assert.Equal("[OpenESQL]\nDefaultBehavior=Error\n\n[BatchUtilities]\nBatchSize=250\n", File.ReadAllText(ini));
        }

        [Fact]
        public void JclPage_ShowsTheBatchSizeAndAddsTheDialectToItsSection()
        {
            Open(ConfigUtilUC.Modes.JCL);
            Assert.True(Get<RadioButton>("rbBatchCommit").Checked);
            Assert.Equal("250", Get<TextBox>("tbxBatchSize").Text);

            Get<RadioButton>("rbMainframe").Checked = true;
            Get<TextBox>("tbxBatchSize").Text = "500";
            Get<Button>("btnSaveJCL").PerformClick();

            // The JCL save reports both settings in one message box, joined by ";\n\n". StartsWith
            // lets further text follow.
            Assert.Single(messages);
            Assert.StartsWith("Dialect setting has been successfully saved.;\n\nBatch Size setting has been successfully saved.", messages[0]);
            Assert.True(closed);
            // SQLDialect was not in the file, so it is appended as the last line of
            // [BatchUtilities], after the changed BatchSize.
            Assert.Equal("[OpenESQL]\nDefaultBehavior=ANSI\n\n[BatchUtilities]\nBatchSize=500\nSQLDialect=Mainframe\n", File.ReadAllText(ini));
        }

        [Fact]
        public void EsqlPage_WithoutTheFileOrWithAnUnknownBehavior_ShowsTheDefaultWarning()
        {
            File.Delete(ini);
            Open(ConfigUtilUC.Modes.ESQL);

            Assert.True(Get<RadioButton>("rbWarning").Checked);
            Assert.False(Get<RadioButton>("rbANSI").Checked);
            // Opening the page with no file present does not create one.
            Assert.False(File.Exists(ini));

            // A behavior the page does not know shows the same default; a choice saved over it stays.
            File.WriteAllText(ini, "[OpenESQL]\nDefaultBehavior=Fastest\n");
            Open(ConfigUtilUC.Modes.ESQL);
            Assert.True(Get<RadioButton>("rbWarning").Checked);
            Get<RadioButton>("rbError").Checked = true;
            Get<Button>("btnSave").PerformClick();

            // Only one message appears, because the first Open saved nothing and only the second
            // save raised a box.
            Assert.Equal(new[] { "Behavior setting has been successfully saved." }, messages);
            Assert.Equal("[OpenESQL]\nDefaultBehavior=Error\n", File.ReadAllText(ini));
        }
    }
}
