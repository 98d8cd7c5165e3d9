using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    // Two steps that the rebuild in place of an indexed file (rbldsub), its index in the file
    // or in a file of its own, needs from the open and end-of-data paths.
    public partial class GARDELIO : IObjectControl
    {
        // The index begins again, as a new file's does (78): the key table is built from the
        // FCD's key block (141 with tz 0, every key without a root) and 149 gives each key a new,
        // empty root in the key-information block (65008). The records stay where they are; the
        // old nodes are freed and taken again by the new index. 141 reads the key block through
        // apn, as 122 points it; 122 then takes the key count the keys are added under (64516,
        // which 281 checks), as the open of a new file does, so that keys the rebuild gives (-K)
        // replace the file's own.
        [SpecialName]
        private void _MF_MFFH_NEWINDEX(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            // The old index is let go as a key's index is (671): its nodes become free nodes
            // (673), which the index takes first (478, as 229 takes each key's new root). Each
            // node of each key is read (327: its used end 65120, its level 65128, no level
            // expected: 40348 all ones) and above the leaves each entry's child link taken (328,
            // 305), as the check's walk (576) takes them; a node that cannot be read is left, and
            // the index begins again all the same.
            // The file's keys past those the open's key table holds (589 takes as many as the
            // FCD gives: a key that 346_60 took out, -K:r or the undo of a -K:a that failed) are
            // let go too: each entry of the key-information blocks past the table's keys is read
            // as 671 reads the entry of a key it lets go (253, its parts 254, 598, its root vm)
            // and its nodes are walked after the table's.
            var nodes = new System.Collections.Generic.List<ulong>();
            var met = new System.Collections.Generic.HashSet<ulong>();
            var more = new System.Collections.Generic.List<byte[]>();
            uint entry = 0;
            Buffer.BlockCopy(ws, 65008, ws, 35320, 8);
            while (Comp5.Load64bitU(ws, 35320, 8) != 0)
            {
                _MF_PERFORM_802794_252(ref _MF_LCDATA);
                if (ws[35296] != 48)
                    break;
                while (vk < vl)
                {
                    Alphanumeric.InitBlock(ws, 40200, (byte)0, 76);
                    Comp5.Store32bit((int)vk, ws, 35496);
                    _MF_PERFORM_802794_253(ref _MF_LCDATA);
                    Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 35496, 4) + vn), ws, 35496);
                    if (entry++ < Comp5.Load32bitU(ws, 64900, 4) || vm == 0)
                    {
                        vk = Comp5.Load32bitU(ws, 35496, 4);
                        continue;
                    }
                    while (vk != Comp5.Load32bitU(ws, 35496, 4))
                    {
                        _MF_PERFORM_802794_254(ref _MF_LCDATA);
                        Comp5.Store32bit((int)(Comp5.Load32bitU(ws, 40212, 4) + Comp5.Load32bitU(ws, 40416, 4)), ws, 40212);
                    }
                    ws[40265] = vo;
                    ws[40262] = vq;
                    _MF_PERFORM_802794_598(ref _MF_LCDATA);
                    Comp5.Store64bit((long)vm, ws, 40200);
                    more.Add(new byte[76]);
                    Buffer.BlockCopy(ws, 40200, more[more.Count - 1], 0, 76);
                }
                Comp5.Store64bit((long)vj, ws, 35320);
            }
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            _MF_PERFORM_802794_228(ref _MF_LCDATA);
            for (int next = 0; ; _MF_PERFORM_802794_231(ref _MF_LCDATA))
            {
                if (uu >= Comp5.Load32bitU(ws, 64900, 4) || Comp5.Load64bitU(ws, 40200, 8) == 0)
                {
                    if (next == more.Count)
                        break;
                    Buffer.BlockCopy(more[next++], 0, ws, 40200, 76);
                }
                int at = nodes.Count;
                if (met.Add(Comp5.Load64bitU(ws, 40200, 8)))
                    nodes.Add(Comp5.Load64bitU(ws, 40200, 8));
                for (; at < nodes.Count; at++)
                {
                    Comp5.Store64bit((long)nodes[at], ws, 40280);
                    Comp5.Store32bit(-1, ws, 40348);
                    _MF_PERFORM_802794_327(ref _MF_LCDATA);
                    Buffer.BlockCopy(ws, 64920, ws, 40292, 4);
                    while (ws[35296] == 48 && Comp5.Load32bitU(ws, 65128, 4) != 0 && Comp5.Load32bitU(ws, 40292, 4) < Comp5.Load32bitU(ws, 65120, 4))
                    {
                        _MF_PERFORM_802794_328(ref _MF_LCDATA);
                        Buffer.BlockCopy(ws, 40292, ws, 40288, 4);
                        _MF_PERFORM_802794_305(ref _MF_LCDATA);
                        if (met.Add(vr))
                            nodes.Add(vr);
                    }
                }
            }
            foreach (ulong node in nodes)
            {
                Comp5.Store64bit((long)node, ws, 40280);
                Comp5.Store32bit(-1, ws, 40348);
                _MF_PERFORM_802794_327(ref _MF_LCDATA);
                Comp5.Store64bit((long)node, ws, 35328);
                if (ws[35296] == 48)
                    _MF_PERFORM_802794_673(ref _MF_LCDATA);
            }
            Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            Reference keys = Reference.GetReference((long)Comp5.Load64bitU(ws, 37352, 8), 0, this);
            _MF_LCDATA.apn = keys.Bytes;
            _MF_LCDATA.apo = keys.Index;
            tz = 0;
            _MF_PERFORM_802794_141(ref _MF_LCDATA);
            uu = 0;
            _MF_PERFORM_802794_149(ref _MF_LCDATA);
            if (ws[35296] == 48)
                _MF_PERFORM_802794_122(ref _MF_LCDATA);
            // The index paragraphs answer a good step with 0 (as 82 takes it).
            if (ws[35296] == 0)
            {
                Alphanumeric.CopyBlock(ws, 35296, _MF_LITBLOCK, 324, 2);
            }
        }

        // A second open that writes, of a file that holds its index and whose entry another FCD
        // holds (698 with 64864 set, after 120 let it share): the entry's handle is the first
        // open's, which 978 takes read-only for an input open. It is let go (869) and the file
        // opened again with the access and deny mode 978 gave this open (41, which puts the new
        // handle in the entry, 878), so the writes of either FCD reach the file. Of a file whose
        // index is a file of its own (65074 = 0) it is the index file's handle (64816) that is
        // let go and opened again (218, as 1031 opens it): the rebuild in place begins that index
        // again (NEWINDEX) and leaves the records in the data file where they are.
        [SpecialName]
        private void _MF_MFFH_SHAREDWRITE(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            byte[] ws = _MF_WSBLOCK;
            if (ws[65074] == 0)
            {
                Buffer.BlockCopy(ws, 64816, ws, 35456, 4);
                _MF_PERFORM_802794_869(ref _MF_LCDATA);
                _MF_PERFORM_802794_218(ref _MF_LCDATA);
                return;
            }
            Buffer.BlockCopy(ws, 64820, ws, 35456, 4);
            _MF_PERFORM_802794_869(ref _MF_LCDATA);
            Alphanumeric.CopyBlock(ws, 64820, _MF_LITBLOCK, 0, 4);
            _MF_PERFORM_802794_41(ref _MF_LCDATA);
        }
    }
}
