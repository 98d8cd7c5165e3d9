/*
 * Builds two XML outputs in one shared 63488-byte area of the working-storage block and runs the
 * results sequence that surrounds them. _MF_PERFORM_1261562_11 stores a status text chosen from
 * two 64-bit counters in the caller's data. It then runs _38, which writes the status and an
 * optional second field, and later _39, which writes sixteen 32-bit counters as 11-byte edited
 * numbers. Both generators use the xmlchk helper cached in _MF_CIPTR_6: they reset it, make an
 * opening call with only a name, stop writing after the first call that leaves anb non-zero, and
 * copy the final count into amz. Each generator starts by filling the area with spaces, so _39
 * overwrites what _38 wrote and the order of calls in _11 matters.
 */
using QuabeVex.COBOL;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    public partial class quadaro_trx_results : QuabeVex.COBOL.Program.IObjectControl
    {
        /// <summary>
        /// Writes the sixteen-counter XML into the shared output area. The sequence is one opening
        /// call, sixteen value elements and one closing call. Each call is nested inside the
        /// success test on anb from the call before it, so the first failure ends the sequence and
        /// no closing call is made. The counters are read from the working-storage block, not from
        /// _MF_LCDATA, which this method never reads.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_39(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // _MF_BasedArea refers to the same array as _MF_WSBLOCK rather than a copy, so the
            // clear below and every XML write change working storage directly.
            byte[] _MF_BasedArea = this._MF_WSBLOCK;
            // amz is cleared here and is overwritten from xmlCount at the end of every path that
            // returns normally.
            amz = 0;
            // Fills bytes 132080 through 195567 (132080 + 63488 - 1) with spaces. Output shorter
            // than the area is therefore followed by spaces rather than by leftovers of an earlier
            // document, including the one _38 wrote.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_BasedArea, 132080, (byte)32 /* X'20' */, 63488);
            QuabeVex.COBOL.Program.IObjectControl resetChecker;
            // The helper is loaded only on first use and cached in _MF_CIPTR_6. Later tests find
            // it non-null, so the reset and every generate call in both methods go to the same
            // instance.
            if (_MF_CIPTR_6 is null)
                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
            // In both methods the reset is made with four null references before the first
            // generate call, so it has to stay first when elements are added.
            resetChecker = _MF_CIPTR_6;
            ((QuabeVex.COBOL.Xmlgen.xmlchk)resetChecker).MFCHK_XMLRESET(QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull());
            // 8 is the code sent with the opening call. The value elements send 73, except the
            // last one, and the closing call sends 264. These codes are passed to the helper
            // unchanged.
            int _MF_PERFORM_ARG_0 = 8;
            // rootChecker, resetChecker and every numbered checker local hold the same cached
            // instance; the separate locals do not create separate helpers.
            QuabeVex.COBOL.Program.IObjectControl rootChecker;
            if (_MF_CIPTR_6 is null)
                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
            rootChecker = _MF_CIPTR_6;
            // xmlCount starts at zero and is passed by reference to every generate call. Whatever
            // the helper leaves in it after the last call that ran is what amz receives.
            int xmlCount = default;
            ((QuabeVex.COBOL.Xmlgen.xmlchk)rootChecker).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 81, 8), QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_ARG_0, ref anb);
            // Every later step sits inside this test. A non-zero anb after any call skips all
            // remaining elements, including the closing call.
            if (anb == 0)
            {
                // Each element gets a fresh 11-byte buffer, so a value can never pick up
                // characters left from the previous one.
                byte[] _MF_LCNEW_41596 = new byte[11];
                // Reads the first counter, a 4-byte signed binary at offset 259776, and widens it
                // to long for the 64-bit edit routine without losing any value. It then formats it
                // into the 11-byte buffer using the edit literals at 89 (2 bytes) and 91 in the
                // literal block.
                QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259776, 4), _MF_LCNEW_41596, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                // 73 is the code that every value element sends except the last one, which sends
                // 65.
                int _MF_PERFORM_TMP_ARG_0 = 73;
                QuabeVex.COBOL.Program.IObjectControl checker0;
                if (_MF_CIPTR_6 is null)
                    _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                checker0 = _MF_CIPTR_6;
                ((QuabeVex.COBOL.Xmlgen.xmlchk)checker0).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 94, 5), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41596, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_0, ref anb);
                // The counters are 4 bytes apart: counter k (counting from 0) sits at 259776 + 4k.
                // This second counter is at 259780, and the sixteenth is at 259836, ending at byte
                // 259839.
                if (anb == 0)
                {
                    byte[] _MF_LCNEW_41597 = new byte[11];
                    // The element names lie back to back in the literal block, each starting where
                    // the previous one ends: 94 + 5 = 99 for this call and 99 + 5 = 104 for the
                    // next. Inserting or lengthening a name shifts every later offset.
                    QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259780, 4), _MF_LCNEW_41597, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                    int _MF_PERFORM_TMP_ARG_1 = 73;
                    QuabeVex.COBOL.Program.IObjectControl checker1;
                    if (_MF_CIPTR_6 is null)
                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                    checker1 = _MF_CIPTR_6;
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker1).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 99, 5), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41597, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_1, ref anb);
                    if (anb == 0)
                    {
                        byte[] _MF_LCNEW_41598 = new byte[11];
                        QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259784, 4), _MF_LCNEW_41598, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                        int _MF_PERFORM_TMP_ARG_2 = 73;
                        QuabeVex.COBOL.Program.IObjectControl checker2;
                        if (_MF_CIPTR_6 is null)
                            _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                        checker2 = _MF_CIPTR_6;
                        ((QuabeVex.COBOL.Xmlgen.xmlchk)checker2).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 104, 6), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41598, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_2, ref anb);
                        if (anb == 0)
                        {
                            byte[] _MF_LCNEW_41599 = new byte[11];
                            // Worked example for k = 3: the counter is at 259776 + 12 = 259788,
                            // and its name is the 7 bytes at 110, so the next name starts at 117.
                            QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259788, 4), _MF_LCNEW_41599, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                            int _MF_PERFORM_TMP_ARG_3 = 73;
                            QuabeVex.COBOL.Program.IObjectControl checker3;
                            if (_MF_CIPTR_6 is null)
                                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                            checker3 = _MF_CIPTR_6;
                            ((QuabeVex.COBOL.Xmlgen.xmlchk)checker3).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 110, 7), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41599, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_3, ref anb);
                            if (anb == 0)
                            {
                                byte[] _MF_LCNEW_41600 = new byte[11];
                                QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259792, 4), _MF_LCNEW_41600, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                int _MF_PERFORM_TMP_ARG_4 = 73;
                                QuabeVex.COBOL.Program.IObjectControl checker4;
                                if (_MF_CIPTR_6 is null)
                                    _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                checker4 = _MF_CIPTR_6;
                                ((QuabeVex.COBOL.Xmlgen.xmlchk)checker4).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 117, 7), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41600, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_4, ref anb);
                                if (anb == 0)
                                {
                                    byte[] _MF_LCNEW_41601 = new byte[11];
                                    QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259796, 4), _MF_LCNEW_41601, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                    int _MF_PERFORM_TMP_ARG_5 = 73;
                                    QuabeVex.COBOL.Program.IObjectControl checker5;
                                    if (_MF_CIPTR_6 is null)
                                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                    checker5 = _MF_CIPTR_6;
                                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker5).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 124, 12), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41601, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_5, ref anb);
                                    if (anb == 0)
                                    {
                                        byte[] _MF_LCNEW_41602 = new byte[11];
                                        // The seventh counter is at 259776 + 24 = 259800. Its name
                                        // is the longest in the sequence, 19 bytes at 136, so the
                                        // next name starts at 155.
                                        QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259800, 4), _MF_LCNEW_41602, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                        int _MF_PERFORM_TMP_ARG_6 = 73;
                                        QuabeVex.COBOL.Program.IObjectControl checker6;
                                        if (_MF_CIPTR_6 is null)
                                            _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                        checker6 = _MF_CIPTR_6;
                                        ((QuabeVex.COBOL.Xmlgen.xmlchk)checker6).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 136, 19), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41602, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_6, ref anb);
                                        if (anb == 0)
                                        {
                                            byte[] _MF_LCNEW_41603 = new byte[11];
                                            QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259804, 4), _MF_LCNEW_41603, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                            int _MF_PERFORM_TMP_ARG_7 = 73;
                                            QuabeVex.COBOL.Program.IObjectControl checker7;
                                            if (_MF_CIPTR_6 is null)
                                                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                            checker7 = _MF_CIPTR_6;
                                            ((QuabeVex.COBOL.Xmlgen.xmlchk)checker7).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 155, 11), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41603, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_7, ref anb);
                                            if (anb == 0)
                                            {
                                                byte[] _MF_LCNEW_41604 = new byte[11];
                                                QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259808, 4), _MF_LCNEW_41604, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                int _MF_PERFORM_TMP_ARG_8 = 73;
                                                QuabeVex.COBOL.Program.IObjectControl checker8;
                                                if (_MF_CIPTR_6 is null)
                                                    _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                checker8 = _MF_CIPTR_6;
                                                ((QuabeVex.COBOL.Xmlgen.xmlchk)checker8).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 166, 11), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41604, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_8, ref anb);
                                                if (anb == 0)
                                                {
                                                    byte[] _MF_LCNEW_41605 = new byte[11];
                                                    // The tenth counter is at 259776 + 36 = 259812, and
                                                    // its name is the 8 bytes at 177.
                                                    QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259812, 4), _MF_LCNEW_41605, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                    int _MF_PERFORM_TMP_ARG_9 = 73;
                                                    QuabeVex.COBOL.Program.IObjectControl checker9;
                                                    if (_MF_CIPTR_6 is null)
                                                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                    checker9 = _MF_CIPTR_6;
                                                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker9).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 177, 8), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41605, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_9, ref anb);
                                                    if (anb == 0)
                                                    {
                                                        byte[] _MF_LCNEW_41606 = new byte[11];
                                                        QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259816, 4), _MF_LCNEW_41606, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                        int _MF_PERFORM_TMP_ARG_10 = 73;
                                                        QuabeVex.COBOL.Program.IObjectControl checker10;
                                                        if (_MF_CIPTR_6 is null)
                                                            _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                        checker10 = _MF_CIPTR_6;
                                                        ((QuabeVex.COBOL.Xmlgen.xmlchk)checker10).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 185, 12), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41606, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_10, ref anb);
                                                        if (anb == 0)
                                                        {
                                                            byte[] _MF_LCNEW_41607 = new byte[11];
                                                            QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259820, 4), _MF_LCNEW_41607, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                            int _MF_PERFORM_TMP_ARG_11 = 73;
                                                            QuabeVex.COBOL.Program.IObjectControl checker11;
                                                            if (_MF_CIPTR_6 is null)
                                                                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                            checker11 = _MF_CIPTR_6;
                                                            ((QuabeVex.COBOL.Xmlgen.xmlchk)checker11).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 197, 7), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41607, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_11, ref anb);
                                                            if (anb == 0)
                                                            {
                                                                byte[] _MF_LCNEW_41608 = new byte[11];
                                                                // The thirteenth counter is at 259776 + 48 = 259824,
                                                                // and its name is the 6 bytes at 204.
                                                                QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259824, 4), _MF_LCNEW_41608, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                                int _MF_PERFORM_TMP_ARG_12 = 73;
                                                                QuabeVex.COBOL.Program.IObjectControl checker12;
                                                                if (_MF_CIPTR_6 is null)
                                                                    _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                                checker12 = _MF_CIPTR_6;
                                                                ((QuabeVex.COBOL.Xmlgen.xmlchk)checker12).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 204, 6), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41608, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_12, ref anb);
                                                                if (anb == 0)
                                                                {
                                                                    byte[] _MF_LCNEW_41609 = new byte[11];
                                                                    QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259828, 4), _MF_LCNEW_41609, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                                    int _MF_PERFORM_TMP_ARG_13 = 73;
                                                                    QuabeVex.COBOL.Program.IObjectControl checker13;
                                                                    if (_MF_CIPTR_6 is null)
                                                                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                                    checker13 = _MF_CIPTR_6;
                                                                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker13).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 210, 9), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41609, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_13, ref anb);
                                                                    if (anb == 0)
                                                                    {
                                                                        byte[] _MF_LCNEW_41610 = new byte[11];
                                                                        // The fifteenth counter is at 259776 + 56 = 259832,
                                                                        // and its name is the 10 bytes at 219.
                                                                        QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259832, 4), _MF_LCNEW_41610, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                                        int _MF_PERFORM_TMP_ARG_14 = 73;
                                                                        QuabeVex.COBOL.Program.IObjectControl checker14;
                                                                        if (_MF_CIPTR_6 is null)
                                                                            _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                                        checker14 = _MF_CIPTR_6;
                                                                        ((QuabeVex.COBOL.Xmlgen.xmlchk)checker14).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 219, 10), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41610, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_14, ref anb);
                                                                        if (anb == 0)
                                                                        {
                                                                            byte[] _MF_LCNEW_41611 = new byte[11];
                                                                            // The sixteenth and last counter is at 259836. It is
                                                                            // formatted the same way as all the others.
                                                                            QuabeVex.COBOL.Program.Edited.@Store64bitNumericEdited((long)QuabeVex.COBOL.Program.Comp5.Load32bitS(_MF_BasedArea, 259836, 4), _MF_LCNEW_41611, 0, 11, _MF_LITBLOCK, 89, 2, _MF_LITBLOCK, 91);
                                                                            // This is the only value element that sends 65
                                                                            // instead of 73. Moving, adding or removing elements
                                                                            // means deciding again which call carries this code.
                                                                            int _MF_PERFORM_TMP_ARG_15 = 65;
                                                                            QuabeVex.COBOL.Program.IObjectControl checker15;
                                                                            if (_MF_CIPTR_6 is null)
                                                                                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                                            checker15 = _MF_CIPTR_6;
                                                                            ((QuabeVex.COBOL.Xmlgen.xmlchk)checker15).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 229, 7), new QuabeVex.COBOL.Program.Reference(_MF_LCNEW_41611, 0, 11), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_15, ref anb);
                                                                            // The closing call is reached only when all
                                                                            // seventeen earlier calls left anb at zero.
                                                                            if (anb == 0)
                                                                            {
                                                                                // The closing call sends 264 with a null value
                                                                                // reference and the 9-byte name at 236. _38 ends its
                                                                                // sequence with the same code and the same null
                                                                                // value.
                                                                                int _MF_PERFORM_TMP_ARG_16 = 264;
                                                                                QuabeVex.COBOL.Program.IObjectControl checker16;
                                                                                if (_MF_CIPTR_6 is null)
                                                                                    _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                                                                                checker16 = _MF_CIPTR_6;
                                                                                ((QuabeVex.COBOL.Xmlgen.xmlchk)checker16).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 236, 9), QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_16, ref anb);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs whether the sequence succeeded or stopped early. amz reports the count from
            // however many calls ran, and anb stays as the last call set it.
            amz = xmlCount;
        }
        /// <summary>
        /// Writes the status XML into the same output area that _39 uses. After the same clear,
        /// reset and opening call, it adds up to two optional elements taken directly from 80-byte
        /// fields, then a closing call. It uses a generateFailed flag rather than nesting to stop
        /// after a failure.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_38(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // Declared before the reset, unlike in _39, but it still starts at zero, so both
            // methods count from zero.
            int xmlCount = default;
            byte[] _MF_BasedArea = this._MF_WSBLOCK;
            amz = 0;
            // The same 63488-byte clear as in _39. It erases whatever _39 left from an earlier
            // run, and _39 in turn erases this output when it runs.
            QuabeVex.COBOL.Program.Alphanumeric.InitBlock(_MF_BasedArea, 132080, (byte)32 /* X'20' */, 63488);
            QuabeVex.COBOL.Program.IObjectControl resetChecker;
            if (_MF_CIPTR_6 is null)
                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
            resetChecker = _MF_CIPTR_6;
            ((QuabeVex.COBOL.Xmlgen.xmlchk)resetChecker).MFCHK_XMLRESET(QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull(), QuabeVex.COBOL.Program.Reference.getNull());
            // The opening code is 8, as in _39; the call below pairs it with the 13-byte name at
            // 245.
            int _MF_PERFORM_ARG_0 = 8;
            QuabeVex.COBOL.Program.IObjectControl rootChecker;
            if (_MF_CIPTR_6 is null)
                _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
            rootChecker = _MF_CIPTR_6;
            ((QuabeVex.COBOL.Xmlgen.xmlchk)rootChecker).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 245, 13), QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_ARG_0, ref anb);
            // If the opening call fails, nothing else is written, generateFailed is never set, and
            // amz still receives xmlCount.
            if (anb == 0)
            {
                // generateFailed records only a failed optional element. A skipped element leaves
                // it false, so skipping the first field never blocks the second field or the
                // closing call.
                bool generateFailed = false;
                // Compares the 80-byte field at 259616 with repeats of the 1-byte literal at 258.
                // A non-zero result means at least one byte differs, so the element is written
                // only when the field is not made up entirely of that byte.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BasedArea, 259616, 1, 80) != 0)
                {
                    // 72 is the code for this first optional element, not the 73 that _39 uses for
                    // its counters.
                    int _MF_PERFORM_TMP_ARG_0 = 72;
                    QuabeVex.COBOL.Program.IObjectControl checker0;
                    if (_MF_CIPTR_6 is null)
                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                    checker0 = _MF_CIPTR_6;
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker0).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 259, 7), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 259616, 80), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_0, ref anb);
                    // anb is captured right after the call because the next test reads
                    // generateFailed and any later call would overwrite anb.
                    generateFailed = anb != 0;
                }
                // The second field at 259696 directly follows the status field (259616 + 80 =
                // 259696) and gets the same test. It is examined only when the first element did
                // not fail.
                if (!generateFailed && QuabeVex.COBOL.Program.Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, _MF_BasedArea, 259696, 1, 80) != 0)
                {
                    // 64 is the code for this second and last optional element, and it is sent
                    // whether or not the first element was written.
                    int _MF_PERFORM_TMP_ARG_1 = 64;
                    QuabeVex.COBOL.Program.IObjectControl checker1;
                    if (_MF_CIPTR_6 is null)
                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                    checker1 = _MF_CIPTR_6;
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker1).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 266, 12), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 259696, 80), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_1, ref anb);
                    // A failure here blocks the closing call below.
                    generateFailed = anb != 0;
                }
                // The closing call runs whenever neither optional element failed, including when
                // both were skipped and only the opening call wrote anything.
                if (!generateFailed)
                {
                    // The closing code 264 goes with the 14-byte name at 278. That name ends at
                    // 292, where the status literals used by _11 begin.
                    int _MF_PERFORM_TMP_ARG_2 = 264;
                    QuabeVex.COBOL.Program.IObjectControl checker2;
                    if (_MF_CIPTR_6 is null)
                        _MF_CIPTR_6 = QuabeVex.COBOL.Program.Control.@Load(typeof(QuabeVex.COBOL.Xmlgen.xmlchk).TypeHandle, this);
                    checker2 = _MF_CIPTR_6;
                    ((QuabeVex.COBOL.Xmlgen.xmlchk)checker2).MFCHK_XMLGENERATE(new QuabeVex.COBOL.Program.Reference(_MF_LITBLOCK, 278, 14), QuabeVex.COBOL.Program.Reference.getNull(), new QuabeVex.COBOL.Program.Reference(_MF_BasedArea, 132080, 63488), ref xmlCount, _MF_PERFORM_TMP_ARG_2, ref anb);
                }
            }
            // As in _39, amz receives the count on every normal return. _11 later calls _39, which
            // zeroes amz again, so any use of this value has to come before that call.
            amz = xmlCount;
        }
        /// <summary>
        /// Runs the results sequence. It sets the status field, builds the status XML, runs _15 and
        /// _13, builds the counter XML, runs _13 again, runs _40 only when aoj returns true for the
        /// caller's data, and ends with _12. _MF_LCDATA is passed by reference to every step, so
        /// each step sees the same cjs and cjt.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1261562_11(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            // The status field at 259616 is written through this alias of working storage and is
            // read back by _38 shortly afterwards.
            byte[] _MF_BasedArea = this._MF_WSBLOCK;
            // Chooses the run status from the failed (8526) and in-error (8534) counts of the
            // results. When both are zero, the 9-byte literal ("Completed") is stored; when either
            // is non-zero, the 6-byte literal ("Failed"). Both moves pad the 80-byte status field
            // with spaces, so the field never holds only the fill character and the status element
            // is always attempted.
            if (QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8526, 8) == 0UL && QuabeVex.COBOL.Program.Comp5.Load64bitU(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 8534, 8) == 0UL)
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 292, _MF_BasedArea, 259616, 9, 80);
            else
                QuabeVex.COBOL.Program.Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 301, _MF_BasedArea, 259616, 6, 80);
            // Has to follow the status move above, because _38 reads the field at 259616 that the
            // move has just filled.
            _MF_PERFORM_1261562_38(ref _MF_LCDATA);
            // This call and the one after it run while the status XML is still in the output area.
            // _39 then fills that area with spaces, so only these two calls are positioned to see
            // the status output.
            _MF_PERFORM_1261562_15(ref _MF_LCDATA);
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            // Refills the output area and resets amz, replacing the status XML with the counter
            // XML.
            _MF_PERFORM_1261562_39(ref _MF_LCDATA);
            // _13 runs once after each generator, each time with amz holding that generator's
            // count.
            _MF_PERFORM_1261562_13(ref _MF_LCDATA);
            // aoj receives the same cjs and cjt pair whose counters chose the status above. Only a
            // true result adds the _40 step.
            if (aoj(_MF_LCDATA.cjs, _MF_LCDATA.cjt))
            {
                _MF_PERFORM_1261562_40(ref _MF_LCDATA);
            }
            // _12 runs last on every path through this method, whether or not _40 ran.
            _MF_PERFORM_1261562_12(ref _MF_LCDATA);
        }
    }
}
