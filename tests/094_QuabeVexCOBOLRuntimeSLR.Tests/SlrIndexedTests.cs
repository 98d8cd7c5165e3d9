/*
 * Drives the runtime's I$IO entries from a test session against an indexed file. EXTFH first
 * creates the empty file from an fcd block built byte by byte; then I$IO opens it, stores three
 * records, reads by key, starts and reads next, removes one record, closes the file and deletes
 * it. The handle from the open call is stored in an 8-byte reference and passed to each later
 * call, so the calls must run in this order. Arguments are Reference values: 4-byte numbers from
 * Num and 80-byte records from Rec.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.SLR;
using Xunit;

namespace QuabeVex.COBOL.Runtime.SLR.Tests
{
    /// <summary>Runs alone, after the other tests' sessions have made their I$IO calls.</summary>
    [CollectionDefinition("I$IO entries", DisableParallelization = true)]
    public class IioEntries { }

    /// <summary>MF_SLR_IIO_* over GARDELIO's indexed file, called as a program calls I$IO.</summary>
    [Collection("I$IO entries")]
    public class SlrIndexedTests
    {
        /// <summary>
        /// Referencing both types loads their assemblies before the first test runs.
        /// </summary>
        static SlrIndexedTests()
        {
            GC.KeepAlive(typeof(mf_slr_iio));
            GC.KeepAlive(typeof(GARDELIO));
        }

        /// <summary>
        /// The (uint) cast keeps only the low 32 bits, enough for values such as 0x30002.
        /// </summary>
        private static Reference Num(long n)
        {
            Reference r = new Reference(new byte[4], 0, 4, 0);
            r.Put4CompX((uint)n);
            return r;
        }

        /// <summary>
        /// The Reference array goes in as a single object element, so I$IO receives all items as
        /// one variable-length argument list.
        /// </summary>
        private static long Iio(RuntimeSessionManager session, params Reference[] items)
        {
            return session.Execute("I$IO", new object[] { items });
        }

        /// <summary>
        /// The text is padded with spaces to 20 bytes, the record length passed on writes, and the
        /// rest of the 80 bytes stay zero; the first five characters are the key.
        /// </summary>
        private static Reference Rec(string text)
        {
            byte[] record = new byte[80];
            Encoding.ASCII.GetBytes(text.PadRight(20)).CopyTo(record, 0);
            return new Reference(record, 0, 80);
        }

        [Fact]
        public void IndexedFileRoundTripsThroughIio()
        {
            string path = Path.Combine(Path.GetTempPath(), "slr_indexed_" + Guid.NewGuid().ToString("N") + ".dat");
            // I$IO looks its entries up once for the process (ARUtils' table, shared by all run
            // units); entries another test's session looked up run in that run unit, where this
            // session's handles are unknown. The table is cleared so this run unit takes them all.
            Type arUtils = typeof(RuntimeSessionManager).Assembly.GetType("QuabeVex.COBOL.Runtime.Common.ARUtils");
            // The loop covers indexes 36 to 55 inclusive; GetValue returns a boxed copy when the
            // element is a struct, so each changed entry is written back with SetValue.
            Array calls = (Array)arUtils.GetField("ARCalls", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            for (int i = 36; i <= 55; i++)
            {
                object call = calls.GetValue(i);
                call.GetType().GetField("pptr", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(call, null);
                calls.SetValue(call, i);
            }
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // The empty file, as a program's OPEN OUTPUT and CLOSE make it: format 8, one key at 0 for 5.
                byte[] name = Encoding.ASCII.GetBytes(path);
                byte[] keys = new byte[34];
                keys[1] = 34; keys[7] = 1; keys[15] = 1; keys[17] = 24; keys[33] = 5;
                byte[] fcd = new byte[216];
                // The handler turns the name and keys arrays into 64-bit pointers stored in fcd,
                // so fcd refers to these arrays and holds no copy of them.
                IObjectControl handler = Control.Load(typeof(GARDELIO).TypeHandle, (IObjectControl)null);
                fcd[3] = 216; fcd[4] = 1; fcd[5] = 2; fcd[6] = 8; fcd[7] = 128; fcd[9] = 8;
                fcd[55] = (byte)name.Length; fcd[95] = 20; fcd[99] = 20; fcd[91] = 20;
                Comp5.Store64bit(Reference.GetPointer64(name, 0, 0, handler), fcd, 168);
                Comp5.Store64bit(Reference.GetPointer64(keys, 0, 0, handler), fcd, 184);
                foreach (byte function in new byte[] { 0x01, 0x80 })
                {
                    session.Execute("EXTFH", new object[] { new Reference(new byte[] { 0xFA, function }, 0, 2), new Reference(fcd, 0, 216) });
                    // Each call's status comes back in fcd's first two bytes; "00" after both
                    // calls means the file exists and is closed before I$IO opens it.
                    Assert.Equal("00", Encoding.ASCII.GetString(fcd, 0, 2));
                }

                // I-O (2), dynamic access (0x30000).
                long opened = Iio(session, Num(1), new Reference(name, 0, name.Length), Num(0x30002), new Reference(8));
                // A zero result means the open failed and no handle exists.
                Assert.NotEqual(0, opened);
                Reference handle = new Reference(8);
                Comp5.Store64bit(opened, handle.Bytes, handle.Index);
                // The records go in out of key order; the reads below return them ordered by key.
                foreach (string data in new[] { "00003CHARLIE", "00001ALPHA", "00002BRAVO" })
                {
                    Assert.Equal(1, Iio(session, Num(9), handle, Rec(data), Num(20)));
                }
                Reference record = Rec("00002");
                // A keyed read copies the found record over the reference and returns its length,
                // 20; the unknown key 00009 below returns 0.
                Assert.Equal(20, Iio(session, Num(5), handle, record, Num(0)));
                Assert.Equal("00002BRAVO".PadRight(20), Encoding.ASCII.GetString(record.Bytes, 0, 20));
                Assert.Equal(0, Iio(session, Num(5), handle, Rec("00009"), Num(0)));
                // START greater than 00001, then READ NEXT gives 00002 and 00003.
                record = Rec("00001");
                // START returns 1 and leaves the record reference in place, so the following reads
                // reuse it.
                Assert.Equal(1, Iio(session, Num(8), handle, record, Num(0), Num(5), Num(1)));
                foreach (string data in new[] { "00002BRAVO", "00003CHARLIE" })
                {
                    Assert.Equal(20, Iio(session, Num(6), handle, record));
                    Assert.Equal(data.PadRight(20), Encoding.ASCII.GetString(record.Bytes, 0, 20));
                }
                Assert.Equal(1, Iio(session, Num(11), handle, Rec("00001")));
                // A keyed read of 00001 now returns 0, which shows that function 11 removed that
                // record.
                Assert.Equal(0, Iio(session, Num(5), handle, Rec("00001"), Num(0)));
                Assert.Equal(1, Iio(session, Num(2), handle));
                Assert.Equal(1, Iio(session, Num(13), new Reference(name, 0, name.Length)));
            }
            // File.Exists is false after function 13 is called with the file's name.
            Assert.False(File.Exists(path));
        }
    }
}
