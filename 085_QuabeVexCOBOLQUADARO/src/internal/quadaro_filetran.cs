/*
 * Deletes a target file, then a numbered series of files, all built from a base name held in an
 * externally shared results block. InitialiseData lays out a 120-byte working storage and caches
 * that external block. DeleteTargetFiles then uses AppendToName to assemble each name inside
 * working storage. It passes the 64-byte name field to CBL_DELETE_FILE. _MF_CANCEL clears the
 * initialised flag so that the next initialisation starts over.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    [QuabeVex.COBOL.Info.Settings(49155, 7172, 0)]
    [QuabeVex.COBOL.Info.Callable]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public class quadaro_filetran : IObjectControl
    {
        private const byte Space = 0x20;
        private const int WorkingStorageSize = 120;
        private const int HeaderValueSize = 16;
        /// <summary>
        /// Working-storage layout: a 4-byte literal prefix at 40..43 sits in front of the 60-byte
        /// name area at 44..103. The 64-byte fname field therefore ends at 40 + 64 = 104, exactly
        /// where the five-digit counter starts.
        /// </summary>
        private const int FnameOffset = 40;
        private const int FnameSize = 64;
        private const int FnameValueSize = 4;
        private const int NameAreaOffset = 44;
        private const int NameAreaSize = 60;
        private const int CounterOffset = 104;
        private const int CounterDigits = 5;
        private const int WsReturnOffset = 112;
        private const int LastCount = 99999;
        private const int FnameReferenceFlags = -1744830464;

        /// <summary>
        /// These offsets and sizes point into Literals, not into working storage.
        /// </summary>
        private const int NameSuffixOffset = 0;
        private const int NameSuffixSize = 5;
        private const int NameEndOffset = 5;
        private const int CounterSeparatorOffset = 6;
        private const int HeaderValueOffset = 7;
        private const int FnameValueOffset = 23;

        private const string TestResultsName = "MFU-TEST-RESULTS";
        private const int TestResultsDescriptor = 79365058;
        /// <summary>
        /// Offsets into the external results block, always added to testResultsIndex because the
        /// block starts at that index within its byte array.
        /// </summary>
        private const int FnnewNameOffset = 5609;
        private const int FnnewSizeOffset = 5868;

        private int countLoop;
        internal long returnCode;
        private ObjectControl control;
        private bool initialised;
        private byte[] workingStorage;
        private static readonly byte[] Literals;
        private byte[] testResults;
        private int testResultsIndex;

        public virtual ObjectControl _MF_CONTROL
        {
            get
            {
                return control;
            }
            set
            {
                control = value;
            }
        }

        private void DeleteTargetFiles()
        {
            // The base-name length is read from the external block, and AppendToName caps what it
            // copies at the 60-byte name area.
            int nameSize = (int)Comp5.Load32bitU(testResults, testResultsIndex + FnnewSizeOffset, 4);

            // delete target file if it exists to avoid collisions
            int length = AppendToName(0, testResults, testResultsIndex + FnnewNameOffset, nameSize);
            length = AppendToName(length, Literals, NameSuffixOffset, NameSuffixSize);
            AppendToName(length, Literals, NameEndOffset, 1);
            returnCode = FileAPI.CBL_DELETE_FILE(new Reference(workingStorage, FnameOffset, FnameSize, FnameReferenceFlags));

            // Tries counters 1 through 99998 in order. The loop ends before 99999 is used, so the
            // % 100000 never changes a value that is tried.
            for (countLoop = 1; countLoop != LastCount; countLoop++)
            {
                Display.Store32bitU(countLoop % 100000, workingStorage, CounterOffset, CounterDigits);
                length = AppendToName(0, testResults, testResultsIndex + FnnewNameOffset, nameSize);
                length = AppendToName(length, Literals, CounterSeparatorOffset, 1);
                length = AppendToName(length, workingStorage, CounterOffset, CounterDigits);
                AppendToName(length, Literals, NameEndOffset, 1);
                returnCode = FileAPI.CBL_DELETE_FILE(new Reference(workingStorage, FnameOffset, FnameSize, FnameReferenceFlags));
                // Only the low 16 bits of the delete result are kept in working storage at offset
                // 112.
                CompX.Store16bit((short)returnCode, workingStorage, WsReturnOffset);

                // force exit of test loop conditions
                if (returnCode != 0L)
                {
                    break;
                }
            }
        }

        private int AppendToName(int length, byte[] source, int sourceOffset, int count)
        {
            // Truncates instead of overflowing: with length 58 and count 5, only 2 bytes are
            // copied and 60 is returned, so no write goes past byte 103.
            int copied = Math.Min(count, NameAreaSize - length);
            Alphanumeric.CopyBlock(workingStorage, NameAreaOffset + length, source, sourceOffset, copied);
            return length + copied;
        }

        private void InitialiseData()
        {
            // Storage is laid out only on the first call after construction or cancel, but the
            // external block is looked up again on every call. DeleteTargetFiles reads
            // testResults, which only this method sets.
            if (!initialised)
            {
                initialised = true;
                Alphanumeric.InitBlock(workingStorage, 0, Space, WorkingStorageSize);
                Alphanumeric.CopyBlock(workingStorage, 0, Literals, HeaderValueOffset, HeaderValueSize);
                Alphanumeric.CopyBlock(workingStorage, FnameOffset, Literals, FnameValueOffset, FnameValueSize);
                countLoop = 0;
                returnCode = 0L;
            }
            Reference results = ExternalData.GetExternalData(TestResultsName, TestResultsDescriptor, this);
            testResults = results.Bytes;
            testResultsIndex = results.Index;
        }

        public void _MF_CANCEL()
        {
            if (initialised)
            {
                // Clearing the flag makes the next InitialiseData rebuild working storage from
                // spaces and literals.
                initialised = false;
            }
        }

        public quadaro_filetran()
        {
            initialised = false;
            workingStorage = new byte[WorkingStorageSize];
        }
    }
}
