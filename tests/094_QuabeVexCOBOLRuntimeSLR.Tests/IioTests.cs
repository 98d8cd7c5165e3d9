/*
 * Drives the SLR library's I$IO entry through a runtime session, building its numeric arguments as
 * 4-byte COMP-X items and passing all the items of one call together. One test checks the errno
 * left in the external F-ERRNO item after operation 16. The other opens a file that does not exist
 * and then uses the resulting zero handle.
 */
using System;
using System.IO;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.SLR;
using Xunit;

namespace QuabeVex.COBOL.Runtime.SLR.Tests
{
    /// <summary>MF_SLR_IIO_*, reached as a program reaches it: CALL "I$IO" USING operation, items.</summary>
    public class IioTests
    {
        static IioTests()
        {
            // The run unit finds programs in the loaded assemblies; this loads the SLR library.
            GC.KeepAlive(typeof(mf_slr_iio));
        }

        /// <summary>
        /// The uint cast wraps a negative n, so only values from 0 up to uint.MaxValue keep their
        /// meaning.
        /// </summary>
        private static Reference Num(long n)
        {
            Reference r = new Reference(new byte[4], 0, 4, 0);
            r.Put4CompX((uint)n);
            return r;
        }

        /// <summary>
        /// The whole items array travels as the single element of the argument array, so I$IO sees
        /// it as one list.
        /// </summary>
        private static long Iio(RuntimeSessionManager session, params Reference[] items)
        {
            return session.Execute("I$IO", new object[] { items });
        }

        [Fact]
        public void TransactionsAreRefusedWithErrno17()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                Assert.Equal(0, Iio(session, Num(16)));
                // F-ERRNO is a two-byte external item, read here as a signed COMP-5 value; 17 is
                // expected after operation 16.
                Reference errno = ExternalData.GetExternalData("F-ERRNO", 2, Control.Load(typeof(mf_slr_iio).TypeHandle, (IObjectControl)null));
                Assert.Equal(17, Comp5.Load32bitS(errno.Bytes, errno.Index, 2));
            }
        }

        [Fact]
        public void OpenOfAMissingFileGivesNoHandleAndAZeroHandleIsRefused()
        {
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                // A GUID in the name makes sure the file does not exist yet.
                byte[] name = Encoding.ASCII.GetBytes(Path.Combine(Path.GetTempPath(), "slr_iio_" + Guid.NewGuid().ToString("N") + ".dat"));
                Assert.Equal(0, Iio(session, Num(1), new Reference(name, 0, name.Length), Num(2), new Reference(8)));
                Assert.Equal(0, Iio(session, Num(6), new Reference(8), new Reference(20)));
                Assert.Equal(0, Iio(session, Num(2), new Reference(8)));
            }
        }
    }
}
