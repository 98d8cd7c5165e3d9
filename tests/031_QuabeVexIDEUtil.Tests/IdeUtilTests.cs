/*
 * Tests the IDE utility services against a prepared environment: a product folder made under the
 * temp path and named by COBDIR, and a licence client that gets no server answer. They also cover
 * a Docker client with no docker command, a preprocessor list and the COFF import reader. Parallel
 * runs are turned off for the whole assembly, because COBDIR is set process-wide by a static
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.IDE.Util;
using QuabeVex.IDE.Util.Containers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuabeVex.IDE.Util.Tests
{
    public class ProductLocationTests
    {
        /// <summary>
        /// The product folder is taken from the bin.devel folder of COBDIR; the process
        /// keeps it once found, so every test here uses the same folder.
        /// </summary>
        internal static readonly string CobDir = Path.Combine(Path.GetTempPath(), "ide-util-cobdir");

        /// <summary>
        /// Runs once, before the first test of the class. It makes bin.devel with an empty imtkmake
        /// file and points COBDIR at its parent, so both lookups have a tool to find.
        /// </summary>
        static ProductLocationTests()
        {
            Directory.CreateDirectory(Path.Combine(CobDir, "bin.devel"));
            File.WriteAllText(Path.Combine(CobDir, "bin.devel", "imtkmake"), string.Empty);
            Environment.SetEnvironmentVariable("COBDIR", CobDir);
        }

        [Fact]
        public void GetBinFilePath_FindsAToolInTheProductBinFolder()
        {
            bool overridden;
            string path = StudioUtil.GetBinFilePath("imtkmake", out overridden, Bitism.Bit32);

            Assert.Equal(Path.Combine(CobDir, "bin.devel", "imtkmake"), path);
            Assert.False(overridden);
            // FindModulePath resolves the same name to the same file, so both lookup paths agree
            // on the product folder.
            Assert.Equal(path, NativeMethods.FindModulePath("imtkmake"));
        }

        [Fact]
        public void FindModulePath_GivesNullForAModuleThatIsNowhere()
        {
            // A name absent from the product folder gives null rather than throwing.
            Assert.Null(NativeMethods.FindModulePath("no-such-tool"));
        }
    }

    /// <summary>
    /// The licence client library is the refusing stand-in of stubs/cesclient, reached under Mono
    /// through the dllmap in QuabeVex.IDE.Util.dll.config.
    /// </summary>
    public class LicenseFeatureHelperTests
    {
        /// <summary>
        /// The code compared with GetLicense's result and then passed to GetErrorMessage to get its
        /// text.
        /// </summary>
        private const int CannotConnectToLicenseServer = 1024 + 5;

        [Fact]
        public void FeatureChecks_AreRefusedWhenNoLicenceServerAnswers()
        {
            ILicenseFeatureHelper helper = LicenseFeatureHelper.Instance;

            Assert.False(helper.IsFeatureAvailable(LicenseFeatureHelper.IDEFeature, LicenseFeatureHelper.IDEFeatureVersion));
            Assert.False(helper.VisualStudio);
            Assert.Equal(-1, helper.VisualStudioDaysLeft);
            int handle;
            Assert.Equal(CannotConnectToLicenseServer, helper.GetLicense(LicenseFeatureHelper.IDEFeature, LicenseFeatureHelper.IDEFeatureVersion, LicenseFeatureHelper.IDEFeatureSalt, out handle));
            // On refusal the handle out-parameter is set to 0.
            Assert.Equal(0, handle);
            Assert.Equal("No licence server can be reached.", helper.GetErrorMessage("LIB", CannotConnectToLicenseServer));
        }
    }

    public class DockerClientTests
    {
        /// <summary>
        /// Keeps error messages so the test can find the missing-docker text. Other messages are
        /// dropped.
        /// </summary>
        private class Logger : IDockerClientLogger
        {
            public readonly List<string> Errors = new List<string>();
            public void LogError(string message) { Errors.Add(message); }
            public void LogMessage(LogImportance importance, string message, params object[] messageArgs) { }
        }

        [Fact]
        public void ExecuteBuild_WithoutDocker_ReportsThatDockerIsMissing()
        {
            var logger = new Logger();
            IDockerClient client = DockerClientFactory.GetClient(logger);

            // With no docker command the build returns false instead of throwing, and GetImageId
            // then gives an empty string.
            bool built = client.ExecuteBuild(new ImageBuildContext("Dockerfile", ".", "app:1", null, null));

            Assert.False(built);
            Assert.Equal(string.Empty, client.GetImageId("app:1"));
            Assert.Contains(logger.Errors, e => e.StartsWith("The docker.exe command was not found."));
        }

        [Fact]
        public void BuildCommandLine_KeepsAContextPathWithSpacesAsOneArgument()
        {
            var context = new ImageBuildContext("/src/my app/Dockerfile", "/src/my app", "app:1", null, null);

            // The context path contains a space, so it must be quoted and come last, after the
            // tag.
            Assert.EndsWith("--tag app:1 \"/src/my app\"", context.GetBuildCommandLine());
        }
    }

    public class PreprocessorUtilsTests
    {
        [Fact]
        public void AnInstalledPreprocessorMissingFromTheRegistryIsNotUnstackable()
        {
            // A single preprocessor built with all three flags true. Its XML property text, built
            // by GetXMLPropertyFromList, is what the unstackable check examines.
            var list = new System.ComponentModel.BindingList<QuabeVex.IDE.Util.Preprocessors.Preprocessor>
            {
                new QuabeVex.IDE.Util.Preprocessors.Preprocessor("Acme", "PP1", "acme", "P(acmepp)", string.Empty, true, true, true)
            };
            var utils = QuabeVex.IDE.Util.Preprocessors.PreprocessorUtils.Instance;

            Assert.False(utils.IsPPDirectiveContainsUnstackable(utils.GetXMLPropertyFromList(list)));
        }
    }

    public class COFFReaderTests
    {
        [Theory]
        [InlineData("mscoree.dll", true)]
        [InlineData("MSCOREE.DLL", true)]
        [InlineData("kernel32.dll", false)]
        public void CheckImports_ReadsTheImportTableOfABuiltAssembly(string dll, bool imported)
        {
            // The assembly holding COFFReader is a managed image, so its import table names
            // mscoree.dll, matched here without regard to case, and does not name kernel32.dll.
            string assembly = typeof(COFFReader).Assembly.Location;

            Assert.Equal(imported, new COFFReader().CheckImports(assembly, dll));
        }

        [Fact]
        public void CheckImports_IsFalseForAFileThatIsNoImage()
        {
            // A text file that is not an executable image. CheckImports returns false for it
            // rather than throwing.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "not an executable image, just text long enough to fill a DOS header");

            Assert.False(new COFFReader().CheckImports(file, "mscoree.dll"));
            File.Delete(file);
        }
    }
}
