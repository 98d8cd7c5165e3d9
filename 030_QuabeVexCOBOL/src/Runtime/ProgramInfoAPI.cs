/*
 * Answers program-information queries from COBOL callers. CBL_GET_PROGRAM_INFO reads a size, a
 * flag word and a handle from a caller-supplied info block, then dispatches on a function code. It
 * writes a program id, attributes, a handle and a name back into caller buffers. The nested
 * CBLProgInfo takes a snapshot of the current thread's call stack, optionally dropping system
 * programs, and keeps a stack cursor and an entry-point cursor. A handle allocated by function 0
 * or 1 stores that snapshot in the run unit's handle table, so later calls for the next program,
 * entry points and full names look it up again and move its cursors. returnProgramName does all
 * name output, in either null-terminated or space-padded layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;

namespace QuabeVex.COBOL.Runtime {
    [CLSCompliant(false)]
    [Callable]
    public class ProgramInfoAPI {

       /// <summary>
       /// Bits of the flag word at offset 4 of the info block; the API reads Handle,
       /// InternalFormat, ProgramInfo and ProgramInfoForALL.
       /// </summary>
       [Flags]
        enum InfoFlags : int {
            Handle = 0x1,
            BaseName = 0x02,
            InternalFormat = 0x4,
            ProgramInfo = 0x08,
            ProgramInfoForALL = 0x10
        }

        [Flags]
        enum ProgramAttributes : uint {
            Amode24 = 0x00000001,
            Amode31 = 0x00000002,
            EBCDIC = 0x00000004,
            ANS85 = 0x00000008,
            VSC2 = 0x00000010,
            OSVS = 0x00000020,
            Data24 = 0x00000040,
            Amode64 = 0x00800000,
            Data31 = 0x01000000,
            SystemProgram = 0x04000000,
            Assem390 = 0x08000000,
            ProgramInSubSystem = 0x10000000,
            InactiveProgram = 0x20000000,
            ProgramCancelled = 0x40000000,
            NonCOBOLProgram = 0x80000000
        }


        /// <summary>
        /// Function codes passed as the first argument; the unsigned argument is reinterpreted as
        /// an int, so any code outside these values reaches the default branch and returns 1009.
        /// </summary>
        private enum InfoFunction : int {
            GetCurrentProgram  = 0,
            GetInforForNamedProgram = 1,
            GetNextProgram = 2,
            CloseHandle = 3,
            GetFirstEntryPoint = 4,
            GetNextEntryPoint = 5,
            TerminateEntryPointRequest = 6,
            GetFullNameOfProgram = 7,
            GetFullNameOfProgramWithAssemblyInfo = 0x7fffffff
        }


        /// <summary>
        /// Byte offsets in the info block: block size at 0, flags at 4 and the pointer-sized handle
        /// at 8; the program id and attributes follow the handle, at offsets chosen from the
        /// pointer size.
        /// </summary>
        private const Int32 iSize = 0;
        private const Int32 iFlags = 4;
        private const Int32 iHandle = 8;
        /// <summary>
        /// Entry-point cursor values: EP_NONE means no enumeration is active, so EntryPoint returns
        /// null and NextEntryPoint fails until ResetToFirstEntryPoint sets EP_FIRST.
        /// </summary>
        private const Int32 EP_NONE = -1;
        private const Int32 EP_FIRST = 0;


        /// <summary>
        /// Status codes returned to the caller; 0 means success.
        /// </summary>
        private const Int32 CBI_EndOfInfo = 500;
        private const Int32 CBI_BadHandleToApi = 1001;
        private const Int32 CBI_InvalidParameter = 1009;
        private const Int32 CBI_ProgramNotFound = 1011;
        private const Int32 CBI_BufferTooSmall = 1013;
        

        /// <summary>
        /// Encodes programName in the run unit's code page and copies it into nameBuff, whose
        /// capacity is nameBuffLength. Internal format needs room for a trailing zero byte;
        /// otherwise the name is padded with spaces to the full buffer. On success nameLen is the
        /// encoded length without terminator or padding. On failure nothing is written, nameLen is
        /// the size needed and false is returned. Callers pass their nameLen as both capacity and
        /// ref output, which works because the capacity is copied on entry.
        /// </summary>
        static private bool returnProgramName(RunUnit runUnit,
                                              Reference nameBuff,
                                              uint nameBuffLength,
                                              String programName,
                                              bool internalFormat,
                                              ref uint nameLen) {
            byte[] strBytes = runUnit.CurrentCodePage.GetBytes(programName);
            uint strLen = (uint)strBytes.Length;

            if (internalFormat) {
                // Example: a name that encodes to 5 bytes fails with a 5-byte buffer and nameLen
                // 6, while a 6-byte buffer receives the 5 bytes plus a zero byte and nameLen 5.
                if (strLen + 1 > nameBuffLength) {
                    nameLen = strLen + 1;
                    return false;
                }

                nameBuff.PutBytes(strBytes, strBytes.Length);
                nameBuff[strBytes.Length] = 0;
                nameLen = (uint)strBytes.Length;
            } else {
                if (strLen > nameBuffLength) {
                    nameLen = strLen;
                    return false;
                }

                nameBuff.PutBytes(strBytes, strBytes.Length);
                // Example: 5 bytes into an 8-byte buffer leave 3 trailing spaces; an exact fit
                // skips the fill.
                if (strBytes.Length < nameBuffLength) {
                    nameBuff.FillBytes(strBytes.Length, (byte)' ', (int)(nameBuffLength - strBytes.Length));
                }
                nameLen = (uint)strBytes.Length;
            }


            return true;
        }

        /// <summary>
        /// Validates the info block size, decodes the flags, runs the requested function and
        /// returns a status. Name output goes to nameBuff and nameLen, and numeric results go to
        /// the info block. A COBOLHandleException from a handle lookup in any branch becomes 1001.
        /// </summary>
        [Callable]
        static public int CBL_GET_PROGRAM_INFO(UInt32 ufunction,
                                    Reference infoBlock,
                                    Reference nameBuff,
                                    ref UInt32 nameLen)
        {
            Int32 status = 0;
            RunUnit runUnit = RunUnit.GetCurrentRunUnit();
            RuntimeTracing rtsTrace = runUnit.RtsTrace;
            // API tracing is active only when the API trace flag is set and the trace level is at
            // most 1; this one value guards both the entry and the exit trace record.
            Boolean ltrace = ((rtsTrace.Flags & RTSTraceFlags.API) != 0) && (rtsTrace.Level <= 1);
            Int32 expectedSize;
            Int32 attribsOffset;
            InfoFunction function = (InfoFunction)((int)ufunction);
            RunUnitThread runUnitThread = RunUnit.GetCurrentRunUnitThread();
            // The handle is read up front for every function, but only the functions that reuse an
            // earlier snapshot look it up; function 0 or 1 may overwrite it with a new handle.
            InfoFlags flags = (InfoFlags)infoBlock.Get4Comp5(iFlags);
            UInt32 sizeOfBlock = infoBlock.Get4Comp5(iSize);
            Int32 infoHandle = infoBlock.GetHandleAsPointer(iHandle, runUnit);
            // The block layout depends on pointer width. With 8-byte pointers the handle takes 8
            // bytes, so the block must be 28 bytes, with the id at 16 and the attributes at 24.
            // Otherwise it must be 20 bytes, with the id at 12 and the attributes at 16. A wrong
            // size returns 181 before any tracing or output.
            if (runUnit.GetCurrentProgramPointerSize == 8) {
                // 8 bytes
                if (sizeOfBlock != 28) {
                    return 181;// // Invalid Enumerated value or Parameter passed
                }
                expectedSize = 16;
                attribsOffset = 24;
            } else {
                if (sizeOfBlock != 20) {
                    return 181;// Invalid Enumerated value or Parameter passed
                }
                expectedSize = 12;
                attribsOffset = 16;
            }

            // Process based on the flags being passed
            Boolean pleaseReturnHandle = (flags & InfoFlags.Handle) != 0;
            Boolean internalFormat = (flags & InfoFlags.InternalFormat) != 0;
            Boolean returnProgramInfo = (flags & InfoFlags.ProgramInfo) != 0;
            // IncludeSYSPrograms is true only when the ProgramInfoForALL bit is clear; when it is
            // false, CBLProgInfo drops stack entries whose attributes mark them as system
            // programs.
            Boolean IncludeSYSPrograms = !((flags & InfoFlags.ProgramInfoForALL) != 0);


            Int32 id = 0;
            UInt32 attribs = 0;
            String name = null;
            String prog = null;
            // Only function 1 reads an input name: in internal format up to a zero byte, otherwise
            // nameLen bytes with surrounding whitespace trimmed. For every other function prog
            // stays null and is traced as null.
            if (function == InfoFunction.GetInforForNamedProgram) {
                if (internalFormat) {
                    prog = nameBuff.GetNullString(0, runUnit);
                } else {
                    prog = nameBuff.GetString(0, (int)nameLen, runUnit).Trim();
                }
            }

            if (ltrace) {
                rtsTrace.APIEntry(APIEvents.CBL_GET_PROGRAM_INFO, new Object[] {(int)function,
                                                           (int)flags,
                                                           infoHandle,
                                                           nameLen,
                                                           prog});
            }

            try {
                switch (function) {

                    case InfoFunction.GetCurrentProgram:
                    {
                            // Snapshots the call stack and selects its top entry, which is the
                            // current program.
                            CBLProgInfo cbi = new CBLProgInfo(runUnitThread, IncludeSYSPrograms);
                            String curProgram = cbi.ProgramName;

                            // The id, attributes and handle are written only after the name fits;
                            // on 1013 the info block is untouched and nameLen holds the size
                            // needed.
                            if (!returnProgramName(runUnit, nameBuff, nameLen, curProgram, internalFormat, ref nameLen)) {
                                status = CBI_BufferTooSmall;
                            } else {
                                infoBlock.Put4Comp5(expectedSize, (UInt32)cbi.ProgramId);
                                id = cbi.ProgramId;
                                name = curProgram;
                                if (returnProgramInfo) {
                                    infoBlock.Put4Comp5(attribsOffset, cbi.Attributes);
                                    attribs = cbi.Attributes;
                                }
                                if (pleaseReturnHandle) {
                                    // The snapshot is stored in the run unit's handle table, and
                                    // the handle is written back at offset 8 so later calls can
                                    // resume from this stack position.
                                    infoHandle = runUnit.X4Handles.AllocateHandle(cbi);
                                    infoBlock.PutHandleAsPointer(iHandle, infoHandle, runUnit);
                                }
                            }
                        }
                        break;
                    case InfoFunction.GetInforForNamedProgram:
                        {
                            // The program must already be loaded; otherwise 1011 is returned and
                            // nothing is written.
                            SaveArea sa = runUnit.GetLoadedProgram(prog);
                            if (sa == null) {
                                status = CBI_ProgramNotFound;
                            } else {
                                CBLProgInfo cbi = new CBLProgInfo(runUnitThread, sa, IncludeSYSPrograms);

                                // The name returned is the caller's trimmed input name, not the
                                // class name of the loaded program.
                                if (!returnProgramName(runUnit, nameBuff, nameLen, prog, internalFormat, ref nameLen)) {
                                    status = CBI_BufferTooSmall;
                                } else {
                                    infoBlock.Put4Comp5(expectedSize, (UInt32)cbi.ProgramId);
                                    id = cbi.ProgramId;
                                    if (returnProgramInfo) {
                                        infoBlock.Put4Comp5(attribsOffset, cbi.Attributes);
                                        attribs = cbi.Attributes;
                                    }
                                    if (pleaseReturnHandle) {
                                        infoHandle = runUnit.X4Handles.AllocateHandle(cbi);
                                        infoBlock.PutHandleAsPointer(iHandle, infoHandle, runUnit);
                                        // Moves the snapshot cursor to the topmost stack entry
                                        // whose class name equals prog, so a following
                                        // GetNextProgram walks down from there; if prog is not on
                                        // the stack, the cursor stays at the top.
                                        cbi.ResetStackTo(prog);
                                    }
                                }
                            }
                        }
                        break;
                    // Entry-point enumeration over a handle from function 0 or 1. Function 4
                    // restarts the cursor, while function 5 continues it and returns 500 if no
                    // enumeration was started. The entry-point length goes to epSize, so the
                    // caller's nameLen is left unchanged here.
                    case InfoFunction.GetFirstEntryPoint:
                    case InfoFunction.GetNextEntryPoint:
                        {
                            UInt32 epSize = 0;
                            CBLProgInfo cbi = (CBLProgInfo)runUnit.X4Handles.GetObject(infoHandle, typeof(CBLProgInfo));
                            if (function == InfoFunction.GetFirstEntryPoint) {
                                cbi.ResetToFirstEntryPoint();
                            }
                            String entryPoint = cbi.EntryPoint;
                            if (entryPoint == null) {
                                status = CBI_EndOfInfo;
                            } else if (!returnProgramName(runUnit, nameBuff, nameLen, entryPoint, internalFormat, ref epSize)) {
                                status = CBI_BufferTooSmall;
                            } else {
                                // Advances the cursor past the entry just returned, so the next
                                // function 5 call yields the following one.
                                if (!cbi.NextEntryPoint()) {
                                    status = CBI_EndOfInfo;
                                } else {
                                    infoBlock.Put4Comp5(expectedSize, (UInt32)cbi.ProgramId);
                                    id = cbi.ProgramId;
                                    name = entryPoint;
                                }
                            }
                        }
                        break;
                    case InfoFunction.CloseHandle:
                        // Releases the handle-table entry that holds the snapshot allocated by
                        // function 0 or 1.
                        runUnit.X4Handles.FreeHandle(infoHandle);
                        break;
                    case InfoFunction.GetNextProgram:
                        {
                            CBLProgInfo cbi = (CBLProgInfo)runUnit.X4Handles.GetObject(infoHandle, typeof(CBLProgInfo));
                            
                            // PeekNext is false once the cursor is at index 0, so the bottom entry
                            // ends the walk with 500. Example: a three-entry snapshot starts at
                            // index 2; two calls return entries 1 and 0, and the third returns
                            // 500. If the name then does not fit, 1013 is returned, but the cursor
                            // has already moved.
                            if (!cbi.PeekNext) {
                                status = CBI_EndOfInfo;
                            } else {
                                cbi.Next();
                                if (!returnProgramName(runUnit, nameBuff, nameLen, cbi.ProgramName, internalFormat, ref nameLen)) {
                                    status = CBI_BufferTooSmall;
                                } else {
                                    infoBlock.Put4Comp5(expectedSize, (UInt32)cbi.ProgramId);
                                    id = cbi.ProgramId;
                                    name = cbi.ProgramName;
                                    if (returnProgramInfo) {
                                        infoBlock.Put4Comp5(attribsOffset, cbi.Attributes);
                                        attribs = cbi.Attributes;
                                    }
                                }
                            }
                        }
                        break;
                    // Ends an entry-point enumeration, so later function 5 calls return 500 until
                    // function 4 restarts it.
                    case InfoFunction.TerminateEntryPointRequest:
                        {
                            CBLProgInfo cbi = (CBLProgInfo)runUnit.X4Handles.GetObject(infoHandle, typeof(CBLProgInfo));
                            cbi.ResetToNoEntryPoint();
                            break;
                        }
                    // Functions 7 and the maximum int code return the namespace-qualified and the
                    // assembly-qualified class name of the snapshot's selected program; only
                    // nameBuff and nameLen are written.
                    case InfoFunction.GetFullNameOfProgram:
                        {
                            CBLProgInfo cbi = (CBLProgInfo)runUnit.X4Handles.GetObject(infoHandle, typeof(CBLProgInfo));
                            if (!returnProgramName(runUnit, nameBuff, nameLen, cbi.FullProgramName, internalFormat, ref nameLen)) {
                                status = CBI_BufferTooSmall;
                            } else {
                                name = cbi.FullProgramName;
                                }
                        }
                        break;
                    case InfoFunction.GetFullNameOfProgramWithAssemblyInfo:
                    {
                            CBLProgInfo cbi = (CBLProgInfo)runUnit.X4Handles.GetObject(infoHandle, typeof(CBLProgInfo));
                            if (!returnProgramName(runUnit, nameBuff, nameLen, cbi.FullProgramNameAssemblyQualified, internalFormat, ref nameLen)) {
                                status = CBI_BufferTooSmall;
                            } else {
                                name = cbi.FullProgramNameAssemblyQualified;
                            }
                    }
                        break;
                    default:
                        status = CBI_InvalidParameter;
                        break;

                }
            }
            catch (COBOLHandleException)
            {
                // Any branch whose handle lookup throws COBOLHandleException ends here with 1001.
                status = CBI_BadHandleToApi;
            }

            // The exit trace records the final status, handle, id, attributes and name; values
            // still at their defaults show which outputs the function did not produce.
            if (ltrace) {
                rtsTrace.APIExit(APIEvents.CBL_GET_PROGRAM_INFO, new Object[] {status,
                                                  infoHandle,
                                                  id,
                                                  attribs,
                                                  name,
                                                  0});
            }
            return status;
        }

        /// <summary>
        /// Snapshot of one thread's call stack as three parallel arrays of equal length: stack
        /// entries, their save areas and their settings. It keeps two cursors: stackPos indexes the
        /// selected stack entry, and currentEntryPoint indexes the selected program's entry points.
        /// saveAreaForProgram is the program that names, id, attributes and entry points refer to;
        /// in the named-program constructor it is the loaded program's save area, which need not be
        /// on the stack.
        /// </summary>
        private class CBLProgInfo {

            internal RunUnitThread runUnitThread;
            internal SaveArea[] saveAreas;
            internal CallStackEntry[] classStackEnties;
            Int32 currentEntryPoint;

            internal SettingsAttribute[] programAtribs;

            int stackPos;
            Boolean includeSYSPrograms;

            private SaveArea saveAreaForProgram;
            /// <summary>
            /// Selects the top of the possibly filtered snapshot as the current program.
            /// </summary>
            public CBLProgInfo(RunUnitThread runUnitThread, Boolean includeSYSPrograms) {
                this.runUnitThread = runUnitThread;
                currentEntryPoint = EP_NONE;
                this.includeSYSPrograms = includeSYSPrograms;
                CreateCallStack();
                saveAreaForProgram = saveAreas[stackPos];
            }

            public CBLProgInfo(RunUnitThread runUnitThread, SaveArea saveAreaForProgram, Boolean includeSYSPrograms) {
                this.runUnitThread = runUnitThread;
                currentEntryPoint = EP_NONE;
                this.includeSYSPrograms = includeSYSPrograms;
                this.saveAreaForProgram = saveAreaForProgram;
                CreateCallStack();
            }

            /// <summary>
            /// Copies the thread's live call stack entries into arrays owned by this snapshot. With
            /// system programs included, the first stackNext entries are copied as they are.
            /// Otherwise the stack is scanned from the top down, non-system entries are kept, and
            /// the lists are reversed so index order matches the live stack. For example, a stack
            /// A, SYS, B becomes A, B with stackPos 1. In both cases stackPos starts at the last
            /// index.
            /// </summary>
            private void CreateCallStack() {
                RunUnit runUnit = runUnitThread.runUnit;
                if (includeSYSPrograms) {
                    classStackEnties = new CallStackEntry[runUnitThread.stackNext];
                    saveAreas = new SaveArea[runUnitThread.stackNext];
                    Array.Copy(runUnitThread.CallStack, classStackEnties, runUnitThread.stackNext);
                    programAtribs = new SettingsAttribute[classStackEnties.Length];
                    int iter = 0;
                    foreach (CallStackEntry csEntry in classStackEnties) {
                        SaveArea curSaveArea = runUnit.GetSaveArea(csEntry.ProgramType);
                        programAtribs[iter] = curSaveArea.classInfo.attrs;
                        saveAreas[iter++] = curSaveArea;
                    }
                    stackPos = classStackEnties.Length-1;
                } else {
                    List<CallStackEntry> entryList = new List<CallStackEntry>();
                    List<SettingsAttribute> attribList = new List<SettingsAttribute>();
                    List<SaveArea> saveAreaList = new List<SaveArea>();
                    for (int iter = runUnitThread.stackNext - 1; iter >= 0; iter--) {
                        CallStackEntry csEntry = runUnitThread.CallStack[iter];
                        SaveArea curSaveArea = runUnit.GetSaveArea(csEntry.ProgramType);
                        SettingsAttribute attr = curSaveArea.classInfo.attrs;
                        if (!attr.IsSystemProgram) {
                            entryList.Add(csEntry);
                            attribList.Add(attr);
                            saveAreaList.Add(curSaveArea);
                        }
                    }
                    entryList.Reverse();
                    attribList.Reverse();
                    saveAreaList.Reverse();
                    classStackEnties = new CallStackEntry[entryList.Count];
                    Array.Copy(entryList.ToArray(), classStackEnties, entryList.Count);
                    programAtribs = new SettingsAttribute[attribList.Count];
                    Array.Copy(attribList.ToArray(), programAtribs, attribList.Count);
                    saveAreas = new SaveArea[saveAreaList.Count];
                    Array.Copy(saveAreaList.ToArray(), saveAreas, saveAreaList.Count);
                    stackPos = classStackEnties.Length - 1;
                }
            }

            public String ProgramName {
                get {
                    return saveAreaForProgram.classInfo.programClass.Name;
                }
            }
            public String FullProgramName {
                get {
                    return saveAreaForProgram.classInfo.programClass.FullName;
                }
            }
            public String FullProgramNameAssemblyQualified {
                get {
                    return saveAreaForProgram.classInfo.programClass.AssemblyQualifiedName;
                }
            }
            
            /// <summary>
            /// Returns the name of the entry point at the cursor, or null when no enumeration is
            /// active or the list is exhausted. An entry point whose name equals the program's
            /// class name is skipped by advancing the cursor and retrying. Example: entry points
            /// PROGA, ALT1 in class PROGA, with the cursor at 0, return ALT1 and leave the cursor
            /// at 1.
            /// </summary>
            public String EntryPoint {
                get {
                    ClassInfo info = saveAreaForProgram.classInfo;
                    if (currentEntryPoint == EP_NONE || currentEntryPoint >= info.entryPoints.Length) {
                        return null;
                    }

                    String ep = info.entryPoints[currentEntryPoint].Name;
                    if (ep.CompareTo(info.programClass.Name) == 0) {
                        if (NextEntryPoint()) {
                            return EntryPoint;
                        }
                        return null;
                    }
                    return ep;
                }
            }

            /// <summary>
            /// Searches from the cursor down to index 0 for an entry with this class name; entries
            /// above the cursor are not considered.
            /// </summary>
            public Boolean FindProgramOnStack(String className) {
                for (int iter = stackPos; iter >= 0; iter--) {
                    if (classStackEnties[iter].ProgramType.Name.CompareTo(className) == 0) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Moves the cursor to the first match found while searching down from the current
            /// position; it returns false and leaves the cursor unchanged when nothing matches.
            /// </summary>
            public  Boolean ResetStackTo(String className) {
                for (int iter = stackPos; iter >= 0; iter--) {
                    if (classStackEnties[iter].ProgramType.Name.CompareTo(className) == 0) {
                        stackPos = iter;
                        return true;
                    }
                }

                return false;
            }
            /// <summary>
            /// Treats a program as cancelled when a first-time int field on its class reads 0.
            /// Programs without an instance are checked through a static field, with a second
            /// static field name tried if the first is absent. Programs with an instance use the
            /// instance field. If no field is found, the program counts as not cancelled.
            /// </summary>
            public Boolean IsCancelled() {

                Type classType = saveAreaForProgram.classInfo.programClass;
                FieldInfo fieldInfo = null;
                if (saveAreaForProgram.Instance == null) {
                    fieldInfo = classType.GetField("_MF_FIRST_TIME_1", BindingFlags.NonPublic | BindingFlags.Static);
                    if (fieldInfo == null) {
                        fieldInfo = classType.GetField("_MF_FIRST_THRD_1", BindingFlags.NonPublic | BindingFlags.Static);
                    }
                } else {
                    fieldInfo = classType.GetField("_MF_FIRST_TIME_1", BindingFlags.NonPublic | BindingFlags.Instance);
                }
                if (fieldInfo != null) {
                    int val = 0;
                    if (saveAreaForProgram.Instance == null) {
                        val = (int)fieldInfo.GetValue(classType);
                    } else {
                        val = (int)fieldInfo.GetValue(saveAreaForProgram.Instance);
                    }
                    if (val == 0) {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// True while an entry exists below the cursor.
            /// </summary>
            public Boolean PeekNext {
                get {
                    if ((stackPos - 1) < 0) {
                        return false;
                    }
                    return true;
                }
            }
            /// <summary>
            /// Moves the cursor one entry down, clears the entry-point cursor and selects that
            /// entry's save area while the index is still valid.
            /// </summary>
            public void Next() {
                stackPos--;
                currentEntryPoint = EP_NONE;
                if (stackPos >= 0) {
                    saveAreaForProgram = saveAreas[stackPos];
                }
            }

            public void ResetToFirstEntryPoint() {
                currentEntryPoint = EP_FIRST;
            }
            public void ResetToNoEntryPoint() {
                currentEntryPoint = EP_NONE;
            }

            /// <summary>
            /// Advances the entry-point cursor; it fails when no enumeration is active or the
            /// cursor is already past the last entry. The cursor can end one past the last entry,
            /// where EntryPoint returns null.
            /// </summary>
            public Boolean NextEntryPoint() {
                // Check if we have got to end of the current program list
                if (currentEntryPoint == EP_NONE ||
                    currentEntryPoint >= saveAreaForProgram.classInfo.entryPoints.Length) {
                    return false;
                }
                currentEntryPoint++;
                return true;
            }
            /// <summary>
            /// Attribute word for the selected program, as built by GetAttributeForProgram.
            /// </summary>
            public UInt32 Attributes {
                get {
                    return GetAttributeForProgram(saveAreaForProgram.classInfo.attrs);
                }
            }

            /// <summary>
            /// Program id that the run unit assigns to the selected program's class.
            /// </summary>
            public Int32 ProgramId {
                get {
                    return saveAreaForProgram.runUnit.GetProgramId(saveAreaForProgram.classInfo.programClass);
                }
            }

            /// <summary>
            /// Maps each SettingsAttribute flag to its ProgramAttributes bit, then adds run-state
            /// bits. InactiveProgram is set when the class name is not found at or below the cursor
            /// on the snapshot, and ProgramCancelled is set when IsCancelled says so. Example: a
            /// program with IsEbcdic and IsAmode31 set, found on the stack and not cancelled,
            /// yields 0x4 | 0x2 = 0x6.
            /// </summary>
            private UInt32 GetAttributeForProgram(SettingsAttribute attrs) {
                UInt32 data = 0;
                if (attrs.IsEbcdic) {
                    data |= (UInt32)ProgramAttributes.EBCDIC;
                }
                if (attrs.IsAns85) {
                    data |= (UInt32)ProgramAttributes.ANS85;
                }
                if (attrs.IsVSC2) {
                    data |= (UInt32)ProgramAttributes.VSC2;
                }
                if (attrs.IsOSVS) {
                    data |= (UInt32)ProgramAttributes.OSVS;
                }
                if (attrs.IsAmode24) {
                    data |= (UInt32)ProgramAttributes.Amode24;
                }
                if (attrs.IsAmode31) {
                    data |= (UInt32)ProgramAttributes.Amode31;
                }
                if (attrs.IsAmode64) {
                    data |= (UInt32)ProgramAttributes.Amode64;
                }
                if (attrs.IsData24) {
                    data |= (UInt32)ProgramAttributes.Data24;
                }
                if (attrs.IsData31) {
                    data |= (UInt32)ProgramAttributes.Data31;
                }
                if (attrs.IsSystemProgram) {
                    data |= (UInt32)ProgramAttributes.SystemProgram;
                }
                if (!this.FindProgramOnStack(saveAreaForProgram.classInfo.programClass.Name)) {
                    data |= (UInt32)ProgramAttributes.InactiveProgram;
                }
                if (IsCancelled()) {
                    data |= (UInt32)ProgramAttributes.ProgramCancelled;
                }


                return data;
            }
        }
    }
}
