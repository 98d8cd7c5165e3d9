/*
 * Performs the bookkeeping that follows an operation on the current file entry, then reconciles
 * the 2-byte status held at ahx/ahy with values saved in that entry. When the entry's gating bytes
 * match, it bumps per-file and shared counters, sets threshold bits in working-storage byte 4024,
 * and calls ES_JES_OUTLIMIT, which can raise the limit stored at offset 128 of the linked block.
 * It then saves fields from the entry, checks them against ahx, may replace the status, restores
 * saved fields after selected statuses, and reports the outcome through _MF_PERFORM_346_36 or
 * _MF_PERFORM_346_37. All state is shared through _MF_LCDATA, _MF_WSBLOCK and _MF_LITBLOCK, and
 * the current entry is found with FileEntryOffset, which relies on the 1-based file number at
 * local-block offset 388.
 */
namespace QuabeVex.COBOL.FileHandler
{

using System;
using System.Runtime.CompilerServices;

using QuabeVex.COBOL.Program;

public partial class GARDELIO : IObjectControl
{
    /// <summary>
    /// Runs the counting and limit step only when the entry's byte 83 is nonzero and local bytes
    /// 368 and 369 pass the gate. After that step, every call saves entry fields, adjusts the ahx
    /// status and records a result. The reference loaded into _MF_LINK_JSEB/_MF_LNKO_JSEB by the
    /// first part is read again further down.
    /// </summary>
    [SpecialName]
    private void _MF_PERFORM_346_78(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
        // Arrays are reference types, so writes through this local change the shared
        // working-storage block.
        byte[] workingStorage = _MF_WSBLOCK;
        QuabeVex.COBOL.Program.Reference reference;
        byte fileKind;
        object[] callArguments;
        // Byte 369 must be at least 140 because it indexes the table read on the next statements.
        if (_MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 83] != 0 && _MF_LCDATA._MF_LCBLOCK[368] == 250 && _MF_LCDATA._MF_LCBLOCK[369] >= 140)
        {
            #line 788 ".\MFFH.cbl"
            // Reads an unsigned 8-byte value at entry offset 16 and resolves it to a byte array
            // and start index, which later reads of the linked block use.
            reference = QuabeVex.COBOL.Program.Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 16, 8), 0, this);
            _MF_LCDATA._MF_LINK_JSEB = reference.Bytes;
            _MF_LCDATA._MF_LNKO_JSEB = reference.Index;
            #line 789 ".\MFFH.cbl"
            // Picks the table byte at 12624 + (byte369 - 140); for example byte 369 = 142 reads
            // working-storage byte 12626. The result, widened to 32 bits, goes to local offset 44
            // and acts as a 1-based slot number, where zero means no counting.
            Comp5.Store32bit((int) workingStorage[12624 + (_MF_LCDATA._MF_LCBLOCK[369] - 139 - 1)], _MF_LCDATA._MF_LCBLOCK, 44);
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) != 0)
            #line 790 ".\MFFH.cbl"
            {
                #line 791 ".\MFFH.cbl"
                // Adds one to the 32-bit counter for that slot at 204 + (slot - 1) * 4 in the
                // linked block; slot 2 lands on offset 208, the counter checked against the limit
                // at offset 128 below.
                Comp5.Store32bit(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 204 + ((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - 1) * 4, 4) + 1, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 204 + ((int) Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) - 1) * 4);
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44, 4) == 2 && _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 90] == 32)
                #line 792 ".\MFFH.cbl"
                {
                    #line 793 ".\MFFH.cbl"
                    // Only file kinds 11, 12 and 13 take part in the per-file cycle below, and
                    // only when no is nonzero.
                    fileKind = _MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 24];
                    if (fileKind == 11 || fileKind == 12 || fileKind == 13)
                    {
                        if (no != 0)
                        #line 797 ".\MFFH.cbl"
                        {
                            #line 798 ".\MFFH.cbl"
                            // nn is indexed by file number minus one, so it keeps one counter per
                            // file.
                            nn[CurrentFileNumber(ref _MF_LCDATA) - 1] = nn[CurrentFileNumber(ref _MF_LCDATA) - 1] + 1;
                            // When the counter reaches no, code 70 is stored at local offset 400
                            // before _MF_PERFORM_346_42 runs, and then the counter starts again.
                            // With no = 3, the third, sixth and ninth passes trigger.
                            if (nn[CurrentFileNumber(ref _MF_LCDATA) - 1] >= no)
                            #line 799 ".\MFFH.cbl"
                            {
                                #line 800 ".\MFFH.cbl"
                                Comp5.Store32bit(70, _MF_LCDATA._MF_LCBLOCK, 400);
                                _MF_PERFORM_346_42(ref _MF_LCDATA);
                                #line 801 ".\MFFH.cbl"
                                nn[CurrentFileNumber(ref _MF_LCDATA) - 1] = 0;
                            }
                        }
                    }

                    #line 805 ".\MFFH.cbl"
                    // ne counts passes through this branch and is compared with the four
                    // thresholds below.
                    ne++;
                    // A zero value at offset 128 turns this check off. Otherwise bit 16 is set
                    // once the slot-2 counter at offset 208 reaches it.
                    if (Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128, 4) != 0 && Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 208, 4) >= Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128, 4))
                    #line 806 ".\MFFH.cbl"
                    {
                        #line 807 ".\MFFH.cbl"
                        // Each check adds a distinct power of two, so the additions act as setting
                        // separate bits as long as the byte starts from zero.
                        workingStorage[4024] = (byte) (workingStorage[4024] + 16);
                    }

                    if (nf != 0 && ne >= nf)
                    #line 810 ".\MFFH.cbl"
                    {
                        #line 811 ".\MFFH.cbl"
                        workingStorage[4024] = (byte) (workingStorage[4024] + 1);
                        // The sum is widened to long so it cannot overflow int. If nf + ng would
                        // pass 999999000, nf is left as it is, and later passes with ne still at
                        // or above it set bit 1 again.
                        if ((long) nf + ng <= 999999000)
                        #line 812 ".\MFFH.cbl"
                        {
                            #line 813 ".\MFFH.cbl"
                            // Moves the threshold forward by its step; for example nf = 1000 and
                            // ng = 500 gives a next trigger at ne = 1500.
                            nf += ng;
                        }
                    }

                    // Same pattern as above, with nj and step nk setting bit 2.
                    if (nj != 0 && ne >= nj)
                    #line 817 ".\MFFH.cbl"
                    {
                        #line 818 ".\MFFH.cbl"
                        workingStorage[4024] = (byte) (workingStorage[4024] + 2);
                        if ((long) nj + nk <= 999999000)
                        #line 819 ".\MFFH.cbl"
                        {
                            #line 820 ".\MFFH.cbl"
                            nj += nk;
                        }
                    }

                    // Same pattern, with nh and step ni setting bit 4.
                    if (nh != 0 && ne >= nh)
                    #line 824 ".\MFFH.cbl"
                    {
                        #line 825 ".\MFFH.cbl"
                        workingStorage[4024] = (byte) (workingStorage[4024] + 4);
                        if ((long) nh + ni <= 999999000)
                        #line 826 ".\MFFH.cbl"
                        {
                            #line 827 ".\MFFH.cbl"
                            nh += ni;
                        }
                    }

                    // Same pattern, with nl and step nm setting bit 8.
                    if (nl != 0 && ne >= nl)
                    #line 831 ".\MFFH.cbl"
                    {
                        #line 832 ".\MFFH.cbl"
                        workingStorage[4024] = (byte) (workingStorage[4024] + 8);
                        if ((long) nl + nm <= 999999000)
                        #line 833 ".\MFFH.cbl"
                        {
                            #line 834 ".\MFFH.cbl"
                            nl += nm;
                        }
                    }

                    // The external call happens only when at least one threshold bit was set
                    // during this pass.
                    if (workingStorage[4024] != 0)
                    #line 838 ".\MFFH.cbl"
                    {
                        #line 839 ".\MFFH.cbl"
                        // Copies 8 bytes from offset 16 of the linked block into working storage
                        // 4016..4023. The 14-byte argument passed below covers 4016..4029, so it
                        // includes the flag byte at 4024 and the 4-byte field at 4026 that is read
                        // back after the call.
                        System.Buffer.BlockCopy((System.Array) _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 16, (System.Array) workingStorage, 4016, 8);
                        #line 840 ".\MFFH.cbl"
                        callArguments = new object[1];
                        NestedProgram nestedProgram = _MF_NESTED_1;
                        int callFlags = 0;
                        string programName = "ES_JES_OUTLIMIT";
                        callArguments[0] = new QuabeVex.COBOL.Program.Reference(workingStorage, 4016, 14, -1744830464);
                        // The return code is kept big-endian at working storage 15464 and is
                        // tested against a literal further down.
                        int returnCode = (int) QuabeVex.COBOL.Program.Control.Call(nestedProgram, (uint) callFlags, programName, callArguments, this);
                        StoreBigEndian(workingStorage, 15464, 4, returnCode);
                        if ((workingStorage[4024] & 16) == 16)
                        #line 841 ".\MFFH.cbl"
                        {
                            // Reads the 4 bytes at 4026, as left by the called program, as a
                            // big-endian increment.
                            int limitIncrement = (int)LoadBigEndian(workingStorage, 4026, 4);
                            // uint plus int is evaluated as long, so a negative increment becomes
                            // a large value and fails the ceiling test. Such a value, or one equal
                            // to the literal at offset 0, falls through to the fixed step below.
                            if (Alphanumeric.CompareAlphaToAlpha(workingStorage, 4026, _MF_LITBLOCK, 0, 4) != 0 && (uint) limitIncrement + Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128, 4) <= 999999000L)
                            #line 842 ".\MFFH.cbl"
                            {
                                #line 843 ".\MFFH.cbl"
                                // For example, a limit of 10000 with an increment of 2000 is
                                // stored back as 12000.
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128, 4) + limitIncrement, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128);
                            }
                            else if (5000L + Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128, 4) <= 999999000L)
                            #line 846 ".\MFFH.cbl"
                            {
                                #line 847 ".\MFFH.cbl"
                                // Fallback step of 5000, applied only if it keeps the limit at or
                                // below 999999000.
                                Comp5.Store32bit(Comp5.Load32bitS(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128, 4) + 5000, _MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + 128);
                            }
                        }

                        #line 851 ".\MFFH.cbl"
                        // Clears all flag bits so the next pass starts from zero.
                        workingStorage[4024] = 0;
                    }
                }
            }

            #line 854 ".\MFFH.cbl"
            // Runs _MF_PERFORM_346_79 only when ml is nonzero and the 8-byte value at entry offset
            // 33 is nonzero. Before the call, that value is resolved into aix/aiy for the called
            // step to use.
            if (0 != ml && Comp5.Load64bitU(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 33, 8) != 0)
            {
                #line 855 ".\MFFH.cbl"
                reference = QuabeVex.COBOL.Program.Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 33, 8), 0, this);
                _MF_LCDATA.aix = reference.Bytes;
                _MF_LCDATA.aiy = reference.Index;
                #line 856 ".\MFFH.cbl"
                _MF_PERFORM_346_79(ref _MF_LCDATA);
            }
        }

        #line 859 ".\MFFH.cbl"
        // Saves entry bytes 52..55 at local offset 14168. They are put into ahx now and may be put
        // back into ahx after certain statuses below.
        System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 52, (System.Array) _MF_LCDATA._MF_LCBLOCK, 14168, 4);
        #line 860 ".\MFFH.cbl"
        // Widens the 2-byte big-endian field at entry offset 76 into a 32-bit value at local
        // offset 384. That value is tested for 2 and for the range 6..8 further down.
        Comp5.Store32bit((int)LoadBigEndian(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 76, 2), _MF_LCDATA._MF_LCBLOCK, 384);

        #line 867 ".\MFFH.cbl"
        // Byte 4 of ahx selects the layout: value 1 uses offsets 152, 100, 50, 114 and 27, and
        // other values use 31, 106, 110 and 122.
        if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] != 1)
        #line 868 ".\MFFH.cbl"
        {
            #line 869 ".\MFFH.cbl"
            System.Buffer.BlockCopy((System.Array) _MF_LCDATA._MF_LCBLOCK, 14168, (System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, 4);
        }
        else
        #line 871 ".\MFFH.cbl"
        {
            #line 872 ".\MFFH.cbl"
            System.Buffer.BlockCopy((System.Array) _MF_LCDATA._MF_LCBLOCK, 14168, (System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, 4);
        }

        // The check against the entry runs when the value at 384 is 2 or when me is 1.
        if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) == 2 || 1 == me)
        #line 875 ".\MFFH.cbl"
        {
            #line 877 ".\MFFH.cbl"
            // Only a layout byte of 0 takes this branch; any other value, 1 included, uses offsets
            // 100 and 50 below.
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 0)
            #line 879 ".\MFFH.cbl"
            {
                // If either the 4-byte field or the 2-byte field in ahx differs from entry offsets
                // 64 and 74, the status is replaced with the literal at 1188.
                if (!(LoadBigEndian(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 106, 4) == LoadBigEndian(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 64, 4)
                    && LoadBigEndian(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 110, 2) == LoadBigEndian(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 74, 2)))
                {
                    #line 888 ".\MFFH.cbl"
                    Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1188, 2);
                }
            }
            else
            #line 891 ".\MFFH.cbl"
            {
                if (!(LoadBigEndian(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 100, 4) == LoadBigEndian(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 64, 4)
                    && LoadBigEndian(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 50, 2) == LoadBigEndian(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 74, 2)))
                {
                    #line 900 ".\MFFH.cbl"
                    Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1188, 2);
                }
            }
        }

        #line 904 ".\MFFH.cbl"
        // Any status other than the literal at 1188 goes through _MF_PERFORM_346_29 and may then
        // be rewritten.
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1188, 2) != 0)
        #line 905 ".\MFFH.cbl"
        {
            #line 906 ".\MFFH.cbl"
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            #line 908 ".\MFFH.cbl"
            // Needs the same entry byte 83 and local byte 368 as the opening gate, and also a
            // status equal to the literal at 324.
            if (_MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 83] != 0 && _MF_LCDATA._MF_LCBLOCK[368] == 250 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 324, 2) == 0)
            #line 909 ".\MFFH.cbl"
            {
                #line 910 ".\MFFH.cbl"
                // Loads the linked-block reference again from entry offset 16, so xt inspects the
                // current block.
                reference = QuabeVex.COBOL.Program.Reference.GetReference((long) Comp5.Load64bitU(_MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 16, 8), 0, this);
                _MF_LCDATA._MF_LINK_JSEB = reference.Bytes;
                _MF_LCDATA._MF_LNKO_JSEB = reference.Index;
                #line 911 ".\MFFH.cbl"
                if (xt(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
                #line 912 ".\MFFH.cbl"
                {
                    #line 913 ".\MFFH.cbl"
                    // Local bytes 368..369 are compared with seven 2-byte literals. Any match
                    // changes the status to the literal at 1196.
                    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1190, 2) == 0
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 214, 2) == 0
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1192, 2) == 0
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 1194, 2) == 0
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 216, 2) == 0
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 218, 2) == 0
                        || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LITBLOCK, 220, 2) == 0)
                    {
                        #line 941 ".\MFFH.cbl"
                        Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1196, 2);
                    }
                }
            }
        }

        #line 946 ".\MFFH.cbl"
        // Restores saved fields when the status equals one of two literals, or when the stored
        // call return code equals the literal at 1202.
        if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1198, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1200, 2) == 0 || Alphanumeric.CompareAlphaToAlpha(workingStorage, 15464, _MF_LITBLOCK, 1202, 4) == 0)
        #line 947 ".\MFFH.cbl"
        {
            #line 949 ".\MFFH.cbl"
            // Overwrites the return code so the same code cannot trigger this block again.
            Alphanumeric.CopyBlock(workingStorage
             , 15464, _MF_LITBLOCK, 0, 4);
            #line 951 ".\MFFH.cbl"
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] != 1)
            #line 952 ".\MFFH.cbl"
            {
                #line 953 ".\MFFH.cbl"
                // Entry offset 52 is taken from ahx before ahx offset 31 is overwritten with the
                // value saved at 14168. Doing it the other way round would lose the ahx value.
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 52, 4);
                #line 954 ".\MFFH.cbl"
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA._MF_LCBLOCK, 14168, (System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, 4);
                #line 955 ".\MFFH.cbl"
                // Copies the ahx fields at 106 and 110 back into entry offsets 64 and 74, which
                // the mismatch check above compares.
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 106, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 64, 4);
                #line 956 ".\MFFH.cbl"
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 110, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 74, 2);
            }
            else
            #line 958 ".\MFFH.cbl"
            {
                #line 959 ".\MFFH.cbl"
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 52, 4);
                #line 960 ".\MFFH.cbl"
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA._MF_LCBLOCK, 14168, (System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, 4);
                #line 961 ".\MFFH.cbl"
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 100, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 64, 4);
                #line 962 ".\MFFH.cbl"
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 50, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 74, 2);
                #line 963 ".\MFFH.cbl"
                // This layout also carries 8 bytes from ahx offset 114 into entry offset 359,
                // which ends exactly at the last byte (367) of a 368-byte entry.
                System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ahx, _MF_LCDATA.ahy + 114, (System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 359, 8);
            }

            #line 965 ".\MFFH.cbl"
            // The first restoring status is then changed to the literal at 324.
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1198, 2) == 0)
            #line 966 ".\MFFH.cbl"
            {
                #line 967 ".\MFFH.cbl"
                Alphanumeric.CopyBlock(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 324, 2);
            }
        }

        #line 969 ".\MFFH.cbl"
        // Copies 260 bytes from entry offset 91 into working storage 4046..4305.
        System.Buffer.BlockCopy((System.Array) _MF_LCDATA.ajd, FileEntryOffset(ref _MF_LCDATA) + 91, (System.Array) workingStorage, 4046, 260);
        // Bit 7 of ahx byte 7 chooses the branch: clear runs the follow-up steps and stores akx,
        // set reports the saved value and runs _MF_PERFORM_346_37.
        if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 7] < 128)
        #line 971 ".\MFFH.cbl"
        {
            if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1087, 2) == 0)
            #line 972 ".\MFFH.cbl"
            {
                // These steps are skipped when the widened value at local 384 lies in 6..8.
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) < 6 || Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 384, 4) > 8)
                #line 973 ".\MFFH.cbl"
                {
                    if (_MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 84] != 0)
                    #line 974 ".\MFFH.cbl"
                    {
                        #line 975 ".\MFFH.cbl"
                        _MF_PERFORM_346_80(ref _MF_LCDATA);
                    }

                    #line 977 ".\MFFH.cbl"
                    if (_MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 83] != 0)
                    #line 979 ".\MFFH.cbl"
                    {
                        // Entry byte 88 is filled only while it is still zero, so a value set here
                        // is kept on later calls.
                        if (_MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 88] == 0)
                        #line 980 ".\MFFH.cbl"
                        {
                            // Reads the linked block through the reference last stored in
                            // _MF_LINK_JSEB/_MF_LNKO_JSEB.
                            if (yh(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
                            #line 981 ".\MFFH.cbl"
                            {
                                if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] == 1)
                                #line 982 ".\MFFH.cbl"
                                {
                                    #line 983 ".\MFFH.cbl"
                                    _MF_LCDATA._MF_LCBLOCK[14228] = _MF_LCDATA.ahx[_MF_LCDATA.ahy + 27];
                                }
                                else
                                #line 985 ".\MFFH.cbl"
                                {
                                    #line 986 ".\MFFH.cbl"
                                    _MF_LCDATA._MF_LCBLOCK[14228] = _MF_LCDATA.ahx[_MF_LCDATA.ahy + 122];
                                }

                                #line 988 ".\MFFH.cbl"
                                // If the high bit of the copied ahx byte is set, the fixed value
                                // 69 is used. Otherwise the byte at offset 168 of the linked block
                                // is used.
                                if ((_MF_LCDATA._MF_LCBLOCK[14228] & 128) != 0)
                                #line 989 ".\MFFH.cbl"
                                {
                                    #line 990 ".\MFFH.cbl"
                                    _MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 88] = 69;
                                }
                                else
                                #line 992 ".\MFFH.cbl"
                                {
                                    #line 993 ".\MFFH.cbl"
                                    _MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 88] = _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 168];
                                }
                            }
                            else
                            #line 996 ".\MFFH.cbl"
                            {
                                #line 997 ".\MFFH.cbl"
                                _MF_LCDATA.ajd[FileEntryOffset(ref _MF_LCDATA) + 88] = _MF_LCDATA._MF_LINK_JSEB[_MF_LCDATA._MF_LNKO_JSEB + 168];
                            }
                        }

                        #line 1000 ".\MFFH.cbl"
                        if (!xt(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB))
                        #line 1003 ".\MFFH.cbl"
                        {
                            #line 1004 ".\MFFH.cbl"
                            _MF_PERFORM_346_81(ref _MF_LCDATA);
                        }
                    }
                }
            }

            #line 1010 ".\MFFH.cbl"
            // Reports code 28 when the status is at most the literal at 1206 and working-storage
            // word 72 is at most 3. It also reports it when word 76 is at most 3 and neither pair
            // of 5-argument comparisons against literals 551/556 and 561/566 holds.
            if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 1206, 2) <= 0 && 3 >= Comp5.Load32bitU(workingStorage, 72, 4))
                || !(3 < Comp5.Load32bitU(workingStorage, 76, 4)
                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 551, 2, 5) > 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 556, 2, 5) != 0)
                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 561, 2, 5) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 566, 2, 5) == 0)))
            {
                #line 1027 ".\MFFH.cbl"
                Comp5.Store32bit(28, _MF_LCDATA._MF_LCBLOCK, 14288);
                #line 1028 ".\MFFH.cbl"
                // akx is narrowed to int for the report and is written into ahx below.
                Comp5.Store32bit((int) _MF_LCDATA.akx, _MF_LCDATA._MF_LCBLOCK, 14296);
                #line 1029 ".\MFFH.cbl"
                Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, 14292);
                #line 1030 ".\MFFH.cbl"
                _MF_PERFORM_346_36(ref _MF_LCDATA);
            }

            #line 1032 ".\MFFH.cbl"
            if (_MF_LCDATA.ahx[_MF_LCDATA.ahy + 4] != 1)
            #line 1033 ".\MFFH.cbl"
            {
                #line 1034 ".\MFFH.cbl"
                // Writes akx big-endian into the layout's 4-byte slot, replacing the value set
                // there earlier.
                StoreBigEndian(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 31, 4, (int) _MF_LCDATA.akx);
            }
            else
            #line 1036 ".\MFFH.cbl"
            {
                #line 1037 ".\MFFH.cbl"
                StoreBigEndian(_MF_LCDATA.ahx, _MF_LCDATA.ahy + 152, 4, (int) _MF_LCDATA.akx);
            }
        }
        else
        #line 1039 ".\MFFH.cbl"
        {
            #line 1040 ".\MFFH.cbl"
            // Same test as the other branch, without the status condition. It reports code 27, the
            // value saved at 14168 read as big-endian, and 1.
            if (3 >= Comp5.Load32bitU(workingStorage, 72, 4)
                || !(3 < Comp5.Load32bitU(workingStorage, 76, 4)
                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 551, 2, 5) > 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 556, 2, 5) != 0)
                    || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 561, 2, 5) == 0 && Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.ahx, _MF_LCDATA.ahy, _MF_LITBLOCK, 566, 2, 5) == 0)))
            {
                #line 1056 ".\MFFH.cbl"
                Comp5.Store32bit(27, _MF_LCDATA._MF_LCBLOCK, 14288);
                #line 1057 ".\MFFH.cbl"
                Comp5.Store32bit((int)LoadBigEndian(_MF_LCDATA._MF_LCBLOCK, 14168, 4), _MF_LCDATA._MF_LCBLOCK, 14296);
                #line 1058 ".\MFFH.cbl"
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 14292);
                #line 1059 ".\MFFH.cbl"
                _MF_PERFORM_346_36(ref _MF_LCDATA);
            }

            #line 1062 ".\MFFH.cbl"
            // Runs on this branch whether or not code 27 was reported.
            _MF_PERFORM_346_37(ref _MF_LCDATA);
        }
    }

#line default

    /// <summary>
    /// Returns the 1-based current file number stored as an unsigned 32-bit value at local offset
    /// 388.
    /// </summary>
    private static int CurrentFileNumber(ref _MF_LCTYPE_1 lcData)
    {
        return (int) Comp5.Load32bitU(lcData._MF_LCBLOCK, 388, 4);
    }

    /// <summary>
    /// Finds the current file's 368-byte entry within ajd. For example, file 3 starts at aje + 736,
    /// and entry offsets used here run from 16 up to byte 367.
    /// </summary>
    private static int FileEntryOffset(ref _MF_LCTYPE_1 lcData)
    {
        return lcData.aje + (CurrentFileNumber(ref lcData) - 1) * 368;
    }


    /// <summary>
    /// Writes the low length bytes of value into buffer, most significant first, by filling from
    /// the last position backwards. For example, 0x01020304 with length 4 gives 01 02 03 04.
    /// Because the shift is arithmetic, lengths over 4 pad a negative value with 0xFF.
    /// </summary>
    private static void StoreBigEndian(byte[] buffer, int offset, int length, int value)
    {
        for (int position = offset + length - 1; position >= offset; position--)
        {
            buffer[position] = (byte) value;
            value >>= 8;
        }
    }
}
}
