/*
 * Builds one text line per parameter entry held in the shared working-storage block, for up to 25
 * entries of 361 bytes each. Two paragraph methods walk the entries from 1 up to a count stored in
 * a 3-byte field. Each entry's 4-byte type code is matched against three groups of literals, and
 * the line is assembled from literal text plus the entry's trimmed 255-byte name. Each finished
 * line is passed to _MF_PERFORM_1261562_35, and _MF_PERFORM_1261562_9 runs after the loop. The
 * loop counter is the class field bbg.
 */
namespace QuabeVex.COBOL.QUADARO.@internal {
    using System.Runtime.CompilerServices;
    
    
    public partial class quadaro_genexecsnippet : QuabeVex.COBOL.Program.IObjectControl {
        
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_38(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] quadaro_execsnippetin = _MF_WSBLOCK;
            // Returns before the loop and before _9 when the count field equals the 3-byte literal
            // at 701, or when bcw rejects cca and ccb.
            if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(quadaro_execsnippetin, 135596, _MF_LITBLOCK, 701, 3) == 0) 
                        || (this.bcw(_MF_LCDATA.cca, _MF_LCDATA.ccb) == false))) {
                return;
            }
            this.bbg = 1;
            // The count is read again on every pass. A count above 25 makes SnippetEntryOffset
            // throw when entry 26 is reached.
            for (; (this.bbg <= QuabeVex.COBOL.Program.Display.Load32bitU(quadaro_execsnippetin, 135596, 3)); ) {
                int entryOffset = SnippetEntryOffset(this.bbg);
                // The type code sits 255 bytes after the name field in each entry. For example,
                // entry 2 gives entryOffset 361, typeOffset 136303 and nameOffset 136048.
                int typeOffset = 135942 + entryOffset;
                int nameOffset = 135687 + entryOffset;
                // Each line is written from the start of the output area. Bytes past the new end
                // are not cleared here.
                int pointer = 0;
                // An entry whose type matches none of the three groups produces no line.
                if (SnippetTypeIs(quadaro_execsnippetin, typeOffset, 3059, 3063, 3067, 3071, 3075, 3079, 3083, 3087)) {
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3091, 25);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                }
                else if (SnippetTypeIs(quadaro_execsnippetin, typeOffset, 3116, 3120, 3124, 3128, 3132, 3136, 3140, 3144, 3148)) {
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3152, 30);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                }
                else if (SnippetTypeIs(quadaro_execsnippetin, typeOffset, 3182, 3186, 774, 3190, 3182, 3194)) {
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3198, 26);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                }
                this.bbg = (this.bbg + 1);
            }
            // This runs once after every entry has been visited.
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Follows the same flow as _38. For the first two type groups, the name is written twice,
        /// with a short literal between the two copies.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        private void _MF_PERFORM_1261562_37(ref _MF_LCTYPE_1 _MF_LCDATA) {
            byte[] quadaro_execsnippetin = _MF_WSBLOCK;
            if (((QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(quadaro_execsnippetin, 135596, _MF_LITBLOCK, 701, 3) == 0) 
                        || (this.bcw(_MF_LCDATA.cca, _MF_LCDATA.ccb) == false))) {
                return;
            }
            this.bbg = 1;
            for (; (this.bbg <= QuabeVex.COBOL.Program.Display.Load32bitU(quadaro_execsnippetin, 135596, 3)); ) {
                int entryOffset = SnippetEntryOffset(this.bbg);
                int typeOffset = 135942 + entryOffset;
                int nameOffset = 135687 + entryOffset;
                int pointer = 0;
                if (SnippetTypeIs(quadaro_execsnippetin, typeOffset, 3059, 3063, 3067, 3071, 3075, 3079, 3083, 3087)) {
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3224, 43);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    // Inserts a 5-byte literal before the second copy of the same name.
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3267, 5);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                }
                else if (SnippetTypeIs(quadaro_execsnippetin, typeOffset, 3116, 3120, 3124, 3128, 3132, 3136, 3140, 3144, 3148)) {
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3272, 27);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3299, 4);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                }
                else if (SnippetTypeIs(quadaro_execsnippetin, typeOffset, 3182, 3186, 774, 3190, 3182, 3194)) {
                    // The third group uses the same literal and layout as in _38.
                    AppendToSnippet(quadaro_execsnippetin, ref pointer, _MF_LITBLOCK, 3198, 26);
                    AppendTrimmedName(quadaro_execsnippetin, ref pointer, nameOffset);
                    _MF_PERFORM_1261562_35(ref _MF_LCDATA);
                }
                this.bbg = (this.bbg + 1);
            }
            _MF_PERFORM_1261562_9(ref _MF_LCDATA);
        }
        
        // Offset of the given 1-based parameter entry (25 entries of 361 bytes).
        private static int SnippetEntryOffset(int occurrence) {
            int index = occurrence - 1;
            // Valid occurrences are 1 to 25. For example, occurrence 25 gives 8664, and occurrence
            // 0 or 26 throws.
            if (index >= 25 || index < 0) {
                throw new QuabeVex.COBOL.Program.COBOLSubscriptOverflowException();
            }
            return index * 361;
        }
        
        private static bool SnippetTypeIs(byte[] data, int typeOffset, params int[] literalOffsets) {
            foreach (int literalOffset in literalOffsets) {
                // Returns true on the first 4-byte match. An empty offset list gives false.
                if (QuabeVex.COBOL.Program.Alphanumeric.CompareAlphaToAlpha(data, typeOffset, _MF_LITBLOCK, literalOffset, 4) == 0) {
                    return true;
                }
            }
            return false;
        }
        
        // Copies into the 8157-byte output line, never past its end.
        private static void AppendToSnippet(byte[] data, ref int pointer, byte[] source, int sourceOffset, int length) {
            // For example, with pointer 8150 and length 25, count is 7 and pointer ends at 8157,
            // so later appends copy nothing.
            int count = 8157 - pointer;
            if (length < count) {
                count = length;
            }
            // The output line starts at offset 2458600 of the same block that holds the entries.
            QuabeVex.COBOL.Program.Alphanumeric.CopyBlock(data, 2458600 + pointer, source, sourceOffset, count);
            pointer = count + pointer;
        }
        
        private static void AppendTrimmedName(byte[] data, ref int pointer, int nameOffset) {
            // The 255-byte name field is trimmed first, and the trimmed length decides how many
            // bytes are appended.
            byte[] name = QuabeVex.COBOL.Program.Intrinsic.TrimIBM(data, nameOffset, 255, 2);
            AppendToSnippet(data, ref pointer, name, 0, name.Length);
        }
    }
}
