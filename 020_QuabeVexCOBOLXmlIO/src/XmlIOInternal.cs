/*
 * Reads and writes fixed-layout item records in COBOL memory by byte offset through Reference,
 * along with a table of 4-byte counters. XDItemStruct is a movable view over one record: indx is
 * the record's offset inside the xdid buffer, and link fields such as parent, b_next or l_next
 * hold the offsets of other records in that same buffer. Moving between records therefore changes
 * only indx and re-reads the three buffer pointers stored in the new record. Every field access
 * asks the current RunUnit whether it is 64-bit and picks one of two layouts, in which link and
 * pointer fields take 8 or 4 bytes. XDDomStruct groups a DOM node, a current node and an index.
 */
using System;
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Runtime.Common;

namespace QuabeVex.COBOL.XmlIO
{
    /// <summary>
    /// View over one record inside a Reference. In 64-bit mode the seven link fields sit at 0, 8,
    /// ..., 48 and the three buffer pointers at 56, 64 and 72; in 32-bit mode they sit at 0, 4,
    /// ..., 24 and at 28, 32 and 36. The 4-byte fields from xdid_num on start at 80 or 40, the
    /// single-byte fields at 124 or 84, and the id text at 132/136 or 92/96. The mode is read again
    /// on every access, so the record must have been laid out for the mode the current run unit
    /// reports.
    /// </summary>
    internal struct XDItemStruct
    {
        /// <summary>
        /// Byte offset of this record inside xdid, which every field offset below is added to; 0
        /// together with a null xdid marks the Null view.
        /// </summary>
        internal int indx;
        /// <summary>
        /// Buffer holding this record and, through the link offsets, the records it points to;
        /// moving the view keeps this reference and changes only indx.
        /// </summary>
        internal Reference xdid;
        /// <summary>
        /// Pointers read from the record at +56, +64 and +72 in 64-bit mode, or +28, +32 and +36 in
        /// 32-bit mode; they are captured only in the constructors and ResetIndx, so later writes
        /// to those record bytes are not seen until the view is moved or rebuilt.
        /// </summary>
        internal Reference xdid_idbuf;
        internal Reference xdid_nsbuf;
        internal Reference xdid_picbuf;

