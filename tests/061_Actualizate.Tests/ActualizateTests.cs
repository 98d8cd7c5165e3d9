/*
 * Exercises the Actualizate updater in two ways. One runs it under mono next to the
 * SynergyStatus.exe helper and checks that it refuses to update. The other calls
 * ModFunction.DownloadFiles by reflection against blobs uploaded to the development storage
 * account. Each test gets its own temporary folder, made in the constructor and deleted with its
 * contents in Dispose. Before each download, the static VarGlobal properties are set so that the
 * container name serves as the software version, and an MD5.txt blob of path|hash lines is
 * uploaded.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Xunit;

namespace Actualizate.Tests
{
    public class ActualizateTests : IDisposable
    {
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Loaded once for all tests of the class, so the reflection tests share one copy of the
        /// program's types and its static VarGlobal state.
        /// </summary>
        private static readonly Assembly App = Assembly.LoadFrom(Path.Combine(Bin, "Actualizate.exe"));
        private readonly string dir = Path.Combine(Path.GetTempPath(), "actualizate-" + Guid.NewGuid().ToString("N"));

        public ActualizateTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Starts a program from the test output folder under mono without waiting for it.
        /// MONO_IOMAP=all lets backslash separators and differences in letter case resolve on
        /// Linux.
        /// </summary>
        private static Process Mono(string exe, string args)
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, exe) + "\" " + args) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        [Fact]
        public void UpdateStopsWhenSynergyRefusesTheClient()
        {
            // Backslash folders: the program takes the first two segments for OnProgress.LOG.
            string winDir = dir.Replace('/', '\\');
            // The error file is removed first, so the later read sees only what this run writes.
            File.Delete(Path.Combine(Bin, "ActualizateError.txt"));
            using (var stub = Mono("SynergyStatus.exe", ""))
            {
                try
                {
                    // The pause gives the helper time to start before the updater is launched.
                    System.Threading.Thread.Sleep(1500);
                    // One quoted argument with four comma-separated parts: SER-001, 10.1.0, the
                    // release folder and the update folder, all in backslash form.
                    using (var p = Mono("Actualizate.exe", "\"SER-001,10.1.0," + winDir + "\\Release," + winDir + "\\Update\""))
                    {
                        p.WaitForExit();
                    }
                }
                finally
                {
                    // Killed in finally so the helper is stopped even when starting or waiting on
                    // the updater throws.
                    stub.Kill();
                }
            }

            // The file holds escaped JSON, so the search text includes the backslash-escaped
            // quotes around StatusDay.
            Assert.Contains("\\\"StatusDay\\\":false", File.ReadAllText(Path.Combine(Bin, "ActualizateError.txt")));
            // GetFiles throws if a folder is missing, so both Release and Update must exist and
            // must hold no files.
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Release")));
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Update")));
        }

        /// <summary>
        /// The digest as lowercase hex with the dashes removed, 32 characters, which is the form
        /// written into MD5.txt.
        /// </summary>
        private static string Md5(byte[] data)
        {
            using (var md5 = MD5.Create()) return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// Uploads four known bytes as bin/prog.dll, then points the program's version, update
        /// folder and release folder at this container and the test folder. Returns whatever
        /// DownloadFiles gives back for (true, response).
        /// </summary>
        private object Download(string container, string md5List)
        {
            var blobs = CloudStorageAccount.DevelopmentStorageAccount.CreateCloudBlobClient().GetContainerReference(container);
            blobs.CreateIfNotExists();
            byte[] data = { 1, 2, 3, 4 };
            blobs.GetBlockBlobReference("bin/prog.dll").UploadFromByteArray(data, 0, data.Length);
            // md5List is a format string: {0} is replaced by the real hash of the data, and a list
            // without {0} keeps the hash written in it.
            blobs.GetBlockBlobReference("MD5.txt").UploadText(string.Format(md5List, Md5(data)));

            var varGlobal = App.GetType("Actualizate.Models.VarGlobal");
            varGlobal.GetProperty("vVersionSoftware").SetValue(null, container);
            varGlobal.GetProperty("vFolderUpdate").SetValue(null, Path.Combine(dir, "Update"));
            varGlobal.GetProperty("vFolderRelease").SetValue(null, Path.Combine(dir, "Release"));
            var response = Activator.CreateInstance(App.GetType("Actualizate.Models.AppResponse2"));
            return App.GetType("Actualizate.Modules.ModFunction").GetMethod("DownloadFiles").Invoke(null, new object[] { true, response });
        }

        /// <summary>
        /// Reads a public property by name, since the result's type is reached only through
        /// reflection.
        /// </summary>
        private static object Get(object o, string name) => o.GetType().GetProperty(name).GetValue(o);

        [Fact]
        public void CheckedReleaseFilesArePlacedInTheReleaseFolder()
        {
            // A fresh container name per test, made from eight hex characters of a new Guid, keeps
            // blobs from earlier runs out of the check.
            var r = Download("release-test-" + Guid.NewGuid().ToString("N").Substring(0, 8), "bin/prog.dll|{0}\n");

            Assert.True((bool)Get(r, "Success"), (string)Get(r, "Message"));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(Path.Combine(dir, "Release", "bin", "prog.dll")));
        }

        [Fact]
        public void AFileWhoseMd5DiffersIsNotPlaced()
        {
            // The listed hash does not match the uploaded data, so the call should fail with
            // ExitCode 7 and place no file.
            var r = Download("release-test-" + Guid.NewGuid().ToString("N").Substring(0, 8), "bin/prog.dll|00000000000000000000000000000000\n");

            Assert.False((bool)Get(r, "Success"));
            Assert.Equal(7, Get(r, "ExitCode")); // FileExistsError
            Assert.False(File.Exists(Path.Combine(dir, "Release", "bin", "prog.dll")));
        }
    }
}
