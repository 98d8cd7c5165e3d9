/*
 * Picks the runtime's text encodings once, in the static constructor. It also offers helpers that
 * read a run unit's code page, decode a one- or two-byte character, and pass data through the run
 * unit's code-set conversion procedure. When the environment variable names a code page, OEM and
 * ANSI both use it, and a strict validator copy of it throws on unmappable characters. Otherwise
 * all three come from EncodingMF.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using QuabeVex.COBOL.Program;
using Ptr = QuabeVex.COBOL.Program.ProcedurePointer;
using Ref = QuabeVex.COBOL.Program.Reference;

namespace QuabeVex.COBOL.Runtime.Common
{
    internal class CodePage
    {
        internal static readonly Encoding OEM;
        internal static readonly Encoding ANSI;
        internal static readonly Encoding UTF8;
        internal static readonly Encoding ANSI_Validator;

        static CodePage()
        {
            // Registering the code-pages provider lets GetEncoding return legacy and DBCS code
            // pages, which .NET Core does not include by default.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            string cp = RuntimePlatform.GetEnvironmentVariable("MF_DBCS_CP");

            if (cp != null)
            {
                try
                {
                    // int.Parse throws on a non-numeric value and GetEncoding throws on an unknown
                    // code page; both reach the catch, which prints a message and ends the process
                    // with exit code -1.
                    ANSI = OEM = Encoding.GetEncoding(int.Parse(cp));
                    // Same code page, but with exception fallbacks, so an unmappable character
                    // throws instead of being replaced.
                    ANSI_Validator = Encoding.GetEncoding(int.Parse(cp), new EncoderExceptionFallback(), new DecoderExceptionFallback());
                    if (ANSI.CodePage == 932)
                    {
                        // Only the thread that runs this static constructor gets the culture
                        // change; other threads keep theirs.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
                    }
                }
                catch (Exception)
                {
                    RuntimePlatform.WriteLine("Invalid setting for MF_DBCS_CP", false);
                    System.Environment.Exit(-1);
                }
            }
            else
            {
                OEM = EncodingMF.OEM;
                ANSI = EncodingMF.Default;
                ANSI_Validator = EncodingMF.AnsiValidator;
            }
            UTF8 = Encoding.UTF8;
        }

        internal static Encoding GetCurrent()
        {
            return RunUnit.GetCurrentRunUnit().CurrentCodePage;
        }

        internal static Encoding GetCurrent(RunUnit runUnit)
        {
            return runUnit.CurrentCodePage;
        }

        // returns multi-byte character (kanji)
        internal static char GetChar(Encoding enc, byte[] src, int soff, bool isDbcs)
        {
            // Decodes two bytes from soff when isDbcs is set, else one, and returns the first
            // char; throws if the range runs past the end of src.
            return enc.GetChars(src, soff, isDbcs ? 2 : 1)[0];
        }

        internal static void CodeSetConvert(CodeSetFunction fn, Ref src, int srcLen, RunUnit runUnit)
        {
            Ptr convert = runUnit.CodeSet;

            // Nothing happens when the run unit has no code-set procedure.
            if (convert != null)
            {
                byte function = (byte)fn;
                // Builds an 8-byte parameter block with srcLen stored twice as 4-byte COMP-X, the
                // second copy at offset 4; for example, srcLen 20 gives two fields of 20.
                Ref r = new Ref(8);
                r.Put4CompX((uint)srcLen);
                r.Put4CompX(4, (uint)srcLen);
                // Arguments go in the order function code byte, length block, data reference.
                convert.call(0, new object[] { function, r, src });
            }
        }

        internal static byte[] CodeSetConvert(CodeSetFunction fn, byte[] src, int srcOffset, int srcLen, RunUnit runUnit)
        {
            // Works on a copy of src[srcOffset .. srcOffset+srcLen), so src itself is never
            // changed.
            byte[] arr = new byte[srcLen];
            Buffer.BlockCopy(src, srcOffset, arr, 0, srcLen);
            CodeSetConvert(fn, new Ref(arr, 0, srcLen), srcLen, runUnit);
            return arr;
        }
    }
}
