/*
 * Forwards file-handler calls to a native entry point and keeps a fixed set of named external data
 * items in step with the native side around each call. Acufh passes the operation and FCD byte
 * buffers to the single shared handler. Its Call locks on that handler, copies every registered
 * input item to the native side, invokes the native file handler, and then copies every registered
 * output item back. SolbenorSyncExternalData records a run unit's Reference for a known name in a
 * per-run-unit array indexed like SolbenorExternalData, and refreshes output items at once. When
 * pCS_EXTSYNC is null, no syncing happens.
 */
using QuabeVex.COBOL.Runtime.Common;
using System;
using System.Runtime.InteropServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Platform.Common;

public class NativeACUFH:NativeFileHandling {
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CS_ACUFHINIT();
    
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void CS_EXTSYNC([MarshalAs(UnmanagedType.LPStr)]string Name,
			     [MarshalAs(UnmanagedType.LPArray)]byte[] Value,
			     [MarshalAs(UnmanagedType.I4)]int length,
			     [MarshalAs(UnmanagedType.I4)]int isInput);
    
    private static readonly NativeFileHandling.CS_FH pCS_ACUFH;
    private static readonly CS_ACUFHINIT pCS_ACUFHINIT;
    private static readonly CS_EXTSYNC pCS_EXTSYNC;
    
    /// <summary>
    /// True only when the native file-handler delegate is set.
    /// </summary>
    internal static bool PreLoad()
    {
        return (pCS_ACUFH != null);
    }
    
    /// <summary>
    /// Every caller goes through the one static handler instance, so calls are serialised by its
    /// lock.
    /// </summary>
    internal static void Acufh(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
    {
        SOLBENORHandler.Call(opBytes, opIdx, fcdBytes, fcdIdx);
    }

    internal class SolbenorExternalItem
    {
        internal string name;
        internal bool input;

        internal SolbenorExternalItem(string itemName, bool isInput) {
            name = itemName;
            input = isInput;
        }
    }

    private static readonly NativeACUFH SOLBENORHandler = new NativeACUFH();
    /// <summary>
    /// The position of each entry is the slot it uses in the run unit's SolbenorExternalData, so entries
    /// must not be reordered or the slots get mixed up.
    /// </summary>
    private static readonly SolbenorExternalItem[] SolbenorExternalData = {
        new SolbenorExternalItem("@@WCF_PROGRAMID", true),
        new SolbenorExternalItem("SolbenorGUI__switches", true),
        new SolbenorExternalItem("SolbenorGUI__updateLink", true),
        new SolbenorExternalItem("@@AXM_BLOCKSIZE", true),
        new SolbenorExternalItem("SolbenorGUI__mouseTabKey", true),
        new SolbenorExternalItem("BDBacuget", false),
        new SolbenorExternalItem("BSresource", false),
        new SolbenorExternalItem("ProposedCursor", false),
        new SolbenorExternalItem("args", false),
        new SolbenorExternalItem("ret", false),
        new SolbenorExternalItem("SolbenorGUI__workrec", false),
        new SolbenorExternalItem("SolbenorConfig__error_file", false),
        new SolbenorExternalItem("SolbenorCursor__cob_cu", false)
    };
    
    /// <summary>
    /// Scans the whole table rather than stopping at the first match; names not in the table are
    /// ignored. The array is created on the first known name, with one slot per table entry. A slot
    /// keeps the first Reference stored in it, and output items are refreshed into that stored
    /// Reference, which may not be dataItem.
    /// </summary>
    internal static void SolbenorSyncExternalData(PlatformRunUnitDataAbstraction ruData, string dataName, Reference dataItem) {
        int idx;
        for (idx = 0; idx < SolbenorExternalData.Length; idx++) {
            if (dataName.Equals(SolbenorExternalData[idx].name)) {
                if (ruData.SolbenorExternalData == null) {
                    ruData.SolbenorExternalData = new QuabeVex.COBOL.Program.Reference[SolbenorExternalData.Length];
                }
                // A new slot reports IsNull, so only the first item registered for a name is kept.
                if (ruData.SolbenorExternalData[idx].IsNull) {
                    ruData.SolbenorExternalData[idx] = dataItem;
                }
                if (!SolbenorExternalData[idx].input)
                    SOLBENORHandler.SyncExternalItem(false, dataName, ruData.SolbenorExternalData[idx]);
            }
        }
    }

    /// <summary>
    /// For input, the item's bytes are copied into a scratch buffer and sent with flag 1. For
    /// output, a zeroed buffer of the item's length is sent with flag 0, and what the native side
    /// writes is copied back into the item starting at its Index.
    /// </summary>
    private void SyncExternalItem(bool input, string name, QuabeVex.COBOL.Program.Reference dataItem)
    {
        if (pCS_EXTSYNC != null) {
            byte[] byteArray = new byte[dataItem.Length];
            if (input)
                Buffer.BlockCopy(dataItem.Bytes, dataItem.Index, byteArray, 0, dataItem.Length);
            pCS_EXTSYNC.Invoke(name, byteArray, dataItem.Length, input ? 1 : 0);
            if (!input)
                Buffer.BlockCopy(byteArray, 0, dataItem.Bytes, dataItem.Index, dataItem.Length);
        }
    }
    
    /// <summary>
    /// Only slots whose direction matches and that hold a registered item are synced; before the
    /// first registration creates the array, nothing happens.
    /// </summary>
    private void SyncAllExternalItems(PlatformRunUnitDataAbstraction ruData, bool input) {
        if (ruData.SolbenorExternalData != null) {
            for (int idx = 0; idx < SolbenorExternalData.Length; idx++) {
                if ((SolbenorExternalData[idx].input == input) && (!ruData.SolbenorExternalData[idx].IsNull)) {
                    SyncExternalItem(input, SolbenorExternalData[idx].name, ruData.SolbenorExternalData[idx]);
                }
            }
        }
    }
    
    /// <summary>
    /// Order matters: inputs are pushed before the native call so it sees current values, and
    /// outputs are pulled after it so the program sees what changed. The lock covers all three
    /// steps.
    /// </summary>
    private void Call(byte[] opBytes, int opIdx, byte[] fcdBytes, int fcdIdx)
    {
        using (new SafeThreadLock(this)) {
            PlatformRunUnitDataAbstraction ruData = RunUnit.GetCurrentRunUnit().PlatformData;
            SyncAllExternalItems(ruData, true);
            CallFH(pCS_ACUFH, opBytes, opIdx, fcdBytes, fcdIdx, false);
            SyncAllExternalItems(ruData, false);
        }
    }
}
