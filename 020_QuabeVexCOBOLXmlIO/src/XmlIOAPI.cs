/*
 * Connects COBOL callers to the runtime's XML file I/O and XML parsing layers. CBL_XMLIO_INTERFACE
 * reads a flag word and an init byte from the caller's XD block, at offsets that depend on whether
 * the run unit is 64-bit. It initialises the block when needed, checks the operation code and
 * dispatches to the matching XmlCobolInt routine, reporting the outcome through the block rather
 * than the return value. For the two key-write operations that take an extra string, the string
 * goes into a per-run-unit table held by XmlIOStaticData and only its numeric key is stored in the
 * block. The parse entry points wrap native functions: CBL_XMLP_INIT pins the input and schema
 * buffers and passes their GC handles to native code, CBL_XMLP_NEXTEVENT copies native output into
 * managed arrays, and CBL_XMLP_CLOSE gets the handles back and frees them, so INIT must come
 * before CLOSE for the same parser pointer.
 */
namespace QuabeVex.COBOL.XmlIO {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security;
    using QuabeVex.COBOL.Info;
    using QuabeVex.COBOL.Program;
    using QuabeVex.COBOL.Runtime;
    using QuabeVex.COBOL.Runtime.Common;

    /// <summary>
    /// Per-run-unit table that maps numeric keys to objects, kept in the run unit's XmlIO data
    /// slot; keys are issued upward from 1 and stored as their decimal strings.
    /// </summary>
    [System.CLSCompliant(false)]
    internal class XmlIOStaticData {
        /// <summary>
        /// Last key issued; it is zero until the first AddToHash, so key 0 never names a stored
        /// value, which GetFromHash relies on.
        /// </summary>
        internal uint hashtable_count;
        internal Hashtable hashtable = new Hashtable();

        /// <summary>
        /// Creates the store on first use with double-checked locking: the slot is read again under
        /// a lock on the type so two threads cannot both install a store. The key is then chosen
        /// and added under the store's own lock. Example: with hashtable_count at 2 the value goes
        /// in under "3", the count becomes 3 and 3 is returned.
        /// </summary>
        internal static uint AddToHash(object value) {
            XmlIOStaticData staticData = (XmlIOStaticData) RunUnit.GetCurrentRunUnit().GetData(RunUnit.DataSlot.XmlIO);
            if (staticData == null) {
                lock (typeof(XmlIOStaticData)) {
                    staticData = (XmlIOStaticData) RunUnit.GetCurrentRunUnit().GetData(RunUnit.DataSlot.XmlIO);
                    if (staticData == null) {
                        staticData = new XmlIOStaticData();
                        RunUnit.GetCurrentRunUnit().SetData(RunUnit.DataSlot.XmlIO, staticData);
                    }
                }
            }
            uint key;
            lock (staticData) {
                // The count is written only after Add succeeds, so if Add throws (Hashtable.Add
                // throws on an existing key) the count stays unchanged.
                key = staticData.hashtable_count+1;
                staticData.hashtable.Add(key.ToString(), value);
                staticData.hashtable_count = key;
            }
            return key;
        }

        /// <summary>
        /// Key 0 returns null without reading the store, in line with keys starting at 1; a key
        /// that is not present also yields null, because Hashtable's indexer returns null for
        /// absent keys.
        /// </summary>
        internal static Object GetFromHash(uint key) {
            if (key == 0) {return null;}
            XmlIOStaticData staticData = (XmlIOStaticData) RunUnit.GetCurrentRunUnit().GetData(RunUnit.DataSlot.XmlIO);
            lock (staticData) {
                return staticData.hashtable[key.ToString()];
            }
        }

        /// <summary>
        /// Hashtable.Remove does nothing for an absent key, so removing the same key twice does not
        /// throw.
        /// </summary>
        internal static void RemoveFromHash(uint key) {
            XmlIOStaticData staticData = (XmlIOStaticData) RunUnit.GetCurrentRunUnit().GetData(RunUnit.DataSlot.XmlIO);
            lock (staticData) {
                staticData.hashtable.Remove(key.ToString());
            }
        }
    }

    [System.CLSCompliant(false)]
    public class XmlIO {
        public const string XmlIO_Version = "@(#)XmlIO .NET Runtime $Revision: 426719 $";
        /// <summary>
        /// Prints the version string and ends the process with exit code 0.
        /// </summary>
        public static void Main() {
            System.Console.WriteLine(XmlIO_Version);
            System.Environment.Exit(0);
        }
    }

