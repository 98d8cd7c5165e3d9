/*
 * Drives the XML file interface and the XML parser inside a runtime session. XMLFPROG is a
 * callable program that the session runs by name. Inside it, either a test-supplied Body runs or
 * CBL_XMLIO_INTERFACE is called on the static Block. Tests set these static fields before Execute
 * and clear Body afterwards, because every run of the program reads them. The parser tests call
 * CBL_XMLP_INIT, NEXTEVENT and CLOSE directly and flatten the events into one pipe-separated
 * string.
 */
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.XmlIO;
using Xunit;

namespace QuabeVex.COBOL.XmlIO.Tests
{
    /// <summary>
    /// The program whose XML-enabled file statements call CBL_XMLIO_INTERFACE with its XD block.
    /// </summary>
    [Callable]
    [Settings(0, 7172, 0)]
    public class XMLFPROG : IObjectControl
    {
        /// <summary>
        /// Control block for the default call; Status sets it before each run, and it is shared by
        /// every run because it is static.
        /// </summary>
        internal static Reference Block;
        /// <summary>
        /// When not null, it runs in place of the default call and gets the entered program,
        /// through which it makes its pointers.
        /// </summary>
        internal static Action<IObjectControl> Body;
        private ObjectControl _MF_control;

        public virtual ObjectControl _MF_CONTROL
        {
            get { return _MF_control; }
            set { _MF_control = value; }
        }

        [Callable]
        public int _XMLFPROG()
        {
            RunUnitThread thread = default;
            try
            {
                thread = Control.ProgramEnter(this);
                if (Body != null)
                {
                    Body(this);
                    return 0;
                }
                return XmlIOAPI.CBL_XMLIO_INTERFACE(Block, Reference.getNull());
            }
            finally
            {
                Control.ProgramExit(thread);
            }
        }
    }

