/*
 * Exercises RulesManager2: loading the shipped code-analysis rules into a rule tree, saving
 * changed settings, and reporting bad or missing repository folders. Each test instance makes its
 * own temporary folder and points EA_USER_XML into it, and Dispose clears the variable and deletes
 * the folder. FindRule walks the rulesets of the COBOL hierarchy and requires exactly one rule
 * with the given name. The persist test shows the call order the code needs: Load, change a rule,
 * Persist, then a new manager's Load merges the saved setting over the shipped one.
 */
using System;
using System.IO;
using System.Linq;
using com.quabevex.commonide.ea;
using com.quabevex.commonide.ea.rules;
using Xunit;

namespace QuabeVex.CodeAnalysis.Tests
{
    /// <summary>
    /// Loads the shipped rules (copied beside the assembly under etc/CodeAnalysis) into the rule tree
    /// and keeps the user settings in a file of the test's own, named by EA_USER_XML.
    /// </summary>
    public class RulesManagerTests : IDisposable
    {
        private static readonly string InstallPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new GUID per instance keeps each test's settings file apart from every other test's.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ea-rules-" + Guid.NewGuid().ToString("N"));

        public RulesManagerTests()
        {
            Directory.CreateDirectory(_dir);
            // The variable is process-wide and is set before any manager is created here.
            Environment.SetEnvironmentVariable("EA_USER_XML", Path.Combine(_dir, "GeneralRules.IDESettings.xml"));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("EA_USER_XML", null);
            Directory.Delete(_dir, true);
        }

        private static IBaseRuleNode FindRule(IRulesManager manager, string name)
        {
            var cobol = manager.RulesTree.GetRuleHierarchyForLanguage(ProgramLanguage.LANG_COBOL);
            // Single throws unless exactly one rule across all COBOL rulesets has the name, so a
            // missing or duplicate rule fails the test.
            return cobol.Children.SelectMany(ruleset => ruleset.Children).Cast<IBaseRuleNode>().Single(rule => rule.Name == name);
        }

        [Fact]
        public void Load_ReadsTheShippedRulesIntoTheTree()
        {
            var manager = new RulesManager2("Tests", InstallPath);

            IStatus status = manager.Load();

            Assert.True(status.IsOK(), status.ToString());
            var cobol = manager.RulesTree.GetRuleHierarchyForLanguage(ProgramLanguage.LANG_COBOL);
            var ruleset = Assert.Single(cobol.Children);
            Assert.Equal("General", ruleset.Name);
            // The shipped General ruleset has two rules, and the first is enabled as shipped.
            Assert.Equal(2, ruleset.Children.Count);
            Assert.True(((IBaseRuleNode)ruleset.Children[0]).Enabled);
        }

        [Fact]
        public void Persist_SavesAChangedSettingThatTheNextLoadMergesBack()
        {
            var manager = new RulesManager2("Tests", InstallPath);
            manager.Load();
            // Only this rule is changed; the reload finds it disabled while Unused paragraphs
            // stays enabled, so the saved setting applies to this rule alone.
            FindRule(manager, "Unused data items").Enabled = false;

            Assert.True(manager.Persist().IsOK());

            var reloaded = new RulesManager2("Tests", InstallPath);
            Assert.True(reloaded.Load().IsOK());
            Assert.False(FindRule(reloaded, "Unused data items").Enabled);
            Assert.True(FindRule(reloaded, "Unused paragraphs").Enabled);
        }

        [Fact]
        public void Load_ReportsAnErrorForARepositoryFileOutsideTheSchemaAndSkipsIt()
        {
            // A MODEL with a RULE directly inside it is written to the repository folder; Load
            // reports ERROR, and the COBOL hierarchy still holds only the shipped ruleset.
            File.WriteAllText(Path.Combine(_dir, "Bad.xml"), "<MODEL Name=\"COBOL\"><RULE Name=\"x\" /></MODEL>");
            var manager = new RulesManager2("Tests", InstallPath);

            IStatus status = manager.Load(_dir);

            Assert.True(status.Matches(Status.ERROR));
            var cobol = manager.RulesTree.GetRuleHierarchyForLanguage(ProgramLanguage.LANG_COBOL);
            Assert.Single(cobol.Children);
        }

        [Fact]
        public void Load_WarnsOfAMissingRepositoryFolder()
        {
            var manager = new RulesManager2("Tests", InstallPath);

            // A folder that does not exist gives WARNING severity, not ERROR.
            IStatus status = manager.Load(Path.Combine(_dir, "missing"));

            Assert.Equal(Status.WARNING, status.Severity);
        }
    }
}
