/*
 * Builds small XML documents and summary figures from a record held in locals.cjs at offset
 * locals.cjt. Each generator (_MF_PERFORM_1261562_17 and _14) does four things: it blanks the
 * 63488-byte output area at working-storage offset 132080, resets the xmlchk checker, emits an
 * opening marker, the fields and a closing marker, and leaves the byte count in amz.
 * _MF_PERFORM_1261562_5 fills the field slots from the record, generates the document, then _13
 * copies amz bytes to offset 63496 and _45 passes them on through anz. _15 reads amz and the same
 * buffer, and _3 fills count fields and a running total from the record.
 */
namespace QuabeVex.COBOL.QUADARO.@internal
{
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Xmlgen;

    public partial class quadaro_trx_results
    {
        /// <summary>
        /// Loads the xmlchk instance on first use and caches it in _MF_CIPTR_6, so the resets and
        /// every later generate call reuse one checker.
        /// </summary>
        private xmlchk LoadXmlChecker()
        {
            if (_MF_CIPTR_6 == null)
            {
                _MF_CIPTR_6 = Control.Load(typeof(xmlchk).TypeHandle, this);
            }
            return (xmlchk)(object)_MF_CIPTR_6;
        }

        /// <summary>
        /// Emits a name-only entry with no value; callers pass flags 8 for an opening marker and
        /// 264 for a closing one. Status lands in anb, and generatedLength is passed by reference
        /// and later becomes amz.
        /// </summary>
        private void GenerateXmlMarker(int nameOffset, int nameLength, int flags, ref int generatedLength)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            LoadXmlChecker().MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, nameOffset, nameLength), Reference.getNull(), new Reference(workingStorage, 132080, 63488), ref generatedLength, flags, ref anb);
        }

        private bool GenerateXmlField(int nameOffset, int nameLength, int valueOffset, int valueLength, int flags, ref int generatedLength)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // A value made up wholly of the one-byte literal at 258, repeated over its whole
            // length, is skipped and reported as success, so it leaves no element but does not
            // stop the caller's chain.
            if (Alphanumeric.CompareAllAlphaToAlpha(_MF_LITBLOCK, 258, workingStorage, valueOffset, 1, valueLength) == 0)
            {
                return true;
            }
            LoadXmlChecker().MFCHK_XMLGENERATE(new Reference(_MF_LITBLOCK, nameOffset, nameLength), new Reference(workingStorage, valueOffset, valueLength), new Reference(workingStorage, 132080, 63488), ref generatedLength, flags, ref anb);
            // Reports success only when the generator left anb at 0; the callers' && chain stops
            // at the first false.
            return anb == 0;
        }

        private void _MF_PERFORM_1261562_17(ref _MF_LCTYPE_1 locals)
        {
            int generatedLength = 0;
            amz = 0;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, (byte)32, 63488);
            LoadXmlChecker().MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            GenerateXmlMarker(1355, 5, 8, ref generatedLength);
            // A failed marker or field skips every later step, including the closing marker, yet
            // amz is still set below to the partial length.
            if (anb == 0
                && GenerateXmlField(1360, 8, 259280, 33, 72, ref generatedLength)
                && GenerateXmlField(1368, 7, 259313, 33, 72, ref generatedLength)
                && GenerateXmlField(1375, 5, 259346, 33, 72, ref generatedLength)
                && GenerateXmlField(1380, 6, 259379, 33, 64, ref generatedLength))
            {
                GenerateXmlMarker(1386, 6, 264, ref generatedLength);
            }
            amz = generatedLength;
        }

        /// <summary>
        /// Turns a 9-byte binary field into 20 display digits at local offsets 6720 to 6739. A
        /// 2-byte number is kept to 4 digits, five single bytes are kept to 2 digits each, and a
        /// final 2-byte number fills 6 digits. For example, 12345 becomes 2345 after the modulo,
        /// and a byte of 7 becomes 07.
        /// </summary>
        private void FormatTimestamp(ref _MF_LCTYPE_1 locals, int fieldOffset)
        {
            byte[] record = locals.cjs;
            int start = locals.cjt + fieldOffset;
            Display.Store32bitUU(Comp5.Load32bitU(record, start, 2) % 10000u, locals._MF_LCBLOCK, 6720, 4);
            Display.Store32bitUU(record[start + 2] % 100u, locals._MF_LCBLOCK, 6724, 2);
            Display.Store32bitUU(record[start + 3] % 100u, locals._MF_LCBLOCK, 6726, 2);
            Display.Store32bitUU(record[start + 4] % 100u, locals._MF_LCBLOCK, 6728, 2);
            Display.Store32bitUU(record[start + 5] % 100u, locals._MF_LCBLOCK, 6730, 2);
            Display.Store32bitUU(record[start + 6] % 100u, locals._MF_LCBLOCK, 6732, 2);
            Display.Store32bitUU(Comp5.Load32bitU(record, start + 7, 2), locals._MF_LCBLOCK, 6734, 6);
            // Callers take the 33-byte result from local offset 6744 once this returns.
            _MF_PERFORM_1261562_16(ref locals);
        }

        private void _MF_PERFORM_1261562_5(ref _MF_LCTYPE_1 locals)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // The field at record offset 1498 fills the first and third slots, and the one at 1515
            // fills the fourth; the slot at 259313 is not written here.
            FormatTimestamp(ref locals, 1498);
            System.Buffer.BlockCopy(locals._MF_LCBLOCK, 6744, workingStorage, 259280, 33);
            System.Buffer.BlockCopy(locals._MF_LCBLOCK, 6744, workingStorage, 259346, 33);
            FormatTimestamp(ref locals, 1515);
            System.Buffer.BlockCopy(locals._MF_LCBLOCK, 6744, workingStorage, 259379, 33);
            // _17 must run before _13, because _13 copies the amz bytes that _17 just generated.
            _MF_PERFORM_1261562_17(ref locals);
            _MF_PERFORM_1261562_13(ref locals);
        }

        private void _MF_PERFORM_1261562_45(ref _MF_LCTYPE_1 locals)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            CompX.Store32bitU(1u, workingStorage, 392168 + 62, 2);
            anz(243, ref locals);
            // The area at 63496 is blanked only after anz(243) returns, so it holds the copied
            // document for the whole call.
            Alphanumeric.InitBlock(workingStorage, 63496, (byte)32, 63488);
        }

        private void _MF_PERFORM_1261562_13(ref _MF_LCTYPE_1 locals)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            // Copies only the amz bytes actually generated into the 63488-byte area at 63496.
            Alphanumeric.MoveAlphaToAlpha(workingStorage, 132080, workingStorage, 63496, amz, 63488);
            _MF_PERFORM_1261562_45(ref locals);
        }

        /// <summary>
        /// Finds the first tag in the output buffer. If the buffer ends with that tag's closing
        /// form, it removes the closing form and stores it in a 16-row table.
        /// </summary>
        private void _MF_PERFORM_1261562_15(ref _MF_LCTYPE_1 locals)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            byte[] localBlock = locals._MF_LCBLOCK;
            Alphanumeric.InitBlock(localBlock, 6144, (byte)32, 32);
            Alphanumeric.InitBlock(localBlock, 6176, (byte)32, 32);
            locals.cjw = 0;
            locals.cjx = 0;

            int bufferLength = amz;
            int position = 0;
            int tagLength = 0;
            // Counts bytes up to the first space or '>', and neither of those is counted; with amz
            // 0 the tag is empty. For text starting '<Result>', the scan stops at '>' with
            // tagLength 7.
            while (position < bufferLength)
            {
                byte current = workingStorage[132080 + position];
                position++;
                if (current == ' ' || current == '>')
                {
                    break;
                }
                tagLength++;
            }
            Alphanumeric.MoveAlphaToAlpha(workingStorage, 132080, localBlock, 6144, tagLength, 32);
            locals.cjw = tagLength;

            // Only a tag starting with '<' gets a closing form. It is made of two literal bytes
            // from 1392, the name without its '<' (cut to 30 bytes), and then one literal byte
            // from 1394 if it fits in 32. For tagLength 7, the name is 6 bytes and cjx is 2 + 7 =
            // 9.
            if (localBlock[6144] == '<')
            {
                int nameLength = (int)(locals.cjw - 1L);
                Alphanumeric.CopyBlock(localBlock, 6176, _MF_LITBLOCK, 1392, 2);
                int written = 2;
                int copyLength = 32 - written;
                if (nameLength < copyLength)
                {
                    copyLength = nameLength;
                }
                Alphanumeric.CopyBlock(localBlock, 6176 + written, localBlock, 6145, copyLength);
                written += copyLength;
                if (written < 32)
                {
                    Alphanumeric.CopyBlock(localBlock, 6176 + written, _MF_LITBLOCK, 1394, 1);
                }
                locals.cjx = 2 + locals.cjw;
            }

            int closingLength = locals.cjx;
            // Compares the last cjx bytes of the generated text with the closing form just built.
            if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 132080 + amz - closingLength, localBlock, 6176, closingLength) == 0)
            {
                // Removing the closing form shortens amz and blanks its bytes. cjy counts stored
                // rows and must stay within 1 to 16; amz and cjy are already changed when the
                // overflow exception is thrown.
                amz -= locals.cjx;
                Alphanumeric.InitBlock(workingStorage, 132080 + amz, (byte)32, locals.cjx);
                locals.cjy = locals.cjy + 1;
                int row = locals.cjy - 1;
                if (row >= 16 || row < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // Row n sits at 6208 + n * 32 with its length in cjz, so row 2 starts at 6272.
                System.Buffer.BlockCopy(localBlock, 6176, localBlock, 6208 + row * 32, 32);
                locals.cjz[locals.cjy - 1] = locals.cjx;
            }
        }

        /// <summary>
        /// Same sequence as _17, with markers at 1395 and 1414 and fields of 36, 40, 20 and 128
        /// bytes from 259056; only the last field uses flags 64.
        /// </summary>
        private void _MF_PERFORM_1261562_14(ref _MF_LCTYPE_1 locals)
        {
            int generatedLength = 0;
            amz = 0;
            Alphanumeric.InitBlock(_MF_WSBLOCK, 132080, (byte)32, 63488);
            LoadXmlChecker().MFCHK_XMLRESET(Reference.getNull(), Reference.getNull(), Reference.getNull(), Reference.getNull());
            GenerateXmlMarker(1395, 7, 8, ref generatedLength);
            if (anb == 0
                && GenerateXmlField(852, 2, 259056, 36, 72, ref generatedLength)
                && GenerateXmlField(854, 4, 259092, 40, 72, ref generatedLength)
                && GenerateXmlField(1402, 7, 259132, 20, 72, ref generatedLength)
                && GenerateXmlField(1409, 5, 259152, 128, 64, ref generatedLength))
            {
                GenerateXmlMarker(1414, 8, 264, ref generatedLength);
            }
            amz = generatedLength;
        }

        private void _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 locals)
        {
            byte[] workingStorage = _MF_WSBLOCK;
            byte[] record = locals.cjs;
            int recordStart = locals.cjt;
            // Each 8-byte unsigned record counter is narrowed into a 4-byte signed field. The one
            // at 8494 goes to three places, and the copy at 259812 is replaced two lines down.
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8494, 8), workingStorage, 259776, 4);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8494, 8), workingStorage, 259828, 4);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8510, 8), workingStorage, 259808, 4);
            // Executed (259812) is the total less the tests not run (8510).
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8494, 8), workingStorage, 259812, 4);
            Comp5.Store32bit((int)Comp5.Load64bitU(record, recordStart + 8494, 8) - (int)Comp5.Load64bitU(record, recordStart + 8510, 8), workingStorage, 259812);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8502, 8), workingStorage, 259824, 4);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8542, 8), workingStorage, 259788, 4);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8550, 8), workingStorage, 259796, 4);
            Alphanumeric.CopyBlock(workingStorage, 259804, _MF_LITBLOCK, 1477, 4);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8534, 8), workingStorage, 259780, 4);
            Comp5.Store64bitS((long)Comp5.Load64bitU(record, recordStart + 8526, 8), workingStorage, 259784, 4);

            // The 37-digit running total at 127000 starts from the literal at 1481 and keeps 4
            // decimal places.
            Alphanumeric.CopyBlock(workingStorage, 127000, _MF_LITBLOCK, 1481, 37);
            locals.cka = 1;
            // Runs once per entry counted at record offset 8466, with cka as the 1-based entry
            // number; a count of 0 leaves the total at its start value.
            uint remaining = Comp5.Load32bitU(locals.cjs, locals.cjt + 8466, 4);
            while (remaining != 0u)
            {
                // Each entry for which aop returns true adds 1 to 259808, which started from the
                // counter at 8510.
                if (aop(locals.cjs, locals.cjt, locals.cka - 1))
                {
                    Comp5.Store32bit(Comp5.Load32bitS(workingStorage, 259808, 4) + 1, workingStorage, 259808);
                }
                double totalSeconds = BigDecimal.GetDouble(BigDecimal.LoadDisplayU(workingStorage, 127000, 37, -4));
                int testIndex = locals.cka - 1;
                // Entries are 77336 bytes apart and at most 1024 are allowed; this check comes
                // after that entry's 259808 increment.
                if (testIndex >= 1024 || testIndex < 0)
                {
                    throw new COBOLSubscriptOverflowException();
                }
                // Adds the entry's double at offset 85198 divided by 1000, so 1500 adds 1.5000 to
                // the total.
                BigDecimal.StoreDisplayU(BigDecimal.LoadDouble(totalSeconds + BigDecimal.LoadDouble(locals.cjs, locals.cjt + 85198 + testIndex * 77336) / 1000d), workingStorage, 127000, 37, -4);
                locals.cka = locals.cka + 1;
                remaining--;
            }

            Edited.MoveDisplayToEdited(workingStorage, 127000, 37, workingStorage, 127040, 38, _MF_LITBLOCK, 1518, 5, _MF_LITBLOCK, 91, 37);
            // ams ends as the 1-based position of the first character that is not '0', stepped
            // back one when that character is '.'. So '0000.5' gives 4, and the text from there
            // reads '0.5'.
            ams = 1;
            int leadingZeros = 0;
            while (leadingZeros < 38 && workingStorage[127040 + leadingZeros] == '0')
            {
                leadingZeros++;
            }
            ams += leadingZeros;
            if (workingStorage[127040 + ams - 1] == '.')
            {
                ams--;
            }
        }
    }
}
