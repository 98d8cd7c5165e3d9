/*
 * Tests DallaTia and its helpers. It covers the Category tree of facts, saving and reloading the
 * XML log, searching, packing the log into a zip, showing a log in MainForm, reading uninstall
 * registry entries, IniFile sections and Helper.ConvertGUID. Each test instance gets its own
 * temporary folder, deleted in Dispose, and a fresh DallaTia. Private methods are reached through
 * Call by reflection, and SampleTree gives the common three-branch tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Xunit;

namespace PelteNex.Tests
{
    public class PelteNexTests : IDisposable
    {
        /// <summary>
        /// A GUID in "N" form makes the folder unique per test instance.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "peltenex-" + Guid.NewGuid().ToString("N"));
        private readonly DallaTia mfsi = new DallaTia();

        public PelteNexTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Deletes recursively, so files written by a test go with the folder.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A Type target calls a static method with no instance; anything else calls an instance
        /// method. Public and non-public methods are searched, so the name must not be overloaded,
        /// or GetMethod throws AmbiguousMatchException.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            var method = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return method.Invoke(target is Type ? null : target, args);
        }

        /// <summary>
        /// The top category holds one fact and two children: a registry key with a REG_SZ fact, and
        /// an environment category with TEST_NEEDLE.
        /// </summary>
        private Category SampleTree()
        {
            var top = Category.Create("Category - System", "TEST-HOST");
            top.AddFact("Operating System", "Debian");
            var reg = Category.Create(@"HKEY_LOCAL_MACHINE\SOFTWARE\QuabeVex", "QuabeVex", top);
            reg.AddFact("InstallDir", @"C:\QuabeVex", "REG_SZ");
            Category.Create("Category - Environment", "Environment Variables", top).AddFact("TEST_NEEDLE", "aguja");
            return top;
        }

        [Fact]
        public void CollectingEnvironmentAddsEachVariable()
        {
            // The variable is set in this process so ProcessEnvVars sees it; the matched fact must
            // also point back to its category.
            Environment.SetEnvironmentVariable("PELTENEX_TEST_VAR", "valor-prueba");
            mfsi.TopCategory = Category.Create("Category - System", "TEST-HOST");

            Call(mfsi, "ProcessEnvVars");

            var env = mfsi.TopCategory.subCategories.Single(c => c.Name == "Category - Environment");
            Assert.Contains(env.facts, f => f.Item == "PELTENEX_TEST_VAR" && f.Value == "valor-prueba" && f.Category == env);
        }

        [Fact]
        public void SavedLogLoadsBackAsTheSameTree()
        {
            mfsi.TopCategory = SampleTree();
            // SaveLogFile writes into dir and returns the log's path.
            string log = (string)Call(mfsi, "SaveLogFile", false, "log.xml", dir);

            var args = new object[] { log, null };
            // LoadLogFileAsCategory has an out parameter, so it is invoked with an args array
            // whose second slot receives the full log path.
            var loaded = (Category)typeof(DallaTia).GetMethod("LoadLogFileAsCategory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mfsi, args);

            Assert.Equal(Path.Combine(dir, "log.xml"), args[1]);
            Assert.Equal("TEST-HOST", loaded.Description);
            // Children must come back in saved order, and each must have its parent restored.
            Assert.Equal(new[] { @"HKEY_LOCAL_MACHINE\SOFTWARE\QuabeVex", "Category - Environment" }, loaded.subCategories.Select(c => c.Name));
            var fact = loaded.subCategories[0].facts.Single();
            Assert.Equal(new[] { "InstallDir", @"C:\QuabeVex", "REG_SZ" }, new[] { fact.Item, fact.Value, fact.RegType });
            Assert.Same(loaded, loaded.subCategories[1].ParentCategory);
        }

        [Fact]
        public void SearchFindsCategoriesAndFacts()
        {
            mfsi.TopCategory = SampleTree();

            // "quabevex" matches "QuabeVex" regardless of case. The registry category comes first,
            // then its InstallDir fact; the environment branch has no match.
            List<object> found = mfsi.Search("quabevex");

            Assert.Equal(2, found.Count);
            Assert.Equal("QuabeVex", ((Category)found[0]).Description);
            Assert.Equal("InstallDir", ((Factoid)found[1]).Item);
        }

        [Fact]
        public void ZipPackageHoldsTheLogAndRemovesIt()
        {
            mfsi.TopCategory = SampleTree();
            string log = (string)Call(mfsi, "SaveLogFile", false, "log.xml", dir);

            // The zip keeps the log under the DallaTia_log/ folder, and the loose log file is
            // removed.
            string zip = (string)Call(mfsi, "SaveZipFile", log, false, Path.Combine(dir, "paquete.zip"));

            using (var archive = ZipFile.OpenRead(zip))
            {
                Assert.Contains(archive.Entries, e => e.FullName == "DallaTia_log/log.xml");
            }
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void ViewWithALogShowsItsTree()
        {
            mfsi.TopCategory = SampleTree();
            string log = (string)Call(mfsi, "SaveLogFile", false, "log.xml", dir);

            using (var form = new MainForm(log))
            {
                // treeView1 is private, so it is read by reflection.
                var tree = (System.Windows.Forms.TreeView)typeof(MainForm).GetField("treeView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal("TEST-HOST", tree.Nodes[0].Text);
                Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                // The form's title ends with " - " and the log's path.
                Assert.EndsWith(" - " + log, form.Text);
            }
        }

        [Fact]
        public void UninstallListSkipsOnlyEntriesMarkedAsSystemComponents()
        {
            // A GUID in the key keeps runs apart under the current user hive, and the trailing
            // backslash ends the path handed to the reader.
            string regkey = @"Software\PelteNexTests" + Guid.NewGuid().ToString("N") + @"\Uninstall\";
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regkey))
            {
                using (var app = key.CreateSubKey("TestApp"))
                {
                    app.SetValue("DisplayName", "Aplicacion de prueba");
                    app.SetValue("SystemComponent", 0, Microsoft.Win32.RegistryValueKind.DWord);
                }
                using (var plain = key.CreateSubKey("TestPlain"))
                {
                    plain.SetValue("DisplayName", "Sin marca de prueba");
                }
                using (var hidden = key.CreateSubKey("TestHidden"))
                {
                    hidden.SetValue("DisplayName", "Componente de prueba");
                    hidden.SetValue("SystemComponent", 1, Microsoft.Win32.RegistryValueKind.DWord);
                }
            }
            try
            {
                var products = Category.Create("Category - Installed Products", "Installed Products");

                // Only entries with SystemComponent set to 1 are skipped; 0 and absent both count.
                // Names are sorted because registry order is not assumed.
                Call(mfsi, "ReadUserUninstallReg", regkey, false, products, false);

                Assert.Equal(new[] { "Aplicacion de prueba", "Sin marca de prueba" }, products.subCategories.Select(c => c.Name).OrderBy(n => n));
            }
            finally
            {
                // Runs in finally and removes everything from the unique root key, even when the
                // assertion fails.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(regkey.Substring(0, regkey.IndexOf(@"\Uninstall")));
            }
        }

        [Fact]
        public void CreateWithReuseGroupsUnderOneParent()
        {
            var top = Category.Create("top", "top");
            // With reuse set, a second Create of the same name under the same parent returns the
            // existing category; without it a duplicate is added, so top ends with two children.
            var a = Category.Create("Hotfixes", "Hotfixes", top, true);
            var b = Category.Create("Hotfixes", "Hotfixes", top, true);
            Category.Create("Hotfixes", "Hotfixes", top);

            Assert.Same(a, b);
            Assert.Equal(2, top.subCategories.Count);
        }

        [Fact]
        public void IniFileReadsOnlyTheAskedSection()
        {
            string ini = Path.Combine(dir, "ces.ini");
            // ";" starts a comment, spaces around "=" are trimmed, and keys of the [Other] section
            // are not returned.
            File.WriteAllText(ini, "[Other]\nA=1\n[Environment]\n; comentario\nMFLM_SERVER = localhost\nLICENSE_PATH=C:\\lic\n");

            var values = new IniFile(ini, ";").GetAllValues("Environment");

            Assert.Equal(new Dictionary<string, string> { { "MFLM_SERVER", "localhost" }, { "LICENSE_PATH", "C:\\lic" } }, values);
        }

        [Fact]
        public void ProductCodeIsPackedTheWindowsInstallerWay()
        {
            var helper = typeof(DallaTia).Assembly.GetType("PelteNex.Helper");
            // The packed form reverses the characters of the first three GUID groups and swaps the
            // characters of each pair in the last two: 6CC24FF4 becomes 4FF42CC6.
            Assert.Equal("4FF42CC61F55DA44EA55D7E9BAC23A74", Call(helper, "ConvertGUID", "{6CC24FF4-55F1-44AD-AE55-7D9EAB2CA347}"));
        }
    }
}
