/*
 * Handles keyboard-control calls. Function 0 builds a FunctionKeyTable from the caller's key list
 * and stores it on the current program's save area, function 2 returns the window's shift state,
 * and function 0x0C sets a flag on the current run-unit thread. Functions 4, 5, 6 and 0x0E do
 * nothing, and any other code raises runtime error 107. FunctionKeyTable parses a list of
 * length-prefixed key entries, and its Search overloads report the one-based number of the
 * matching entry, or a miss value, through the first byte of the reference it was built from.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime
{
	/// <summary>
	/// Not publically callable
	/// </summary>
    [Callable()]
    [CLSCompliant(false)]
	public class XB0API
	{
        [Callable()]
        public static void CBL_XB0(ref byte arg0, ref byte arg1)
        {
            // Two bytes, so function 2's two-byte write has room; for function 0 the zero second
            // byte ends the entry list at once, giving an empty table.
            byte[] am = new byte[2];
            am[0] = arg1;
            // As in CBL_XA7, the first byte is copied back so writes from function 2 reach a
            // single-byte caller.
            CblXB0(ref arg0, new Reference(am, 0));
            arg1 = am[0];
        }

        [Callable()]
        public static void CBL_XB0(ref byte arg0, Reference arg1)
        {
			CblXB0(ref arg0, arg1);
		}

        private static void CblXB0(ref byte arg0, Reference arg1)
        {
            // CBL call for keyboard I/O */
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            switch (arg0)
            {
                case 0x00:
                    // cob_inithandler(0, NULL)
                    SaveArea currentProgramSaveArea = runUnit.GetCurrentProgramSaveArea();
                    currentProgramSaveArea.B0Table = new FunctionKeyTable(arg1);
                    // Only the upper four bits of the window's shift state are kept; setting
                    // ShiftState also writes the shift entry number into the status byte when the
                    // table has one.
                    currentProgramSaveArea.B0Table.ShiftState = (ushort)(runUnit.CurrentWindow.ShiftState & 0xF0);
                    break;
                case 0x02:
                    // cob_kb_mode(2, 0, &arg1[0]) {
                    arg1.Put2CompX(0, runUnit.CurrentWindow.ShiftState);
                    break;
                case 0x0C:
                    RunUnit.GetCurrentRunUnitThread().oneCycleIncludedSign = true;
                    break;
                default:
                    string message = "x'B0' function " + arg0.ToString() + " not yet implemented";
                    throw new COBOLRuntimeException(runUnit, 107, new ArgumentException(message));
                // Known currently unimplemented functions at the time of writing that are called
                // which have no execution effect. Just implement as nothings until it changes.
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x0E:
                    break;
            }
        }
	}

    /// <summary>
    /// Layout parsed from the source: byte 0 is the status byte, followed by entries each made of a
    /// length byte and that many key bytes, ended by a zero length byte.
    /// </summary>
    [CLSCompliant(false)]
    public class FunctionKeyTable
    {
        private byte[] table;
        /// <summary>
        /// Reference whose first byte receives each Search result and the shift entry number.
        /// </summary>
        private Reference statusByte;
        private ushort shiftState;
        /// <summary>
        /// One-based number of the first two-byte entry 00 FF, or 0 when there is none.
        /// </summary>
        private int shiftEntry;

        public FunctionKeyTable(Reference keyinfo)
        {
            statusByte = keyinfo.Clone();
            int i = 1;
            byte n = keyinfo[i];
            // Walks length bytes until the zero terminator; for keyinfo status,1,1B,2,00,3B,0 the
            // length bytes at 1 and 3 are stepped over and i stops at 6, so table holds the five
            // bytes from index 1, without status or terminator.
            while (n != 0)
            {
                i += n + 1;
                n = keyinfo[i];
            }
            table = keyinfo.GetBytes(1, i - 1);
            shiftState = 0;
            // shiftState starts at zero; shiftEntry is computed once from the parsed table.
            shiftEntry = GetShiftEntry();
        }

        public FunctionKeyTable(FunctionKeyTable functionKeyTable)
        {
            Replace(functionKeyTable);
        }

        public bool Search(byte key)
        {
            bool found = false;
            int index = 0;
            int len;
            int entryNum = 1;
            // entryNum counts every entry whatever its length, so the status byte gives the
            // position in the full list even though only one-byte entries can match here.
            while (index < table.Length && found == false)
            {
                len = table[index++];
                if (len == 1 && table[index] == key)
                {
                    statusByte[0] = (byte)entryNum;
                    found = true;
                }
                index += len;
                entryNum++;
            }
            if (found == false)
            {
                // A miss writes 0 here, while the two-byte searches write 0xFF.
                statusByte[0] = 0x00;
            }
            return found;
        }

        public bool Search(ushort key)
        {
            bool found = false;
            int index = 0;
            int len;
            int entryNum = 1;
            byte searchKey = (byte)(key >> 8);
            // A non-zero high byte is looked up as a one-byte key instead, so a miss then sets
            // status 0, not 0xFF.
            if (searchKey != 00)
            {
                return Search(searchKey);
            }
            while (index < table.Length && found == false)
            {
                len = table[index++];
                // Entry bytes are compared high byte first: key 0x003B matches an entry 2,00,3B.
                if (len == 2 && (ushort)(table[index] << 8 | table[index + 1]) == key)
                {
                    statusByte[0] = (byte)entryNum;
                    found = true;
                }
                index += len;
                entryNum++;
            }
            if (found == false)
            {
                statusByte[0] = 0xFF;
            }
            return found;
        }

        public bool Search(ushort key1, ushort key2)
        {
            bool found = false;
            int index = 0;
            int len;
            int entryNum = 1;
            byte searchKeyHi = (byte)(key1 >> 8);
            // Only the high byte of each key is used, compared with the entry's first and second
            // bytes.
            byte searchKeyLo = (byte)(key2 >> 8);
            while (index < table.Length && found == false)
            {
                len = table[index++];
                if (len == 2 && table[index] == searchKeyHi && table[index + 1] == searchKeyLo)
                {
                    statusByte[0] = (byte)entryNum;
                    found = true;
                }
                index += len;
                entryNum++;
            }
            if (found == false)
            {
                statusByte[0] = 0xFF;
            }
            return found;
        }

        private int GetShiftEntry()
        {
            int shiftEntry = 0;
            int index = 0;
            int len;
            int entryNum = 1;
            // Matches an entry whose two bytes are 00 FF.
            ushort searchKey = 0xFF;
            while (index < table.Length && shiftEntry == 0)
            {
                len = table[index++];
                if (len == 2 && (ushort)(table[index] << 8 | table[index + 1]) == searchKey)
                {
                    shiftEntry = entryNum;
                }
                index += len;
                entryNum++;
            }
            return shiftEntry;
        }

        public ushort ShiftState
        {
            get { return shiftState; }
            set
            {
                shiftState = value;
                // With no shift entry the status byte is left unchanged.
                if (shiftEntry != 0)
                {
                    statusByte[0] = (byte)shiftEntry;
                }
            }
        }

        public int ShiftEntry { get { return shiftEntry; } }

        public void Replace(FunctionKeyTable table)
        {
            // The table array is shared with the source, so both objects read the same entry
            // bytes.
            this.table = table.table;
            shiftState = table.shiftState;
            shiftEntry = table.shiftEntry;
            statusByte = table.statusByte;
        }

        public int Length
        {
            // Byte count of the entries only, excluding the status and terminator bytes.
            get { return table.Length; }
        }
    }
}