    /// <summary>
    /// Routines exposed to COBOL programs through the Callable attribute; the XML parse routines
    /// pass their buffers on to native entry points declared here.
    /// </summary>
    [System.CLSCompliant(false)]
    [Callable]
    public class XmlIOAPI {

        [CallableAttribute]
        public static int CBL_XMLIO() {
            return 0;
        }

        [CallableAttribute]
        public static void CBL_XMLPARSE_EXCEPTION(int except) {
        }

        /// <summary>
        /// Returns 0 on every path, so callers must read the result from the status and error
        /// fields of the XD block.
        /// </summary>
        [CallableAttribute]
        public static int CBL_XMLIO_INTERFACE(Reference XD_Block, Reference extra) {
            uint xd_flag=0;
            byte xd_sysinit=0;
            // The flag word and init byte sit at different places in the two layouts of the block:
            // offsets 128 and 134 in the 64-bit layout, 84 and 90 in the 32-bit one.
            if (RunUnit.GetCurrentRunUnit().Is64bit) {
                xd_flag = XD_Block.Get4Comp5(128);
                xd_sysinit = XD_Block[134];
            } else {
                xd_flag = XD_Block.Get4Comp5(84);
                xd_sysinit = XD_Block[90];
            }
            XDStruct xd;
            // Bit 0 clear means the block is not yet set up; the init byte must then be 1, or -1
            // is written to offset 124 (64-bit) or 80 (32-bit) and the call ends. Example: flag
            // 0x2 with init byte 0 stores -1 and returns 0 without dispatching.
            if ((xd_flag & 0x1) != 1) {
                if (xd_sysinit != 1) {
                    int errorcode = -1;
                    if (RunUnit.GetCurrentRunUnit().Is64bit) {
                        XD_Block.Put4Comp5(124, (uint)errorcode);
                    } else {
                        XD_Block.Put4Comp5(80, (uint)errorcode);
                    }
                    return 0;
                }
                xd = new XDStruct(XD_Block);
                // xml_xd_init runs only on this path and before the operation is examined, so a
                // block being set up is prepared before any operation runs on it.
                XmlCobolInt.xml_xd_init(xd);
            } else {
                xd = new XDStruct(XD_Block);
            }
            // Codes equal to XMLTERMIN, or at or above XMLTERMAX, are rejected with XMLSTATBADOP
            // before any handler runs.
            if (xd.xd_operat == (byte)XmlCobolInt.XMLOPENMODES.XMLTERMIN ||
                xd.xd_operat >= (byte)XmlCobolInt.XMLOPENMODES.XMLTERMAX) {
                xd.xd_status = XmlCobolInt.XMLSTATBADOP;
                return 0;
            }
            // For XMLWRITEKEYPI and XMLWRITEKEYPT, xd_extraln characters of extra are read as a
            // string and stored with AddToHash, and xd_extra receives the returned key rather than
            // the string itself.
            if (xd.xd_operat == (byte)XmlCobolInt.XMLOPENMODES.XMLWRITEKEYPI ||
                xd.xd_operat == (byte)XmlCobolInt.XMLOPENMODES.XMLWRITEKEYPT) {
                    string tempuser = extra.GetString((int)xd.xd_extraln, RunUnit.GetCurrentRunUnit());
                    xd.xd_extra = XmlIOStaticData.AddToHash(tempuser);
            }
            // The status is set to valid before dispatch, so it stays valid unless the handler
            // changes it.
            xd.xd_status = XmlCobolInt.XMLSTATVALID;
            // A code below XMLTERMAX that matches no case leaves the status valid and does
            // nothing.
            switch (xd.xd_operat) {
                case (byte)XmlCobolInt.XMLOPENMODES.XMLINOPEN:
                    XmlCobolInt.xml_open(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLREAD:
                    XmlCobolInt.xml_read(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLOUTOPEN:
                    XmlCobolInt.xml_write(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLCLOSE:
                    XmlCobolInt.xml_close(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLSTARTKEY:
                    XmlCobolInt.xml_startkey(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLREADNEXT:
                    XmlCobolInt.xml_readnext(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLWRITEKEY:
                    XmlCobolInt.xml_writekey(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLWRITEKEYALL:
                    XmlCobolInt.xml_writekeyall(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLWRITEKEYPI:
                    XmlCobolInt.xml_writekeypi(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLWRITEKEYPT:
                    XmlCobolInt.xml_writekeypt(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLDELETEKEY:
                    XmlCobolInt.xml_deletekey(xd);
                break;
                case (byte)XmlCobolInt.XMLOPENMODES.XMLREWRITEKEY:
                    XmlCobolInt.xml_rewritekey(xd);
                break;
            }
            return 0;
        }
 
        [DllImportAttribute("cblxmlm.dll", EntryPoint = "CBL_XMLPARSE_INTERFACE_WRAP", CharSet = CharSet.Auto)]
        internal static extern void CBL_XMLPARSE_INTERFACE_WRAP(
            ref IntPtr xdpip,
            byte [] xml_parse_ipointer,
            int xml_parse_ioff,
            int xml_parse_ilen,
            byte [] xml_parse_opointer,
            ref int xml_parse_olen,
            ref int xml_code,
            byte [] xml_event,
            int xml_event_off,
            int xml_parse_iflag);

        /// <summary>
        /// Replaces the caller's output array with a new one sized to the input length before the
        /// native call, then passes xml_parse_olen and xml_code by reference for the native side to
        /// set.
        /// </summary>
        [CallableAttribute]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        public static void CBL_XMLPARSE_INTERFACE(
            ref IntPtr xdpip,
            byte [] xml_parse_ipointer,
            int xml_parse_ioff,
            int xml_parse_ilen,
            ref byte [] xml_parse_opointer,
            ref int xml_parse_olen,
            ref int xml_code,
            byte [] xml_event,
            int xml_event_off,
            int xml_parse_iflag) {
            xml_parse_opointer = new byte[xml_parse_ilen];
            CBL_XMLPARSE_INTERFACE_WRAP (ref xdpip,
                                        xml_parse_ipointer,
                                        xml_parse_ioff,
                                        xml_parse_ilen,
                                        xml_parse_opointer,
                                        ref xml_parse_olen,
                                        ref xml_code,
                                        xml_event,
                                        xml_event_off,
                                        xml_parse_iflag);
        }


        [DllImportAttribute("cblxmlm.dll", EntryPoint = "CBL_XMLP_INIT_WRAP", CharSet = CharSet.Auto)]
        internal static extern void CBL_XMLP_INIT_WRAP(
            ref IntPtr xdpip,
            byte [] xml_parse_ipointer,
            int xml_parse_ioff,
            int xml_parse_iflag,
            int xml_parse_encoding,
            byte [] xml_parse_schema,
            int xml_parse_schema_off,
            int xml_parse_schema_len,
            IntPtr ipointer_gchPtr,
            IntPtr ischema_gchPtr);

        [CallableAttribute]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        public static void CBL_XMLP_INIT(
            ref IntPtr xdpip,
            byte [] xml_parse_ipointer,
            int xml_parse_ioff,
            int xml_parse_iflag,
            int xml_parse_encoding,
            byte [] xml_parse_schema,
            int xml_parse_schema_off,
            int xml_parse_schema_len) {
            // Both buffers are pinned so their addresses stay fixed after this method returns. The
            // handles themselves are passed as IntPtr values so that CBL_XMLP_CLOSE can recover
            // and free them. Nothing is freed here: the arrays stay pinned until the matching
            // CLOSE.
            GCHandle gch = GCHandle.Alloc (xml_parse_ipointer, GCHandleType.Pinned);
            GCHandle gch2 = GCHandle.Alloc (xml_parse_schema, GCHandleType.Pinned);
            IntPtr ipointer_gch = GCHandle.ToIntPtr (gch);
            IntPtr ischema_gch = GCHandle.ToIntPtr (gch2);
            CBL_XMLP_INIT_WRAP (ref xdpip,
                                xml_parse_ipointer,
                                xml_parse_ioff,
                                xml_parse_iflag,
                                xml_parse_encoding,
                                xml_parse_schema,
                                xml_parse_schema_off,
                                xml_parse_schema_len,
                                ipointer_gch,
                                ischema_gch);
        }

        [DllImportAttribute("cblxmlm.dll", EntryPoint = "CBL_XMLP_NEXTEVENT_WRAP", CharSet = CharSet.Auto)]
        internal static extern void CBL_XMLP_NEXTEVENT_WRAP(
            ref IntPtr xdpip,
            int xml_parse_ilen,
            ref int xml_code,
            byte [] xml_event,
            int xml_event_off,
            ref IntPtr xml_parse_opointer,
            ref int xml_parse_olen,
            ref IntPtr xml_parse_nmspace_pointer,
            ref int xml_parse_nmspace_len,
            ref IntPtr xml_parse_nmspaceprefix_pointer,
            ref int xml_parse_nmspaceprefix_len);

        [CallableAttribute]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        public static void CBL_XMLP_NEXTEVENT(
            ref IntPtr xdpip,
            int xml_parse_ilen,
            ref int xml_code,
            byte [] xml_event,
            int xml_event_off,
            ref byte [] xml_parse_opointer,
            ref int xml_parse_olen,
            ref byte [] xml_parse_nmspace_pointer,
            ref int xml_parse_nmspace_len,
            ref byte [] xml_parse_nmspaceprefix_pointer,
            ref int xml_parse_nmspaceprefix_len) {
            // The native side returns pointers to its own buffers along with their lengths; these
            // locals receive those pointers.
            IntPtr ptr_opointer = IntPtr.Zero;
            IntPtr ptr_nmspace_pointer = IntPtr.Zero;
            IntPtr ptr_nmspaceprefix_pointer = IntPtr.Zero; 
            CBL_XMLP_NEXTEVENT_WRAP (ref xdpip,
                                     xml_parse_ilen,
                                     ref xml_code,
                                     xml_event,
                                     xml_event_off,
                                     ref ptr_opointer,
                                     ref xml_parse_olen,
                                     ref ptr_nmspace_pointer,
                                     ref xml_parse_nmspace_len,
                                     ref ptr_nmspaceprefix_pointer,
                                     ref xml_parse_nmspaceprefix_len);
            // Each native buffer is copied into a new managed array only when its length is
            // positive; for a zero length the caller's array is left as it was passed. Example:
            // olen 12 copies 12 bytes into a new array, olen 0 copies nothing.
            if (xml_parse_olen > 0) {
                xml_parse_opointer = new byte[xml_parse_olen];
                Marshal.Copy (ptr_opointer, xml_parse_opointer, 0, xml_parse_olen);
            }
            if (xml_parse_nmspace_len > 0) {
                xml_parse_nmspace_pointer = new byte[xml_parse_nmspace_len];
                Marshal.Copy (ptr_nmspace_pointer, xml_parse_nmspace_pointer, 0, xml_parse_nmspace_len);
            }
            if (xml_parse_nmspaceprefix_len > 0) {
                xml_parse_nmspaceprefix_pointer = new byte[xml_parse_nmspaceprefix_len];
                Marshal.Copy (ptr_nmspaceprefix_pointer, xml_parse_nmspaceprefix_pointer, 0, xml_parse_nmspaceprefix_len);
            }
            
        }

        [DllImportAttribute("cblxmlm.dll", EntryPoint = "CBL_XMLP_CLOSE_WRAP", CharSet = CharSet.Auto)]
        internal static extern void CBL_XMLP_CLOSE_WRAP(
            ref IntPtr xdpip,
            ref IntPtr ipointer_gchPtr,
            ref IntPtr ischema_gchPtr);

        [CallableAttribute]
        [SecurityCritical]
        [SuppressUnmanagedCodeSecurity]
        public static void CBL_XMLP_CLOSE(
            ref IntPtr xdpip) {
            // The native close writes back the two handle values given to it at INIT, so the two
            // pinned arrays can be released here.
            IntPtr ipointer_gchPtr = IntPtr.Zero;
            IntPtr ischema_gchPtr = IntPtr.Zero;
            CBL_XMLP_CLOSE_WRAP (ref xdpip,
                                 ref ipointer_gchPtr,
                                 ref ischema_gchPtr);
            GCHandle gch = GCHandle.FromIntPtr(ipointer_gchPtr);
            GCHandle gch2 = GCHandle.FromIntPtr(ischema_gchPtr);       
            // Freeing the handles unpins the input and schema arrays and lets the garbage
            // collector move or reclaim them again.
            gch.Free ();
            gch2.Free ();
        }

        [CallableAttribute]
        public static void XMLIO2(Reference XD_Block, Reference extra) {
            // Wraps the block, then builds a record descriptor from its xd_dsc and a count array
            // from that descriptor's xdrd_count; each step reads a value produced by the one
            // before, so the order matters.
            XDStruct xd = new XDStruct(XD_Block);
            XDRecStruct recStruct = new XDRecStruct(xd.xd_dsc);
            XDCountArray countArr = new XDCountArray(recStruct.xdrd_count);
        }
    }
}
