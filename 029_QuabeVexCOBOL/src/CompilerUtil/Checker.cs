/*
 * Part of the Checker: it defines the scan flag bits, sets the native pointers to zero on
 * construction, and records exceptions raised during a parse. ProcessDefaultReservedWords parses a
 * blank source through dummy resolver, handler and listener objects, then runs
 * ProcessReservedWords only if that parse returned 0.
 */
using System;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.COBOL.CompilerUtil
{
public unsafe partial class Checker : ICheckerBackgroundParse
    {
        /// <summary>
        /// Values are separate bits that can be combined. PARSEWITHWAIT is 0, which means only that
        /// the PARSENOWAIT bit is clear.
        /// </summary>
        public enum ScanFlags : uint
        {
            PARSEWITHWAIT = 0,
            DIALECTSCAN = 0x02,
            DIRECTIVESSCAN = 0x04,
            WRITEXMLTODISK = 0x08,
            PARSENOWAIT = 0x8000_0000,
        }

        private static ILogger g_logger = LogFactory.GetLogger("MF.IDE.NATIVE.CHECKER");
        private bool _bInitialized = false;
        private Exception _ExceptionDuringParse;

        public Checker()
        {
            _pScanSource3 = (void*)IntPtr.Zero;
            _pParseOPD = (void*)IntPtr.Zero;
            _bInitialized = false;
            _pProcessRsvList = (void*)IntPtr.Zero;
        }

        //-----------------------------------------------------------------------------
        public virtual Int32 ParseFromStream(IFileResolver resolver,
                                            ICheckerEventHandler handler,
                                             ISyntaxListener listener,
                                             String filename, String directives, UInt32 flags)
        {
            return ParseFromStream(resolver, handler, listener, null, filename, directives, flags);
        }

        //-----------------------------------------------------------------------------
        public static unsafe int HandleException(uint exceptionCode, _EXCEPTION_POINTERS* exceptionInfo)
        {
            int retval = 1;

            if (exceptionCode != 0xC0000005u)
                retval = -retval;

            return retval;
        }

        //-----------------------------------------------------------------------------
        public void HandleException(Exception e)
        {
            g_logger.LogError(e);
            _ExceptionDuringParse = e;
        }

        public Int32 ProcessDefaultReservedWords(IRsvProcessor iprocessor)
        {
            int rc;
            IFileResolver resolver = new DummyFileResolver();
            ICheckerEventHandler handler = new DummyCheckerEventHandler();
            ISyntaxListener listener = new DummySyntaxListener();
            // A single space is passed as both the file name and the directives, so no real source
            // is read.
            string _directive = " ";
            string parsedFile = _directive;
            string defaultResolverPath = _directive;
            rc = ParseFromStream(resolver, handler, listener, null, parsedFile, defaultResolverPath, (UInt32)Checker.ScanFlags.PARSENOWAIT);

            //if 0 then process returned OK
            if (rc == 0)
            {
                rc = ProcessReservedWords(iprocessor);
            }
            // A nonzero parse code is returned unchanged; otherwise the result of
            // ProcessReservedWords is returned.
            return rc;

        }
    } // class Checker
} // namespace QuabeVex.COBOL.CompilerUtil
