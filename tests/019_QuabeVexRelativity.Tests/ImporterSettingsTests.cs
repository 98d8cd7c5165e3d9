/*
 * Checks that the importer configuration gives exactly one importer definition, and that its type,
 * assembly, compiler version ranges and file extensions read back as configured.
 */
using System.Linq;
using QuabeVex.Relativity.Import;
using Xunit;

namespace QuabeVex.Relativity.Tests
{
    public class ImporterSettingsTests
    {
        [Fact]
        public void ListsTheImportersOfTheConfiguration()
        {
            // Single throws unless exactly one definition is configured.
            var importer = ImporterSettings.GetImporters().Cast<ImporterDefinition>().Single();

            Assert.Equal("QuabeVex.Relativity.Import.CblAstImporter", importer.TypeName);
            Assert.Equal("QuabeVexRelativityImport.CblAst", importer.AssemblyName);
            Assert.Equal(new[] { "1.0-9.9", "10.0-" }, importer.CompilerVersionRangeArray);
            Assert.Equal(new[] { ".cst.xml", ".CblAst.xml" }, importer.ExtensionsArray);
        }
    }
}
