/*
 * Builds the test case list for one fixture from the MFU-TEST-RESULTS external block, a
 * fixed-layout byte area holding up to 1024 test rows spaced 77336 bytes apart.
 * list_of_imfutestcase_1 walks the rows from 1 up to the count stored at offset 8466. For each row
 * it reads text fields, each paired with a 4-byte length stored right after its text, plus 32- and
 * 64-bit unsigned numbers, and passes them with the given fixture to an MFUTestCase constructor.
 * The private _MF_IS_*_TEST helpers each test one flag field of a row, by comparing it with a
 * slice of the shared literal pool or with fixed byte values, and from them the loop picks the
 * language, style, test type and terminate-on-failure flag. _MF_SUBSCRIPT and the range checks in
 * every helper turn a zero-based row index into a byte offset and throw
 * COBOLSubscriptOverflowException outside 0..1023.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using QuabeVex.COBOL.Program;

    [QuabeVex.COBOL.Info.SettingsAttribute(49155, 7172, 0)]
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.CallableAttribute()]
    public class quadaro_nm_addtc : QuabeVex.COBOL.Program.IObjectControl
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private QuabeVex.COBOL.Program.ObjectControl _MF_control;

        /// <summary>
        /// Filled once by the static constructor and only read afterwards; each flag helper
        /// compares against a different offset and length in it, so editing the string shifts every
        /// comparison.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static readonly System.Byte[] _MF_LITBLOCK;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL
        {
            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            get
            {
                return _MF_control;
            }

            [System.Runtime.CompilerServices.SpecialNameAttribute()]
            set
            {
                _MF_control = value;
            }

        }

        /// <summary>
        /// Returns a new list on each call, holding one MFUTestCase per row that is not flagged as
        /// skipped; every entry is tied to iface_imfutestfixture_1. Any subscript exception
        /// propagates, and then no list is returned.
        /// </summary>
        [QuabeVex.COBOL.Info.CallableAttribute()]
        public System.Collections.Generic.List<QuabeVex.COBOL.QUADARO.Ide.IMFUTestCase> list_of_imfutestcase_1(QuabeVex.COBOL.QUADARO.Ide.IMFUTestFixture iface_imfutestfixture_1)
        {
            System.Byte[] quadaro_test_results_1;
            System.Int32 int_1;
            System.Collections.Generic.List<QuabeVex.COBOL.QUADARO.Ide.IMFUTestCase> ret_val_1;
            QuabeVex.COBOL.Program.RunUnitThread protect = default;
            System.Byte[] buffer;
            try
            {
                protect = QuabeVex.COBOL.Program.Control.ProgramEnter(this);
                // Takes the RunUnitThread that ProgramEnter returned, so it must follow that call;
                // the 128-byte buffer receives the method name text of each row in turn.
                buffer = QuabeVex.COBOL.Program.Control.AllocateLocalStorage(protect, 128);
                _MF_INITDAT();
                // Uses the same name and number as quadaro_minproc_runner's _MF_INITDAT, so both
                // request the same external item; every field offset below is relative to int_1.
                QuabeVex.COBOL.Program.Reference reference_1 = QuabeVex.COBOL.Program.ExternalData.GetExternalData("MFU-TEST-RESULTS", 79365058, this);
                quadaro_test_results_1 = reference_1.Bytes;
                int_1 = reference_1.Index;
                // int_2 is the 1-based test number, and int_3 holds the current row's method name
                // length.
                System.Int32 int_2 = 0;
                System.Int32 int_3 = 0;
                ret_val_1 = new System.Collections.Generic.List<QuabeVex.COBOL.QUADARO.Ide.IMFUTestCase>();
                int_2 = 1;
                while (true)
                {
                    System.Int32 test_num_1 = int_2;
                    // The count is re-read from the shared block on every pass instead of being
                    // cached before the loop.
                    System.UInt32 num_test_cases_1 = QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 8466, 4);
                    // A stored count of 2^31 or more becomes negative here, so the bound check is
                    // skipped; then, as with any count above 1024, the loop ends only when the
                    // subscript check throws at test 1025. A count of 0 breaks on the first pass
                    // and returns an empty list.
                    if ((int)num_test_cases_1 < 0)
                    {
                    }
                    else
                    {
                        if (test_num_1 > (int)num_test_cases_1)
                        {
                            break;
                        }
                    }

                    // Converts the 1-based test number into the byte offset of its row, e.g. test
                    // 3 gives (3 - 1) * 77336 = 154672.
                    System.Int32 row_1 = _MF_SUBSCRIPT(int_2 - 1, 1024, 77336);
                    int_3 = (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 8669 + row_1, 4);
                    // Copies the 80-byte method name field into the local buffer; its length, read
                    // just above from the 4-byte field right after the text (8589 + 80 = 8669), is
                    // applied when the string is made below.
                    QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(quadaro_test_results_1, int_1 + 8589 + row_1, buffer, 0, 80, 128);
                    // Rows whose byte at 8576 is 121 are skipped, but int_2 still advances, so the
                    // test numbers passed on keep their row positions and may have gaps.
                    if (!_MF_IS_NONE_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                    {
                        System.String func_method_name_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(buffer, 0, int_3, this);
                        // Each text field is followed by its 4-byte length, e.g. 128 bytes of text
                        // at 9694 and its length at 9822.
                        System.String func_prog_entry_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 9694 + row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 9822 + row_1, 4), this);
                        System.String func_exec_id_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 9826 + row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 9954 + row_1, 4), this);
                        System.String func_initial_prog_entry_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 9958 + row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 10982 + row_1, 4), this);
                        System.String func_initial_exec_id_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 10994 + row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 12018 + row_1, 4), this);
                        // Read as unsigned 32-bit and widened to Int64, so the value is never
                        // negative.
                        System.Int64 func_elapsed_seconds_1 = QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 12162 + row_1, 4);
                        // The language checks run in a fixed order and each later match overwrites
                        // the earlier one: a row that passes both the JCL and JCL_COBOL checks
                        // ends as JCL_COBOL. CBL stays only when none match.
                        QuabeVex.COBOL.QUADARO.Ide.TestLang func_test_lang_1 = QuabeVex.COBOL.QUADARO.Ide.TestLang.CBL;
                        if (_MF_IS_PLI_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_lang_1 = QuabeVex.COBOL.QUADARO.Ide.TestLang.PLI;
                        }

                        if (_MF_IS_JCL_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_lang_1 = QuabeVex.COBOL.QUADARO.Ide.TestLang.JCL;
                        }

                        if (_MF_IS_JCL_COBOL_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_lang_1 = QuabeVex.COBOL.QUADARO.Ide.TestLang.JCL_COBOL;
                        }

                        // Style is chosen the same way: native, then managed program, then managed
                        // class. The not-specified check runs last and can reset any earlier
                        // match.
                        QuabeVex.COBOL.QUADARO.Ide.MFUTestCaseStyle func_test_case_style_1 = QuabeVex.COBOL.QUADARO.Ide.MFUTestCaseStyle.NotSpecified;
                        System.Boolean func_test_terminate_on_failure_1 = false;
                        if (_MF_IS_TERM_ON_FAIL_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_terminate_on_failure_1 = true;
                        }
                        else
                        {
                            func_test_terminate_on_failure_1 = false;
                        }

                        if (_MF_IS_NATIVE_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_case_style_1 = QuabeVex.COBOL.QUADARO.Ide.MFUTestCaseStyle.NativeProgram;
                        }

                        if (_MF_IS_MPROG_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_case_style_1 = QuabeVex.COBOL.QUADARO.Ide.MFUTestCaseStyle.ManagedProgram;
                        }

                        if (_MF_IS_MCLASS_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_case_style_1 = QuabeVex.COBOL.QUADARO.Ide.MFUTestCaseStyle.ManagedClass;
                        }

                        if (_MF_IS_NOT_SPEC_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_case_style_1 = QuabeVex.COBOL.QUADARO.Ide.MFUTestCaseStyle.NotSpecified;
                        }

                        // Despite the name, this is the signed length of the 255-byte text at
                        // 8837; the next two pairs use the same 255-byte-text-plus-length shape.
                        System.Int32 test_type_1 = QuabeVex.COBOL.Program.Comp5.Load32bitS(quadaro_test_results_1, int_1 + 9092 + row_1, 4);
                        System.String func_prog_to_test_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 8837 + row_1, test_type_1, this);
                        System.Int32 size_test_1 = QuabeVex.COBOL.Program.Comp5.Load32bitS(quadaro_test_results_1, int_1 + 9351 + row_1, 4);
                        System.String func_copy_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 9096 + row_1, size_test_1, this);
                        System.Int32 size_test_1_1 = QuabeVex.COBOL.Program.Comp5.Load32bitS(quadaro_test_results_1, int_1 + 9610 + row_1, 4);
                        System.String func_id_copy_1 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 9355 + row_1, size_test_1_1, this);
                        QuabeVex.COBOL.QUADARO.Ide.TestType func_test_type_1 = QuabeVex.COBOL.QUADARO.Ide.TestType.DefaultType;
                        System.String func_method_name_2 = "";
                        System.UInt32 data_types_1;
                        // Only managed-class rows read func_method_name_2; for all others it stays
                        // "".
                        if (_MF_IS_MCLASS_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            data_types_1 = QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 8757 + row_1, 4);
                            // data_types_1 is a 1-based index into a second table of 128 entries
                            // spaced 1284 bytes apart, starting at 79200634. For example, entry 3
                            // is at offset 2 * 1284 = 2568, while 0 or any value above 128 throws.
                            System.Int32 data_type_row_1 = _MF_SUBSCRIPT((int)data_types_1 - 1, 128, 1284);
                            func_method_name_2 = QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 79200634 + data_type_row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 79200714 + data_type_row_1, 4), this);
                        }

                        // Only the DataDriven check changes the test type; otherwise it stays
                        // DefaultType.
                        if (_MF_IS_DD_TEST(quadaro_test_results_1, int_1, int_2 - 1))
                        {
                            func_test_type_1 = QuabeVex.COBOL.QUADARO.Ide.TestType.DataDriven;
                        }

                        // The constructor arguments are positional, so their order must match
                        // MFUTestCase. The inline reads are 64-bit values at 10986 and 12022, a
                        // 32-bit value at 85210, and text at 12030 and 8673, each with its 4-byte
                        // length after the text.
                        ret_val_1.Add((QuabeVex.COBOL.QUADARO.Ide.IMFUTestCase)new QuabeVex.COBOL.QUADARO.Ide.MFUTestCase(iface_imfutestfixture_1, (System.UInt64)test_num_1, func_test_terminate_on_failure_1, func_test_case_style_1, func_method_name_1, func_prog_entry_1, func_elapsed_seconds_1, func_exec_id_1, func_initial_prog_entry_1, QuabeVex.COBOL.Program.Comp5.Load64bitU(quadaro_test_results_1, int_1 + 10986 + row_1, 8), func_prog_to_test_1, func_copy_1, func_id_copy_1, QuabeVex.COBOL.Program.Comp5.Load64bitU(quadaro_test_results_1, int_1 + 12022 + row_1, 8), func_initial_exec_id_1, QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 85210 + row_1, 4), QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 12030 + row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 12158 + row_1, 4), this), func_test_lang_1, func_test_type_1, func_method_name_2, QuabeVex.COBOL.Program.Helper.MoveAlphaToString(quadaro_test_results_1, int_1 + 8673 + row_1, (int)QuabeVex.COBOL.Program.Comp5.Load32bitU(quadaro_test_results_1, int_1 + 8753 + row_1, 4), this)));
                    }

                    int_2++;
                }
            }
            finally
            {
                // Runs even when a subscript check throws, so ProgramExit always pairs with
                // ProgramEnter.
                QuabeVex.COBOL.Program.Control.ProgramExit(protect);
            }

            return ret_val_1;
        }

        /// <summary>
        /// Turns a zero-based subscript into a byte offset, e.g. (2, 1024, 77336) gives 154672. It
        /// throws for negative values or any value of _MF_MAX or more.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private static System.Int32 _MF_SUBSCRIPT(System.Int32 _MF_SUB_1, System.Int32 _MF_MAX, System.Int32 _MF_SIZE)
        {
            if ((_MF_SUB_1 >= _MF_MAX)
                        || (_MF_SUB_1 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return _MF_SUB_1 * _MF_SIZE;
        }

        /// <summary>
        /// Tests two bytes at row offset 8566 against pool offset 0. The style helpers read
        /// overlapping pool slices, at offsets 0, 1, 2 and 4.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_NATIVE_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8566;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 0, 2, 1) == 0;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_MPROG_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8566;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 1, 2, 1) == 0;
        }

        /// <summary>
        /// Reads the same 8566 field as the other style helpers, but against pool offset 2 and with
        /// one argument fewer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_MCLASS_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8566;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 2, 2) == 0;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_NOT_SPEC_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8566;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 4, 2, 1) == 0;
        }

        /// <summary>
        /// The kind helpers test the 3-byte field at 8568 against pool offsets 5, 7, 8 and 10, each
        /// with its own final argument.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_DD_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8568;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 5, 3, 2) == 0;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_JCL_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8568;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 7, 3, 1) == 0;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_JCL_COBOL_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8568;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 8, 3, 2) == 0;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_PLI_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8568;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(buffer_1, int_1 + (int_2 * 77336), _MF_LITBLOCK, 10, 3, 1) == 0;
        }

        /// <summary>
        /// A plain one-byte test: the row is flagged when its byte at 8576 equals 121.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_NONE_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 8576;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            return buffer_1[int_1 + (int_2 * 77336)] == (System.Byte)121;
        }

        /// <summary>
        /// Accepts either of two byte values at row offset 12166, 121 or 89, and any other byte
        /// means false.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private System.Boolean _MF_IS_TERM_ON_FAIL_TEST(System.Byte[] _MF_ADDR, System.Int32 _MF_ADDO, System.Int32 _MF_SUB_1)
        {
            System.Byte[] buffer_1 = _MF_ADDR;
            System.Int32 int_1 = _MF_ADDO + 12166;
            System.Int32 int_2 = _MF_SUB_1;
            if ((int_2 >= 1024)
                        || (int_2 < 0))
            {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }

            // int_2 is reused to hold the absolute byte index of the flag.
            int_2 = int_1 + (int_2 * 77336);
            System.Byte[] buffer_2 = buffer_1;
            System.Boolean ifelse_1 = buffer_2[int_2] == (System.Byte)121;
            if (!ifelse_1)
            {
                ifelse_1 = buffer_2[int_2] == (System.Byte)089;
            }

            return ifelse_1;
        }

        // Initialize data
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        private void _MF_INITDAT()
        {
        }

        // Canml
        public void _MF_CANCEL()
        {
        }

        // Program entry/constructor
        public quadaro_nm_addtc()
        {
        }

        /// <summary>
        /// The literal pool: the style codes at 8566 (native "NP", managed program "PM", managed
        /// class "MC", not specified "ND") and the kind codes at 8568 that quadaro_ini_conf_reader
        /// writes (data driven "DD", JCL "J", JCL with COBOL "JC", PL/I "P").
        /// </summary>
        static quadaro_nm_addtc()
        {
            // The pool is filled before Control.Init, so it is set before any instance method can
            // read it.
            _MF_LITBLOCK = System.Text.Encoding.ASCII.GetBytes("NPMCNDDJJCP");
            QuabeVex.COBOL.Program.Control.Init(typeof(quadaro_nm_addtc).TypeHandle);
        }

    }
}
