/*
 * Turns JSON records held in a working-storage buffer into fixed-format source lines written to an
 * output file. ProcessJsonRecord picks a record type from the buffer's leading bytes and parses it
 * as an entry (kept in a table of up to 128), a header or a settings record; entry items are
 * merged into a table of distinct files with use counts. GenerateRecSnippet resets the per-call
 * counters and, when its checks pass, GenerateSnippets opens the file named by the settings record
 * and writes lines built from literal byte ranges and stored fields. All data lives in one byte
 * array addressed by constant offsets, and the loop counters are fields shared between methods.
 */
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Xmlgen;
using QuabeVex.IMRT.JSON;

namespace QuabeVex.COBOL.QUADARO.@internal {
    [QuabeVex.COBOL.Info.Callable]
    [QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public partial class quadaro_genrecsnippet : IObjectControl {
        /// <summary>
        /// Size of the single working-storage array; every offset constant below indexes into it,
        /// and the snippets FCD (2415656 + 216) ends exactly at this size.
        /// </summary>
        private const int WorkingStorageSize = 2415872;
        /// <summary>
        /// Size of the per-call local block; message text is built there before
        /// _MF_PERFORM_1261562_2 is performed.
        /// </summary>
        private const int LocalBlockSize = 4096;

        /// <summary>
        /// The JSON input buffer, which is also the record area that InitializeData gives the
        /// statements FCD.
        /// </summary>
        private const int JsonBuffer = 0;
        private const int JsonBufferLength = 63488;
        /// <summary>
        /// Record area of the snippets FCD; WriteLine moves the 8157-byte Line into it, padded to
        /// 63488 bytes, before each write.
        /// </summary>
        private const int SnippetRecord = 63496;
        private const int SnippetRecordLength = 63488;
        private const int StatementsStatus = 127192;
        private const int SnippetsStatus = 127200;

        /// <summary>
        /// Working copy of one entry: 8471 fixed bytes (EntryItems minus Entry) followed by 25
        /// items of 361 bytes, so 8471 + 25 × 361 = 17496 = EntryLength; every Entry* offset is
        /// absolute within storage.
        /// </summary>
        private const int Entry = 127216;
        private const int EntryLength = 17496;
        private const int EntryCallType = 127216;
        private const int EntryKind = 127217;
        private const int EntryName = 127218;
        private const int EntryFileName = 127346;
        private const int EntryFileNameLength = 35;
        private const int EntryTag = 127381;
        private const int EntryId = 127431;
        private const int EntryIdLength = 8;
        private const int EntryText = 127439;
        private const int EntryTextLength = 8157;
        /// <summary>
        /// Three display digits read by ItemCount and HasItems; the value can reach 999, but only
        /// 25 item slots exist, so Slot throws past 25.
        /// </summary>
        private const int EntryItemCount = 135596;
        private const int EntryNumber = 135599;
        /// <summary>
        /// Key built by BuildEntryKey and compared with EntryTag to count matching entries.
        /// </summary>
        private const int EntryKey = 135637;
        private const int EntryKeyLength = 50;
        private const int EntryItems = 135687;
        private const int EntryFixedLength = 8471;

        /// <summary>
        /// Item layout, also used by the file table: name 0–254, flag 255–258, a 38-byte number
        /// 259–296, value 297–360.
        /// </summary>
        private const int ItemLength = 361;
        private const int MaxItems = 25;
        private const int ItemName = 0;
        private const int ItemNameLength = 255;
        private const int ItemFlag = 255;
        private const int ItemNumber = 259;
        private const int ItemValue = 297;
        private const int ItemValueLength = 64;

        /// <summary>
        /// 128 slots of 17503 bytes, 7 more than EntryLength; 144712 + 128 × 17503 = 2385096, which
        /// is where SettingsName begins.
        /// </summary>
        private const int EntryTable = 144712;
        private const int EntryTableSlot = 17503;
        private const int MaxEntries = 128;

        /// <summary>
        /// Settings fields filled by ReadSettingsMembers; FirstOption and SecondOption are single
        /// bytes tested against 'Y', and FirstNumber and SecondNumber are 4-byte binary values.
        /// </summary>
        private const int SettingsName = 2385096;
        private const int OutputFileName = 2385224;
        private const int OutputFileNameLength = 149;
        private const int FirstOption = 2385373;
        private const int FirstNumber = 2385374;
        private const int SecondOption = 2385378;
        private const int SecondNumber = 2385379;
        /// <summary>
        /// Scratch field for WriteWorkNameLine; its width leaves trailing spaces after each literal
        /// moved into it.
        /// </summary>
        private const int WorkName = 2385384;
        private const int WorkNameLength = 255;

        /// <summary>
        /// Distinct item names gathered by MergeFileReferences, with the 361-byte item stride: name
        /// at 0, a 38-byte number at 255, a 64-byte value at 293 and a 4-byte use count at 357.
        /// </summary>
        private const int FileTable = 2385640;
        private const int MaxFiles = 25;
        private const int FileName = 0;
        private const int FileNumber = 255;
        private const int FileValue = 293;
        private const int FileUses = 357;

        /// <summary>
        /// HeaderNumber is set to -1 on each call; HeaderName is filled by ReadHeaderMembers, and
        /// LastName and LastSettingsName receive 128-byte copies in ProcessJsonRecord.
        /// </summary>
        private const int HeaderNumber = 2394672;
        private const int HeaderName = 2394676;
        private const int LastName = 2394808;
        private const int LastSettingsName = 2394936;
        /// <summary>
        /// Outputs of EditShort (7 bytes) and EditLong (38 bytes), which callers read back through
        /// Trim.
        /// </summary>
        private const int ShortEdited = 2395064;
        private const int LongEdited = 2395072;

        /// <summary>
        /// The line being assembled; the indicator, Area A and Area B offsets 6, 7 and 11 match
        /// columns 7, 8 and 12 of fixed-format COBOL source, and each region runs to the end of the
        /// line.
        /// </summary>
        private const int Line = 2395112;
        private const int LineLength = 8157;
        private const int LineIndicator = 2395118;
        private const int LineIndicatorLength = 8151;
        private const int LineAreaA = 2395119;
        private const int LineAreaALength = 8150;
        private const int LineAreaB = 2395123;
        private const int LineAreaBLength = 8146;

        /// <summary>
        /// Every preset line is 60 bytes. The tables sit back to back (6, 11, 35 and 5 lines), and
        /// InitializeData fills them once.
        /// </summary>
        private const int TableLineLength = 60;
        private const int OpeningLines = 2411432;
        private const int DeclarationLines = 2411792;
        private const int ClosingLines = 2412456;
        private const int CounterLines = 2414560;

        /// <summary>
        /// File names that the FCD name pointers refer to, 265 bytes each; the two 216-byte FCDs
        /// follow them and end the storage.
        /// </summary>
        private const int StatementsFileName = 2414864;
        private const int SnippetsFileName = 2415136;
        private const int FileNameLength = 265;
        private const int StatementsFcd = 2415440;
        private const int SnippetsFcd = 2415656;
        private const int FcdLength = 216;
        /// <summary>
        /// Offsets inside an FCD: the open-mode byte, the 64-bit record-area pointer and the 64-bit
        /// file-name pointer.
        /// </summary>
        private const int FcdOpenMode = 7;
        private const int FcdRecordPointer = 160;
        private const int FcdFileNamePointer = 168;

        /// <summary>
        /// Operation bytes that CallFileHandler places after the code 250.
        /// </summary>
        private const int OpenOutput = 1;
        private const int WriteRecord = 243;
        private const int CloseFile = 128;

        /// <summary>
        /// Offsets into literals: a single space, the two-byte OK status compared after opens and
        /// writes, and the three-byte value that HasItems treats as no items.
        /// </summary>
        private const int LitSpace = 435;
        private const int LitOkStatus = 437;
        private const int LitNoItems = 419;
        /// <summary>
        /// The category value that ReadScalar treats as numeric when it maps conversion results to
        /// flags.
        /// </summary>
        private const uint NumericCategory = 16u;

        /// <summary>
        /// Offset/length pairs into literals, one pair per 60-byte table line, which FillTable
        /// copies in order.
        /// </summary>
        private static readonly int[] OpeningLineLiterals = {
            2614, 24, 2638, 36, 2674, 28, 2702, 32, 2734, 35, 2769, 34
        };
        private static readonly int[] DeclarationLineLiterals = {
            2803, 27, 2830, 27, 2857, 21, 2878, 48, 2926, 44, 2970, 46,
            3016, 46, 3062, 46, 3108, 46, 3154, 46, 3200, 46
        };
        /// <summary>
        /// 35 pairs; each zero length produces a blank line in the table.
        /// </summary>
        private static readonly int[] ClosingLineLiterals = {
            3246, 24, 3270, 38, 3308, 36, 3344, 33, 3377, 32, 3409, 41,
            3450, 45, 3495, 43, 3538, 40, 3578, 48, 3626, 12, 3638, 30,
            3668, 44, 3712, 46, 3758, 20, 3778, 17, 0, 0, 3795, 51,
            3846, 31, 3578, 48, 3877, 39, 3916, 42, 3958, 39, 3997, 37,
            3626, 12, 3638, 30, 4034, 59, 4093, 47, 3778, 17, 0, 0,
            4140, 31, 3578, 48, 3626, 12, 0, 0, 4171, 23
        };
        private static readonly int[] CounterLineLiterals = {
            4194, 47, 4241, 46, 4287, 43, 4330, 40, 4370, 46
        };

        /// <summary>
        /// Shared byte pool that every offset/length pair refers to, including those passed to
        /// LineBuilder.Literal.
        /// </summary>
        private static readonly byte[] literals;

        /// <summary>
        /// Loop counters are fields rather than locals. recordIndex, itemIndex and fileIndex are
        /// reused across methods, and WriteWorkNameLine reads itemIndex as its caller left it.
        /// </summary>
        private int recordIndex;
        private int recordCount;
        /// <summary>
        /// Number of distinct files in FileTable. The increment wraps at 1000, but FileAt throws
        /// once the count passes 25.
        /// </summary>
        private ushort fileCount;
        /// <summary>
        /// 1-based row of FileTable whose name equals the current item, or 0 when no row matched.
        /// </summary>
        private int matchedFile;
        private int itemIndex;
        private int fileIndex;
        private byte resetFlag;
        /// <summary>
        /// Per-call tallies reset by GenerateRecSnippet. Their sum decides whether any record was
        /// read, and unnamedFileCount decides whether generation runs.
        /// </summary>
        private int headerCount;
        private int typeOneCount;
        private int typeTwoCount;
        private int settingsCount;
        private int unnamedFileCount;
        private int typeOneMatchCount;
        private int typeTwoMatchCount;
        private int lineIndex;
        internal int reservedCodeA;
        internal int reservedCodeB;
        /// <summary>
        /// jsonCode holds the outcome of the current ParseJson run (0, 100, 101, 104, 105 or 106),
        /// and jsonStatus ORs together every flag passed to ReportIssue.
        /// </summary>
        internal int jsonCode;
        internal int jsonStatus;
        /// <summary>
        /// Returned by GenerateRecSnippet on the generation and message paths; InitializeData sets
        /// it to 0 once.
        /// </summary>
        internal long returnCode;
        private ObjectControl objectControl;
        public byte[] FILEIN;
        public int FILEIN_status;
        public int FILEIN_info;
        public byte[] FILEWORK;
        public int FILEWORK_status;
        public int FILEWORK_info;
        public byte[] FILEOUT;
        public int FILEOUT_status;
        public int FILEOUT_info;
        public byte[] file_delete_status;
        public int file_delete_status_status;
        public int file_delete_status_info;
        public byte[] file_move_work_status;
        public int file_move_work_status_status;
        public int file_move_work_status_info;
        public byte[] file_move_work_status_err_msg;
        public int file_move_work_status_err_msg_status;
        public int file_move_work_status_err_msg_info;
        /// <summary>
        /// Controls loaded on first use. Each file has separate handler and cancel controls, and
        /// only _MF_CANCEL uses the cancel ones.
        /// </summary>
        protected internal IObjectControl statementsHandlerControl;
        protected internal IObjectControl snippetsHandlerControl;
        protected internal IObjectControl auxiliaryControl3;
        protected internal IObjectControl jsonCheckerControl;
        protected internal IObjectControl auxiliaryControl5;
        protected internal IObjectControl statementsCancelControl;
        protected internal IObjectControl snippetsCancelControl;
        /// <summary>
        /// Nonzero once InitializeData has run; _MF_CANCEL clears it, so the next call rebuilds
        /// storage.
        /// </summary>
        private int firstTime;
        private byte[] storage;

        public virtual ObjectControl _MF_CONTROL {
            get {
                return objectControl;
            }
            set {
                objectControl = value;
            }
        }

        /// <summary>
        /// firstTime starts at 0, so the first GenerateRecSnippet call runs InitializeData.
        /// </summary>
        public quadaro_genrecsnippet() {
            firstTime = 0;
            storage = new byte[WorkingStorageSize];
        }

        [QuabeVex.COBOL.Info.Callable]
        public long GenerateRecSnippet(Reference parameters) {
            LocalData local = default;
            RunUnitThread thread = default;
            try {
                // ProgramEnter is paired with ProgramExit in the finally block, so the run unit is
                // left even when Slot throws.
                thread = Control.ProgramEnter(this);
                local.Block = Control.AllocateLocalStorage(thread, LocalBlockSize);
                // Runs only on the first call after construction or cancel; later calls keep
                // storage and reset just the fields below.
                InitializeData();
                local.Linkage = parameters.Bytes;
                local.LinkageOffset = parameters.Index;
                // The public file status fields are reset on every call, unlike storage, which
                // persists between calls.
                FILEIN = null;
                FILEIN_status = 0;
                FILEWORK = null;
                FILEWORK_status = 0;
                FILEOUT = null;
                FILEOUT_status = 0;
                file_delete_status = null;
                file_delete_status_status = 0;
                file_move_work_status = null;
                file_move_work_status_status = 0;
                file_move_work_status_err_msg = null;
                file_move_work_status_err_msg_status = 0;
                // The last-seen names are cleared to 128 spaces each call, even though the rest of
                // storage persists.
                Alphanumeric.InitBlock(storage, LastName, (byte)32, 128);
                Alphanumeric.InitBlock(storage, LastSettingsName, (byte)32, 128);
                typeOneCount = 0;
                typeTwoCount = 0;
                headerCount = 0;
                resetFlag = 0;
                settingsCount = 0;
                unnamedFileCount = 0;
                typeOneMatchCount = 0;
                typeTwoMatchCount = 0;
                // -1 marks that no header number has been read yet in this call.
                Comp5.Store32bit(-1, storage, HeaderNumber);
                // The linkage holds the statements file name at offset 5609, with its length as a
                // 4-byte binary value at 5864; the move fits the name into the 265-byte field.
                int nameLength = (int)Comp5.Load32bitU(local.Linkage, local.LinkageOffset + 5864, 4);
                Alphanumeric.MoveAlphaToAlpha(local.Linkage, local.LinkageOffset + 5609, storage, StatementsFileName, nameLength, FileNameLength);
                fileCount = 0;
                recordCount = 0;
                if (!_MF_PERFORM_1261562_0(ref local)) {
                    // The sum is widened to long so that four large counts cannot overflow. A zero
                    // sum means no record of any kind was read, and the call returns 1.
                    if ((long)typeOneCount + (long)typeTwoCount + headerCount + settingsCount == 0L) {
                        local.ReturnValue = 1L;
                    } else if (unnamedFileCount == 0) {
                        if (!GenerateSnippets(ref local)) {
                            local.ReturnValue = returnCode;
                        }
                    } else {
                        nameLength = (int)Comp5.Load32bitU(local.Linkage, local.LinkageOffset + 5864, 4);
                        new LineBuilder(local.Block, 0, LocalBlockSize)
                            .Literal(2355, 32)
                            .Add(local.Linkage, local.LinkageOffset + 5609, nameLength)
                            .Literal(2387, 11);
                        _MF_PERFORM_1261562_2(ref local);
                        local.ReturnValue = returnCode;
                    }
                }
            } finally {
                Control.ProgramExit(thread);
            }
            return local.ReturnValue;
        }

        /// <summary>
        /// Closes each FCD whose open-mode byte is below 128, then marks the object uninitialized.
        /// The status offset -1 stops any status field from being updated.
        /// </summary>
        public void _MF_CANCEL() {
            if (firstTime != 0) {
                if (128 > storage[StatementsFcd + FcdOpenMode]) {
                    CallFileHandler(ref statementsCancelControl, StatementsFcd, -1, CloseFile);
                }
                if (128 > storage[SnippetsFcd + FcdOpenMode]) {
                    CallFileHandler(ref snippetsCancelControl, SnippetsFcd, -1, CloseFile);
                }
                firstTime = 0;
            }
        }

        /// <summary>
        /// Fills storage with spaces and clones the FCD template at literals offset 2398 into both
        /// FCDs. It points each FCD at its name field and record area (statements at JsonBuffer,
        /// snippets at SnippetRecord), then zeroes the counters and loads the four line tables.
        /// </summary>
        private void InitializeData() {
            if (firstTime == 0) {
                firstTime = 1;
                Alphanumeric.InitBlock(storage, 0, (byte)32, WorkingStorageSize);
                Alphanumeric.CopyBlock(storage, StatementsFcd, literals, 2398, FcdLength);
                // The stored pointers refer into storage, which the constructor allocates only
                // once.
                Comp5.Store64bit(Reference.GetPointer64(storage, StatementsFileName, 0, this), storage, StatementsFcd + FcdFileNamePointer);
                Comp5.Store64bit(Reference.GetPointer64(storage, JsonBuffer, 0, this), storage, StatementsFcd + FcdRecordPointer);
                Alphanumeric.CopyBlock(storage, SnippetsFcd, literals, 2398, FcdLength);
                Comp5.Store64bit(Reference.GetPointer64(storage, SnippetsFileName, 0, this), storage, SnippetsFcd + FcdFileNamePointer);
                Comp5.Store64bit(Reference.GetPointer64(storage, SnippetRecord, 0, this), storage, SnippetsFcd + FcdRecordPointer);
                recordIndex = 0;
                recordCount = 0;
                fileCount = 0;
                matchedFile = 0;
                itemIndex = 0;
                fileIndex = 0;
                resetFlag = 0;
                headerCount = 0;
                typeOneCount = 0;
                typeTwoCount = 0;
                settingsCount = 0;
                unnamedFileCount = 0;
                typeOneMatchCount = 0;
                typeTwoMatchCount = 0;
                lineIndex = 0;
                FillTable(OpeningLines, OpeningLineLiterals);
                FillTable(DeclarationLines, DeclarationLineLiterals);
                FillTable(ClosingLines, ClosingLineLiterals);
                FillTable(CounterLines, CounterLineLiterals);
                reservedCodeA = 0;
                reservedCodeB = 0;
                jsonCode = 0;
                jsonStatus = 0;
                returnCode = 0L;
            }
        }

        /// <summary>
        /// Each pair in lines is (literal offset, length), and pair i lands at table + 60 × i. For
        /// example, pair 2 of DeclarationLineLiterals, (2857, 21), copies 21 bytes to
        /// DeclarationLines + 120, padded to 60.
        /// </summary>
        private void FillTable(int table, int[] lines) {
            for (int i = 0; i < lines.Length / 2; i++) {
                int target = table + i * TableLineLength;
                int length = lines[2 * i + 1];
                // A zero length marks a blank line, written as 60 spaces.
                if (length == 0) {
                    Alphanumeric.InitBlock(storage, target, (byte)32, TableLineLength);
                } else {
                    Alphanumeric.MoveAlphaToAlpha(literals, lines[2 * i], storage, target, length, TableLineLength);
                }
            }
        }

        //========  FILE HANDLER  ===============================================

        private void CallStatementsFile(int operation) {
            CallFileHandler(ref statementsHandlerControl, StatementsFcd, StatementsStatus, operation);
        }

        private void CallSnippetsFile(int operation) {
            CallFileHandler(ref snippetsHandlerControl, SnippetsFcd, SnippetsStatus, operation);
        }

        /// <summary>
        /// Loads the GARDELIO handler into handlerControl on first use. It then passes EXTFH a
        /// two-byte opcode built at FCD offset 68 (the code 250, then the operation) together with
        /// the whole 216-byte FCD.
        /// </summary>
        private void CallFileHandler(ref IObjectControl handlerControl, int fcd, int status, int operation) {
            IObjectControl control = handlerControl;
            if ((object)control == null) {
                handlerControl = Control.Load(typeof(GARDELIO).TypeHandle, this);
                control = handlerControl;
            }
            GARDELIO handler = (GARDELIO)(object)control;
            storage[fcd + 68] = 250;
            storage[fcd + 69] = (byte)operation;
            handler.EXTFH(new Reference(storage, fcd + 68, 2), new Reference(storage, fcd, FcdLength));
            // A negative status offset means no status is copied back, which _MF_CANCEL relies on.
            if (status >= 0) {
                Helper.MoveStatus(storage, fcd, storage, status);
            }
        }

        private void OpenSnippetsFile() {
            Buffer.BlockCopy(literals, LitOkStatus, storage, SnippetsStatus, 2);
            // The 149-byte output name from the settings record is padded into the 265-byte field
            // the FCD points to, and both FCD pointers are stored again before the open.
            Alphanumeric.MoveAlphaToAlpha(storage, OutputFileName, storage, SnippetsFileName, OutputFileNameLength, FileNameLength);
            storage[SnippetsFcd + 28] = 0;
            Comp5.Store64bit(Reference.GetPointer64(storage, SnippetsFileName, 0, this), storage, SnippetsFcd + FcdFileNamePointer);
            Comp5.Store64bit(Reference.GetPointer64(storage, SnippetRecord, 0, this), storage, SnippetsFcd + FcdRecordPointer);
            CallSnippetsFile(OpenOutput);
        }

        /// <summary>
        /// Moves the whole Line into the record area, sets the two-byte field at FCD offset 62 to
        /// 1, and writes. Line is reset to spaces only after an OK status; builders never pad, so
        /// every line relies on this reset.
        /// </summary>
        private void WriteLine() {
            Alphanumeric.MoveAlphaToAlpha(storage, Line, storage, SnippetRecord, LineLength, SnippetRecordLength);
            CompX.Store32bitU(1u, storage, SnippetsFcd + 62, 2);
            CallSnippetsFile(WriteRecord);
            if (Alphanumeric.CompareAlphaToAlpha(storage, SnippetsStatus, literals, LitOkStatus, 2) == 0) {
                Alphanumeric.InitBlock(storage, Line, (byte)32, LineLength);
            }
        }

        //========  SNIPPET GENERATION  ===============================================

        private bool GenerateSnippets(ref LocalData local) {
            // A blank output name stops generation: a 69-byte message goes to the local block,
            // ReturnValue becomes returnCode, and true keeps the caller from setting it again.
            if (Alphanumeric.CompareAlphaToAllAlpha(storage, OutputFileName, literals, LitSpace, OutputFileNameLength, 1) == 0) {
                Buffer.BlockCopy(literals, 439, local.Block, 0, 69);
                _MF_PERFORM_1261562_2(ref local);
                local.ReturnValue = returnCode;
                return true;
            }
            OpenSnippetsFile();
            // If the open status is not OK, a message with the trimmed name is performed and false
            // is returned, so the caller returns returnCode.
            if (Alphanumeric.CompareAlphaToAlpha(storage, SnippetsStatus, literals, LitOkStatus, 2) != 0) {
                new LineBuilder(local.Block, 0, LocalBlockSize)
                    .Literal(508, 27)
                    .Add(Trim(OutputFileName, OutputFileNameLength, 2))
                    .Literal(0, 1);
                _MF_PERFORM_1261562_2(ref local);
                return false;
            }
            // When linkage byte 1543 is 'y' or 'Y', only an extra message naming the output file
            // is added, and generation continues.
            if (IsFlagSet(local.Linkage, local.LinkageOffset)) {
                new LineBuilder(local.Block, 0, LocalBlockSize)
                    .Literal(535, 32)
                    .Add(Trim(OutputFileName, OutputFileNameLength, 2))
                    .Literal(0, 1);
                _MF_PERFORM_1261562_2(ref local);
            }
            WriteLiteral(567, 30, LineIndicator, LineIndicatorLength);
            AreaA().Literal(597, 12).Add(Trim(SettingsName, 128, 3)).Literal(436, 1);
            WriteLine();
            WriteAreaA(609, 24);
            if (storage[FirstOption] == 'Y') {
                WriteAreaA(633, 17);
            }
            if (storage[SecondOption] == 'Y') {
                WriteAreaA(650, 20);
            }
            // Output order: entry definitions, the declaration table, the counter table, the two
            // numbers, then the lines for each file.
            WriteEntryDefinitions();
            WriteTable(DeclarationLines, 11, LineIndicator, LineIndicatorLength);
            WriteAreaA(670, 16);
            WriteTable(CounterLines, 5, LineAreaA, LineAreaALength);
            WriteNumberLine(FirstNumber, 686, 28);
            WriteNumberLine(SecondNumber, 716, 31);
            // Files are numbered from 1 in the order MergeFileReferences first saw them; each gets
            // a line with its trimmed name and value.
            for (fileIndex = 1; fileIndex <= fileCount; fileIndex++) {
                byte[] name = Trim(FileAt(fileIndex, FileName), ItemNameLength, 3);
                byte[] value = Trim(FileAt(fileIndex, FileValue), ItemValueLength, 3);
                AreaA().Literal(747, 7).Add(name).Literal(LitSpace, 1).Add(value).Literal(436, 1);
                WriteLine();
            }
            if (fileCount != 0) {
                for (fileIndex = 1; fileIndex <= fileCount; fileIndex++) {
                    EditShort(fileIndex);
                    AreaA().Literal(754, 8).Add(Trim(ShortEdited, 7, 3)).Literal(762, 7);
                    WriteLine();
                }
            }
            WriteTable(OpeningLines, 6, LineAreaA, LineAreaALength);
            for (fileIndex = 1; fileIndex <= fileCount; fileIndex++) {
                EditShort(fileIndex);
                AreaB().Literal(769, 18).Add(Trim(ShortEdited, 7, 3));
                WriteLine();
            }
            WriteAreaA(436, 1);
            WriteLine();
            WriteAreaA(787, 24);
            if (storage[FirstOption] == 'Y') {
                WriteAreaB(811, 44);
                WriteAreaB(855, 52);
                WriteAreaB(907, 6);
            }
            if (storage[SecondOption] == 'Y') {
                WriteAreaB(913, 47);
                WriteAreaB(960, 61);
                WriteAreaB(907, 6);
            }
            WriteAreaB(1021, 28);
            // Each stored entry is copied back into the working Entry area first, because the
            // builders read EntryId and the items from there.
            for (recordIndex = 1; recordIndex <= recordCount; recordIndex++) {
                LoadEntry(recordIndex);
                WriteEntryHandling();
            }
            WriteAreaB(1815, 12);
            WriteAreaB(1827, 7);
            WriteLine();
            // The 35 closing table lines end the output before the close. The false result makes
            // the caller set ReturnValue to returnCode.
            WriteTable(ClosingLines, 35, LineAreaA, LineAreaALength);
            CallSnippetsFile(CloseFile);
            return false;
        }

        private void WriteEntryDefinitions() {
            for (recordIndex = 1; recordIndex <= recordCount; recordIndex++) {
                LoadEntry(recordIndex);
                // Size is 1024 + count × 5 × 128. With 3 items, 1024 + 3 × 640 = 2944, which is
                // edited into LongEdited and trimmed.
                EditLong(BigDecimal.Add(BigDecimal.LoadUInt(1024u), BigDecimal.Multiply(BigDecimal.Multiply(BigDecimal.LoadDisplayU(storage, EntryItemCount, 3, 0), BigDecimal.LoadUInt(5u)), BigDecimal.LoadUInt(128u))));
                AreaA().Literal(50, 7).Field(EntryId, EntryIdLength).Literal(57, 7).Add(Trim(LongEdited, 38, 3)).Literal(64, 15);
                WriteLine();
                AreaA().Literal(79, 8).Field(EntryId, EntryIdLength).Literal(87, 21);
                WriteLine();
                AreaA().Literal(108, 7).Field(EntryId, EntryIdLength).Literal(115, 9);
                WriteLine();
                AreaA().Literal(124, 8).Field(EntryId, EntryIdLength).Literal(132, 17);
                WriteLine();
                AreaA().Literal(149, 6).Field(EntryId, EntryIdLength).Char(46);
                WriteLine();
                AreaA().Literal(155, 6).Field(EntryId, EntryIdLength).Literal(161, 21);
                WriteLine();
                AreaA().Literal(182, 12).Field(EntryId, EntryIdLength).Literal(194, 33).Field(EntryId, EntryIdLength).Char(46);
                WriteLine();
                // FirstOption 'Y' adds six fixed lines for every entry.
                if (storage[FirstOption] == 'Y') {
                    WriteAreaA(227, 17);
                    WriteAreaA(244, 43);
                    WriteAreaA(287, 20);
                    WriteAreaA(307, 42);
                    WriteAreaA(349, 35);
                    WriteAreaA(384, 35);
                }
                // Each item gets one line with its trimmed name and value; HasItems skips entries
                // whose count equals the no-items literal.
                if (HasItems()) {
                    for (itemIndex = 1; itemIndex <= ItemCount(); itemIndex++) {
                        EditShort(itemIndex);
                        byte[] name = Trim(ItemAt(itemIndex, ItemName), ItemNameLength, 3);
                        byte[] value = Trim(ItemAt(itemIndex, ItemValue), ItemValueLength, 3);
                        AreaA().Literal(424, 11).Add(name).Literal(LitSpace, 1).Add(value).Literal(436, 1);
                        WriteLine();
                    }
                }
            }
        }

        private void WriteEntryHandling() {
            // The entry text is trimmed before it is appended after the id and the kind-dependent
            // literal.
            byte[] text = Trim(EntryText, EntryTextLength, 2);
            LineBuilder line = AreaB().Literal(1049, 7).Field(EntryId, EntryIdLength).Literal(1056, 1);
            // EntryKind '2' selects the 13-byte literal; any other kind gets the 14-byte one.
            if (storage[EntryKind] == '2') {
                line.Literal(1057, 13);
            } else {
                line.Literal(1070, 14);
            }
            line.Add(text);
            WriteLine();
            // With no items and FirstOption not 'Y', the entry gets one more fixed line and
            // nothing else.
            if (!HasItems() && storage[FirstOption] != 'Y') {
                WriteAreaB(1084, 10);
                return;
            }
            AreaB().Literal(1094, 16).Field(EntryId, EntryIdLength);
            WriteLine();
            if (HasItems()) {
                for (itemIndex = 1; itemIndex <= ItemCount(); itemIndex++) {
                    EditShort(itemIndex);
                    byte[] name = Trim(ItemAt(itemIndex, ItemName), ItemNameLength, 3);
                    AreaB().Literal(1110, 23).Add(name).Literal(1133, 20).Add(Trim(ShortEdited, 7, 3));
                    WriteLine();
                    // The item's 4-byte flag is compared with the literal at 1153 to choose
                    // between the two assignment line shapes.
                    if (Alphanumeric.CompareAlphaToAlpha(storage, ItemAt(itemIndex, ItemFlag), literals, 1153, 4) == 0) {
                        AreaB().Literal(1157, 15).Add(name).Literal(1172, 4).Literal(29, 9)
                            .Field(EntryId, EntryIdLength).Literal(38, 4).Field(EntryId, EntryIdLength)
                            .Literal(1176, 9).Add(name);
                    } else {
                        AreaB().Literal(1185, 13).Add(name).Literal(1198, 11).Add(name).Literal(1172, 4).Literal(29, 9)
                            .Field(EntryId, EntryIdLength).Literal(38, 4).Field(EntryId, EntryIdLength)
                            .Literal(42, 1);
                    }
                    WriteLine();
                }
            }
            // These lines come after the item loop, so WriteWorkNameLine sees itemIndex as that
            // loop left it.
            if (storage[FirstOption] == 'Y') {
                WriteAreaB(1209, 48);
                WriteWorkNameLine(1257, 7);
                WriteWorkNameLine(1264, 7);
                WriteWorkNameLine(1271, 8);
                WriteAreaB(1279, 10);
            }
            AreaB().Literal(1289, 22).Field(EntryId, EntryIdLength).Literal(1311, 9).Field(EntryId, EntryIdLength);
            WriteLine();
            AreaB().Literal(1320, 22).Field(EntryId, EntryIdLength);
            WriteLine();
            // A second pass over the items writes one line per trimmed name.
            if (HasItems()) {
                WriteAreaB(1342, 17);
                for (itemIndex = 1; itemIndex <= ItemCount(); itemIndex++) {
                    byte[] name = Trim(ItemAt(itemIndex, ItemName), ItemNameLength, 3);
                    AreaB().Literal(1359, 17).Add(name).Literal(1172, 4).Literal(29, 9)
                        .Field(EntryId, EntryIdLength).Literal(1376, 5).Add(name).Literal(1056, 1);
                    WriteLine();
                }
            }
            WriteAreaB(1381, 12);
            WriteAreaB(1393, 39);
            WriteAreaB(1432, 67);
            WriteAreaB(1499, 40);
            WriteAreaB(1539, 56);
            WriteAreaB(1595, 42);
            WriteAreaB(1279, 10);
            AreaB().Literal(1637, 28).Field(EntryId, EntryIdLength).Literal(1665, 30);
            WriteLine();
            AreaB().Literal(1695, 54).Field(EntryId, EntryIdLength);
            WriteLine();
            AreaB().Literal(1749, 14).Field(EntryId, EntryIdLength).Literal(1763, 25);
            WriteLine();
            WriteAreaB(1788, 27);
        }

        /// <summary>
        /// itemIndex is the field left behind by the caller's item loop, one past the last item,
        /// not a parameter. WorkName is padded to 255 bytes so UpToSpace stops after the literal.
        /// </summary>
        private void WriteWorkNameLine(int literal, int length) {
            Alphanumeric.MoveAlphaToAlpha(literals, literal, storage, WorkName, length, WorkNameLength);
            byte[] name = Trim(ItemAt(itemIndex - 1, ItemName), ItemNameLength, 3);
            AreaB().Literal(1, 13).UpToSpace(WorkName, WorkNameLength).Literal(14, 11).UpToSpace(WorkName, WorkNameLength)
                .Add(name).Literal(25, 4).Literal(29, 9)
                .Field(EntryId, EntryIdLength).Literal(38, 4).Field(EntryId, EntryIdLength)
                .Literal(42, 1);
            WriteLine();
        }

        private void WriteNumberLine(int number, int literal, int length) {
            // A stored zero is replaced by 1 both in storage and in the line, so a FirstNumber of
            // 0 is written as 1 and stays 1 afterward.
            if (Comp5.Load32bitS(storage, number, 4) == 0) {
                Comp5.Store32bit(1, storage, number);
            }
            EditLong(BigDecimal.LoadComp5S(storage, number, 4, 0));
            AreaA().Literal(literal, length).Add(Trim(LongEdited, 38, 3)).Literal(714, 2);
            WriteLine();
        }

        private void WriteTable(int table, int lines, int target, int targetLength) {
            for (lineIndex = 1; lineIndex <= lines; lineIndex++) {
                int slot = Slot(lineIndex, lines);
                Alphanumeric.MoveAlphaToAlpha(storage, table + slot * TableLineLength, storage, target, TableLineLength, targetLength);
                WriteLine();
            }
        }

        private void WriteLiteral(int literal, int length, int target, int targetLength) {
            Alphanumeric.MoveAlphaToAlpha(literals, literal, storage, target, length, targetLength);
            WriteLine();
        }

        private void WriteAreaA(int literal, int length) {
            WriteLiteral(literal, length, LineAreaA, LineAreaALength);
        }

        private void WriteAreaB(int literal, int length) {
            WriteLiteral(literal, length, LineAreaB, LineAreaBLength);
        }

        /// <summary>
        /// Builders start at the first byte of the region and never pad; the trailing spaces come
        /// from the reset in WriteLine.
        /// </summary>
        private LineBuilder AreaA() {
            return new LineBuilder(storage, LineAreaA, LineAreaALength);
        }

        private LineBuilder AreaB() {
            return new LineBuilder(storage, LineAreaB, LineAreaBLength);
        }

        private void EditShort(int value) {
            // Only the low seven digits survive: 12345678 becomes 2345678 before it is edited into
            // the 7-byte field.
            Edited.Store32bitNumericEdited(value % 10000000, storage, ShortEdited, 7, literals, 422, 2, literals, 47);
        }

        private void EditLong(BigDecimal value) {
            // Edits into 38 bytes with formatting data taken from literals at 43 and 47; callers
            // trim the result.
            BigDecimal.StoreEdited(value, storage, LongEdited, 38, literals, 43, 4, literals, 47, 38, 0);
        }

        private byte[] Trim(int offset, int length, int mode) {
            return Intrinsic.TrimIBM(storage, offset, length, mode);
        }

        private bool IsFlagSet(byte[] linkage, int offset) {
            // True when the linkage byte at offset + 1543 is 'y' (121) or 'Y' (89).
            bool set = linkage[offset + 1543] == 121;
            if (!set) {
                set = linkage[offset + 1543] == 89;
            }
            return set;
        }

        //========  RECORD TABLES  ===============================================

        private static int Slot(int index, int limit) {
            // Turns a 1-based subscript into a 0-based slot, throwing
            // COBOLSubscriptOverflowException outside 1..limit. For example, Slot(26, 25) computes
            // 25, which reaches the limit, so it throws.
            int slot = index - 1;
            if (slot >= limit || slot < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            return slot;
        }

        private static int ItemAt(int index, int field) {
            // Absolute offset of a field in item index of the working Entry; FileAt applies the
            // same 361-byte stride to FileTable.
            return EntryItems + Slot(index, MaxItems) * ItemLength + field;
        }

        private static int FileAt(int index, int field) {
            return FileTable + Slot(index, MaxFiles) * ItemLength + field;
        }

        private bool HasItems() {
            // False only when the three count digits exactly equal the literal at LitNoItems.
            return Alphanumeric.CompareAlphaToAlpha(storage, EntryItemCount, literals, LitNoItems, 3) != 0;
        }

        private int ItemCount() {
            // Reads the three display digits as 0–999; callers index items through Slot, which
            // rejects anything past 25.
            return Display.Load32bitU(storage, EntryItemCount, 3);
        }

        private void LoadEntry(int index) {
            // Copies the full working entry back out of slot index, including the padding that was
            // written when the entry was stored.
            Buffer.BlockCopy(storage, EntryTable + Slot(index, MaxEntries) * EntryTableSlot, storage, Entry, EntryLength);
        }

        private void ProcessJsonRecord() {
            // Clearing Entry first leaves members missing from the JSON, and the unused tail of
            // EntryKey, as spaces.
            Alphanumeric.InitBlock(storage, Entry, (byte)32, EntryLength);
            // The buffer's first 19, 23 or 25 bytes are compared with three literals to choose the
            // root name and member reader. Each test is separate, and ParseJson always works on
            // the whole buffer.
            if (Alphanumeric.CompareAlphaToAlpha(storage, JsonBuffer, literals, 2237, 19, 19) == 0) {
                ParseJson(19196u, 2064, 16, ReadEntryMembers);
                BuildEntryKey();
                Buffer.BlockCopy(storage, EntryName, storage, LastName, 128);
                // Kind '2' and kind '1' entries are tallied separately, and each also counts as a
                // match when its 50-byte EntryTag equals the key just built.
                if (storage[EntryKind] == '2') {
                    typeTwoCount++;
                    if (Alphanumeric.CompareAlphaToAlpha(storage, EntryTag, storage, EntryKey, EntryKeyLength) == 0) {
                        typeTwoMatchCount++;
                    }
                }
                if (storage[EntryKind] == '1') {
                    typeOneCount++;
                    if (Alphanumeric.CompareAlphaToAlpha(storage, EntryTag, storage, EntryKey, EntryKeyLength) == 0) {
                        typeOneMatchCount++;
                    }
                }
                // Merging reads the items just parsed into Entry, so it must run before the entry
                // is stored.
                MergeFileReferences();
                recordCount++;
                // Stores only the used part. With 3 items that is 8471 + 3 × 361 = 9554 bytes, and
                // the alphanumeric move fills the rest of the 17503-byte slot. The 129th entry
                // makes Slot throw.
                int length = EntryFixedLength + Display.Load32bitU(storage, EntryItemCount, 3) * ItemLength;
                Alphanumeric.MoveAlphaToAlpha(storage, Entry, storage, EntryTable + Slot(recordCount, MaxEntries) * EntryTableSlot, length, EntryTableSlot);
            }
            if (Alphanumeric.CompareAlphaToAlpha(storage, JsonBuffer, literals, 2256, 23, 23) == 0) {
                ParseJson(19233u, 1991, 20, ReadHeaderMembers);
                Buffer.BlockCopy(storage, HeaderName, storage, LastName, 128);
                headerCount++;
            }
            if (Alphanumeric.CompareAlphaToAlpha(storage, JsonBuffer, literals, 2279, 25, 25) == 0) {
                ParseJson(19219u, 1834, 22, ReadSettingsMembers);
                Buffer.BlockCopy(storage, SettingsName, storage, LastSettingsName, 128);
                settingsCount++;
            }
        }

        private void BuildEntryKey() {
            // The key is a 4-byte literal chosen by EntryKind, the file name up to its first
            // space, a 1-byte literal, then the 8-byte id. Nothing pads it, so the rest stays as
            // the spaces from the clear in ProcessJsonRecord.
            LineBuilder key = new LineBuilder(storage, EntryKey, EntryKeyLength);
            if (storage[EntryKind] == '2') {
                key.Literal(2055, 4);
            } else {
                key.Literal(2060, 4);
            }
            key.UpToSpace(EntryFileName, EntryFileNameLength).Literal(2059, 1).Field(EntryId, EntryIdLength);
        }

        private void MergeFileReferences() {
            if (!HasItems()) {
                return;
            }
            // Each item's 255-byte name is compared with every file row. There is no early exit,
            // so the last equal row wins.
            for (itemIndex = 1; itemIndex <= ItemCount(); itemIndex++) {
                matchedFile = 0;
                if (fileCount != 0) {
                    for (fileIndex = 1; fileIndex <= fileCount; fileIndex++) {
                        int file = FileAt(fileIndex, FileName);
                        if (Alphanumeric.CompareAlphaToAlpha(storage, file, storage, ItemAt(itemIndex, ItemName), ItemNameLength) == 0) {
                            matchedFile = fileIndex;
                        }
                    }
                }
                // An unseen name gets a new row with its value, number and a use count of 1. If
                // the value is blank, or equals the 7-byte literal at 2048 padded to 64 bytes,
                // unnamedFileCount also rises.
                if (matchedFile == 0) {
                    // The count wraps at 1000, but FileAt rejects row 26, so the 26th distinct
                    // name throws.
                    fileCount = (ushort)((fileCount + 1) % 1000);
                    Buffer.BlockCopy(storage, ItemAt(itemIndex, ItemName), storage, FileAt(fileCount, FileName), ItemNameLength);
                    Buffer.BlockCopy(storage, ItemAt(itemIndex, ItemValue), storage, FileAt(fileCount, FileValue), ItemValueLength);
                    Buffer.BlockCopy(storage, ItemAt(itemIndex, ItemNumber), storage, FileAt(fileCount, FileNumber), 38);
                    Comp5.Store32bit(1, storage, FileAt(fileCount, FileUses));
                    int value = ItemAt(itemIndex, ItemValue);
                    if (Alphanumeric.CompareAlphaToAllAlpha(storage, value, literals, LitSpace, ItemValueLength, 1) == 0
                        || Alphanumeric.CompareAlphaToAlpha(storage, value, literals, 2048, ItemValueLength, 7) == 0) {
                        unnamedFileCount++;
                    }
                } else {
                    // A known name only has its 4-byte use count raised by one.
                    int uses = FileAt(matchedFile, FileUses);
                    Comp5.Store32bit(Comp5.Load32bitS(storage, uses, 4) + 1, storage, uses);
                }
            }
        }

        //========  JSON PARSING  ===============================================

        private bool ReadEntryMembers(JsonReadState state, JSNode entry) {
            // Members are read in a fixed order, stopping at the first false. EntryItemCount must
            // be read before ReadItems, which compares it with the array length.
            return ReadScalar(state, entry, 2080, 6, 1u, 16u, 8u, 0u, 0u, 1u, EntryCallType, 0)
                && ReadScalar(state, entry, 2086, 6, 1u, 16u, 8u, 0u, 0u, 1u, EntryKind, 0)
                && ReadScalar(state, entry, 2092, 11, 128u, 19u, 8u, 0u, 0u, 0u, EntryName, 0)
                && ReadScalar(state, entry, 2103, 9, 35u, 19u, 8u, 0u, 0u, 0u, EntryFileName, 0)
                && ReadScalar(state, entry, 2112, 3, 50u, 19u, 8u, 0u, 0u, 0u, EntryTag, 0)
                && ReadScalar(state, entry, 2115, 4, 8u, 19u, 8u, 0u, 0u, 0u, EntryId, 0)
                && ReadScalar(state, entry, 2119, 11, 8157u, 19u, 8u, 0u, 0u, 0u, EntryText, 0)
                && ReadScalar(state, entry, 2130, 17, 3u, 16u, 8u, 0u, 0u, 3u, EntryItemCount, 0)
                && ReadScalar(state, entry, 2147, 16, 38u, 16u, 8u, 0u, 0u, 38u, EntryNumber, 0)
                && ReadItems(state, entry);
        }

        private bool ReadItems(JsonReadState state, JSNode entry) {
            // A missing items member is reported with flag 1 and accepted; a value whose kind is
            // not 1 sets 104 and fails.
            state.Node = MFJson.JSGetObjectValue(state.Handle, entry, new Reference(literals, 2163, 12), 0u);
            if ((object)state.Node == (object)JSNode.JNull) {
                ReportIssue(state, 1u, 2163, 12);
                return true;
            }
            ReadValueInfo(state);
            if (state.ValueKind != 1) {
                jsonCode = 104;
                return false;
            }
            uint flag = 0u;
            // The declared count is compared with the array size. Count 3 with 5 elements flags 16
            // and reads 3; count 5 with 3 elements flags 8 and reads 3.
            int count = Display.Load32bitU(storage, EntryItemCount, 3);
            if (count < (int)state.ValueCount) {
                flag = 16u;
            }
            if (count > (int)state.ValueCount) {
                count = (int)state.ValueCount;
                flag = 8u;
            }
            if (flag != 0u) {
                ReportIssue(state, flag, 2163, 12);
            }
            JSNode array = state.Node;
            JSNode previous = default;
            int element = 0;
            // Elements are walked with first/next calls that keep the previous node, and element
            // is the 1-based item slot passed to ReadScalar.
            while (element != count) {
                element++;
                if (element == 1) {
                    state.Node = MFJson.JSGetArrayFirstValue(state.Handle, array);
                } else {
                    state.Node = MFJson.JSGetNextValue(state.Handle, previous);
                }
                previous = state.Node;
                ReadValueInfo(state);
                // A non-object element is accepted only when SkipNonObject finds no data for it,
                // using flag 64; its item slot then keeps the spaces from the clear.
                if (state.ValueKind != 0) {
                    if (!SkipNonObject(state, 64u, 2163, 12)) {
                        return false;
                    }
                    continue;
                }
                JSNode item = state.Node;
                // Each item field is written at its base offset plus 361 × (element − 1), which
                // ReadScalar computes.
                if (!ReadScalar(state, item, 2175, 15, 255u, 19u, 8u, 0u, 0u, 0u, EntryItems + ItemName, element)
                    || !ReadScalar(state, item, 2190, 14, 4u, 16u, 8u, 0u, 0u, 4u, EntryItems + ItemFlag, element)
                    || !ReadScalar(state, item, 2204, 15, 38u, 16u, 8u, 0u, 0u, 38u, EntryItems + ItemNumber, element)
                    || !ReadScalar(state, item, 2219, 18, 64u, 19u, 8u, 0u, 0u, 0u, EntryItems + ItemValue, element)) {
                    return false;
                }
            }
            return true;
        }

        private bool ReadHeaderMembers(JsonReadState state, JSNode header) {
            // HeaderNumber is read as a 4-byte numeric with sign flag 1 and 9 digits, the same
            // description used for the two settings numbers.
            return ReadScalar(state, header, 2011, 17, 4u, 16u, 5u, 0u, 1u, 9u, HeaderNumber, 0)
                && ReadScalar(state, header, 2028, 20, 128u, 19u, 8u, 0u, 0u, 0u, HeaderName, 0);
        }

        private bool ReadSettingsMembers(JsonReadState state, JSNode settings) {
            // The options are read as one-byte alphanumerics; OutputFileName gets the full 149
            // bytes that OpenSnippetsFile later uses.
            return ReadScalar(state, settings, 1856, 18, 128u, 19u, 8u, 0u, 0u, 0u, SettingsName, 0)
                && ReadScalar(state, settings, 1874, 15, 149u, 19u, 8u, 0u, 0u, 0u, OutputFileName, 0)
                && ReadScalar(state, settings, 1889, 22, 1u, 19u, 8u, 0u, 0u, 0u, FirstOption, 0)
                && ReadScalar(state, settings, 1911, 26, 4u, 16u, 5u, 0u, 1u, 9u, FirstNumber, 0)
                && ReadScalar(state, settings, 1937, 25, 1u, 19u, 8u, 0u, 0u, 0u, SecondOption, 0)
                && ReadScalar(state, settings, 1962, 29, 4u, 16u, 5u, 0u, 1u, 9u, SecondNumber, 0);
        }

        /// <summary>
        /// Parses JsonBuffer once under the given message id, runs readMembers on the named root
        /// object, and always finishes through FinishJson. A blank buffer sets 101 without opening
        /// a parse handle; a syntax error sets 100 with a location of at least 1.
        /// </summary>
        private void ParseJson(uint messageId, int rootName, int rootNameLength, Func<JsonReadState, JSNode, bool> readMembers) {
            JsonReadState state = new JsonReadState();
            state.MessageId = messageId;
            jsonStatus = 0;
            if (Alphanumeric.CompareAllAlphaToAlpha(literals, LitSpace, storage, JsonBuffer, 1, JsonBufferLength) == 0) {
                jsonCode = 101;
                state.Location = 0u;
            } else {
                MFJson.JSSetMode(1544u);
                state.Handle = MFJson.JSReadBegin(new Reference(storage, JsonBuffer, JsonBufferLength), (uint)JsonBufferLength);
                if (MFJson.JSGetErrorLocation(state.Handle, ref state.ErrorDetail, ref state.ErrorOffset, ref state.Location) != 0) {
                    if (state.Location == 0u) {
                        state.Location = 1u;
                    }
                    jsonCode = 100;
                } else {
                    // 106 is preset and survives only if no ReadScalar reaches its data step,
                    // which resets it to 0. For example, a missing root member leaves 106, and
                    // FinishJson reports it at location 0.
                    jsonCode = 106;
                    // Unread values are reported only when reading the root did not fail.
                    if (ReadRoot(state, rootName, rootNameLength, readMembers)) {
                        ReportUnreadValues(state);
                    }
                }
            }
            FinishJson(state);
        }

        private bool ReadRoot(JsonReadState state, int name, int nameLength, Func<JsonReadState, JSNode, bool> readMembers) {
            JSNode root = state.Handle.tree;
            // The root member is looked up by name in the parse tree. A missing one is reported
            // with flag 1 and accepted; a non-object goes through SkipNonObject with flag 32.
            state.Node = MFJson.JSGetObjectValue(state.Handle, root, new Reference(literals, name, nameLength), 0u);
            if ((object)state.Node == (object)JSNode.JNull) {
                ReportIssue(state, 1u, name, nameLength);
                return true;
            }
            ReadValueInfo(state);
            if (state.ValueKind != 0) {
                return SkipNonObject(state, 32u, name, nameLength);
            }
            return readMembers(state, state.Node);
        }

        private bool SkipNonObject(JsonReadState state, uint flag, int name, int nameLength) {
            // A value is accepted only when it yields no data and no parser error, and it is then
            // reported with the given flag; any data or error sets 104 and fails.
            state.Data = MFJson.JSGetData(state.Handle, state.Node, ref state.DataLength);
            if (state.Data.Bytes == null) {
                if (MFJson.JSGetErrorLocation(state.Handle, ref state.ErrorDetail, ref state.ErrorOffset, ref state.Location) != 0) {
                    jsonCode = 104;
                    return false;
                }
                ReportIssue(state, flag, name, nameLength);
                return true;
            }
            jsonCode = 104;
            return false;
        }

        private bool ReadScalar(JsonReadState state, JSNode parent, int name, int nameLength, uint length, uint category, uint usage, uint scale, uint sign, uint digits, int target, int element) {
            // Looks up one named member of parent. A missing member is reported with flag 1 and
            // skipped; an object fails with 104, and kind 5 fails with 105.
            state.Node = MFJson.JSGetObjectValue(state.Handle, parent, new Reference(literals, name, nameLength), 0u);
            if ((object)state.Node == (object)JSNode.JNull) {
                ReportIssue(state, 1u, name, nameLength);
                return true;
            }
            ReadValueInfo(state);
            if (state.ValueKind == 0) {
                jsonCode = 104;
                return false;
            }
            if (state.ValueKind == 5) {
                jsonCode = 105;
                return false;
            }
            uint flag = 0u;
            jsonCode = 0;
            state.Data = MFJson.JSGetData(state.Handle, state.Node, ref state.DataLength);
            // No data without an error is accepted with flag 32, and the target is left unchanged.
            if (state.Data.Bytes == null) {
                if (MFJson.JSGetErrorLocation(state.Handle, ref state.ErrorDetail, ref state.ErrorOffset, ref state.Location) != 0) {
                    jsonCode = 104;
                    return false;
                }
                flag = 32u;
            } else {
                // A positive element shifts target into that item slot, so slot 26 would throw.
                if (element > 0) {
                    target = target + Slot(element, MaxItems) * ItemLength;
                }
                // ValueKind + 382 is passed as the source type, and the converted value is stored
                // into exactly length bytes at target.
                int result = MFJson.JSSetCblValue(length, category, usage, scale, sign, digits, 0, Reference.getNull(), new Reference(storage, target, (int)length), state.ValueKind + 382u, state.Data, state.DataLength);
                // For numeric targets, result 700 fails with 104, while 701 or 702 only add flag
                // 128; for other targets, 702 adds flag 256.
                if (category == NumericCategory) {
                    if (result == 700) {
                        jsonCode = 104;
                        return false;
                    }
                    if (result == 701 || result == 702) {
                        flag = 128u;
                    }
                } else if (result == 702) {
                    flag = 256u;
                }
            }
            if (flag != 0u) {
                ReportIssue(state, flag, name, nameLength);
            }
            return true;
        }

        private void ReadValueInfo(JsonReadState state) {
            // Fills the 8-byte ValueName, the flags, the kind and the element count for the
            // current node; later checks read ValueKind and ValueCount.
            MFJson.JSGetValueInfo(state.Handle, state.Node, new Reference(state.ValueName, 0, 8), ref state.ValueFlags, ref state.ValueKind, ref state.ValueCount);
        }

        private void ReportIssue(JsonReadState state, uint flag, int name, int nameLength) {
            // Flags accumulate into jsonStatus by OR. A missing member (flag 1) is reported with
            // location 0.
            jsonStatus = (int)flag | jsonStatus;
            MFJson.JSGetValueLocationInfo(state.Handle, state.Node, ref state.Location, ref state.LocationEnd);
            uint location = flag == 1u ? 0u : state.Location;
            JsonChecker.MFCHK_JSONMESSAGE(flag, state.MessageId, location, new Reference(literals, name, nameLength));
        }

        private void ReportUnreadValues(JsonReadState state) {
            state.Node = MFJson.JSGetUnreadFirstValue(state.Handle);
            // Any unread value sets bit 2 in jsonStatus, and each one is reported with its 8-byte
            // name.
            if ((object)state.Node != null) {
                jsonStatus = 2 | jsonStatus;
            }
            while ((object)state.Node != null) {
                ReadValueInfo(state);
                MFJson.JSGetValueLocationInfo(state.Handle, state.Node, ref state.Location, ref state.LocationEnd);
                JsonChecker.MFCHK_JSONMESSAGE_PTR(2u, state.MessageId, state.Location, new Reference(state.ValueName, 0, 8));
                state.Node = MFJson.JSGetUnreadNextValue(state.Handle);
            }
        }

        private void FinishJson(JsonReadState state) {
            // For 105 the location of the failing node is fetched first, and 106 forces location
            // 0. For 104 the node's name is reported with a location of at least 1; every other
            // code is reported without a name.
            if (jsonCode != 0) {
                if (jsonCode == 105) {
                    MFJson.JSGetValueLocationInfo(state.Handle, state.Node, ref state.Location, ref state.LocationEnd);
                }
                if (jsonCode == 106) {
                    state.Location = 0u;
                }
                xmlchk checker = JsonChecker;
                if (jsonCode == 104) {
                    ReadValueInfo(state);
                    MFJson.JSGetValueLocationInfo(state.Handle, state.Node, ref state.Location, ref state.LocationEnd);
                    if (state.Location == 0u) {
                        state.Location = 1u;
                    }
                    checker.MFCHK_JSONMESSAGE_PTR((uint)jsonCode, state.MessageId, state.Location, new Reference(state.ValueName, 0, 8));
                } else {
                    checker.MFCHK_JSONMESSAGE((uint)jsonCode, state.MessageId, state.Location, Reference.getNull());
                }
            }
            // JSReadEnd is skipped only for 101, the one case where JSReadBegin never ran.
            if (jsonCode != 101) {
                MFJson.JSReadEnd(state.Handle);
            }
        }

        private xmlchk JsonChecker {
            get {
                // The checker is loaded once and kept in jsonCheckerControl.
                IObjectControl control = jsonCheckerControl;
                if ((object)control == null) {
                    jsonCheckerControl = Control.Load(typeof(xmlchk).TypeHandle, this);
                    control = jsonCheckerControl;
                }
                return (xmlchk)(object)control;
            }
        }

        /// <summary>
        /// Per-parse state passed between the helpers: the handle, the current node, its value
        /// info, the data reference and the locations.
        /// </summary>
        private sealed class JsonReadState {
            public JSHandle Handle;
            public JSNode Node;
            public uint MessageId;
            public uint ErrorDetail;
            public uint ErrorOffset;
            public uint Location;
            public uint LocationEnd;
            public uint DataLength;
            public uint ValueFlags;
            public ushort ValueKind;
            public uint ValueCount;
            public Reference Data = Reference.getNull();
            public readonly byte[] ValueName = new byte[8];
        }

        /// <summary>
        /// Appends bytes into the window [start, start + size) of buffer and silently truncates at
        /// the end. It never pads, so bytes after the last one appended keep their earlier content.
        /// </summary>
        private sealed class LineBuilder {
            private readonly byte[] buffer;
            private readonly int start;
            private readonly int size;
            private int used;

            public LineBuilder(byte[] buffer, int start, int size) {
                this.buffer = buffer;
                this.start = start;
                this.size = size;
                used = 0;
            }

            public LineBuilder Add(byte[] source, int offset, int length) {
                // Copies min(length, room) bytes; with 10 bytes of room and a length of 25, 10 are
                // copied and the rest dropped.
                int count = size - used;
                if (length < count) {
                    count = length;
                }
                if (count > 0) {
                    Alphanumeric.CopyBlock(buffer, start + used, source, offset, count);
                    used = used + count;
                }
                return this;
            }

            public LineBuilder Add(byte[] source) {
                return Add(source, 0, source.Length);
            }

            public LineBuilder Literal(int offset, int length) {
                return Add(literals, offset, length);
            }

            public LineBuilder Field(int offset, int length) {
                // Reads from the same buffer being written, which is how storage fields such as
                // EntryId are appended.
                return Add(buffer, offset, length);
            }

            public LineBuilder Char(byte value) {
                if (used < size) {
                    buffer[start + used] = value;
                    used = used + 1;
                }
                return this;
            }

            public LineBuilder UpToSpace(int offset, int maxLength) {
                // Counts bytes before the first space, up to maxLength; a leading space gives 0,
                // so nothing is added. For "ABC " the count is 3.
                int length = 0;
                do {
                    if (buffer[offset + length] == 32) {
                        break;
                    }
                    length = length + 1;
                } while (length < maxLength);
                return Add(buffer, offset, length);
            }
        }

        /// <summary>
        /// Per-call state: the caller's linkage bytes and offset, the local block used for
        /// messages, and the return value, which stays 0 unless something sets it.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct LocalData {
            public byte[] Linkage;
            public int LinkageOffset;
            public byte[] Block;
            public long ReturnValue;
        }
    }
}
