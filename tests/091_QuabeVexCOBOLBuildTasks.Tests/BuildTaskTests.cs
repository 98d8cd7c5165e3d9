/*
 * Tests the build tasks one at a time: each test writes a project with a single Build target into
 * a fresh temp directory, builds it in this process through MSBuildRunner, then checks the result,
 * the logged messages and errors, the output items and files on disk. Relative paths in the task
 * XML resolve against that directory. Tools the tasks launch are found under the COBDIR that
 * MSBuildRunner prepares, so their command lines and the directives they receive show up as
 * messages. Parallel runs are turned off for the assembly because MSBuildRunner's setup changes
 * process-wide environment variables such as COBDIR and PATH.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuabeVex.COBOL.BuildTasks.Tests
{
    public class BuildTaskTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "buildtasks-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One runner per test instance; its Messages and Errors lists only grow, and each test
        /// calls Build once, so the lists hold exactly that build's output.
        /// </summary>
        private readonly MSBuildRunner _msbuild = new MSBuildRunner();

        public BuildTaskTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// {0} takes the Sources value; $(MSBuildProjectFullPath) stays literal here and is
        /// expanded by the engine when the project is evaluated.
        /// </summary>
        private const string CobolTask =
            "    <Cobol Sources=\"{0}\" AssemblyName=\"prog\" OutputType=\"Library\" OutputPath=\"bin/\" IntermediateOutputPath=\"obj/\"\n" +
            "           TrackerLogDirectory=\"obj/\" MSBuildProjectFullPath=\"$(MSBuildProjectFullPath)\" />";

        [Fact]
        public void Cobol_WritesTheDirectivesFileAndStartsTheCompiler()
        {
            // The seven leading spaces keep the text out of the first columns of fixed-format
            // COBOL.
            File.WriteAllText(Path.Combine(_dir, "prog.cbl"), "       program-id. prog.\n");

            bool built = _msbuild.Build(_dir, "Cobol", string.Format(CobolTask, "prog.cbl"));

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            string compiler = Path.Combine(MSBuildRunner.CobDir, "bin.devel", "dncobol");
            // The launch line is matched only up to the project directory inside use(...), so the
            // rest of the directives file's path is left open.
            Assert.Contains(_msbuild.Messages, m => m.StartsWith($"Launching {compiler} \"{Path.Combine(_dir, "prog.cbl")}\" nologo ilemit use(\"{_dir}"));
            // The compiler stand-in writes out the directives file that it was handed.
            Assert.Contains("directive: ilassembly\"prog\"", _msbuild.Messages);
            // The intermediate path reaches the compiler as an absolute path with its trailing
            // slash kept.
            Assert.Contains($"directive: ILOUTPUT\"{Path.Combine(_dir, "obj")}/\"", _msbuild.Messages);
        }

        [Fact]
        public void Cobol_FailsWithTheCompilersErrorForAMissingSource()
        {
            // missing.cbl is never written, so the compiler run has nothing to read.
            bool built = _msbuild.Build(_dir, "Cobol", string.Format(CobolTask, "missing.cbl"));

            Assert.False(built);
            // Comparing the whole list shows that the compiler's message is the only error, with
            // no second error added on top.
            Assert.Equal(new[] { "Source file not found." }, _msbuild.Errors);
        }

        /// <summary>
        /// The output type picks the extension: Library gives .obj, IntGnt gives .int, and IntGnt
        /// with Optimize gives .gnt; in every case the src/ folder is dropped and the file lands
        /// under the intermediate path.
        /// </summary>
        [Theory]
        [InlineData("Library", "", "obj/prog.obj")]
        [InlineData("IntGnt", "", "obj/prog.int")]
        [InlineData("IntGnt", "Optimize=\"true\"", "obj/prog.gnt")]
        public void AssignSourceTargetPaths_GivesEachSourceItsTargetByOutputType(string outputType, string optimize, string target)
        {
            // No source file exists; the task only computes paths.
            bool built = _msbuild.Build(_dir, "AssignSourceTargetPaths",
                $"    <AssignSourceTargetPaths Sources=\"src/prog.cbl\" OutputType=\"{outputType}\" {optimize} IntermediateOutputPath=\"obj/\">\n" +
                "      <Output TaskParameter=\"TargetPaths\" ItemName=\"TargetPath\" />\n" +
                "    </AssignSourceTargetPaths>");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            Assert.Equal(new[] { target }, _msbuild.Items("TargetPath"));
        }

        [Fact]
        public void COBOLError_LogsTheNamedResourceAsAnError()
        {
            // MessageArgs fills the named message's placeholder, which gives "Compile tool was not
            // found: cob".
            bool built = _msbuild.Build(_dir, "COBOLError", "    <COBOLError ResourceName=\"NoCompiler\" MessageArgs=\"cob\" />");

            Assert.False(built);
            Assert.Equal(new[] { "Compile tool was not found: cob" }, _msbuild.Errors);
        }

        [Fact]
        public void FindGenericConfigFile_PicksTheConfigFileWithTheGenericHeader()
        {
            File.WriteAllText(Path.Combine(_dir, "plain.config"), "<configuration />");
            // Both candidates exist, but only app.mfgcf starts with the header text, so it is
            // chosen over the primary list's file.
            File.WriteAllText(Path.Combine(_dir, "app.mfgcf"), "MFFFGCF0 generic configuration");

            bool built = _msbuild.Build(_dir, "FindGenericConfigFile",
                "    <FindGenericConfigFile PrimaryList=\"plain.config\" SecondaryList=\"app.mfgcf\" TargetPath=\"bin/app.mfgcf\">\n" +
                "      <Output TaskParameter=\"GenericConfigFile\" ItemName=\"Config\" />\n" +
                "    </FindGenericConfigFile>");

            Assert.True(built);
            Assert.Equal(new[] { "app.mfgcf" }, _msbuild.Items("Config"));
            // The TargetPath given to the task is copied onto the chosen item as metadata.
            Assert.Equal("bin/app.mfgcf", _msbuild.Project.GetItems("Config").Single().GetMetadataValue("TargetPath"));
        }

        /// <summary>
        /// For a .resx the extension goes, folders become dots and a culture stays as the last
        /// segment, even the unknown "xx"; for another file the culture moves to a folder prefix
        /// and leaves the name.
        /// </summary>
        [Theory]
        [InlineData("Forms/Main.resx", "App.Forms.Main")]
        [InlineData("Forms/Main.fr.resx", "App.Forms.Main.fr")]
        [InlineData("img/logo.fr.png", "fr/App.img.logo.png")]
        [InlineData("Forms/Main.xx.resx", "App.Forms.Main.xx")]
        public void CreateCobolManifestResourceName_NamesEachResourceByPathAndCulture(string file, string manifestName)
        {
            bool built = _msbuild.Build(_dir, "CreateCobolManifestResourceName",
                $"    <CreateCobolManifestResourceName ResourceFiles=\"{file}\" RootNamespace=\"App\">\n" +
                "      <Output TaskParameter=\"ManifestResourceNames\" ItemName=\"Name\" />\n" +
                "    </CreateCobolManifestResourceName>");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            Assert.Equal(new[] { manifestName }, _msbuild.Items("Name"));
        }
    
        [Fact]
        public void MFLibrary_ListsTheFilesAndRunsTheLibrarian()
        {
            // Only obj is created; bin is not, and the list file is written into obj.
            Directory.CreateDirectory(Path.Combine(_dir, "obj"));

            bool built = _msbuild.Build(_dir, "MFLibrary",
                "    <MFLibrary Files=\"a.int;b.int;a.int\" OutputName=\"mylib\" OutputType=\"Library\" IntermediateOutputPath=\"obj/\" OutputPath=\"bin/\" />");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            // The repeated a.int is listed once, in order of first appearance.
            Assert.Equal(new[] { "a.int", "b.int" }, File.ReadAllLines(Path.Combine(_dir, "obj", "mylib.lbt")));
            // The librarian gets the list and library paths relative, as passed in, with "="
            // before the output.
            Assert.Contains("run.exe library obj/mylib.lbt =obj/mylib.lbr", _msbuild.Messages);
        }

        [Fact]
        public void MFLibrary_RefusesAnOutputTypeThatIsNoLibrary()
        {
            bool built = _msbuild.Build(_dir, "MFLibrary",
                "    <MFLibrary Files=\"a.int\" OutputName=\"mylib\" OutputType=\"Exe\" IntermediateOutputPath=\"obj/\" />");

            Assert.False(built);
            Assert.Equal(new[] { "Output type Exe is not supported." }, _msbuild.Errors);
        }

        [Fact]
        public void IMTKMake_StartsTheServiceGenerator()
        {
            // With no attributes set, src= and service= are passed empty instead of being left
            // out.
            bool built = _msbuild.Build(_dir, "IMTKMake", "    <IMTKMake />");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            Assert.Contains(_msbuild.Messages, m => m.StartsWith("imtkmake src= service= -generate"));
        }

        [Fact]
        public void IMTKMake_PassesTheSourceAndServiceToTheGenerator()
        {
            bool built = _msbuild.Build(_dir, "IMTKMake", "    <IMTKMake SourceFile=\"orders.cbl\" ServiceName=\"Orders\" />");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            Assert.Contains(_msbuild.Messages, m => m.StartsWith("imtkmake src=orders.cbl service=Orders -generate"));
        }
    
        [Fact]
        public void CreateESDeploymentPkg_GeneratesAPackageForEachServiceDefinition()
        {
            // The implementation value "dotnet" reaches the generator as type=DotNet.
            File.WriteAllText(Path.Combine(_dir, "Orders.svcdef"), "<service name=\"Orders\" implementation=\"dotnet\" programName=\"orders\" />");

            bool built = _msbuild.Build(_dir, "CreateESDeploymentPkg",
                "    <CreateESDeploymentPkg Items=\"Orders.svcdef\" IntermediateOutputPath=\"obj/\" OutputPath=\"bin/\" MSBuildProjectFullPath=\"$(MSBuildProjectFullPath)\">\n" +
                "      <Output TaskParameter=\"PackageNames\" ItemName=\"Package\" />\n" +
                "    </CreateESDeploymentPkg>");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            Assert.Contains(_msbuild.Messages, m => m.StartsWith("imtkmake.exe -generate service=Orders type=DotNet"));
            // The package item is a relative path named after the service.
            Assert.Equal(new[] { "Orders.deploy/Orders.car" }, _msbuild.Items("Package"));
        }

        [Fact]
        public void AssignNativeReferences_ResolvesAReferenceWithoutExtensionToItsDll()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "native"));
            // Only mylib.dll exists; gone.dll is never written.
            File.WriteAllText(Path.Combine(_dir, "native", "mylib.dll"), string.Empty);

            bool built = _msbuild.Build(_dir, "AssignNativeReferences",
                "    <AssignNativeReferences PInvokeReferences=\"native/mylib;native/gone.dll\">\n" +
                "      <Output TaskParameter=\"ResolvedPInvokeReferences\" ItemName=\"Resolved\" />\n" +
                "    </AssignNativeReferences>");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            // A reference found on disk comes back as a full path with .dll added; one not found
            // passes through unchanged, without an error.
            Assert.Equal(new[] { Path.Combine(_dir, "native", "mylib.dll"), "native/gone.dll" }, _msbuild.Items("Resolved"));
        }

        [Fact]
        public void AssignExtraOutputs_ReadsTheOutputsListedForEachSource()
        {
            File.WriteAllText(Path.Combine(_dir, "extra.xml"),
                "<ExtraOutputsList><Item ItemSpec=\"prog.cbl\"><ExtraOutput>obj/prog.idy</ExtraOutput><ExtraOutput>obj/prog.lst</ExtraOutput></Item></ExtraOutputsList>");

            bool built = _msbuild.Build(_dir, "AssignExtraOutputs",
                "    <AssignExtraOutputs ExtraOutputsFile=\"extra.xml\">\n" +
                "      <Output TaskParameter=\"ExtraOutputs\" ItemName=\"Extra\" />\n" +
                "    </AssignExtraOutputs>");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            // Outputs come back in the order the file lists them.
            Assert.Equal(new[] { "obj/prog.idy", "obj/prog.lst" }, _msbuild.Items("Extra"));
        }

        [Fact]
        public void AssignExtraOutputs_GivesNoOutputsWhenTheOutputsFileIsMissing()
        {
            bool built = _msbuild.Build(_dir, "AssignExtraOutputs",
                "    <AssignExtraOutputs ExtraOutputsFile=\"missing.xml\">\n" +
                "      <Output TaskParameter=\"ExtraOutputs\" ItemName=\"Extra\" />\n" +
                "    </AssignExtraOutputs>");

            // A missing outputs file is no error; the item list is just empty.
            Assert.True(built, string.Join("\n", _msbuild.Errors));
            Assert.Empty(_msbuild.Items("Extra"));
        }

        [Fact]
        public void CleanRCTask_DeletesTheCompiledResources()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "obj"));
            // Only app.res exists, so removing the outputs of other.rc must not fail; the res/
            // folder of the inputs does not appear under obj.
            File.WriteAllText(Path.Combine(_dir, "obj", "app.res"), string.Empty);

            bool built = _msbuild.Build(_dir, "CleanRCTask", "    <CleanRCTask Inputs=\"res/app.rc;res/other.rc\" IntermediateOutputPath=\"obj/\" />");

            Assert.True(built);
            Assert.False(File.Exists(Path.Combine(_dir, "obj", "app.res")));
        }

        [Fact]
        public void CleanRCTask_DoesNothingWithoutResourceScripts()
        {
            // Without Inputs the task has nothing to remove and still succeeds.
            bool built = _msbuild.Build(_dir, "CleanRCTask", "    <CleanRCTask IntermediateOutputPath=\"obj/\" />");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
        }

        [Theory]
        [InlineData("AnyCPU", "Unknown target platform 'AnyCPU'.")]
        [InlineData("x64", "Cannot determine the path to the resource compiler.")]
        public void RCTask_FailsWithoutAWindowsSdk(string platform, string error)
        {
            // AnyCPU is rejected at the platform check; x64 passes it and fails later, because no
            // resource compiler path is found on this machine.
            bool built = _msbuild.Build(_dir, "RCTask", $"    <RCTask Inputs=\"app.rc\" IntermediateOutputPath=\"obj/\" PlatformTarget=\"{platform}\" />");

            Assert.False(built);
            Assert.Equal(new[] { error }, _msbuild.Errors);
        }

        [Fact]
        public void Cobol_CompilesEachSuperclassOfAFixedFormatSourceBeforeItsSubclass()
        {
            // Each class names its parent on the line after CLASS-ID, giving the chain disc,
            // circle, shape; the sources are listed child first, the reverse of build order.
            File.WriteAllText(Path.Combine(_dir, "disc.cbl"), "000100 CLASS-ID.\n000200     DISC INHERITS CIRCLE.\n");
            File.WriteAllText(Path.Combine(_dir, "circle.cbl"), "000100 CLASS-ID.\n000200     CIRCLE INHERITS SHAPE.\n");
            File.WriteAllText(Path.Combine(_dir, "shape.cbl"), "000100 CLASS-ID. SHAPE.\n");

            bool built = _msbuild.Build(_dir, "Cobol",
                "    <Cobol Sources=\"disc.cbl;circle.cbl;shape.cbl\" SourceTargetPaths=\"obj/disc.gnt;obj/circle.gnt;obj/shape.gnt\" ManagedCode=\"false\" OOInherit=\"true\"\n" +
                "           AssemblyName=\"prog\" OutputPath=\"bin/\" IntermediateOutputPath=\"obj/\" TrackerLogDirectory=\"obj/\" MSBuildProjectFullPath=\"$(MSBuildProjectFullPath)\" />");

            Assert.True(built, string.Join("\n", _msbuild.Errors));
            // With ManagedCode false the compiler launched is cob rather than dncobol.
            string compiler = Path.Combine(MSBuildRunner.CobDir, "bin.devel", "cob");
            // Splitting a launch line on quotes puts the source path in element 1, so the order of
            // launches can be compared by file name.
            Assert.Equal(new[] { "shape", "circle", "disc" }, _msbuild.Messages.Where(m => m.StartsWith($"Launching {compiler} "))
                .Select(m => Path.GetFileNameWithoutExtension(m.Split('"')[1])));
        }

        [Fact]
        public void PlatformConverter_ShowsThePlatformNames()
        {
            // The property system creates a converter through its parameterless constructor.
            var converter = (System.ComponentModel.TypeConverter)Activator.CreateInstance(typeof(PlatformConverter));

            // An enum value converts to its member name.
            Assert.Equal("Native", converter.ConvertToString(COBOLPlatform.Native));
        }
    }
}
