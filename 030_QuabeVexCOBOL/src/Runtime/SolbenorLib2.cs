/*
 * Library routines callable from COBOL that each get a procedure pointer by numeric index from
 * ARUtils.GetSLRFunction, pack the caller's References into an object array in a fixed slot order,
 * and return the pointer's call result. Each variable-length field is paired with a separate
 * 4-byte Reference holding its declared length as a COMP-5 value. A missing optional field is
 * usually sent as Reference.getNull() with length 0, so each array keeps its length and slot
 * positions whatever the caller passes. Several routines pass local 4-byte holders that the called
 * procedure can fill, then copy the holders' values into the caller's extra arguments after the
 * call. C_XML and I_IO choose both the procedure index and a numeric mode from an opcode in the
 * first argument. No state is kept between calls: besides one constant, everything lives in
 * per-call arrays and holders.
 */
using System;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.Runtime
{
    /// <summary>
    /// Every member is static and the only data member is a constant, so calls do not depend on
    /// each other and need no set-up or ordering. Callers reach the public methods through the
    /// Callable attribute, not through an instance.
    /// </summary>
    [CLSCompliant(false)]
    [Callable]
    public class SolbenorLib2
    {
        #region C$XML parameters

        /// <summary>
        /// Opcode numbers read by C_XML through opCode.Int32. A C# enum cast does not check range,
        /// so an unlisted number such as 99 becomes an unnamed CXML_OpCodes value instead of
        /// failing at the cast. Several opcodes share one target procedure and differ only in the
        /// mode number C_XML places in the array's last slot.
        /// </summary>
        private enum CXML_OpCodes
        {
            CXML_PARSE_FILE = 1,
            CXML_RELEASE_PARSER = 2,
            CXML_GET_FIRST_CHILD = 3,
            CXML_GET_NEXT_SIBLING = 4,
            CXML_GET_PARENT = 5,
            CXML_GET_DATA = 6,
            CXML_GET_ATTRIBUTE_COUNT = 7,
            CXML_GET_ATTRIBUTE = 8,
            CXML_GET_LAST_ERROR = 9,
            CXML_OPEN_FILE = 10,
            CXML_PARSE_STRING = 11,
            CXML_PARSE_NEXT_RECORD = 12,
            CXML_GET_PREV_SIBLING = 13,
            CXML_NEW_PARSER = 14,
            CXML_GET_ATTRIBUTE_BY_NAME = 15,
            CXML_GET_CHILD_BY_NAME = 16,
            CXML_GET_CHILD_BY_CDATA = 17,
            CXML_GET_CHILD_BY_ATTR_NAME = 18,
            CXML_GET_CHILD_BY_ATTR_VALUE = 19,
            CXML_GET_SIBLING_BY_NAME = 20,
            CXML_GET_SIBLING_BY_CDATA = 21,
            CXML_GET_SIBLING_BY_ATTR_NAME = 22,
            CXML_GET_SIBLING_BY_ATTR_VALUE = 23,
            CXML_GET_COMMENT = 24,
            CXML_SET_DATA = 25,
            CXML_MODIFY_ATTRIBUTE_VALUE = 26,
            CXML_ADD_CHILD = 27,
            CXML_ADD_SIBLING = 28,
            CXML_ADD_ATTRIBUTE = 29,
            CXML_ADD_COMMENT = 30,
            CXML_APPEND_COMMENT = 31,
            CXML_DELETE_ATTRIBUTE = 32,
            CXML_DELETE_ELEMENT = 33,
            CXML_DELETE_COMMENT = 34,
            CXML_WRITE_FILE = 35,
            CXML_GET_PROC_INSTR_COUNT = 36,
            CXML_GET_PROC_INSTR = 37,
            CXML_SET_PROC_INSTR = 38,
            CXML_GET_VERSION = 39,
            CXML_SET_VERSION = 40,
            CXML_GET_ENCODING = 41,
            CXML_SET_ENCODING = 42,
            CXML_GET_STANDALONE = 43,
            CXML_SET_STANDALONE = 44,
            CXML_GET_RAW_DOCTYPE_LEN = 45,
            CXML_GET_RAW_DOCTYPE = 46,
            CXML_SET_RAW_DOCTYPE = 47,
            CXML_WRITE_STRING = 48,
            /// <summary>
            /// Zero is the only opcode value that gets past C_XML's opening check.
            /// </summary>
            CXML_NO_OP = 0
        }

        #endregion

        /// <summary>
        /// Upper bound on the length reported for Args[1] in call_get_element and in the
        /// GET_ATTRIBUTE_BY_NAME branch of C_XML. A longer field is still passed whole, but only
        /// its length slot is capped. The same value also appears as the literal 1024 at both
        /// capping sites, so changing this constant alone does not change the cap.
        /// </summary>
        internal const int MAX_REGEX_LENGTH = 1024;

        #region Callable methods

        /// <summary>
        /// This builtin is used to get value of the internal fileop_error_code, or, if a parameter is passed, save the value of error code in it then reset fileop_error_code.
        /// This builtin takes 3 parameters:
        /// parameter 1 - a pic x parameter that receives the name of the file that generated the error code.
        /// Note that being passed a length parameter this parameter can handle binary.
        /// parameter 2 - a pic 99 or any 1 byte parameter. It will receive the status code. If parameter is not sent,
        /// the status code is returned by the function.
        /// parameter 3 - optional 5 digit unsigned binary parameter. Returns the runtime extended rts_error_code.
        /// </summary>
        /// <param name="Args"> a pic x parameter that contains the file name </param>
        /// <returns>
        /// S 1 - the Id of the last status number (0 means success)
        /// S 2 - the status key or 0 if absent</returns>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_RERR(Reference param1, params Reference[] Args)
        {
            //***********set up parameters for calling SLR
            Reference slrParamFilenameSize = new Reference(4);

            //Function has 2 personalities: when used to return the last file operation error code or status code, there is only one parameter
            //when used to return a saved error code, there are additional parameters. Use the parameter list to determine which case
            //and call either PA$R_ERROR (case of returning file status) or PA$R_RERR (case of returning a saved error code).
            //following pseudo-code taken from r_error.c
            /* Must have filename first. Can have up to 3 filenames. */
            /*  (0) PA$R_ERROR()          */
            /*  (1) PA$R_RERR( file_name )    */
            /*  (2) PA$R_RERR( file_name , file_status_var )  */
            /*  (3) PA$R_RERR( file_name , file_status_var , ext_rts_error_var ) */
            if (!(param1.IsNull))
            {
                //call PA$R_RERR
                //at least 1 saved error code answer wanted

                if (Args != null)
                {
                    // With a real filename, at most two extra arguments are accepted. A third
                    // makes the routine return 1 at once, without looking up or calling any
                    // procedure.
                    if (Args.Length > 2)
                        return 1;
                }

                // Procedure index 0 serves the filename form. The six-slot array holds the three
                // data fields in slots 0 to 2 and their lengths in slots 3 to 5, in the same
                // order, so slot n+3 always describes slot n.
                ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(0);

                object[] paramsArray = new object[6];
                Reference slrParam2StatusWanted, slrParam3extStatusWanted;

                paramsArray[0] = param1;                //param1 is filename wanted
                // The length is the Reference's declared size, not the length of the text in it: a
                // pic x(30) filename sends 30 even if the name inside is four characters followed
                // by spaces.
                slrParamFilenameSize.Put4Comp5((uint)param1.Length);
                paramsArray[3] = slrParamFilenameSize;

                // The caller's own status Reference goes into slot 1. Unlike C_GETLASTFILEOP and
                // RENAME, this method does no copy-back after the call; whatever the procedure
                // does with the slot is the only way a value reaches the caller.
                if (Args != null && Args.Length > 0) //a file status was passed
                {
                    paramsArray[1] = Args[0];
                    slrParam2StatusWanted = new Reference(4);

                    slrParam2StatusWanted.Put4Comp5((uint)Args[0].Length);
                }
                else //pass a null parameter
                {
                    // An absent status is sent as the null Reference with length 0 rather than an
                    // empty array entry, so slots 1 and 4 are always filled with Reference
                    // objects.
                    paramsArray[1] = Reference.getNull();
                    slrParam2StatusWanted = new Reference(4);

                    slrParam2StatusWanted.Put4Comp5(0);
                }

                paramsArray[4] = slrParam2StatusWanted;

                // The second extra argument fills slot 2, with its length in slot 5. With zero or
                // one extra argument the slot gets the null Reference and length 0, so for example
                // C_RERR(name) sends name, null, null, len(name), 0, 0.
                if (Args != null && Args.Length > 1) //a extended status was passed
                {
                    paramsArray[2] = Args[1];
                    slrParam3extStatusWanted = new Reference(4);
                    slrParam3extStatusWanted.Put4Comp5((uint)Args[1].Length);
                }
                else //pass a null parameter
                {
                    paramsArray[2] = Reference.getNull();
                    slrParam3extStatusWanted = new Reference(4);
                    slrParam3extStatusWanted.Put4Comp5(0);
                }

                paramsArray[5] = slrParam3extStatusWanted;

                // Every call in this class passes 0 as the first argument to call. The boxed
                // result is cast to int here and returned as the routine's status unchanged.
                int ret_code = (int)procPtr.call(0, paramsArray);

                return ret_code;

            }
            else
            {
                //call PA$R_ERROR
                //We can only return the status code
                if (Args == null || Args.Length != 1)
                    return 1; //general error

                // This branch needs exactly one extra argument; no extras, or two or more, already
                // returned 1 above. Procedure index 1 receives that field and its length in a
                // two-slot array.
                ProcedurePointer procPtr2 = Common.ARUtils.GetSLRFunction(1);

                object[] paramsArray2 = new object[2];
                paramsArray2[0] = Args[0];
                // The length holder created at the top of the method is reused here for Args[0],
                // because this branch never needs it for param1.
                slrParamFilenameSize.Put4Comp5((uint)Args[0].Length);
                paramsArray2[1] = slrParamFilenameSize;
                return (int)procPtr2.call(0, paramsArray2);
            }


        }

        /// <summary>
        /// This builtin is used to get the name of the file that generated the error code.
        ///
        ///This builtin takes 1 parameter:
        ///parameter 1 - a pic x(256) parameter that receives the name of the file that generated the error code. Note that being passed a length parameter this parameter can handle binary.
        ///The return value is:
        ///S 1 - the Id of the last status number (0 means success)
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_RERRNAME(Reference filename)
        {
            //***********set up parameters for calling SLR
            Reference slrParamFilenameSize = new Reference(4);
            // Procedure index 2 receives the receiving field in slot 0 and its declared size in
            // slot 1. For a pic x(256) field the size sent is 256, whatever the field holds before
            // the call.
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(2);
            object[] paramsArray = new object[2];

            paramsArray[0] = filename;          //file name wanted
            slrParamFilenameSize.Put4Comp5((uint)filename.Length);
            paramsArray[1] = slrParamFilenameSize;

            //***********

            int ret_code = (int)procPtr.call(0, paramsArray);

            // The procedure's result is returned as is; no copy into the argument happens in this
            // method.
            return ret_code;
        }

        /// <summary>
        /// Chooses between two procedures by whether param1 is the null Reference: index 4 when a
        /// filename field is given, index 5 when param1 is null and the filename arrives as the
        /// first extra argument. Both branches pass local 4-byte holders that the procedure may
        /// fill and then copy the holders' unsigned values into the caller's extra arguments
        /// through UInt32. The caller's numeric outputs are never passed directly.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_GETLASTFILEOP(Reference param1, params Reference[] Args)
        {
            // Single length holder for whichever field plays the filename role in the branch
            // taken: param1 in the first branch, Args[0] in the second.
            Reference slrParamFilenameSize = new Reference(4);

            //Function has 2 personalities: when used to return the last file operation file name and code, there is only one parameter
            //when used to return a saved file operation file name and code, there are additional parameters. Use the parameter list to determine which case
            //and call either PA$GETLASTFILEOP (case of returning file status) or PA$GETREMEMFILEOP (case of returning a saved error code).
            //following pseudo-code taken from fileop_error.c
            /*(0) PA$GETLASTFILEOP()          */
            /*(1) PA$GETLASTFILEOP( file_name )               */
            /*(2) PA$GETLASTFILEOP( file_name , opcode )             */
            /*(3) PA$GETLASTFILEOP( file_name , opcode , last_file_op_code ) */
            /*(4) PA$GETREMEMFILEOP( file_name )  */
            /*(5) PA$GETREMEMFILEOP( file_name , opcode )   */
            //no case for    PA$GETREMEMFILEOP( file_name, last_file_op_code)
            if (!(param1.IsNull))
            {
                //at least 1 saved error code answer wanted

                Reference slrParam2StatusWantedFileFirstFailureLength = new Reference(4);
                // Carries the length of Args[1] into slot 4, or 0 when Args[1] is absent. It is
                // always created, even when nothing uses a real length.
                Reference slrParam2StatusWantedFileFirstFailureLength2 = new Reference(4);

                // Layout for index 4: slot 0 filename, slot 1 the local holder, slot 2 the
                // optional second extra, slots 3 and 4 the lengths of slots 0 and 2. Slot 1 has no
                // length entry.
                object[] paramsArray = new object[5];

                paramsArray[0] = param1;                //param1 is filename wanted
                slrParamFilenameSize.Put4Comp5((uint)param1.Length);
                paramsArray[3] = slrParamFilenameSize;

                // Slot 1 is always the local holder, never a caller field. The value the procedure
                // leaves there reaches the caller only through the copy into Args[0] after the
                // call.
                paramsArray[1] = slrParam2StatusWantedFileFirstFailureLength;

                // Only Args[1] is passed to the procedure; Args[0] is kept back as the destination
                // for the holder's value. With fewer than two extras the null Reference and length
                // 0 take the slot.
                if (Args != null && Args.Length > 1) //a extended status was passed
                {
                    paramsArray[2] = Args[1];
                    slrParam2StatusWantedFileFirstFailureLength2.Put4Comp5((uint)Args[1].Length);
                }
                else //pass a null parameter
                {
                    paramsArray[2] = Reference.getNull();
                    slrParam2StatusWantedFileFirstFailureLength2.Put4Comp5(0);
                }

                paramsArray[4] = slrParam2StatusWantedFileFirstFailureLength2;
                ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(4);
                int ret_code = (int)procPtr.call(0, paramsArray);

                // Copy-back runs only when at least one extra argument exists. For example, with
                // Args = {code} the holder's value is written into code as an unsigned 32-bit
                // number; with no extras the value is dropped and only the return code is seen.
                if (Args != null && Args.Length != 0)
                {
                    Args[0].UInt32 = slrParam2StatusWantedFileFirstFailureLength.Get4Comp5();
                }

                return ret_code;
            }
            else
            {
                //at least one param has to be here if the first one is null
                object[] paramsArray = new object[4];
                // Two local holders, both set to 0 before the call, collect the procedure's
                // outputs. Afterwards their values are copied into Args[1] and Args[2] if those
                // exist.
                Reference param1WantedStatusFileFirstFailureLength, param2WantedExtendedStatus;


                // In this branch Args[0] is the filename, so a call with no extras returns 1
                // before any procedure lookup.
                if (Args != null && Args.Length > 0)
                {
                    paramsArray[0] = Args[0];                    //param2 is filename wanted
                    slrParamFilenameSize.Put4Comp5((uint)Args[0].Length);
                }
                else
                    return 1; //general error


                // Slot order for index 5: slot 0 filename, slots 1 and 2 the local holders, slot 3
                // the filename length. The holders carry no length entries.
                paramsArray[3] = slrParamFilenameSize;

                param1WantedStatusFileFirstFailureLength = new Reference(4);
                param1WantedStatusFileFirstFailureLength.Put4Comp5(0);
                paramsArray[1] = param1WantedStatusFileFirstFailureLength;

                param2WantedExtendedStatus = new Reference(4);
                param2WantedExtendedStatus.Put4Comp5(0);
                paramsArray[2] = param2WantedExtendedStatus;

                ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(5);
                int ret_code = (int)procPtr.call(0, paramsArray);


                if (Args != null)
                {
                    // This count check comes after the call: with more than three extras the
                    // routine returns 1 in place of the procedure's result, and no outputs are
                    // copied.
                    if (Args.Length > 3)
                        return 1;

                    // Example: Args = {name, a, b} puts the first holder's value in a and the
                    // second in b; Args = {name, a} fills a and discards the second value; Args =
                    // {name} discards both.
                    if (Args.Length > 1)
                    {
                        Args[1].UInt32 = param1WantedStatusFileFirstFailureLength.Get4Comp5();
                    }

                    if (Args.Length > 2)
                    {
                        Args[2].UInt32 = param2WantedExtendedStatus.Get4Comp5();
                    }
                }

                return ret_code;


            }
        }

        /// <summary>
        /// This builtin is a general purpose copy that was originally added to help with internationalization.
        ///
        /// With this builtin you can copy a string from on memory area to another. This is more powerful than MOVE since it understands that a string is terminated with
        ///
        ///low-values so that it can copy a string into an area larger than the value.
        ///
        ///This builtin takes 3 parameters:
        ///
        ///parameter 1 - a display string that is the value to copy.
        ///parameter 2 - a display string that identifies the memory location to copy to.
        ///parameter 3 - an optional 5 digit unsigned binary parameter specifying how many bytes to copy. If not specified, the builtin will stop copying after it sees a low-value(or 0 byte) in the source string.
        /// </summary>
        /// <param name="Args"></param>
        /// <returns></returns>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_COPY(Reference sourceName, Reference targetName, params Reference[] Args)
        {
            //***********set up parameters for calling SLR
            Reference slrParamFilenameSize_1 = new Reference(4);

            // Each optional or variable field gets its own 4-byte length holder, so one holder is
            // never shared between slots.
            Reference slrParamFilenameSize_2 = new Reference(4);

            Reference slrParamFilenameSize_3 = new Reference(4);

            //***********set up parameters for calling PA$COPY, paramsarray is 3 long (always 4 bytes long) (+1 if an extra space char is passed)
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(6);
            // Slots 0 to 2 carry source, target and the optional count argument; slots 3 to 5
            // carry their lengths in the same order, so slot n+3 always describes slot n.
            object[] paramsArray = new object[6];
            paramsArray[0] = sourceName;          //source name
            // The declared size is sent, not the length of the text: a pic x(40) source sends 40
            // however short the value in it is.
            slrParamFilenameSize_1.Put4Comp5((uint)sourceName.Length);
            paramsArray[3] = slrParamFilenameSize_1;                     //size of source name as UInt32
            paramsArray[1] = targetName;                                 //target name
            slrParamFilenameSize_2.Put4Comp5((uint)targetName.Length);
            paramsArray[4] = slrParamFilenameSize_2;                                 //size of target name as UInt32

            // Only the first extra argument is used; any later extras are ignored without error.
            if (Args != null && Args.Length != 0)                                  //extra space param is passed
            {
                paramsArray[2] = Args[0];
                slrParamFilenameSize_3.Put4Comp5((uint)Args[0].Length);
            }
            else
            {
                // With no count argument, slot 2 gets the null Reference and slot 5 gets 0.
                paramsArray[2] = Reference.getNull();
                slrParamFilenameSize_3.Put4Comp5(0);
            }

            paramsArray[5] = slrParamFilenameSize_3;                         //size of extra space parameter as uint (0 if absent)

            //***********

            return (int)procPtr.call(0, paramsArray);
        }

        /// <summary>
        /// This builtin performs the same function asthe C rename function. It takes up to 3 parameters:
        ///
        /// parameter 1 - a pic x parameter that contains the old name
        /// parameter 2 - a pic x parameter that contains the new name
        /// parameter 3 - an optional pic x parameter that gets a message if the new name fails  (not implemented for xopen filehandler)
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int RENAME(Reference param1, Reference param2, params Reference[] Args)
        {
            //***********set up parameters for calling SLR
            Reference slrParamFilenameSize_1 = new Reference(4);

            Reference slrParamFilenameSize_2 = new Reference(4);

            Reference slrParamFilenameSize_3 = new Reference(4);

            // Set to 0 and passed in slot 2 in both branches. After the call its 4-byte value is
            // copied into one of the caller's extra arguments as an unsigned 32-bit number; it
            // never carries a length entry.
            Reference resvBytes = new Reference(4);


            //***********
            if (!(param1.IsNull))
            {
                // With param1 present, procedure index 7 receives old name, new name, the holder
                // and an optional message field in slots 0 to 3, and lengths for slots 0, 1 and 3
                // in slots 4 to 6.
                ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(7);
                object[] paramsArray = new object[7];
                paramsArray[0] = param1;               //source name
                slrParamFilenameSize_1.Put4Comp5((uint)param1.Length);
                paramsArray[4] = slrParamFilenameSize_1;          //size of source name as UInt32
                paramsArray[1] = param2;              //target name
                slrParamFilenameSize_2.Put4Comp5((uint)param2.Length);
                paramsArray[5] = slrParamFilenameSize_2;          //size of target name as UInt32

                resvBytes.Put4Comp5(0);
                paramsArray[2] = resvBytes;

                // The message field is Args[1], not Args[0], because Args[0] is kept as the
                // destination for the holder's value.
                if (Args != null && Args.Length > 1)                  //third param is passed
                {
                    paramsArray[3] = Args[1];
                    slrParamFilenameSize_3.Put4Comp5((uint)Args[1].Length);
                }
                else
                {
                    paramsArray[3] = Reference.getNull();
                    slrParamFilenameSize_3.Put4Comp5(0);
                }

                paramsArray[6] = slrParamFilenameSize_3;

                int ret_code = (int)procPtr.call(0, paramsArray);

                // Example: RENAME(old, new, code, msg) passes msg in slot 3 and writes the
                // holder's value into code. RENAME(old, new) passes null with length 0 and drops
                // the value.
                if (Args != null && Args.Length != 0)
                {
                    Args[0].UInt32 = resvBytes.Get4Comp5();
                }

                return ret_code;

            }
            else
            {
                // With param1 null, procedure index 8 is used and every role shifts one place:
                // param2 becomes the first name, Args[0] the second name, and Args[1] receives the
                // holder's value.
                ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(8);
                object[] paramsArray = new object[5];
                paramsArray[0] = param2;              //target name

                slrParamFilenameSize_1.Put4Comp5((uint)param2.Length);
                paramsArray[3] = slrParamFilenameSize_1;

                // Args[0] is required in this branch. Without it the routine returns 1 before
                // calling anything, and the length slot 4 is set only on this path.
                if (Args != null && Args.Length != 0)                  //second param is passed
                {
                    paramsArray[1] = Args[0];
                    slrParamFilenameSize_2.Put4Comp5((uint)Args[0].Length);
                    paramsArray[4] = slrParamFilenameSize_2;

                }
                else
                    return 1; //bad parameter size insufficient

                // The holder sits in slot 2 between the two names and their lengths in slots 3 and
                // 4, the same position it has in the index 7 layout.
                resvBytes.Put4Comp5(0);
                paramsArray[2] = resvBytes;

                int ret_code = (int)procPtr.call(0, paramsArray);

                // Copy-back needs a second extra argument; RENAME(null, a, b) runs the procedure
                // but discards the holder's value.
                if (Args != null && Args.Length > 1)
                {
                    Args[1].UInt32 = resvBytes.Get4Comp5();
                }

                return ret_code;
            }


        }

        /// <summary>
        /// Sends the file name and an optional first extra argument to procedure index 9. Slots 0
        /// and 1 hold the data, slots 2 and 3 their lengths; a missing extra becomes the null
        /// Reference with length 0, and further extras are ignored.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_DELETE(Reference fileName, params Reference[] Args)
        {
            Reference slrParamFilenameSize = new Reference(4);
            // Length holder for the optional extra; it stays 0 when the extra is absent.
            Reference slrParamArgsSize = new Reference(4);

            //*************
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(9);
            object[] paramsArray = new object[4];
            paramsArray[0] = fileName;          //file name
            slrParamFilenameSize.Put4Comp5((uint)fileName.Length);
            paramsArray[2] = slrParamFilenameSize;

            if (Args != null && Args.Length != 0)                                  //extra space param is passed
            {
                paramsArray[1] = Args[0];
                slrParamArgsSize.Put4Comp5((uint)Args[0].Length);
            }
            else
            {
                paramsArray[1] = Reference.getNull();
                slrParamArgsSize.Put4Comp5(0);
            }

            paramsArray[3] = slrParamArgsSize;


            //***********

            return (int)procPtr.call(0, paramsArray);
        }

        /// <summary>
        /// Both arguments are required. Procedure index 11 receives the name and the info field in
        /// slots 0 and 1 and their declared sizes in slots 2 and 3; the routine does no copy-back
        /// of its own.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_FILEINFO(Reference fileName, Reference fileInfo)
        {
            Reference slrParamFilenameSize = new Reference(4);
            Reference slrParamFileinfoSize = new Reference(4);
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(11);
            object[] paramsArray = new object[4];
            paramsArray[0] = fileName;          //file name
            slrParamFilenameSize.Put4Comp5((uint)fileName.Length);
            paramsArray[2] = slrParamFilenameSize;

            paramsArray[1] = fileInfo;          //file info
            slrParamFileinfoSize.Put4Comp5((uint)fileInfo.Length);
            paramsArray[3] = slrParamFileinfoSize;

            return (int)procPtr.call(0, paramsArray);
        }
        #endregion

        /// <summary>
        /// Sends a data item, a direction field and the item's length to procedure index 12 and
        /// returns the call's result as a long instead of an int.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static long C_JUSTIFY(Reference dataItem, params Reference[] Args)
        {
            Reference slrParamFilenameSize_1 = new Reference(4);
            // Only the data item gets a length entry, in slot 2; the direction field in slot 1 has
            // none.
            slrParamFilenameSize_1.Put4Comp5((uint)dataItem.Length);

            //***********
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(12);
            object[] paramsArray = new object[3];
            paramsArray[0] = dataItem;          //data item
            paramsArray[2] = slrParamFilenameSize_1;

            // A caller's direction counts only when it is present and non-empty; a zero-length
            // first extra falls back to the default just as a missing one does.
            if (Args != null && Args.Length != 0 && Args[0].Length > 0)                  //direction parameter (default = R=right)
            {
                paramsArray[1] = Args[0];
            }
            else
            {
                // Default is a fresh one-byte Reference holding the character R.
                Reference direction = new Reference(1);
                direction[0] = (byte)'R';                      //default direction is right
                paramsArray[1] = direction;
            }

            //***********
            return (long)procPtr.call(0, paramsArray);
        }

        /// <summary>
        /// Sends a file name, a receiving full-name field and an extra field to procedure index 56,
        /// with lengths in slots 3 to 5 for slots 0 to 2, and returns the result as a long.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static long C_FULLNAME(Reference fileName, Reference fullName, params Reference[] Args)
        {
            Reference slrParamFilenameSize_1 = new Reference(4);
            Reference slrParamFilenameSize_2 = new Reference(4);
            // Filled in either branch below: from the caller's extra argument or from the default
            // buffer.
            Reference slrParamFilenameSize_3 = new Reference(4); //will be set by the extra space param

            slrParamFilenameSize_1.Put4Comp5((uint)fileName.Length);


            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(56);

            object[] paramsArray = new object[6];
            paramsArray[0] = fileName;          //file name
            paramsArray[3] = slrParamFilenameSize_1;

            paramsArray[1] = fullName;          //full name
            slrParamFilenameSize_2.Put4Comp5((uint)fullName.Length);
            paramsArray[4] = slrParamFilenameSize_2;

            // As in C_JUSTIFY, a zero-length first extra is treated as if it were absent.
            if (Args != null && Args.Length != 0 && Args[0].Length > 0)                  //extra space param is passed
            {
                paramsArray[2] = Args[0];
                slrParamFilenameSize_3.Put4Comp5((uint)Args[0].Length);

            }
            else
            {
                // Unlike other routines here, an absent extra is not sent as null: a fresh 16-byte
                // Reference goes in slot 2 with length 16, so the slot always holds real storage.
                Reference extraSpace = new Reference(16);
                paramsArray[2] = extraSpace;
                slrParamFilenameSize_3.Put4Comp5((uint)extraSpace.Length);
            }

            paramsArray[5] = slrParamFilenameSize_3;
            //***************

            long toreturn = (long)procPtr.call(0, paramsArray);

            return toreturn;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static int C_LOCKPID(Reference procID)
        {
            // Set to 0 before the call, so the value copied back is 0 unless the procedure writes
            // into this holder.
            Reference externalProcId = new Reference(4);
            externalProcId.Put4Comp5(0);

            // Procedure index 13 takes only the holder; no length entry is passed.
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(13);
            object[] paramsArray = new object[1];
            paramsArray[0] = externalProcId;

            int ret_code = (int)procPtr.call(0, paramsArray);

            uint res = externalProcId.Get4Comp5();

            // The holder's unsigned value is stored into procID through UInt32 instead of passing
            // procID itself, so procID can have any layout the UInt32 setter accepts.
            procID.UInt32 = res;

            // The call's status is returned separately from the value stored in procID.
            return ret_code;
        }

        /// <summary>
        /// Used internally to call the COBOL library functions
        /// </summary>
        /// <returns>The C$XML function operation return code.</returns>
        /// <param name="inum">Specifies the operation to run.</param>
        /// <param name="Args">Arguments to the C$XML function.</param>
        private static long call_get_element(int inum, params Reference[] Args)
        {
            // Shared by the eight child and sibling lookup branches of C_XML, which differ only in
            // the operation number in slot 4. Args[0] to Args[2] are read without a count check
            // here; the calling branches each check for at least three arguments first.
            ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(24);
            object[] args = new object[5];
            // Slot layout: slot 0 Args[0], slot 1 Args[1], slot 2 the length of Args[1], slot 3
            // Args[2], slot 4 the operation number. Args[2] gets no length entry.
            args[0] = Args[0];
            args[1] = Args[1];
            Reference slrParamFilenameSize = new Reference(4);
            slrParamFilenameSize.Put4Comp5((uint)Args[1].Length);
            // The length is capped: a 2000-byte Args[1] reports 1024, a 300-byte one reports 300.
            // The field itself is passed whole either way.
            if (Args[1].Length > MAX_REGEX_LENGTH)
            {
                slrParamFilenameSize.Put4Comp5((uint)1024);

            }
            args[2] = slrParamFilenameSize;
            args[3] = Args[2];
            Reference slrParamOperation = new Reference(4);
            // The numbers 0 to 7 come from the GET_CHILD_BY_NAME through GET_SIBLING_BY_ATTR_VALUE
            // branches in their declared order, and any extra arguments beyond the third are
            // ignored.
            slrParamOperation.Put4Comp5((uint)inum);
            args[4] = slrParamOperation;
            return (long)procPtr.call(0, args);
        }

        /// <summary>
        /// Converts opCode.Int32 to a CXML_OpCodes value and looks up the current run unit, which
        /// every exception thrown here carries.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [Callable]
        public static long C_XML(Reference opCode, params Reference[] Args)
        {
            CXML_OpCodes code = (CXML_OpCodes)opCode.Int32;
            var runUnit = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();
            // Any opcode other than CXML_NO_OP raises COBOLRuntimeException 164 wrapping an
            // ArgumentException, before any argument is examined.
            if (code != CXML_OpCodes.CXML_NO_OP)
                throw new COBOLRuntimeException(runUnit, 164, new ArgumentException("The library routine C$XML is not available in Visual COBOL. Please contact QuabeVex Customer Care for information"));
            else
                switch (code)
                {
                    // Needs one argument, which goes to procedure index 15 with its length in slot
                    // 1.
                    case CXML_OpCodes.CXML_GET_LAST_ERROR:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr = Common.ARUtils.GetSLRFunction(15);
                        object[] args = new object[2];
                        args[0] = Args[0];
                        Reference slrParamFilenameSize = new Reference(4);
                        slrParamFilenameSize.Put4Comp5((uint)Args[0].Length);
                        args[1] = slrParamFilenameSize;
                        return (long)procPtr.call(0, args);

                    // Procedure index 16 is shared by four branches that use the same three-slot
                    // layout: data, its length and a mode number. This branch sends a null data
                    // slot, length 0 and mode 0, and needs no arguments.
                    case CXML_OpCodes.CXML_NEW_PARSER:
                        ProcedurePointer procPtr2 = Common.ARUtils.GetSLRFunction(16);
                        object[] args2 = new object[3];
                        args2[0] = null;
                        Reference slrParamFilenameSize2 = new Reference(4);
                        slrParamFilenameSize2.Put4Comp5((uint)0);
                        args2[1] = slrParamFilenameSize2;
                        Reference slrParamFilenameSize3 = new Reference(4);
                        slrParamFilenameSize3.Put4Comp5((uint)0);
                        args2[2] = slrParamFilenameSize3;
                        return (long)procPtr2.call(0, args2);

                    // Same index 16 layout with the caller's field, its length and mode 1.
                    case CXML_OpCodes.CXML_PARSE_FILE:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr3 = Common.ARUtils.GetSLRFunction(16);
                        object[] args3 = new object[3];
                        args3[0] = Args[0];
                        Reference slrParamFilenameSize4 = new Reference(4);
                        slrParamFilenameSize4.Put4Comp5((uint)Args[0].Length);
                        args3[1] = slrParamFilenameSize4;
                        Reference slrParamFilenameSize5 = new Reference(4);
                        slrParamFilenameSize5.Put4Comp5((uint)1);
                        args3[2] = slrParamFilenameSize5;
                        return (long)procPtr3.call(0, args3);

                    // Index 16 with the caller's field and mode 0, the same mode as the
                    // no-argument branch but with real data and a real length.
                    case CXML_OpCodes.CXML_OPEN_FILE:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr4 = Common.ARUtils.GetSLRFunction(16);
                        object[] args4 = new object[3];
                        args4[0] = Args[0];
                        Reference slrParamFilenameSize6 = new Reference(4);
                        slrParamFilenameSize6.Put4Comp5((uint)Args[0].Length);
                        args4[1] = slrParamFilenameSize6;
                        Reference slrParamFilenameSize7 = new Reference(4);
                        slrParamFilenameSize7.Put4Comp5((uint)0);
                        args4[2] = slrParamFilenameSize7;
                        return (long)procPtr4.call(0, args4);

                    // Index 16 with the caller's field and mode 2.
                    case CXML_OpCodes.CXML_PARSE_STRING:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr5 = Common.ARUtils.GetSLRFunction(16);
                        object[] args5 = new object[3];
                        args5[0] = Args[0];
                        Reference slrParamFilenameSize8 = new Reference(4);
                        slrParamFilenameSize8.Put4Comp5((uint)Args[0].Length);
                        args5[1] = slrParamFilenameSize8;
                        Reference slrParamFilenameSize9 = new Reference(4);
                        slrParamFilenameSize9.Put4Comp5((uint)2);
                        args5[2] = slrParamFilenameSize9;
                        return (long)procPtr5.call(0, args5);

                    // Procedure index 17 takes only Args[0], with no length entry.
                    case CXML_OpCodes.CXML_RELEASE_PARSER:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr6 = Common.ARUtils.GetSLRFunction(17);
                        object[] args6 = new object[1];
                        args6[0] = Args[0];
                        return (long)procPtr6.call(0, args6);

                    // Procedure index 18 is shared by four navigation branches: Args[0] plus a
                    // mode number, 0 here, then 1 for next sibling, 2 for previous sibling and 3
                    // for parent.
                    case CXML_OpCodes.CXML_GET_FIRST_CHILD:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr7 = Common.ARUtils.GetSLRFunction(18);
                        object[] args7 = new object[2];
                        args7[0] = Args[0];
                        Reference slrParamFilenameSize10 = new Reference(4);
                        slrParamFilenameSize10.Put4Comp5((uint)0);
                        args7[1] = slrParamFilenameSize10;
                        return (long)procPtr7.call(0, args7);

                    case CXML_OpCodes.CXML_GET_NEXT_SIBLING:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr8 = Common.ARUtils.GetSLRFunction(18);
                        object[] args8 = new object[2];
                        args8[0] = Args[0];
                        Reference slrParamFilenameSize11 = new Reference(4);
                        slrParamFilenameSize11.Put4Comp5((uint)1);
                        args8[1] = slrParamFilenameSize11;
                        return (long)procPtr8.call(0, args8);

                    case CXML_OpCodes.CXML_GET_PREV_SIBLING:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr9 = Common.ARUtils.GetSLRFunction(18);
                        object[] args9 = new object[2];
                        args9[0] = Args[0];
                        Reference slrParamFilenameSize12 = new Reference(4);
                        slrParamFilenameSize12.Put4Comp5((uint)2);
                        args9[1] = slrParamFilenameSize12;
                        return (long)procPtr9.call(0, args9);

                    case CXML_OpCodes.CXML_GET_PARENT:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr10 = Common.ARUtils.GetSLRFunction(18);
                        object[] args10 = new object[2];
                        args10[0] = Args[0];
                        Reference slrParamFilenameSize13 = new Reference(4);
                        slrParamFilenameSize13.Put4Comp5((uint)3);
                        args10[1] = slrParamFilenameSize13;
                        return (long)procPtr10.call(0, args10);

                    // Needs three arguments. Procedure index 19 gets Args[0], Args[1] with its
                    // length, then Args[2] with a length Reference in slot 4. With exactly three
                    // arguments that Reference holds Args[2]'s declared size; with a fourth
                    // argument, that Reference itself is passed in slot 4.
                    case CXML_OpCodes.CXML_GET_DATA:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr11 = Common.ARUtils.GetSLRFunction(19);
                        object[] args11 = new object[5];
                        args11[0] = Args[0];
                        args11[1] = Args[1];
                        Reference slrParamFilenameSize14 = new Reference(4);
                        slrParamFilenameSize14.Put4Comp5((uint)Args[1].Length);
                        args11[2] = slrParamFilenameSize14;
                        args11[3] = Args[2];
                        Reference slrParamFilenameSize15;
                        if (Args.Length == 3)
                        {
                            slrParamFilenameSize15 = new Reference(4);
                            slrParamFilenameSize15.Put4Comp5((uint)Args[2].Length);
                        }
                        else
                        {
                            slrParamFilenameSize15 = Args[3];
                        }
                        args11[4] = slrParamFilenameSize15;
                        long ret_code = (long)procPtr11.call(0, args11);
                        // A fourth argument is written again with the value read from the
                        // Reference passed in slot 4 after the call.
                        if (Args.Length > 3)
                            Args[3].Put4Comp5(slrParamFilenameSize15.Get4Comp5());
                        return ret_code;

                    // Procedure index 20 takes Args[0] and a mode number: 0 here, 1 in the
                    // processing-instruction count branch, 2 in the raw doctype length branch.
                    case CXML_OpCodes.CXML_GET_ATTRIBUTE_COUNT:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr12 = Common.ARUtils.GetSLRFunction(20);
                        object[] args12 = new object[2];
                        args12[0] = Args[0];
                        Reference slrParamFilenameSize16 = new Reference(4);
                        slrParamFilenameSize16.Put4Comp5((uint)0);
                        args12[1] = slrParamFilenameSize16;
                        return (long)procPtr12.call(0, args12);

                    // Needs four arguments. Procedure index 21 gets Args[0], Args[1], Args[2] with
                    // its length, and Args[3] with a length Reference in slot 5 that is built from
                    // Args[3]'s size or, when a fifth argument exists, is that fifth argument.
                    case CXML_OpCodes.CXML_GET_ATTRIBUTE:
                        if (Args == null || Args.Length < 4)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));

                        ProcedurePointer procPtr13 = Common.ARUtils.GetSLRFunction(21);
                        object[] args13 = new object[6];
                        args13[0] = Args[0];
                        args13[1] = Args[1];
                        args13[2] = Args[2];
                        Reference slrParamFilenameSize17 = new Reference(4);
                        slrParamFilenameSize17.Put4Comp5((uint)Args[2].Length);
                        args13[3] = slrParamFilenameSize17;
                        args13[4] = Args[3];
                        Reference slrParamFilenameSize18;
                        if (Args.Length == 4)
                        {
                            slrParamFilenameSize18 = new Reference(4);
                            slrParamFilenameSize18.Put4Comp5((uint)Args[3].Length);
                        }
                        else
                        {
                            slrParamFilenameSize18 = Args[4];
                        }
                        args13[5] = slrParamFilenameSize18;
                        long ret_code_1 = (long)procPtr13.call(0, args13);
                        // A fifth argument is rewritten after the call with the value read from
                        // the Reference used in slot 5.
                        if (Args.Length > 4)
                            Args[4].Put4Comp5(slrParamFilenameSize18.Get4Comp5());
                        return ret_code_1;

                    case CXML_OpCodes.CXML_PARSE_NEXT_RECORD:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr14 = Common.ARUtils.GetSLRFunction(22);
                        object[] args14 = new object[1];
                        args14[0] = Args[0];
                        return (long)procPtr14.call(0, args14);

                    // Needs four arguments. Procedure index 23 gets a nine-slot array; slots 5 to
                    // 8 start null and are filled only as far as the extra arguments reach.
                    case CXML_OpCodes.CXML_GET_ATTRIBUTE_BY_NAME:
                        if (Args == null || Args.Length < 4)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr15 = Common.ARUtils.GetSLRFunction(23);
                        object[] args15 = new object[9];
                        args15[0] = Args[0];
                        args15[1] = Args[1];
                        Reference slrParamFilenameSize19 = new Reference(4);
                        slrParamFilenameSize19.Put4Comp5((uint)Args[1].Length);
                        // Same cap as call_get_element: a length above MAX_REGEX_LENGTH is sent as
                        // 1024.
                        if (Args[1].Length > MAX_REGEX_LENGTH)
                        {
                            slrParamFilenameSize19.Put4Comp5((uint)1024);

                        }
                        args15[2] = slrParamFilenameSize19;
                        args15[3] = Args[2];
                        args15[4] = Args[3];
                        args15[5] = args15[6] = args15[7] = args15[8] = null;
                        Reference idx = new Reference(4);
                        // Fifth argument: goes in slot 5 with its length in slot 6. Sixth
                        // argument: goes in slot 7, and slot 8 gets either its declared size or,
                        // with a seventh argument, that seventh Reference. Example: five arguments
                        // leave slots 7 and 8 null.
                        if (Args.Length > 4)
                        {
                            args15[5] = Args[4];
                            Reference slrParamFilenameSize21 = new Reference(4);
                            slrParamFilenameSize21.Put4Comp5((uint)Args[4].Length);
                            args15[6] = slrParamFilenameSize21;
                            if (Args.Length > 5)
                            {
                                args15[7] = Args[5];
                                if (Args.Length > 6)
                                {
                                    idx = Args[6];
                                }
                                else
                                {
                                    idx.Put4Comp5((uint)Args[5].Length);
                                }
                                args15[8] = idx;
                            }
                        }
                        long ret_code_2 = (long)procPtr15.call(0, args15);
                        Args[3].Put4Comp5(Args[3].Get4Comp5());
                        // With a seventh argument, its value is written again from the Reference
                        // used in slot 8.
                        if (Args.Length > 6)
                            Args[6].Put4Comp5(idx.Get4Comp5());
                        return ret_code_2;

                    case CXML_OpCodes.CXML_GET_CHILD_BY_NAME:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(0, Args);

                    case CXML_OpCodes.CXML_GET_CHILD_BY_CDATA:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(1, Args);

                    case CXML_OpCodes.CXML_GET_CHILD_BY_ATTR_NAME:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(2, Args);

                    case CXML_OpCodes.CXML_GET_CHILD_BY_ATTR_VALUE:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(3, Args);

                    case CXML_OpCodes.CXML_GET_SIBLING_BY_NAME:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(4, Args);

                    case CXML_OpCodes.CXML_GET_SIBLING_BY_CDATA:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(5, Args);

                    case CXML_OpCodes.CXML_GET_SIBLING_BY_ATTR_NAME:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(6, Args);

                    case CXML_OpCodes.CXML_GET_SIBLING_BY_ATTR_VALUE:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        return call_get_element(7, Args);

                    // Procedure index 25 is shared by four comment branches with the mode in slot
                    // 3: 0 here, 1 add, 2 append, 3 delete. Slot 2 is the length for Args[1],
                    // taken from a third argument when one is given, else from Args[1]'s declared
                    // size.
                    case CXML_OpCodes.CXML_GET_COMMENT:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr16 = Common.ARUtils.GetSLRFunction(25);
                        object[] args16 = new object[4];
                        args16[0] = Args[0];
                        args16[1] = Args[1];
                        Reference slrParamFilenameSize22;
                        if (Args.Length > 2)
                        {
                            slrParamFilenameSize22 = Args[2];
                        }
                        else
                        {
                            slrParamFilenameSize22 = new Reference(4);
                            slrParamFilenameSize22.Put4Comp5((uint)Args[1].Length);
                        }
                        args16[2] = slrParamFilenameSize22;
                        Reference slrParamFilenameSize23 = new Reference(4);
                        slrParamFilenameSize23.Put4Comp5((uint)0);
                        args16[3] = slrParamFilenameSize23;
                        long ret_code_3 = (long)procPtr16.call(0, args16);
                        // A third argument is rewritten after the call from the Reference used in
                        // slot 2.
                        if (Args.Length > 2)
                            Args[2].Put4Comp5(slrParamFilenameSize22.Get4Comp5());
                        return ret_code_3;

                    // Index 25, mode 1, with the same length choice for slot 2 as the branch above
                    // and no copy-back.
                    case CXML_OpCodes.CXML_ADD_COMMENT:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr17 = Common.ARUtils.GetSLRFunction(25);
                        object[] args17 = new object[4];
                        args17[0] = Args[0];
                        args17[1] = Args[1];
                        Reference slrParamFilenameSize24;
                        if (Args.Length > 2)
                        {
                            slrParamFilenameSize24 = Args[2];
                        }
                        else
                        {
                            slrParamFilenameSize24 = new Reference(4);
                            slrParamFilenameSize24.Put4Comp5((uint)Args[1].Length);
                        }
                        args17[2] = slrParamFilenameSize24;
                        Reference slrParamFilenameSize25 = new Reference(4);
                        slrParamFilenameSize25.Put4Comp5((uint)1);
                        args17[3] = slrParamFilenameSize25;
                        return (long)procPtr17.call(0, args17);

                    // Index 25, mode 2; same slot layout as the add branch.
                    case CXML_OpCodes.CXML_APPEND_COMMENT:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr18 = Common.ARUtils.GetSLRFunction(25);
                        object[] args18 = new object[4];
                        args18[0] = Args[0];
                        args18[1] = Args[1];
                        Reference slrParamFilenameSize26;
                        if (Args.Length > 2)
                        {
                            slrParamFilenameSize26 = Args[2];
                        }
                        else
                        {
                            slrParamFilenameSize26 = new Reference(4);
                            slrParamFilenameSize26.Put4Comp5((uint)Args[1].Length);
                        }
                        args18[2] = slrParamFilenameSize26;
                        Reference slrParamFilenameSize27 = new Reference(4);
                        slrParamFilenameSize27.Put4Comp5((uint)2);
                        args18[3] = slrParamFilenameSize27;
                        return (long)procPtr18.call(0, args18);

                    // Index 25, mode 3; only Args[0] is sent, with slots 1 and 2 set to null.
                    case CXML_OpCodes.CXML_DELETE_COMMENT:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr19 = Common.ARUtils.GetSLRFunction(25);
                        object[] args19 = new object[4];
                        args19[0] = Args[0];
                        args19[1] = args19[2] = null;
                        Reference slrParamFilenameSize28 = new Reference(4);
                        slrParamFilenameSize28.Put4Comp5((uint)3);
                        args19[3] = slrParamFilenameSize28;
                        return (long)procPtr19.call(0, args19);

                    case CXML_OpCodes.CXML_SET_DATA:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        // Procedure index 26 takes Args[0], Args[1] and a length Reference in slot
                        // 2 chosen by the argument count.
                        ProcedurePointer procPtr20 = Common.ARUtils.GetSLRFunction(26);
                        object[] args20 = new object[3];
                        args20[0] = Args[0];
                        args20[1] = Args[1];
                        Reference slrParamFilenameSize29;
                        if (Args.Length == 3)
                        {
                            slrParamFilenameSize29 = new Reference(4);
                            slrParamFilenameSize29.Put4Comp5((uint)Args[2].Length);
                        }
                        else
                        {
                            slrParamFilenameSize29 = Args[3];
                        }
                        args20[2] = slrParamFilenameSize29;
                        return (long)procPtr20.call(0, args20);

                    case CXML_OpCodes.CXML_MODIFY_ATTRIBUTE_VALUE:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        // Procedure index 27 takes Args[0] to Args[2] and a length Reference in
                        // slot 3: Args[2]'s declared size with exactly three arguments, otherwise
                        // the fourth argument itself.
                        ProcedurePointer procPtr21 = Common.ARUtils.GetSLRFunction(27);
                        object[] args21 = new object[4];
                        args21[0] = Args[0];
                        args21[1] = Args[1];
                        args21[2] = Args[2];
                        Reference slrParamFilenameSize30;
                        if (Args.Length == 3)
                        {
                            slrParamFilenameSize30 = new Reference(4);
                            slrParamFilenameSize30.Put4Comp5((uint)Args[2].Length);
                        }
                        else
                        {
                            slrParamFilenameSize30 = Args[3];
                        }
                        args21[3] = slrParamFilenameSize30;
                        return (long)procPtr21.call(0, args21);

                    // Procedure index 28 serves add-child (mode 0) and add-sibling (mode 1).
                    // Slots: Args[0], Args[1], its length, Args[2], Args[3], then the mode;
                    // Args[2] and Args[3] carry no length entries.
                    case CXML_OpCodes.CXML_ADD_CHILD:
                        if (Args == null || Args.Length < 4)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr22 = Common.ARUtils.GetSLRFunction(28);
                        object[] args22 = new object[6];
                        args22[0] = Args[0];
                        args22[1] = Args[1];
                        Reference slrParamFilenameSize31 = new Reference(4);
                        slrParamFilenameSize31.Put4Comp5((uint)Args[1].Length);
                        args22[2] = slrParamFilenameSize31;
                        args22[3] = Args[2];
                        args22[4] = Args[3];
                        Reference slrParamFilenameSize32 = new Reference(4);
                        slrParamFilenameSize32.Put4Comp5((uint)0);
                        args22[5] = slrParamFilenameSize32;
                        return (long)procPtr22.call(0, args22);

                    // Index 28 with the same slot layout and mode 1.
                    case CXML_OpCodes.CXML_ADD_SIBLING:
                        if (Args == null || Args.Length < 4)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr23 = Common.ARUtils.GetSLRFunction(28);
                        object[] args23 = new object[6];
                        args23[0] = Args[0];
                        args23[1] = Args[1];
                        Reference slrParamFilenameSize33 = new Reference(4);
                        slrParamFilenameSize33.Put4Comp5((uint)Args[1].Length);
                        args23[2] = slrParamFilenameSize33;
                        args23[3] = Args[2];
                        args23[4] = Args[3];
                        Reference slrParamFilenameSize34 = new Reference(4);
                        slrParamFilenameSize34.Put4Comp5((uint)1);
                        args23[5] = slrParamFilenameSize34;
                        return (long)procPtr23.call(0, args23);

                    case CXML_OpCodes.CXML_ADD_ATTRIBUTE:
                        if (Args == null || Args.Length < 3)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        // Procedure index 29 takes Args[0], Args[1] with its length, Args[2], and
                        // a length Reference in slot 4 chosen by the argument count.
                        ProcedurePointer procPtr24 = Common.ARUtils.GetSLRFunction(29);
                        object[] args24 = new object[5];
                        args24[0] = Args[0];
                        args24[1] = Args[1];
                        Reference slrParamFilenameSize35 = new Reference(4);
                        slrParamFilenameSize35.Put4Comp5((uint)Args[1].Length);
                        args24[2] = slrParamFilenameSize35;
                        args24[3] = Args[2];
                        Reference slrParamFilenameSize36;
                        if (Args.Length == 3)
                        {
                            slrParamFilenameSize36 = new Reference(4);
                            slrParamFilenameSize36.Put4Comp5((uint)Args[3].Length);
                        }
                        else
                        {
                            slrParamFilenameSize36 = Args[3];
                        }
                        args24[4] = slrParamFilenameSize36;
                        return (long)procPtr24.call(0, args24);

                    case CXML_OpCodes.CXML_DELETE_ATTRIBUTE:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        // Procedure index 30 takes Args[0] and Args[1] with no length entries.
                        ProcedurePointer procPtr25 = Common.ARUtils.GetSLRFunction(30);
                        object[] args25 = new object[2];
                        args25[0] = Args[0];
                        args25[1] = Args[1];
                        return (long)procPtr25.call(0, args25);

                    case CXML_OpCodes.CXML_DELETE_ELEMENT:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        // Procedure index 31 takes only Args[0].
                        ProcedurePointer procPtr26 = Common.ARUtils.GetSLRFunction(31);
                        object[] args26 = new object[1];
                        args26[0] = Args[0];
                        return (long)procPtr26.call(0, args26);

                    // Procedure index 32 serves write-file (mode 0) and write-string (mode 1):
                    // Args[0], Args[1], its length, then the mode.
                    case CXML_OpCodes.CXML_WRITE_FILE:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr27 = Common.ARUtils.GetSLRFunction(32);
                        object[] args27 = new object[4];
                        args27[0] = Args[0];
                        args27[1] = Args[1];
                        Reference slrParamFilenameSize37 = new Reference(4);
                        slrParamFilenameSize37.Put4Comp5((uint)Args[1].Length);
                        args27[2] = slrParamFilenameSize37;
                        Reference slrParamFilenameSize38 = new Reference(4);
                        slrParamFilenameSize38.Put4Comp5((uint)0);
                        args27[3] = slrParamFilenameSize38;
                        return (long)procPtr27.call(0, args27);

                    // Index 32 with mode 1; the same layout as the write-file branch.
                    case CXML_OpCodes.CXML_WRITE_STRING:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr28 = Common.ARUtils.GetSLRFunction(32);
                        object[] args28 = new object[4];
                        args28[0] = Args[0];
                        args28[1] = Args[1];
                        Reference slrParamFilenameSize39 = new Reference(4);
                        slrParamFilenameSize39.Put4Comp5((uint)Args[1].Length);
                        args28[2] = slrParamFilenameSize39;
                        Reference slrParamFilenameSize40 = new Reference(4);
                        slrParamFilenameSize40.Put4Comp5((uint)1);
                        args28[3] = slrParamFilenameSize40;
                        return (long)procPtr28.call(0, args28);

                    // Index 20, mode 1; only Args[0] is sent besides the mode.
                    case CXML_OpCodes.CXML_GET_PROC_INSTR_COUNT:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr29 = Common.ARUtils.GetSLRFunction(20);
                        object[] args29 = new object[2];
                        args29[0] = Args[0];
                        Reference slrParamFilenameSize41 = new Reference(4);
                        slrParamFilenameSize41.Put4Comp5((uint)1);
                        args29[1] = slrParamFilenameSize41;
                        return (long)procPtr29.call(0, args29);

                    // Needs four arguments. Procedure index 33, mode 0, in a seven-slot array:
                    // Args[0], Args[1], Args[2] with its length, Args[3] with its length, then the
                    // mode.
                    case CXML_OpCodes.CXML_GET_PROC_INSTR:
                        if (Args == null || Args.Length < 4)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr30 = Common.ARUtils.GetSLRFunction(33);
                        object[] args30 = new object[7];
                        args30[0] = Args[0];
                        args30[1] = Args[1];
                        args30[2] = Args[2];
                        Reference slrParamFilenameSize42 = new Reference(4);
                        slrParamFilenameSize42.Put4Comp5((uint)Args[2].Length);
                        args30[3] = slrParamFilenameSize42;
                        args30[4] = Args[3];
                        Reference slrParamFilenameSize43 = new Reference(4);
                        slrParamFilenameSize43.Put4Comp5((uint)Args[3].Length);
                        args30[5] = slrParamFilenameSize43;
                        Reference slrParamFilenameSize44 = new Reference(4);
                        slrParamFilenameSize44.Put4Comp5((uint)0);
                        args30[6] = slrParamFilenameSize44;
                        return (long)procPtr30.call(0, args30);

                    // Index 33, mode 1. Two arguments send only Args[0] and Args[1] with slots 2
                    // to 5 null; with extras, both Args[2] and Args[3] are required, so exactly
                    // three arguments throws 181.
                    case CXML_OpCodes.CXML_SET_PROC_INSTR:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr31 = Common.ARUtils.GetSLRFunction(33);
                        object[] args31 = new object[7];
                        args31[0] = Args[0];
                        args31[1] = Args[1];
                        args31[2] = args31[3] = args31[4] = args31[5] = null;
                        if (Args.Length > 2)
                        {
                            if (Args.Length < 4)
                                throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                            args31[2] = Args[2];
                            Reference slrParamFilenameSize45 = new Reference(4);
                            slrParamFilenameSize45.Put4Comp5((uint)Args[2].Length);
                            args31[3] = slrParamFilenameSize45;
                            args31[4] = Args[3];
                            Reference slrParamFilenameSize46 = new Reference(4);
                            slrParamFilenameSize46.Put4Comp5((uint)Args[3].Length);
                            args31[5] = slrParamFilenameSize46;
                        }
                        Reference slrParamFilenameSize47 = new Reference(4);
                        slrParamFilenameSize47.Put4Comp5((uint)1);
                        args31[6] = slrParamFilenameSize47;
                        return (long)procPtr31.call(0, args31);

                    // Procedure index 34 is shared by six branches with the mode in slot 3: get
                    // version 0, set version 1, get encoding 2, set encoding 3, get standalone 4,
                    // set standalone 5. Each sends Args[0], Args[1] and Args[1]'s length.
                    case CXML_OpCodes.CXML_GET_VERSION:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr32 = Common.ARUtils.GetSLRFunction(34);
                        object[] args32 = new object[4];
                        args32[0] = Args[0];
                        args32[1] = Args[1];
                        Reference slrParamFilenameSize48 = new Reference(4);
                        slrParamFilenameSize48.Put4Comp5((uint)Args[1].Length);
                        args32[2] = slrParamFilenameSize48;
                        Reference slrParamFilenameSize49 = new Reference(4);
                        slrParamFilenameSize49.Put4Comp5((uint)0);
                        args32[3] = slrParamFilenameSize49;
                        return (long)procPtr32.call(0, args32);

                    // Index 34, mode 1; same layout as the version getter.
                    case CXML_OpCodes.CXML_SET_VERSION:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr33 = Common.ARUtils.GetSLRFunction(34);
                        object[] args33 = new object[4];
                        args33[0] = Args[0];
                        args33[1] = Args[1];
                        Reference slrParamFilenameSize50 = new Reference(4);
                        slrParamFilenameSize50.Put4Comp5((uint)Args[1].Length);
                        args33[2] = slrParamFilenameSize50;
                        Reference slrParamFilenameSize51 = new Reference(4);
                        slrParamFilenameSize51.Put4Comp5((uint)1);
                        args33[3] = slrParamFilenameSize51;
                        return (long)procPtr33.call(0, args33);

                    // Index 34, mode 2.
                    case CXML_OpCodes.CXML_GET_ENCODING:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr34 = Common.ARUtils.GetSLRFunction(34);
                        object[] args34 = new object[4];
                        args34[0] = Args[0];
                        args34[1] = Args[1];
                        Reference slrParamFilenameSize52 = new Reference(4);
                        slrParamFilenameSize52.Put4Comp5((uint)Args[1].Length);
                        args34[2] = slrParamFilenameSize52;
                        Reference slrParamFilenameSize53 = new Reference(4);
                        slrParamFilenameSize53.Put4Comp5((uint)2);
                        args34[3] = slrParamFilenameSize53;
                        return (long)procPtr34.call(0, args34);

                    // Index 34, mode 3.
                    case CXML_OpCodes.CXML_SET_ENCODING:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr35 = Common.ARUtils.GetSLRFunction(34);
                        object[] args35 = new object[4];
                        args35[0] = Args[0];
                        args35[1] = Args[1];
                        Reference slrParamFilenameSize54 = new Reference(4);
                        slrParamFilenameSize54.Put4Comp5((uint)Args[1].Length);
                        args35[2] = slrParamFilenameSize54;
                        Reference slrParamFilenameSize55 = new Reference(4);
                        slrParamFilenameSize55.Put4Comp5((uint)3);
                        args35[3] = slrParamFilenameSize55;
                        return (long)procPtr35.call(0, args35);

                    // Index 34, mode 4.
                    case CXML_OpCodes.CXML_GET_STANDALONE:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr36 = Common.ARUtils.GetSLRFunction(34);
                        object[] args36 = new object[4];
                        args36[0] = Args[0];
                        args36[1] = Args[1];
                        Reference slrParamFilenameSize56 = new Reference(4);
                        slrParamFilenameSize56.Put4Comp5((uint)Args[1].Length);
                        args36[2] = slrParamFilenameSize56;
                        Reference slrParamFilenameSize57 = new Reference(4);
                        slrParamFilenameSize57.Put4Comp5((uint)4);
                        args36[3] = slrParamFilenameSize57;
                        return (long)procPtr36.call(0, args36);

                    // Index 34, mode 5.
                    case CXML_OpCodes.CXML_SET_STANDALONE:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr37 = Common.ARUtils.GetSLRFunction(34);
                        object[] args37 = new object[4];
                        args37[0] = Args[0];
                        args37[1] = Args[1];
                        Reference slrParamFilenameSize58 = new Reference(4);
                        slrParamFilenameSize58.Put4Comp5((uint)Args[1].Length);
                        args37[2] = slrParamFilenameSize58;
                        Reference slrParamFilenameSize59 = new Reference(4);
                        slrParamFilenameSize59.Put4Comp5((uint)5);
                        args37[3] = slrParamFilenameSize59;
                        return (long)procPtr37.call(0, args37);

                    // Index 20, mode 2; only Args[0] is sent besides the mode.
                    case CXML_OpCodes.CXML_GET_RAW_DOCTYPE_LEN:
                        if (Args == null || Args.Length < 1)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr38 = Common.ARUtils.GetSLRFunction(20);
                        object[] args38 = new object[2];
                        args38[0] = Args[0];
                        Reference slrParamFilenameSize60 = new Reference(4);
                        slrParamFilenameSize60.Put4Comp5((uint)2);
                        args38[1] = slrParamFilenameSize60;
                        return (long)procPtr38.call(0, args38);

                    // Procedure index 35 serves get (mode 0) and set (mode 1) of the raw doctype.
                    // Slot 2 is Args[1]'s declared size with exactly two arguments, otherwise the
                    // third argument itself; no copy-back follows.
                    case CXML_OpCodes.CXML_GET_RAW_DOCTYPE:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr39 = Common.ARUtils.GetSLRFunction(35);
                        object[] args39 = new object[4];
                        args39[0] = Args[0];
                        args39[1] = Args[1];
                        Reference slrParamFilenameSize61;
                        if (Args.Length == 2)
                        {
                            slrParamFilenameSize61 = new Reference(4);
                            slrParamFilenameSize61.Put4Comp5((uint)Args[1].Length);
                        }
                        else
                        {
                            slrParamFilenameSize61 = Args[2];
                        }
                        args39[2] = slrParamFilenameSize61;
                        Reference slrParamFilenameSize62 = new Reference(4);
                        slrParamFilenameSize62.Put4Comp5((uint)0);
                        args39[3] = slrParamFilenameSize62;
                        return (long)procPtr39.call(0, args39);

                    // Index 35, mode 1, with the same length choice for slot 2.
                    case CXML_OpCodes.CXML_SET_RAW_DOCTYPE:
                        if (Args == null || Args.Length < 2)
                            throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Wrong number of parameters"));
                        ProcedurePointer procPtr40 = Common.ARUtils.GetSLRFunction(35);
                        object[] args40 = new object[4];
                        args40[0] = Args[0];
                        args40[1] = Args[1];
                        Reference slrParamFilenameSize63;
                        if (Args.Length == 2)
                        {
                            slrParamFilenameSize63 = new Reference(4);
                            slrParamFilenameSize63.Put4Comp5((uint)Args[1].Length);
                        }
                        else
                        {
                            slrParamFilenameSize63 = Args[2];
                        }
                        args40[2] = slrParamFilenameSize63;
                        Reference slrParamFilenameSize64 = new Reference(4);
                        slrParamFilenameSize64.Put4Comp5((uint)1);
                        args40[3] = slrParamFilenameSize64;
                        return (long)procPtr40.call(0, args40);

                    // Opcodes without a branch, including unnamed values from the cast, raise
                    // COBOLRuntimeException 181.
                    default:
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("C$XML: Invalid argument"));
                }
        }
        /// <summary>
        /// Dispatches on the unsigned value of Args[0], a subcode from 1 to 21 with 20 absent, to
        /// procedure indexes 36 to 55 in order, with 21 going to 55. Each subcode demands an exact
        /// argument count and raises COBOLRuntimeException 181 otherwise; numeric arguments are
        /// copied by value into fresh 4-byte holders, not passed through.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [QuabeVex.COBOL.Info.Callable]
        public static long I_IO(params QuabeVex.COBOL.Program.Reference[] Args)
        {
            var runUnit = QuabeVex.COBOL.Runtime.Common.RunUnit.GetCurrentRunUnit();
            // Args[0] is the subcode, so an empty call fails before dispatch.
            if (Args == null || Args.Length < 1)
                throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));

            switch(Args[0].UInt32)
            {
                // Four arguments. Slot 2 holds a copy of Args[2]'s unsigned value, so the
                // procedure cannot change the caller's field through that slot; Args[3] and its
                // size fill slots 3 and 4.
                case 1:
                    if (Args.Length != 4)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray = new object[5];
                    paramsArray[0] = Args[1];   //session id
                    Reference procLen = new Reference(4);
                    procLen.Put4Comp5((uint)Args[1].Length);
                    paramsArray[1] = procLen; //length
                    Reference options = new Reference(4);
                    options.Put4Comp5(Args[2].UInt32);
                    paramsArray[2] = options;
                    paramsArray[3] = Args[3];   //property value return
                    Reference workLen = new Reference(4);
                    workLen.Put4Comp5((uint)Args[3].Length);
                    paramsArray[4] = workLen;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(36).call(0, paramsArray);
                // Two arguments; only Args[1] is sent, with no length entry.
                case 2:
                    if (Args.Length != 2)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray1 = new object[1];
                    paramsArray1[0] = Args[1];   //session id
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(37).call(0, paramsArray1);
                // Six or seven arguments. The twelve slots alternate data and length for Args[1]
                // to Args[5]; a seventh argument fills slots 10 and 11, otherwise they get the
                // null Reference and 0.
                case 3:
                    if (Args.Length != 6 && Args.Length != 7)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray2 = new object[12];
                    paramsArray2[0] = Args[1];   //session id
                    Reference procLen1 = new Reference(4);
                    procLen1.Put4Comp5((uint)Args[1].Length);
                    paramsArray2[1] = procLen1;
                    paramsArray2[2] = Args[2];   //server name
                    Reference serverLen = new Reference(4);
                    serverLen.Put4Comp5((uint)Args[2].Length);
                    paramsArray2[3] = serverLen;
                    paramsArray2[4] = Args[3];   //user id
                    Reference userLen = new Reference(4);
                    userLen.Put4Comp5((uint)Args[3].Length);
                    paramsArray2[5] = userLen;
                    paramsArray2[6] = Args[4];   //password
                    Reference pswdLen = new Reference(4);
                    pswdLen.Put4Comp5((uint)Args[4].Length);
                    paramsArray2[7] = pswdLen;
                    paramsArray2[8] = Args[5];   //options
                    Reference optionsLen = new Reference(4);
                    optionsLen.Put4Comp5((uint)Args[5].Length);
                    paramsArray2[9] = optionsLen;
                    Reference param10 = new Reference(4);
                    if (Args.Length == 7)
                    {
                        paramsArray2[10] = Args[6];   //propertyValue
                        param10.Put4Comp5((uint)Args[6].Length);
                    }
                    else
                    {
                        paramsArray2[10] = Reference.getNull();
                        param10.Put4Comp5(0);
                    }
                    paramsArray2[11] = param10;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(38).call(0, paramsArray2);
                // Four arguments. The length in slot 1 is Args[2]'s numeric value, not a declared
                // size: if Args[2] holds 12, 12 is sent whatever Args[1]'s size is. Args[3] goes
                // with its declared size.
                case 4:
                    if (Args.Length != 4)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray3 = new object[4];
                    paramsArray3[0] = Args[1];   //property
                    Reference lenC = new Reference(4);
                    lenC.Put4Comp5((uint)Args[2].Int32);
                    paramsArray3[1] = lenC;
                    paramsArray3[2] = Args[3];   //value
                    Reference lenV = new Reference(4);
                    lenV.Put4Comp5((uint)Args[3].Length);
                    paramsArray3[3] = lenV;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(39).call(0, paramsArray3);
                // Four arguments: Args[1], Args[2] with its size, then the numeric Args[3] as a
                // separate holder.
                case 5:
                    if (Args.Length != 4)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray4 = new object[4];
                    paramsArray4[0] = Args[1];
                    paramsArray4[1] = Args[2];
                    Reference lenC1 = new Reference(4);
                    lenC1.Put4Comp5((uint)Args[2].Length);
                    paramsArray4[2] = lenC1;
                    Reference num = new Reference(4);
                    // Slot 3 gets a copy of the key number, Args[3].
                    num.Put4Comp5(Args[3].UInt32);
                    paramsArray4[3] = num;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(40).call(0, paramsArray4);
                // Three arguments: Args[1], Args[2] and Args[2]'s declared size; Args[1] has no
                // length entry.
                case 6:
                    if (Args.Length != 3)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray5 = new object[3];
                    paramsArray5[0] = Args[1];
                    paramsArray5[1] = Args[2];
                    Reference lenC2 = new Reference(4);
                    lenC2.Put4Comp5((uint)Args[2].Length);
                    paramsArray5[2] = lenC2;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(41).call(0, paramsArray5);
                // Same layout as subcode 6, sent to procedure index 42.
                case 7:
                    if (Args.Length != 3)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray6 = new object[3];
                    paramsArray6[0] = Args[1];
                    paramsArray6[1] = Args[2];
                    Reference lenC3 = new Reference(4);
                    lenC3.Put4Comp5((uint)Args[2].Length);
                    paramsArray6[2] = lenC3;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(42).call(0, paramsArray6);
                // Six arguments: Args[1], Args[2] with its size, then three numeric values copied
                // from Args[3] to Args[5] into slots 3 to 5.
                case 8:
                    if (Args.Length != 6)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray7 = new object[6];
                    paramsArray7[0] = Args[1];
                    paramsArray7[1] = Args[2];
                    Reference lenC4 = new Reference(4);
                    lenC4.Put4Comp5((uint)Args[2].Length);
                    paramsArray7[2] = lenC4;
                    Reference lenB = new Reference(4);
                    lenB.Put4Comp5(Args[3].UInt32);
                    paramsArray7[3] = lenB;
                    Reference fType = new Reference(4);
                    fType.Put4Comp5(Args[4].UInt32);
                    paramsArray7[4] = fType;
                    Reference rLen = new Reference(4);
                    rLen.Put4Comp5(Args[5].UInt32);
                    paramsArray7[5] = rLen;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(43).call(0, paramsArray7);
                // Four arguments: Args[1], Args[2] with its size, and Args[3]'s numeric value in
                // slot 3.
                case 9:
                    if (Args.Length != 4)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray8 = new object[4];
                    paramsArray8[0] = Args[1];
                    paramsArray8[1] = Args[2];
                    Reference lenC5 = new Reference(4);
                    lenC5.Put4Comp5((uint)Args[2].Length);
                    paramsArray8[2] = lenC5;
                    Reference rLen1 = new Reference(4);
                    rLen1.Put4Comp5(Args[3].UInt32);
                    paramsArray8[3] = rLen1;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(44).call(0, paramsArray8);
                // Same layout as subcode 9, sent to procedure index 45.
                case 10:
                    if (Args.Length != 4)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray9 = new object[4];
                    paramsArray9[0] = Args[1];
                    paramsArray9[1] = Args[2];
                    Reference lenC6 = new Reference(4);
                    lenC6.Put4Comp5((uint)Args[2].Length);
                    paramsArray9[2] = lenC6;
                    Reference rLen2 = new Reference(4);
                    rLen2.Put4Comp5(Args[3].UInt32);
                    paramsArray9[3] = rLen2;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(45).call(0, paramsArray9);
                // Same layout as subcode 6, sent to procedure index 46.
                case 11:
                    if (Args.Length != 3)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray10 = new object[3];
                    paramsArray10[0] = Args[1];
                    paramsArray10[1] = Args[2];
                    Reference lenC7 = new Reference(4);
                    lenC7.Put4Comp5((uint)Args[2].Length);
                    paramsArray10[2] = lenC7;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(46).call(0, paramsArray10);
                // Two arguments; Args[1] is sent alone, with no length entry.
                case 12:
                    if (Args.Length != 2)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray11 = new object[1];
                    paramsArray11[0] = Args[1];
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(47).call(0, paramsArray11);
                // Two arguments; Args[1] with its declared size.
                case 13:
                    if (Args.Length != 2)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray12 = new object[2];
                    paramsArray12[0] = Args[1];
                    Reference lenC8 = new Reference(4);  
                    lenC8.Put4Comp5((uint)Args[1].Length);
                    paramsArray12[1] = lenC8;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(48).call(0, paramsArray12);
                // Two arguments; Args[1]'s unsigned value is copied into a fresh holder that is
                // the only slot.
                case 14:
                    if (Args.Length != 2)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray13 = new object[1];
                    Reference svgFType = new Reference(4);
                    svgFType.Put4Comp5(Args[1].UInt32);
                    paramsArray13[0] = svgFType;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(49).call(0, paramsArray13);
                // Three arguments, each text field followed by its declared size.
                case 15:
                    if (Args.Length != 3)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray14 = new object[4];
                    paramsArray14[0] = Args[1];   //xml source
                    Reference xmlLen = new Reference(4);
                    xmlLen.Put4Comp5((uint)Args[1].Length);
                    paramsArray14[1] = xmlLen;
                    paramsArray14[2] = Args[2];   //sql statement
                    Reference stmtLen = new Reference(4);
                    stmtLen.Put4Comp5((uint)Args[2].Length);
                    paramsArray14[3] = stmtLen;
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(50).call(0, paramsArray14);
                // Subcodes 16 to 19 and 21 take only the subcode and pass an empty array.
                case 16:
                    if (Args.Length != 1)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray15= new object[0];
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(51).call(0, paramsArray15);
                // Same shape as subcode 16, sent to procedure index 52.
                case 17:
                    if (Args.Length != 1)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray16 = new object[0];
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(52).call(0, paramsArray16);
                // Same shape, sent to procedure index 53.
                case 18:
                    if (Args.Length != 1)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray17 = new object[0];
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(53).call(0, paramsArray17);
                // Same shape, sent to procedure index 54.
                case 19:
                    if (Args.Length != 1)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray18 = new object[0];
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(54).call(0, paramsArray18);
                // Subcode 21 goes to procedure index 55, directly after 19's index 54.
                case 21:
                    if (Args.Length != 1)
                        throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Wrong number of parameters"));
                    object[] paramsArray19 = new object[0];
                    return (long)QuabeVex.COBOL.Runtime.Common.ARUtils.GetSLRFunction(55).call(0, paramsArray19);
                // Covers 0, 20 and every value above 21.
                default:
                    throw new COBOLRuntimeException(runUnit, 181, new ArgumentException("I$IO: Invalid argument"));
                 }

        }

    }

}