    /// <summary>
    /// The dispatch of CBL_XMLIO_INTERFACE over the XD control block, in the 64-bit layout this
    /// program has: status at 124, flags at 128, operation code at 134.
    /// </summary>
    public class XmlIOTests
    {
        /// <summary>
        /// Builds a 144-byte block with only the flags and operation code set, runs XMLFPROG on it
        /// in a fresh session, and returns the status the interface wrote at offset 124.
        /// </summary>
        private static int Status(uint flags, byte operation)
        {
            Reference block = new Reference(144);
            block.Put4Comp5(128, flags);
            block[134] = operation;
            XMLFPROG.Block = block;
            // Clearing Body makes the program call the interface on Block rather than run a body
            // left by another test.
            XMLFPROG.Body = null;
            RuntimeSessionManager session = new RuntimeSessionManager(false);
            using (session.Enter())
            {
                try
                {
                    Assert.Equal(0, session.Execute("XMLFPROG", new object[0]));
                }
                catch (TargetInvocationException e)
                {
                    // Rethrows the program's own exception with its stack, not the reflection
                    // wrapper, so the real failure is reported.
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            return (int)block.Get4Comp5(124);
        }

        /// <summary>
        /// Only the flags word separates the last two cases: with 1 a CLOSE of an unopened file
        /// gives 0, with 0 the same CLOSE gives -1.
        /// </summary>
        [Theory]
        [InlineData(1u, 0, -2)]     // the terminator code is no operation
        [InlineData(1u, 13, -2)]    // past the last operation
        [InlineData(1u, 2, 0)]      // CLOSE of a file that is not open succeeds
        [InlineData(0u, 2, -1)]     // a block that was never initialised is refused
        public void OperationCodesAreDispatchedByTheirRules(uint flags, byte operation, int status)
        {
            Assert.Equal(status, Status(flags, operation));
        }

        /// <summary>
        /// The job: a program with an XML-enabled file of record REC (NAME PIC X(5), AGE PIC 9(3))
        /// opens it for output, writes three records (one document each) and closes it, then opens
        /// it for input and reads them back in order, then end of file. The XD block, record
        /// descriptor and item descriptors are laid out as the compiler lays them out for such a
        /// file (64-bit: pointers at XD+8 and XD+32, items packed 132 bytes plus the name rounded
        /// to 16).
        /// </summary>
        [Fact]
        public void RecordsAreWrittenToAnXmlFileAndReadBackInOrder()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xmlio-records-" + Guid.NewGuid().ToString("N") + ".xml");
            string xml = null;
            string records = null;
            int[] statuses = null;
            // Runs inside XMLFPROG so that the pointers belong to the entered program; results are
            // copied to locals and asserted after the session ends.
            XMLFPROG.Body = prog =>
            {
                // The sizes follow the layout: a 144-byte XD, three item descriptors of 148 bytes
                // each (132 fixed bytes plus a name padded to 16), and an 8-byte record for NAME
                // X(5) plus AGE 9(3).
                byte[] xd = new byte[144], rd = new byte[64], items = new byte[3 * 148], counts = new byte[64];
                byte[] data = new byte[8];
                byte[] name = Encoding.ASCII.GetBytes(path);
                Action<byte[], int, byte[]> setPointer = (holder, offset, target) => Comp5.Store64bit(Reference.GetPointer64(target, 0, 0, prog), holder, offset);
                // XD+8 points at the record descriptor and XD+32 at the file name, whose length
                // goes at XD+104.
                setPointer(xd, 8, rd);
                setPointer(xd, 32, name);
                Comp5.Store32bit(name.Length, xd, 104);
                Comp5.Store32bit(1, xd, 100);           // record number
                Comp5.Store32bit(1, xd, 116);           // number of records
                Comp5.Store32bit(8, xd, 128);           // schema inside: no DOCTYPE
                // The record descriptor points at the item table at offset 0, a counts area at 16
                // and the record data at 24; the item count goes at 36.
                setPointer(rd, 0, items);
                setPointer(rd, 16, counts);
                setPointer(rd, 24, data);
                Comp5.Store32bit(3, rd, 36);            // item count
                string[] names = { "rec", "name", "age" };
                // These are parallel arrays for rec, name and age: rec is the 8-byte group at
                // offset 0, name takes 5 bytes at 0, and age takes 3 digits at 5.
                int[] levels = { 1, 5, 5 }, categories = { 3, 3, 1 }, sizes = { 8, 5, 3 }, offsets = { 0, 0, 5 }, digits = { 0, 0, 3 };
                for (int i = 0; i < 3; i++)
                {
                    int b = i * 148;
                    Comp5.Store32bit(i + 1, items, b + 80);
                    Comp5.Store32bit(offsets[i], items, b + 84);
                    Comp5.Store32bit(sizes[i], items, b + 88);
                    Comp5.Store32bit(0x10000, items, b + 104);  // XDID_FLAGS_NO_COUNT
                    Comp5.Store32bit(names[i].Length, items, b + 116);
                    items[b + 124] = (byte)levels[i];
                    items[b + 125] = (byte)digits[i];
                    items[b + 128] = (byte)categories[i];
                    items[b + 129] = 1;                         // DISPLAY
                    Encoding.ASCII.GetBytes(names[i], 0, names[i].Length, items, b + 132);
                }
                Reference block = new Reference(xd, 0, xd.Length);
                // Sets the mode at XD+133 and the operation at XD+134, calls the interface, and
                // returns the status it left at XD+124.
                Func<byte, byte, int> io = (mode, operation) =>
                {
                    xd[133] = mode;
                    xd[134] = operation;
                    XmlIOAPI.CBL_XMLIO_INTERFACE(block, Reference.getNull());
                    return (int)block.Get4Comp5(124);
                };
                // By the sequence below, mode 2 with operation 1 opens for output, 3 writes and 2
                // closes; mode 1 is the input pass, where 4 reads.
                int open = io(2, 1);
                // Each string fills the 8-byte record exactly, as five characters of NAME then
                // three digits of AGE; the < checks escaping in the written document.
                foreach (string rec in new[] { "Ann  042", "B<b  007", "Cy   100" })
                {
                    Encoding.ASCII.GetBytes(rec, 0, 8, data, 0);
                    io(2, 3);
                }
                int close = io(2, 2);
                xml = System.IO.File.ReadAllText(path);
                int reopen = io(1, 1);
                StringBuilder read = new StringBuilder();
                // Four reads for three records: the fourth shows end of file, which is expected as
                // status -7 with the cleared record left as dots.
                for (int i = 0; i < 4; i++)
                {
                    Array.Clear(data, 0, data.Length);
                    read.Append(io(1, 4)).Append(' ').Append(Encoding.ASCII.GetString(data).Replace('\0', '.')).Append('|');
                }
                statuses = new[] { open, close, reopen, io(1, 2) };
                records = read.ToString();
            };
            try
            {
                RuntimeSessionManager session = new RuntimeSessionManager(false);
                using (session.Enter())
                {
                    try
                    {
                        session.Execute("XMLFPROG", new object[0]);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
            finally
            {
                // Body is static, so it is cleared even on failure; otherwise it would run in the
                // next test that executes XMLFPROG.
                XMLFPROG.Body = null;
                System.IO.File.Delete(path);
            }
            Assert.Equal(new[] { 0, 0, 0, 0 }, statuses);
            Assert.Contains("<name>Ann</name>", xml);
            Assert.Contains("<name>B&lt;b</name>", xml);
            Assert.Contains("<age>42</age>", xml);
            Assert.Equal("1 Ann  042|1 B<b  007|1 Cy   100|-7 ........|", records);
        }

        /// <summary>
        /// Parses document, checked against the XSD file named by schema or against none when
        /// schema is empty, and returns each event's name followed by its text, or by ! when the
        /// event has a nonzero code, each ended by |.
        /// </summary>
        private static string Events(string document, string schema)
        {
            byte[] doc = Encoding.ASCII.GetBytes(document);
            byte[] schemaName = Encoding.ASCII.GetBytes(schema + " ");
            StringBuilder events = new StringBuilder();
            IntPtr parser = IntPtr.Zero;
            XmlIOAPI.CBL_XMLP_INIT(ref parser, doc, 0, 0, 0, schemaName, 0, schemaName.Length);
            // The loop breaks at END-OF-DOCUMENT or EXCEPTION; the cap of 40 ends a parse that
            // reaches neither.
            for (int i = 0; i < 40; i++)
            {
                byte[] eventName = new byte[30];
                byte[] text = null, ns = null, prefix = null;
                int code = 0, textLength = 0, nsLength = 0, prefixLength = 0;
                XmlIOAPI.CBL_XMLP_NEXTEVENT(ref parser, doc.Length, ref code, eventName, 0, ref text, ref textLength, ref ns, ref nsLength, ref prefix, ref prefixLength);
                string name = Encoding.ASCII.GetString(eventName).TrimEnd();
                // An exception's text is the parser's message; only its code is checked.
                events.Append(name).Append(code != 0 ? " !" : textLength > 0 ? " " + Encoding.ASCII.GetString(text, 0, textLength) : "").Append('|');
                if (name == "END-OF-DOCUMENT" || name == "EXCEPTION")
                    break;
            }
            XmlIOAPI.CBL_XMLP_CLOSE(ref parser);
            return events.ToString();
        }

        [Fact]
        public void DocumentGivesItsParseEvents()
        {
            Assert.Equal("START-OF-DOCUMENT|VERSION-INFORMATION 1.0|START-OF-ELEMENT a|ATTRIBUTE-NAME x|ATTRIBUTE-CHARACTERS 1|"
                + "CONTENT-CHARACTERS hi|START-OF-ELEMENT b|END-OF-ELEMENT b|END-OF-ELEMENT a|END-OF-DOCUMENT|",
                Events("<?xml version=\"1.0\"?><a x=\"1\">hi<b/></a>", ""));
        }

        [Fact]
        public void BrokenOrInvalidDocumentEndsInAnException()
        {
            Assert.EndsWith("|EXCEPTION !|", Events("<a><b></a>", ""));
            string xsd = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xmlio-schema-" + Guid.NewGuid().ToString("N") + ".xsd");
            // The schema allows only an integer element a, so 12 reaches END-OF-DOCUMENT and x
            // ends in an exception.
            System.IO.File.WriteAllText(xsd, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"a\" type=\"xs:int\"/></xs:schema>");
            try
            {
                Assert.EndsWith("END-OF-DOCUMENT|", Events("<a>12</a>", xsd));
                Assert.EndsWith("EXCEPTION !|", Events("<a>x</a>", xsd));
            }
            finally
            {
                System.IO.File.Delete(xsd);
            }
        }
    }
}
