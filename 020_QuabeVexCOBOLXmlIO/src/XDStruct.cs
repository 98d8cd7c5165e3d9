/*
 * Gives typed read and write access to a raw control block held in COBOL memory, and to an array
 * of per-record entries, by mapping each field to a fixed byte offset. XDStruct clones the block
 * Reference it is given and reads five pointer-sized slots into Reference fields once, at
 * construction. It exposes the other slots as properties that read or write the block on every
 * access. Every offset is chosen per call from RunUnit.GetCurrentRunUnit().Is64bit: pointer-sized
 * slots are 8 bytes wide on a 64-bit run unit and 4 bytes otherwise, which shifts every later
 * field. XDRecStruct walks the record array by keeping the byte offset of the current entry in
 * indx and rereading that entry's pointer slots each time it moves.
 */
using System;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.XmlIO
{
    using Program;
    /// <summary>
    /// A null XDStruct has all six Reference fields equal to the null Reference it was built from,
    /// and every property below goes through xd_xd, so check IsNull before touching them.
    /// </summary>
    internal struct XDStruct
    {
        /// <summary>
        /// Clone of the block passed to the constructor; every property below reads and writes
        /// through it at offsets relative to its start.
        /// </summary>
        internal Reference xd_xd;
        /// <summary>
        /// xd_dsc, xd_key, xd_asn, xd_dtd and xd_handle are fetched from the block once, in the
        /// constructor, with GetPointer; the slots that lie between them (xd_buf_xml_bytes, xd_xml,
        /// xd_mph) are read live by properties instead.
        /// </summary>
        internal Reference xd_dsc;
        internal Reference xd_key;
        internal Reference xd_asn;
        internal Reference xd_dtd;
        internal Reference xd_handle;
    
        /// <summary>
        /// Picks the layout of the run unit that is current at construction, while the properties
        /// re-check Is64bit on every call, so both must see the same run unit for the offsets to
        /// agree.
        /// </summary>
        internal XDStruct(Reference XD_Block)
        {
            // Null input: all six fields take the same null Reference and no offsets are read,
            // which is what Null and IsNull rely on.
            if (XD_Block.IsNull) 
            {
                xd_xd = XD_Block;
                xd_dsc = XD_Block;
                xd_key = XD_Block;
                xd_asn = XD_Block;
                xd_dtd = XD_Block;
                xd_handle = XD_Block;
                return; 
            }

            // All later offsets are taken from this clone, not from XD_Block itself.
            xd_xd = XD_Block.Clone();
            // 64-bit layout: slot 0 holds xd_dom, pointers sit at 8 and 16, xd_buf_xml_bytes at
            // 24, pointers at 32 and 40, xd_xml at 48 and a pointer at 56; every slot is 8 bytes.
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                xd_dsc = xd_xd.GetPointer(8, RunUnit.GetCurrentRunUnit());
                xd_key = xd_xd.GetPointer(16, RunUnit.GetCurrentRunUnit());
                xd_asn = xd_xd.GetPointer(32, RunUnit.GetCurrentRunUnit());
                xd_dtd = xd_xd.GetPointer(40, RunUnit.GetCurrentRunUnit());
                xd_handle = xd_xd.GetPointer(56, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                // The 32-bit layout is the same sequence with 4-byte slots, so each offset is half
                // its 64-bit counterpart, e.g. xd_handle at 28 instead of 56.
                xd_dsc = xd_xd.GetPointer(4, RunUnit.GetCurrentRunUnit());
                xd_key = xd_xd.GetPointer(8, RunUnit.GetCurrentRunUnit());
                xd_asn = xd_xd.GetPointer(16, RunUnit.GetCurrentRunUnit());
                xd_dtd = xd_xd.GetPointer(20, RunUnit.GetCurrentRunUnit());
                xd_handle = xd_xd.GetPointer(28, RunUnit.GetCurrentRunUnit());
            }
        }

        /// <summary>
        /// Offset 0 slot, 8 bytes wide on 64-bit and 4 on 32-bit.
        /// </summary>
        internal uint xd_dom
        {
            set
            {
                // Is64bit is looked up on every access rather than stored, so the offset used
                // always follows the run unit that is current at the time of the call.
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put8Comp5(0, value);
                }
                else
                {
                    xd_xd.Put4Comp5(0, value);
                }
                
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    // The 8-byte value is narrowed to uint by this cast, while the setter writes
                    // the uint widened to fill all 8 bytes.
                    return (uint)xd_xd.Get8Comp5(0);
                }
                else
                {
                    return xd_xd.Get4Comp5(0);
                }
                
            }
        }

        /// <summary>
        /// Pointer-sized slot between the xd_key and xd_asn pointers: offset 24 on 64-bit, 12 on
        /// 32-bit.
        /// </summary>
        internal uint xd_buf_xml_bytes
        {
            set 
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    // On 64-bit the uint is zero-extended to fill the 8-byte slot.
                    xd_xd.Put8Comp5(24, value);
                }
                else
                {
                    xd_xd.Put4Comp5(12, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (uint)xd_xd.Get8Comp5(24);
                }
                else
                {
                    return xd_xd.Get4Comp5(12);
                }
            }
        }
        /// <summary>
        /// Pointer-sized slot between xd_dtd and xd_handle: offset 48 on 64-bit, 24 on 32-bit.
        /// </summary>
        internal uint xd_xml
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put8Comp5(48, value);
                }
                else
                {
                    xd_xd.Put4Comp5(24, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (uint)xd_xd.Get8Comp5(48);
                }
                else
                {
                    return xd_xd.Get4Comp5(24);
                }
            }
        }
        /// <summary>
        /// Pointer-sized slot right after xd_handle, exposed as IntPtr: offset 64 on 64-bit, 32 on
        /// 32-bit.
        /// </summary>
        internal IntPtr xd_mph 
        { 
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    // Casting through long here, and through int on 32-bit, keeps the pointer's
                    // bit pattern when it is stored as an unsigned COMP-5 value.
                    xd_xd.Put8Comp5(64, (ulong)(long)value);
                }
                else
                {
                    xd_xd.Put4Comp5(32, (uint)(int)value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (IntPtr)(long)xd_xd.Get8Comp5(64);
                }
                else
                {
                    // The 4-byte unsigned value is widened to long before the IntPtr conversion.
                    return (IntPtr)(long)xd_xd.Get4Comp5(32);
                }
            }
        }
        /// <summary>
        /// Pointer-sized slot at 72 on 64-bit and 36 on 32-bit.
        /// </summary>
        internal uint xd_extra
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put8Comp5(72, value);
                }
                else
                {
                    xd_xd.Put4Comp5(36, value);
                }
                
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (uint)xd_xd.Get8Comp5(72);
                }
                else
                {
                    return xd_xd.Get4Comp5(36);
                }
            }
        }
        /// <summary>
        /// Last pointer-sized slot, at 80 or 40. Unlike its neighbours it uses the COMP-X accessors
        /// rather than COMP-5, so its bytes follow that encoding and must not be read with the
        /// COMP-5 calls.
        /// </summary>
        internal uint xd_fd
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put8CompX(80, value);
                }
                else
                {
                    xd_xd.Put4CompX(40, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (uint)xd_xd.Get8CompX(80);
                }
                else
                {
                    return xd_xd.Get4CompX(40);
                }                
            }
        }
        /// <summary>
        /// From here on every numeric field is a 4-byte COMP-5 value on both platforms. The two
        /// layouts therefore differ by a constant 44 bytes: the 11 pointer-sized slots before this
        /// one each gain 4 bytes on 64-bit, so 88 = 44 + 11 × 4, and likewise 92 against 48 for
        /// xd_keyindx.
        /// </summary>
        internal uint xd_extraln
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(88, value);
                }
                else
                {
                    xd_xd.Put4Comp5(44, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(88);
                }
                else
                {
                    return xd_xd.Get4Comp5(44);
                }
            }
        }
        internal uint xd_keyindx
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(92, value);
                }
                else
                {
                    xd_xd.Put4Comp5(48, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(92);
                }
                else
                {
                    return xd_xd.Get4Comp5(48);
                }
            }
        }
        internal uint xd_keyrecno
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(96, value);
                }
                else
                {
                    xd_xd.Put4Comp5(52, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(96);
                }
                else
                {
                    return xd_xd.Get4Comp5(52);
                }
            }
        }
        internal uint xd_recno 
        { 
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(100, value);
                }
                else
                {
                    xd_xd.Put4Comp5(56, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(100);
                }
                else
                {
                    return xd_xd.Get4Comp5(56);
                }
            }
        }
        internal uint xd_asgnln
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(104, value);
                }
                else
                {
                    xd_xd.Put4Comp5(60, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(104);
                }
                else
                {
                    return xd_xd.Get4Comp5(60);
                }
            }
        }
        internal uint xd_dtdln
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(108, value);
                }
                else
                {
                    xd_xd.Put4Comp5(64, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(108);
                }
                else
                {
                    return xd_xd.Get4Comp5(64);
                }
            }
        }
        internal uint xd_xmlln
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(112, value);
                }
                else
                {
                    xd_xd.Put4Comp5(68, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(112);
                }
                else
                {
                    return xd_xd.Get4Comp5(68);
                }
            }
        }
        internal uint xd_numrec
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(116, value);
                }
                else
                {
                    xd_xd.Put4Comp5(72, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(116);
                }
                else
                {
                    return xd_xd.Get4Comp5(72);
                }
            }
        }
        internal uint xd_bufsiz 
        { 
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(120, value);
                }
                else
                {
                    xd_xd.Put4Comp5(76, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(120);
                }
                else
                {
                    return xd_xd.Get4Comp5(76);
                }
            }
        }
        /// <summary>
        /// Status is stored as an unsigned 4-byte value: the setter casts the int to uint and the
        /// getter casts it back, so negative codes survive the round trip; e.g. -7 is written as
        /// 0xFFFFFFF9 and read back as -7.
        /// </summary>
        internal int xd_status
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(124, (uint)value);
                }
                else
                {
                    xd_xd.Put4Comp5(80, (uint)value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (int)xd_xd.Get4Comp5(124);
                }
                else
                {
                    return (int)xd_xd.Get4Comp5(80);
                }
            }
        }
        /// <summary>
        /// The setter replaces all 32 bits at once, so changing one flag means reading the word,
        /// altering the bit and writing the whole value back.
        /// </summary>
        internal uint xd_flags
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(128, value);
                }
                else
                {
                    xd_xd.Put4Comp5(84, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(128);
                }
                else
                {
                    return xd_xd.Get4Comp5(84);
                }
                
            }
        }
        /// <summary>
        /// xd_version, xd_mode, xd_operat and xd_resrvd are single bytes at 132 to 135 on 64-bit
        /// and 88 to 91 on 32-bit, each read and written through the Reference indexer.
        /// </summary>
        internal byte xd_version 
        { 
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd[132] = value;
                }
                else
                {
                    xd_xd[88] = value;
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd[132];
                }
                else
                {
                    return xd_xd[88];
                }
            }
        }
        internal byte xd_mode 
        { 
                set
                {
                    if (RunUnit.GetCurrentRunUnit().Is64bit)
                    {
                        xd_xd[133] = value;
                    }
                    else
                    {
                        xd_xd[89] = value;
                    }
                }
                get
                {
                    if (RunUnit.GetCurrentRunUnit().Is64bit)
                    {
                        return xd_xd[133];
                    }
                    else
                    {
                        return xd_xd[89];
                    }
                }
        }
        internal byte xd_operat
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd[134] = value;
                }
                else
                {
                    xd_xd[90] = value;
                }
            }
            get 
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd[134];
                }
                else
                {
                    return xd_xd[90];
                }
            }
        }
        internal byte xd_resrvd 
        { 
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd[135] = value;
                }
                else
                {
                    xd_xd[91] = value;
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd[135];
                }
                else
                {
                    return xd_xd[91]; 
                }
            }
        }
        /// <summary>
        /// Stored in 4 bytes at 136 or 92: the setter passes the ulong through a uint cast and the
        /// getter widens the 4-byte value back to ulong.
        /// </summary>
        internal ulong xd_foff 
        { 
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xd_xd.Put4Comp5(136, (uint)value);
                }
                else
                {
                    xd_xd.Put4Comp5(92, (uint)value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xd_xd.Get4Comp5(136);
                }
                else
                {
                    return xd_xd.Get4Comp5(92);
                }
            }
        }

        /// <summary>
        /// Builds a fresh null-backed instance on every read, through the constructor's null
        /// branch.
        /// </summary>
        internal static XDStruct Null { get { return new XDStruct(Reference.getNull()); } }
        /// <summary>
        /// Only xd_xd is checked; the constructor's null branch sets it to the same null Reference
        /// as all the other fields.
        /// </summary>
        internal bool IsNull { get { return xd_xd.IsNull; } }

    }
    /// <summary>
    /// Cursor over an array of fixed-size entries. indx is the byte offset of the current entry,
    /// with a stride of 64 bytes on 64-bit and 48 on 32-bit, and the three pointer fields are
    /// re-read from that entry whenever indx moves.
    /// </summary>
    internal struct XDRecStruct
    {
        /* Array of xdid_rd structures */
        internal int indx;
        /// <summary>
        /// Clone of the array start; every entry offset is relative to it.
        /// </summary>
        internal Reference xdrd;
        /* pointer to xdrd(0)*/
        internal Reference xdrd_itmlhead;
        internal Reference xdrd_count; /*OCCURS counter*/
        internal Reference xdrd_addr;
        
        /// <summary>
        /// Starts on entry 0; a null record yields an instance whose Reference fields all equal
        /// that null Reference.
        /// </summary>
        internal XDRecStruct(Reference cobolRecord)
        {
            indx = 0;
            if (cobolRecord.IsNull)
            {
                xdrd = cobolRecord;
                xdrd_itmlhead = cobolRecord;
                xdrd_count = cobolRecord;
                xdrd_addr = cobolRecord;
                
                return;
            }
            xdrd = cobolRecord.Clone();
            // Entry layout on 64-bit: pointers at 0, 16 and 24, then 4-byte statval, itmcnt and
            // flags at 32, 36 and 40. On 32-bit the pointers are at 0, 8 and 12 and the 4-byte
            // fields at 16, 20 and 24.
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                xdrd_itmlhead = xdrd.GetPointer(indx, RunUnit.GetCurrentRunUnit());
                xdrd_count = xdrd.GetPointer(indx + 16, RunUnit.GetCurrentRunUnit());
                xdrd_addr = xdrd.GetPointer(indx + 24, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                xdrd_itmlhead = xdrd.GetPointer(indx, RunUnit.GetCurrentRunUnit());
                xdrd_count = xdrd.GetPointer(indx + 8, RunUnit.GetCurrentRunUnit());
                xdrd_addr = xdrd.GetPointer(indx + 12, RunUnit.GetCurrentRunUnit());
            }
        }
        
        /// <summary>
        /// Advances one entry from wherever indx now is, with no bound check, so the caller must
        /// know how many entries exist. Because this is a struct, calling it on a copy moves only
        /// that copy.
        /// </summary>
        internal void SetToNext()
        {
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                indx += 64;
                xdrd_itmlhead = xdrd.GetPointer(indx, RunUnit.GetCurrentRunUnit());
                xdrd_count = xdrd.GetPointer(indx + 16, RunUnit.GetCurrentRunUnit());
                xdrd_addr = xdrd.GetPointer(indx + 24, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                indx += 48;
                xdrd_itmlhead = xdrd.GetPointer(indx, RunUnit.GetCurrentRunUnit());
                xdrd_count = xdrd.GetPointer(indx + 8, RunUnit.GetCurrentRunUnit());
                xdrd_addr = xdrd.GetPointer(indx + 12, RunUnit.GetCurrentRunUnit());
            }
        }

        internal void SetTo(int index)
        {
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                // Absolute positioning: index 3 gives indx = 192 on 64-bit (144 on 32-bit), so
                // xdrd_statval is then read at 224 (160).
                indx = 64 * index;
                xdrd_itmlhead = xdrd.GetPointer(indx, RunUnit.GetCurrentRunUnit());
                xdrd_count = xdrd.GetPointer(indx + 16, RunUnit.GetCurrentRunUnit());
                xdrd_addr = xdrd.GetPointer(indx + 24, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                indx = 48 * index;
                xdrd_itmlhead = xdrd.GetPointer(indx, RunUnit.GetCurrentRunUnit());
                xdrd_count = xdrd.GetPointer(indx + 8, RunUnit.GetCurrentRunUnit());
                xdrd_addr = xdrd.GetPointer(indx + 12, RunUnit.GetCurrentRunUnit());
            }
        }

        /// <summary>
        /// A signed value stored as unsigned 4 bytes at indx + 32 (indx + 16 on 32-bit), cast both
        /// ways so negative values round-trip.
        /// </summary>
        internal int xdrd_statval
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xdrd.Put4Comp5(indx + 32, (uint)value);
                }
                else
                {
                    xdrd.Put4Comp5(indx + 16, (uint)value);
                } 
                
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return (int)xdrd.Get4Comp5(indx + 32);
                }
                else
                {
                    return  (int)xdrd.Get4Comp5(indx + 16);
                }
                
            }
        }
        /// <summary>
        /// Read at indx + 36 on 64-bit or indx + 20 on 32-bit, for the entry that indx currently
        /// selects.
        /// </summary>
        internal uint xdrd_itmcnt
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xdrd.Put4Comp5(indx + 36, value);
                }
                else
                {
                    xdrd.Put4Comp5(indx + 20, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xdrd.Get4Comp5(indx + 36);
                }
                else
                {
                    return xdrd.Get4Comp5(indx + 20);
                }
            }
        }
        
        /// <summary>
        /// Whole 32-bit flag word of the current entry; writing it replaces every bit.
        /// </summary>
        internal uint xdrd_flags
        {
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    xdrd.Put4Comp5(indx + 40, value);
                }
                else
                {
                    xdrd.Put4Comp5(indx + 24, value);
                }
            }
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    return xdrd.Get4Comp5(indx + 40);
                }
                else
                {
                    return xdrd.Get4Comp5(indx + 24);
                }
            }
        }
        /// <summary>
        /// A new null-backed cursor on each read.
        /// </summary>
        internal static XDRecStruct Null { get { return new XDRecStruct(Reference.getNull()); } }
        /// <summary>
        /// Requires both indx == 0 and a null xdrd, so it is true only for a cursor still on entry
        /// 0.
        /// </summary>
        internal bool IsNull { get { return (indx == 0 && xdrd.IsNull); } }
    }
}