        /// <summary>
        /// Offset of the parent record, where -1 means none to SetToParent, GetParent and
        /// HasParent. In 64-bit mode the 8-byte value is cast to int, so -1 written as
        /// 0xFFFFFFFFFFFFFFFF reads back as -1; in 32-bit mode (uint)-1 is 0xFFFFFFFF and also
        /// reads back as -1. Only the low 32 bits survive the cast.
        /// </summary>
        internal int xdid_parent
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx);
                else
                    return (int)xdid.Get4Comp5(indx);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx, (ulong)value);
                else
                    xdid.Put4Comp5(indx, (uint)value);
            }
        }
        /// <summary>
        /// Link at +8 or +4; SetToBPrev and HasBPrev follow it only when positive, while GetBPrev
        /// treats only 0 as no link.
        /// </summary>
        internal int xdid_b_prev
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx + 8);
                else
                    return (int)xdid.Get4Comp5(indx + 4);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx + 8, (ulong)value);
                else
                    xdid.Put4Comp5(indx + 4, (uint)value);
            }
        }
        /// <summary>
        /// Link at +16 or +8, tested for no link the same way as xdid_b_prev by SetToBNext,
        /// HasBNext and GetBNext.
        /// </summary>
        internal int xdid_b_next
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx + 16);
                else
                    return (int)xdid.Get4Comp5(indx + 8);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx + 16, (ulong)value);
                else
                    xdid.Put4Comp5(indx + 8, (uint)value);
            }
        }
        /// <summary>
        /// Link at +24 or +12, with 0 meaning no child record to GetCHead and non-positive values
        /// meaning none to SetToCHead and HasCHead.
        /// </summary>
        internal int xdid_c_head
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx + 24);
                else
                    return (int)xdid.Get4Comp5(indx + 12);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx + 24, (ulong)value);
                else
                    xdid.Put4Comp5(indx + 12, (uint)value);
            }
        }
        /// <summary>
        /// Link at +32 or +16, tested like xdid_c_head by its SetTo, Has and Get methods.
        /// </summary>
        internal int xdid_c_tail
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx + 32);
                else
                    return (int)xdid.Get4Comp5(indx + 16);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx + 32, (ulong)value);
                else
                    xdid.Put4Comp5(indx + 16, (uint)value);
            }
        }
        /// <summary>
        /// Link at +40 or +20; SetToLPrev, GetLPrev and the two-reference constructor treat only -1
        /// as no link, while HasLPREV requires a positive value.
        /// </summary>
        internal int xdid_l_prev
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx + 40);
                else
                    return (int)xdid.Get4Comp5(indx + 20);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx + 40, (ulong)value);
                else
                    xdid.Put4Comp5(indx + 20, (uint)value);
            }
        }
        /// <summary>
        /// Link at +48 or +24 with 0 meaning none; the two-reference constructor also reads it from
        /// the preceding record to find where an item sits in the head buffer.
        /// </summary>
        internal int xdid_l_next
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (int)xdid.Get8Comp5(indx + 48);
                else
                    return (int)xdid.Get4Comp5(indx + 24);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put8Comp5(indx + 48, (ulong)value);
                else
                    xdid.Put4Comp5(indx + 24, (uint)value);
            }
        }
        /// <summary>
        /// First 4-byte field; in 64-bit mode these fields sit 40 bytes further on than in 32-bit
        /// mode (80 against 40), because the seven links and three pointers before them take 80
        /// bytes instead of 40. Each following field through xdid_piclen sits 4 bytes after the
        /// previous one.
        /// </summary>
        internal uint xdid_num
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 80);
                else
                    return xdid.Get4Comp5(indx + 40);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 80, value);
                else
                    xdid.Put4Comp5(indx + 40, value);
            }
        }
        internal uint xdid_offst
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 84);
                else
                    return xdid.Get4Comp5(indx + 44);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 84, value);
                else
                    xdid.Put4Comp5(indx + 44, value);
            }
        }
        internal uint xdid_size
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 88);
                else
                    return xdid.Get4Comp5(indx + 48);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 88, value);
                else
                    xdid.Put4Comp5(indx + 48, value);
            }
        }
        internal uint xdid_occrs
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 92);
                else
                    return xdid.Get4Comp5(indx + 52);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 92, value);
                else
                    xdid.Put4Comp5(indx + 52, value);
            }
        }
        internal uint xdid_ooff
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 96);
                else
                    return xdid.Get4Comp5(indx + 56);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 96, value);
                else
                    xdid.Put4Comp5(indx + 56, value);
            }
        }
        internal uint xdid_ostrd
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 100);
                else
                    return xdid.Get4Comp5(indx + 60);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 100, value);
                else
                    xdid.Put4Comp5(indx + 60, value);
            }
        }
        /// <summary>
        /// Bits 0x8 and 0x10 are tested by ItemHasIDRef and ItemHasNSRef, and bits 8 to 15 form
        /// xdid_ver, which decides where the id text begins.
        /// </summary>
        internal uint xdid_flags
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 104);
                else
                    return xdid.Get4Comp5(indx + 64);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 104, value);
                else
                    xdid.Put4Comp5(indx + 64, value);
            }
        }
        internal uint xdid_scrtch
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 108);
                else
                    return xdid.Get4Comp5(indx + 68);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 108, value);
                else
                    xdid.Put4Comp5(indx + 68, value);
            }
        }
        internal uint xdid_nslen
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 112);
                else
                    return xdid.Get4Comp5(indx + 72);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 112, value);
                else
                    xdid.Put4Comp5(indx + 72, value);
            }
        }
        /// <summary>
        /// Number of bytes the xdid_id getter reads; the xdid_id setter does not change it, so both
        /// must be written when the id text changes length.
        /// </summary>
        internal uint xdid_idlen
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 116);
                else
                    return xdid.Get4Comp5(indx + 76);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 116, value);
                else
                    xdid.Put4Comp5(indx + 76, value);
            }
        }
        internal uint xdid_piclen
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid.Get4Comp5(indx + 120);
                else
                    return xdid.Get4Comp5(indx + 80);
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid.Put4Comp5(indx + 120, value);
                else
                    xdid.Put4Comp5(indx + 80, value);
            }
        }

        /// <summary>
        /// The single-byte fields follow the last 4-byte field, at 124 to 129 in 64-bit mode and 84
        /// to 89 in 32-bit mode, and are accessed directly through the Reference indexer.
        /// </summary>
        internal byte xdid_level
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid[indx + 124];
                else
                    return xdid[indx + 84];
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid[indx + 124] = value;
                else
                    xdid[indx + 84] = value;
            }
        }
        internal byte xdid_digit
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid[indx + 125];
                else
                    return xdid[indx + 85];
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid[indx + 125] = value;
                else
                    xdid[indx + 85] = value;
            }
        }
        /// <summary>
        /// Stored as a raw byte and reinterpreted as signed, so -2 is written as 0xFE and reads
        /// back as -2; the usable range is -128 to 127.
        /// </summary>
        internal SByte xdid_place
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return (SByte)xdid[indx + 126];
                else
                    return (SByte)xdid[indx + 86];
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid[indx + 126] = (Byte)value;
                else
                    xdid[indx + 86] = (Byte)value;
            }
        }
        internal byte xdid_sign
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid[indx + 127];
                else
                    return xdid[indx + 87];
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid[indx + 127] = value;
                else
                    xdid[indx + 87] = value;
            }
        }
        internal byte xdid_catgy
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid[indx + 128];
                else
                    return xdid[indx + 88];
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid[indx + 128] = value;
                else
                    xdid[indx + 88] = value;
            }
        }
        internal byte xdid_usage
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    return xdid[indx + 129];
                else
                    return xdid[indx + 89];
            }
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                    xdid[indx + 129] = value;
                else
                    xdid[indx + 89] = value;
            }
        }
        /// <summary>
        /// Text of xdid_idlen bytes after the single-byte fields. In 64-bit mode it starts at 132
        /// for version 0 and at 136 otherwise; in 32-bit mode it starts at 92 or 96. With flags
        /// 0x0100 the version is 1, so a 64-bit record is read from indx+136.
        /// </summary>
        internal string xdid_id
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    if (xdid_ver == 0)
                        return xdid.GetString(indx + 132, (int)xdid_idlen, RunUnit.GetCurrentRunUnit());
                    else
                        return xdid.GetString(indx + 136, (int)xdid_idlen, RunUnit.GetCurrentRunUnit());

                }
                else
                {
                    if (xdid_ver == 0)
                        return xdid.GetString(indx + 92, (int)xdid_idlen, RunUnit.GetCurrentRunUnit());
                    else
                        return xdid.GetString(indx + 96, (int)xdid_idlen, RunUnit.GetCurrentRunUnit());
                }
            }
            // Writes value.Length characters at the same start the getter uses, leaving xdid_idlen
            // unchanged; a null value throws on value.Length.
            set
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    if (xdid_ver == 0)
                        xdid.PutString(indx + 132, value, value.Length, RunUnit.GetCurrentRunUnit());
                    else
                        xdid.PutString(indx + 136, value, value.Length, RunUnit.GetCurrentRunUnit());
                }
                else
                {
                    if (xdid_ver == 0)
                        xdid.PutString(indx + 92, value, value.Length, RunUnit.GetCurrentRunUnit());
                    else
                        xdid.PutString(indx + 96, value, value.Length, RunUnit.GetCurrentRunUnit());
                }
            }
        }
        /// <summary>
        /// Same start positions as xdid_id but relative to the record start, without indx added,
        /// whereas xdid_id adds indx itself.
        /// </summary>
        internal int xdid_id_off
        {
            get
            {
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    if (xdid_ver == 0)
                        return 132;
                    else
                        return 136;
                }
                else
                {
                    if (xdid_ver == 0)
                        return 92;
                    else
                        return 96;
                }
            }
        }
        /// <summary>
        /// Bits 8 to 15 of xdid_flags shifted down; flags 0x00000218 give (0x0218 &amp; 0xFF00)
        /// &gt;&gt; 8 = 2, which is not 0, so the id uses the later start.
        /// </summary>
        internal uint xdid_ver
        {
            get
            {
                return (this.xdid_flags & 0xFF00) >> 8;
            }
        }

        /// <summary>
        /// Builds a view at offset 0. A null reference is stored unchanged in all four Reference
        /// fields, giving the state IsNull recognizes, and GetPointer is skipped; otherwise the
        /// reference is cloned and the three buffer pointers are read from the record.
        /// </summary>
        internal XDItemStruct(Reference cobolItem)
        {
            this.indx = 0;
            if (cobolItem.IsNull)
            {
                this.xdid = cobolItem;
                this.xdid_idbuf = cobolItem;
                this.xdid_nsbuf = cobolItem;
                this.xdid_picbuf = cobolItem;

            }
            else
            {
                this.xdid = cobolItem.Clone();
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    this.xdid_idbuf = this.xdid.GetPointer(this.indx + 56, RunUnit.GetCurrentRunUnit());
                    this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 64, RunUnit.GetCurrentRunUnit());
                    this.xdid_picbuf = this.xdid.GetPointer(this.indx + 72, RunUnit.GetCurrentRunUnit());
                }
                else
                {
                    this.xdid_idbuf = this.xdid.GetPointer(this.indx + 28, RunUnit.GetCurrentRunUnit());
                    this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 32, RunUnit.GetCurrentRunUnit());
                    this.xdid_picbuf = this.xdid.GetPointer(this.indx + 36, RunUnit.GetCurrentRunUnit());
                }
            }
        }

        /// <summary>
        /// View at a given offset inside cobolItem, used by the Get methods and Clone to reach
        /// linked records in the same buffer; unlike the one-argument constructor it has no null
        /// branch.
        /// </summary>
        internal XDItemStruct(Reference cobolItem, int index)
        {
            this.indx = index;
            this.xdid = cobolItem.Clone();
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                this.xdid_idbuf = this.xdid.GetPointer(this.indx + 56, RunUnit.GetCurrentRunUnit());
                this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 64, RunUnit.GetCurrentRunUnit());
                this.xdid_picbuf = this.xdid.GetPointer(this.indx + 72, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                this.xdid_idbuf = this.xdid.GetPointer(this.indx + 28, RunUnit.GetCurrentRunUnit());
                this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 32, RunUnit.GetCurrentRunUnit());
                this.xdid_picbuf = this.xdid.GetPointer(this.indx + 36, RunUnit.GetCurrentRunUnit());
            }
        }

        /// <summary>
        /// Finds where a separately held item sits inside the head buffer. It first reads the item
        /// at its own offset 0. If the item's l_prev is not -1, it builds a temporary view of head
        /// at that offset and takes that record's l_next as this item's offset in head. Example:
        /// l_prev is 200 and the record at head+200 has l_next 336, so the view ends at head+336.
        /// When l_prev is -1 the view stays on the item's own buffer.
        /// </summary>
        internal XDItemStruct(Reference cobolItemHead, Reference cobolItem)
        {
            this.indx = 0;
            this.xdid = cobolItem.Clone();
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                this.xdid_idbuf = this.xdid.GetPointer(this.indx + 56, RunUnit.GetCurrentRunUnit());
                this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 64, RunUnit.GetCurrentRunUnit());
                this.xdid_picbuf = this.xdid.GetPointer(this.indx + 72, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                this.xdid_idbuf = this.xdid.GetPointer(this.indx + 28, RunUnit.GetCurrentRunUnit());
                this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 32, RunUnit.GetCurrentRunUnit());
                this.xdid_picbuf = this.xdid.GetPointer(this.indx + 36, RunUnit.GetCurrentRunUnit());
            }
            if (this.xdid_l_prev != -1)
            {
                XDItemStruct cobolTmp = new XDItemStruct(cobolItemHead, this.xdid_l_prev);
                // The pointers must be read again after indx and xdid have both been replaced,
                // because the values from the first block came from the item's own buffer, not
                // from the record inside head.
                this.indx = cobolTmp.xdid_l_next;
                this.xdid = cobolItemHead.Clone();
                if (RunUnit.GetCurrentRunUnit().Is64bit)
                {
                    this.xdid_idbuf = this.xdid.GetPointer(this.indx + 56, RunUnit.GetCurrentRunUnit());
                    this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 64, RunUnit.GetCurrentRunUnit());
                    this.xdid_picbuf = this.xdid.GetPointer(this.indx + 72, RunUnit.GetCurrentRunUnit());
                }
                else
                {
                    this.xdid_idbuf = this.xdid.GetPointer(this.indx + 28, RunUnit.GetCurrentRunUnit());
                    this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 32, RunUnit.GetCurrentRunUnit());
                    this.xdid_picbuf = this.xdid.GetPointer(this.indx + 36, RunUnit.GetCurrentRunUnit());
                }
            }
        }

        /// <summary>
        /// Moves the view and re-reads the three buffer pointers, because they are per-record
        /// values copied into fields; changing indx alone would leave them pointing at the previous
        /// record's buffers.
        /// </summary>
        private void ResetIndx(int index)
        {
            this.indx = index;
            if (RunUnit.GetCurrentRunUnit().Is64bit)
            {
                this.xdid_idbuf = this.xdid.GetPointer(this.indx + 56, RunUnit.GetCurrentRunUnit());
                this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 64, RunUnit.GetCurrentRunUnit());
                this.xdid_picbuf = this.xdid.GetPointer(this.indx + 72, RunUnit.GetCurrentRunUnit());
            }
            else
            {
                this.xdid_idbuf = this.xdid.GetPointer(this.indx + 28, RunUnit.GetCurrentRunUnit());
                this.xdid_nsbuf = this.xdid.GetPointer(this.indx + 32, RunUnit.GetCurrentRunUnit());
                this.xdid_picbuf = this.xdid.GetPointer(this.indx + 36, RunUnit.GetCurrentRunUnit());
            }
        }

        /// <summary>
        /// Rebinds the view to another buffer at offset 0 and refreshes the buffer pointers from
        /// that record.
        /// </summary>
        internal void SetNewRef(Reference cobolItem)
        {
            this.xdid = cobolItem.Clone();
            ResetIndx(0);
        }

        /// <summary>
        /// Moves this view in place to the parent and returns true, or returns false without moving
        /// when the parent is -1. Because this is a struct, the move changes only the variable it
        /// is called on, and copies keep their position.
        /// </summary>
        internal bool SetToParent()
        {
            if (this.xdid_parent != -1)
            {
                ResetIndx(this.xdid_parent);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Follows the link only when it is positive, so 0 and negative values leave the view where
        /// it is and return false; the next-sibling and child moves below use the same test.
        /// </summary>
        internal bool SetToBPrev()
        {
            if (this.xdid_b_prev > 0)
            {
                ResetIndx(this.xdid_b_prev);
                return true;
            }
            else
                return false;
        }
        internal bool SetToBNext()
        {
            if (this.xdid_b_next > 0)
            {
                ResetIndx(this.xdid_b_next);
                return true;
            }
            else
                return false;
        }
        internal bool SetToCHead()
        {
            if (this.xdid_c_head > 0)
            {
                ResetIndx(this.xdid_c_head);
                return true;
            }
            else
                return false;
        }
        internal bool SetToCTail()
        {
            if (this.xdid_c_tail > 0)
            {
                ResetIndx(this.xdid_c_tail);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Unlike the other moves, this follows any value other than -1, including 0.
        /// </summary>
        internal bool SetToLPrev()
        {
            if (this.xdid_l_prev != -1)
            {
                ResetIndx(this.xdid_l_prev);
                return true;
            }

            else
                return false;
        }
        internal bool SetToLNext()
        {
            if (this.xdid_l_next > 0)
            {
                ResetIndx(this.xdid_l_next);
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Accepts any non-negative offset without checking it against a link; a negative value
        /// returns false and leaves the view unchanged.
        /// </summary>
        internal bool SetToIndx(int index)
        {
            if (index >= 0)
            {
                ResetIndx(index);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Tests for a value of 0 or more, so offset 0 counts as a parent here, while the other Has
        /// methods require a value above 0.
        /// </summary>
        internal bool HasParent()
        {
            if (this.xdid_parent >= 0)
                return true;
            else
                return false;
        }
        internal bool HasCHead()
        {
            if (xdid_c_head > 0)
                return true;
            else
                return false;
        }
        internal bool HasCTail()
        {
            if (xdid_c_tail > 0)
                return true;
            else
                return false;
        }
        internal bool HasBNext()
        {
            if (xdid_b_next > 0)
                return true;
            else
                return false;
        }
        internal bool HasBPrev()
        {
            if (xdid_b_prev > 0)
                return true;
            else
                return false;
        }
        internal bool HasLNEXT()
        {
            if (this.xdid_l_next > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Requires a positive offset, whereas SetToLPrev and GetLPrev treat only -1 as missing, so
        /// an l_prev of 0 gives false here but is still followed by them.
        /// </summary>
        internal bool HasLPREV()
        {
            if (this.xdid_l_prev > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Returns a new view of the parent in the same buffer and leaves this one in place, or
        /// returns Null when the parent is -1.
        /// </summary>
        internal XDItemStruct GetParent()
        {
            if (this.xdid_parent == -1)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_parent);
        }

        /// <summary>
        /// Returns Null only when the link is exactly 0; any other value, including a negative one,
        /// becomes the new view's offset. GetBNext, GetCHead, GetCTail and GetLNext test their
        /// links the same way.
        /// </summary>
        internal XDItemStruct GetBPrev()
        {
            if (this.xdid_b_prev == 0)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_b_prev);

        }
        internal XDItemStruct GetBNext()
        {
            if (this.xdid_b_next == 0)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_b_next);
        }
        internal XDItemStruct GetCHead()
        {
            if (this.xdid_c_head == 0)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_c_head);
        }
        internal XDItemStruct GetCTail()
        {
            if (this.xdid_c_tail == 0)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_c_tail);
        }
        /// <summary>
        /// Tests for -1 like GetParent, so an l_prev of 0 yields a view at offset 0 rather than
        /// Null.
        /// </summary>
        internal XDItemStruct GetLPrev()
        {
            if (this.xdid_l_prev == -1)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_l_prev);
        }
        internal XDItemStruct GetLNext()
        {
            if (this.xdid_l_next == 0)
                return Null;
            else
                return new XDItemStruct(this.xdid, this.xdid_l_next);
        }

        /// <summary>
        /// Tests bit 0x8 of xdid_flags, while ItemHasNSRef tests bit 0x10 the same way; the flag
        /// word is read fresh from the record on each call.
        /// </summary>
        internal bool ItemHasIDRef()
        {
            if ((this.xdid_flags & 0x00000008) == 0x00000008)
                return true;
            else
                return false;
        }
        internal bool ItemHasNSRef()
        {
            if ((this.xdid_flags & 0x00000010) == 0x00000010)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Builds a new view from Reference.getNull() on each access, so a null view is detected
        /// through IsNull rather than by comparing it with this value.
        /// </summary>
        internal static XDItemStruct Null { get { return new XDItemStruct(Reference.getNull()); } }
        /// <summary>
        /// Both conditions are needed: a view at offset 0 of a real buffer is not null, and the
        /// one-argument constructor sets indx to 0 when given a null reference.
        /// </summary>
        internal bool IsNull
        {
            get
            {
                if (this.indx == 0 && this.xdid.IsNull)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Returns a new view at the same offset; the reference goes through Reference.Clone and
        /// the buffer pointers are read again from the record, so the copy can be moved with the
        /// SetTo methods without moving this view.
        /// </summary>
        internal XDItemStruct Clone()
        {
            return new XDItemStruct(this.xdid, this.indx);
        }
    }

    /// <summary>
    /// Treats a Reference as a table of 4-byte integers in which element n sits at byte n*4, so
    /// this[3] reads bytes 12 to 15; the indexer does not add indx.
    /// </summary>
    internal struct XDCountArray
    {
        internal int indx;
        internal Reference xd_count;
        internal XDCountArray(Reference count)
        {
            this.indx = 0;
            this.xd_count = count.Clone();
        }
        internal Int32 this[int offset]
        {
            get
            {
                // Values are stored as unsigned and cast back, so writing -1 stores 0xFFFFFFFF,
                // which reads back as -1.
                return (Int32)this.xd_count.Get4Comp5(offset * 4);

            }
            set
            {
                this.xd_count.Put4Comp5(offset * 4, (uint)value);
            }
        }
    }

    /// <summary>
    /// A class rather than a struct, so every holder of one instance sees changes to the current
    /// node and index made through any other holder.
    /// </summary>
    class XDDomStruct
    {
        internal XmlDomTree.xd_dom_node xddd_doc;
        internal XmlDomTree.xd_dom_node xddd_curNode;
        internal Int32 xddd_curIndx;
    };
};
