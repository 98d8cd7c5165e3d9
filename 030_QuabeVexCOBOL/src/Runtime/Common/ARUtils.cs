/*
 * Maps numeric function codes to the runtime procedures that implement named library routines,
 * resolving each one on first use and caching it. Each FN_ constant is the index of its row in
 * ARCalls, and each row holds the name COBOL programs use, the internal procedure name and an
 * assembly segment. GetSLRFunction builds a lookup string from a row, asks ProcedurePointer for
 * the procedure under the current run unit, and stores the result back in that row so later calls
 * skip the lookup. A failed lookup raises COBOLRuntimeException 164, and ParameterError raises
 * COBOLRuntimeException 181.
 */
using System;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    public class ARUtils
    {
        /*** RM function results ***/
        internal const int RM_OK = 0;
        internal const int RM_NOT_OK = 1;

        /*** SOLBENOR function results ***/
        internal const int SOLBENOR_OK = 0;
        internal const int SOLBENOR_BAD_PARAM = 1;

        /* Functions */
        internal const int FN_AR_RERR_A       =  0;
        internal const int FN_AR_RERR_R       =  1;
        internal const int FN_AR_RERRNAME     =  2;
        internal const int FN_AR_GETLASTFILENAME = 3;
        internal const int FN_AR_GETLASTFILEOP_A = 4;
        internal const int FN_AR_GETLASTFILEOP_R = 5;
        internal const int FN_AR_COPY       =  6;
        internal const int FN_AR_RENAME_A   =  7;
        internal const int FN_AR_RENAME_R   =  8;
        internal const int FN_AR_DELETE_A   =  9;
        internal const int FN_AR_DELETE_R   = 10;
        internal const int FN_AR_FILEINFO   = 11;
        internal const int FN_COBSLR_JUSTIFY   = 12;
        internal const int FN_AR_LOCKPID   = 13;
        /// <summary>
        /// The rows for FN_AR_LOCKPID and FN_AR_OSLOCKINFO both name MF_AR_LOCKINFO, but each row
        /// caches its own pointer, so that procedure can be looked up once for each of the two
        /// codes.
        /// </summary>
        internal const int FN_AR_OSLOCKINFO = 14;
        /// <summary>
        /// Codes 15 to 35 all share the external name C$XML; only the internal name tells them
        /// apart, and the external name appears only in the error raised when resolution fails.
        /// </summary>
        internal const int FN_COBSLR_CXML_GET_LAST_ERROR        = 15;
        internal const int FN_COBSLR_CXML_NEW_PARSER        = 16;
        internal const int FN_COBSLR_CXML_RELEASE_PARSER        = 17;
        internal const int FN_COBSLR_CXML_GET_ELEMENT        = 18;
        internal const int FN_COBSLR_CXML_GET_DATA        = 19;
        internal const int FN_COBSLR_CXML_GET_COUNT        = 20;
        internal const int FN_COBSLR_CXML_GET_ATTRIBUTE        = 21;
        internal const int FN_COBSLR_CXML_PARSE_NEXT_RECORD        = 22;
        internal const int FN_COBSLR_CXML_GET_ATTRIBUTE_BY_NAME        = 23;
        internal const int FN_COBSLR_CXML_GET_ELEMENT_BY_SOME        = 24;
        internal const int FN_COBSLR_CXML_DO_COMMENT   = 25;
        internal const int FN_COBSLR_CXML_SET_DATA   = 26;
        internal const int FN_COBSLR_CXML_MODIFY_ATTRIBUTE_VALUE   = 27;
        internal const int FN_COBSLR_CXML_ADD_ELEMENT   = 28;
        internal const int FN_COBSLR_CXML_ADD_ATTRIBUTE   = 29;
        internal const int FN_COBSLR_CXML_DELETE_ATTRIBUTE   = 30;
        internal const int FN_COBSLR_CXML_DELETE_ELEMENT   = 31;
        internal const int FN_COBSLR_CXML_WRITE   = 32;
        internal const int FN_COBSLR_CXML_DO_PROC_INSTR   = 33;
        internal const int FN_COBSLR_CXML_DO_VERS_ENC_STD   = 34;
        internal const int FN_COBSLR_CXML_DO_RAW_DOCTYPE   = 35;
        /// <summary>
        /// Codes 36 to 55 share the external name I$IO in the same way, each distinguished by its
        /// internal name.
        /// </summary>
        internal const int FN_COBSLR_IIO_OPEN   = 36;
        internal const int FN_COBSLR_IIO_CLOSE   = 37;
        internal const int FN_COBSLR_IIO_MAKE   = 38;
        internal const int FN_COBSLR_IIO_INFO   = 39;
        internal const int FN_COBSLR_IIO_READ   = 40;
        internal const int FN_COBSLR_IIO_NEXT   = 41;
        internal const int FN_COBSLR_IIO_PREVIOUS   = 42;
        internal const int FN_COBSLR_IIO_START   = 43;
        internal const int FN_COBSLR_IIO_WRITE   = 44;
        internal const int FN_COBSLR_IIO_REWRITE   = 45;
        internal const int FN_COBSLR_IIO_DELETE   = 46;
        internal const int FN_COBSLR_IIO_UNLOCK   = 47;
        internal const int FN_COBSLR_IIO_REMOVE   = 48;
        internal const int FN_COBSLR_IIO_FLUSH   = 49;
        internal const int FN_COBSLR_IIO_EXECUTE   = 50;
        internal const int FN_COBSLR_IIO_START_TRANSACTION   = 51;
        internal const int FN_COBSLR_IIO_COMMIT_TRANSACTION   = 52;
        internal const int FN_COBSLR_IIO_ROLLBACK   = 53;
        internal const int FN_COBSLR_IIO_RECOVER   = 54;
        internal const int FN_COBSLR_IIO_IN_TRANSACTION   = 55;
        internal const int FN_COBSLR_FULLNAME   = 56;

        /// <summary>
        /// Assembly name segments joined into the procedure lookup string built in GetSLRFunction.
        /// The archive entries (MF_AR_*) are built once, in GARDELIO of the verifiable file handler.
        /// </summary>
        internal const string FN_ASSM_FILEHANDLER = @"FileHandler.Safe";
        /// <summary>
        /// Rows for C$JUSTIFY, C$XML, I$IO and C$FULLNAME use this segment; every other row uses
        /// FN_ASSM_FILEHANDLER.
        /// </summary>
        internal const string FN_ASSM_RT_SLR      = @"Runtime.SLR";

        /// <summary>
        /// One table row: externalName is what the failure error reports, internalName and
        /// assemblyName form the lookup string, and pptr caches the resolved procedure.
        /// </summary>
        internal struct ARAPI
        {
            internal ARAPI(String eName, String iName, String aName)
            {
                externalName = eName;
                internalName = iName;
                assemblyName = aName;
                // Starting null marks the row as unresolved, which GetSLRFunction tests to decide
                // whether a lookup is needed.
                pptr         = null;
            }

            internal String          externalName;
            internal String          internalName;
            internal String          assemblyName;
            internal ProcedurePointer pptr;
        }

        /// <summary>
        /// readonly fixes only the array reference, since GetSLRFunction writes into the pptr field
        /// of its elements. There are 57 rows, indices 0 to 56, and their order must match the FN_
        /// constants.
        /// </summary>
        private static readonly ARAPI[] ARCalls =
        {
            new ARAPI ("C$RERR",           "MF_AR_RERR_A",                FN_ASSM_FILEHANDLER),
            new ARAPI ("C$RERR",           "MF_AR_RERR_R",                FN_ASSM_FILEHANDLER),
            new ARAPI ("C$RERRNAME",       "MF_AR_RERRNAME",              FN_ASSM_FILEHANDLER),
            new ARAPI ("C$GetLastFileName","MF_AR_GETLASTFILENAME",       FN_ASSM_FILEHANDLER),
            new ARAPI ("C$GetLastFileOp",  "MF_AR_GETLASTFILEOP_A",       FN_ASSM_FILEHANDLER),
            new ARAPI ("C$GetLastFileOp",  "MF_AR_GETLASTFILEOP_R",       FN_ASSM_FILEHANDLER),
            new ARAPI ("C$COPY",           "MF_AR_COPY",                  FN_ASSM_FILEHANDLER),
            new ARAPI ("RENAME",           "MF_AR_RENAME_A",              FN_ASSM_FILEHANDLER),
            new ARAPI ("RENAME",           "MF_AR_RENAME_R",              FN_ASSM_FILEHANDLER),
            new ARAPI ("C$DELETE",         "MF_AR_DELETE_A",              FN_ASSM_FILEHANDLER),
            new ARAPI ("DELETE",           "MF_AR_DELETE_R",              FN_ASSM_FILEHANDLER),
            new ARAPI ("C$FILEINFO",       "MF_AR_FILEINFO",              FN_ASSM_FILEHANDLER),
            new ARAPI ("C$JUSTIFY",        "MF_SLR_JUSTIFY",              FN_ASSM_RT_SLR),
            new ARAPI ("C$LOCKPID",        "MF_AR_LOCKINFO",              FN_ASSM_FILEHANDLER),
            new ARAPI ("C$OSLOCKINFO",     "MF_AR_LOCKINFO",              FN_ASSM_FILEHANDLER),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_LAST_ERROR",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_NEW_PARSER",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_RELEASE_PARSER",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_ELEMENT",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_DATA",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_COUNT",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_ATTRIBUTE",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_PARSE_NEXT_RECORD",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_ATTRIBUTE_BY_NAME",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_GET_ELEMENT_BY_SOME",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_DO_COMMENT",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_SET_DATA",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_MODIFY_ATTRIBUTE_VALUE",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_ADD_ELEMENT",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_ADD_ATTRIBUTE",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_DELETE_ATTRIBUTE",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_DELETE_ELEMENT",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_WRITE",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_DO_PROC_INSTR",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_DO_VERS_ENC_STD",  FN_ASSM_RT_SLR),
            new ARAPI ("C$XML",            "MF_SLR_CXML_DO_RAW_DOCTYPE",  FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_OPEN",          FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_CLOSE",         FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_MAKE",          FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_INFO",          FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_READ",          FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_NEXT",          FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_PREVIOUS",      FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_START",         FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_WRITE",         FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_REWRITE",       FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_DELETE",        FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_UNLOCK",        FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_REMOVE",        FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_FLUSH",         FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_EXECUTE",       FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_START_TRANSACTION",         FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_COMMIT_TRANSACTION",       FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_ROLLBACK",         FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_RECOVER",        FN_ASSM_RT_SLR),
            new ARAPI ("I$IO",             "MF_SLR_IIO_IN_TRANSACTION",        FN_ASSM_RT_SLR),
            new ARAPI ("C$FULLNAME",        "MF_SLR_FULLNAME",              FN_ASSM_RT_SLR),
        };

        /// <summary>
        /// Returns the procedure for one FN_ code, resolving it on first use. An ARFunction outside
        /// 0 to 56 throws IndexOutOfRangeException from the array access before any lookup.
        /// </summary>
        internal static ProcedurePointer GetSLRFunction (int ARFunction)
        {
            // A null pptr means the row has not been resolved yet or an earlier attempt failed.
            ProcedurePointer handle = ARCalls[ARFunction].pptr;

            if (handle == null)
            {
                // The same run unit is passed to the lookup and to the exception; for
                // FN_COBSLR_JUSTIFY the lookup string begins
                // QuabeVex.COBOL.Runtime.SLR!MF_SLR_JUSTIFY, followed by the evidence suffix.
                RunUnit ru = RunUnit.GetCurrentRunUnit();
                // Builds "QuabeVex.COBOL.<assembly>!<internal name>" plus the platform evidence
                // suffix. For FN_AR_COPY that starts "QuabeVex.COBOL.FileHandler!MF_AR_COPY".
                handle = ProcedurePointer.GetProcedurePointer (ru, "QuabeVex.COBOL." + ARCalls[ARFunction].assemblyName +
                                                                   "!" + ARCalls[ARFunction].internalName + RuntimePlatform.GetRuntimeAssemblyEvidence());
                // A null handle and a handle named _mFdonothing are both treated as a failed
                // resolution, so that procedure is never returned or cached.
                if ((handle == null) || (handle.Name == "_mFdonothing"))
                {
                    // Error 164 carries the external name, such as C$XML, so the message names the
                    // routine the program called rather than the internal name. Nothing is cached,
                    // so the next call for this code tries the lookup again.
                    throw new COBOLRuntimeException(ru, 164, ARCalls[ARFunction].externalName);
                }
                // Assigning through the array element updates the stored struct in place; writing
                // to a local copy of ARAPI would leave the table unchanged and repeat the lookup
                // on every call.
                ARCalls[ARFunction].pptr = handle;
            }

            return handle;
        }

        /// <summary>
        /// Always throws COBOLRuntimeException 181 naming apiName for the current run unit; it
        /// never returns normally, so code after a call to it does not run.
        /// </summary>
        internal static void ParameterError(string apiName)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            throw new COBOLRuntimeException(ru, 181, apiName);
        }
    }
}
