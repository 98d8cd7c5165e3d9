/*
 * Calls the MFUPUTF and MFUGETF file entry points by name through a RunUnit. Each call passes the
 * file name as an alphanumeric one byte longer than the path, then the data or an 8-byte pointer
 * field, then a length. Return codes are what the tests check: 0 on success, 6 when a put's target
 * already exists, 1 for a missing file and 3 for one that cannot be opened. On failure the tests
 * also check the pointer field or the run unit's dynamic-memory list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using QuabeVex.COBOL.RuntimeServices;
using QuabeVex.COBOL.RuntimeServices.DataTypes;
using Xunit;

// Job: the file API a test program CALLs (MFUGETF loads a whole file into new memory, MFUPUTF
// writes a buffer to a new file), called by name through the run unit.
public class ApiFileTests
{
    [Fact]
    public void PutThenGet_WritesAndLoadsTheWholeFile()
    {
        // A GUID in the name keeps runs apart, and the finally block deletes the file even when an
        // assertion fails.
        string path = Path.Combine(Path.GetTempPath(), "mfufile_" + Guid.NewGuid().ToString("N") + ".dat");
        try
        {
            using (RunUnit runUnit = new RunUnit())
            using (runUnit.Enter())
            {
                Alphanumeric name = new Alphanumeric(path.Length + 1, path);
                Alphanumeric data = new Alphanumeric(12, "QUADARO DATA");
                // The third argument is the byte count to write: 12, the length of QUADARO DATA.
                Assert.Equal(0, runUnit.Call("MFUPUTF", name.Reference, data.Reference, 12u));
                Assert.Equal("QUADARO DATA", File.ReadAllText(path));
                // A file that is already there is not overwritten.
                Assert.Equal(6, runUnit.Call("MFUPUTF", name.Reference, data.Reference, 12u));

                CompX pointer = new CompX(8, "0");
                // A successful get must leave a nonzero 8-byte value in the pointer field, read at
                // the reference's offset.
                Assert.Equal(0, runUnit.Call("MFUGETF", name.Reference, pointer.Reference, 99u));
                var p = (QuabeVex.COBOL.Program.Reference)pointer.Reference;
                Assert.NotEqual(0L, BitConverter.ToInt64(p.Bytes, p.Index));
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void Get_MissingFileReturnsOneAndNoData()
    {
        string path = Path.Combine(Path.GetTempPath(), "mfufile_missing_" + Guid.NewGuid().ToString("N") + ".dat");
        using (RunUnit runUnit = new RunUnit())
        using (runUnit.Enter())
        {
            Alphanumeric name = new Alphanumeric(path.Length + 1, path);
            // The field starts at 5, so reading 0 afterwards shows that a missing file clears the
            // pointer instead of leaving it as it was.
            CompX pointer = new CompX(8, "5");
            Assert.Equal(1, runUnit.Call("MFUGETF", name.Reference, pointer.Reference, 99u));
            var p = (QuabeVex.COBOL.Program.Reference)pointer.Reference;
            Assert.Equal(0L, BitConverter.ToInt64(p.Bytes, p.Index));
        }
    }

    [Fact]
    public void Get_FileThatCannotBeOpenedReturnsThreeAndKeepsNoMemory()
    {
        string path = Path.Combine(Path.GetTempPath(), "mfufile_locked_" + Guid.NewGuid().ToString("N") + ".dat");
        File.WriteAllText(path, "QUADARO DATA");
        try
        {
            // This exclusive handle is held for the whole call, so the file exists but MFUGETF is
            // expected to fail opening it with 3, not the missing-file 1.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (RunUnit runUnit = new RunUnit())
            using (runUnit.Enter())
            {
                Alphanumeric name = new Alphanumeric(path.Length + 1, path);
                CompX pointer = new CompX(8, "0");
                Assert.Equal(3, runUnit.Call("MFUGETF", name.Reference, pointer.Reference, 99u));
                // No allocated block may be left behind when the open fails.
                Assert.Equal(0, DynamicBlocks());
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The blocks CBL_ALLOC_MEM has given the current run unit and CBL_FREE_MEM has not taken back.
    private static int DynamicBlocks()
    {
        // Reads runtime internals by reflection: the internal RunUnit type in the assembly that
        // holds MemoryAPI, its non-public static CurrentRunUnit, and that instance's non-public
        // dynamicMemory collection. A null collection counts as zero blocks, and a renamed member
        // fails here at run time, not at compile time.
        Type runUnit = typeof(QuabeVex.COBOL.Runtime.MemoryAPI).Assembly.GetType("QuabeVex.COBOL.Runtime.Common.RunUnit");
        object current = runUnit.GetProperty("CurrentRunUnit", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var blocks = (System.Collections.ICollection)runUnit.GetField("dynamicMemory", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(current);
        return blocks == null ? 0 : blocks.Count;
    }
}
