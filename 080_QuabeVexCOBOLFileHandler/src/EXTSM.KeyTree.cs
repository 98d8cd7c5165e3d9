/*
 * Inserts a key into a height-balanced binary tree held in the node area `_MF_LCDATA.acy`, based
 * at `acz`. The root pointer sits at offset 344, and a stack of five-byte path entries runs from
 * offset 24 up to 344. `_MF_PERFORM_346_61` walks down from the root, comparing the
 * working-storage key at 65893 with each node's key at node offset 13, and pushes each node and
 * its direction through 149. An equal key goes to 148, which either counts it or appends the entry
 * at 13928 to a circular list. When an empty link is reached, the node at 13928 is hung there and
 * 147 updates balance bytes up to the deepest leaning node, rotating through 151 or 152. Offsets
 * 13908 (current node plus direction byte), 13936, 13940 and 13944 are shared scratch fields
 * passed between these methods through working storage.
 */
using System;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        #region %%%PERFORM%%%
        /// <summary>
        /// Returns true at once when the byte at 13820 is zero and 101 succeeds. Otherwise, while
        /// the 64-bit field at 13416 is still zero, it sets 13952 to 1048576 plus the value at
        /// 5380, runs 26, and copies the 64-bit value at 640 into 13416, so this setup runs only
        /// once per nonzero 13416. A zero at 5444 is then set to 1. The result is true if 82
        /// succeeds, or if 5448 holds 16 and 108 succeeds, and false otherwise.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_146(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            // Array assignment copies the reference, so every write through `_MF_PROCBLOCK` lands
            // in `_MF_WSBLOCK` itself.
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            if (  _MF_PROCBLOCK[13820+1-1] != 0 || !_MF_PERFORM_346_101(ref _MF_LCDATA) )
            {
                if (Comp5.Load64bitU(_MF_PROCBLOCK, (13416+1-1), 8) == 0UL)
                {
                    Comp5.Store32bit(1048576, _MF_PROCBLOCK, (13952+1-1));
                    Comp5.Store32bit((int)((int)((Comp5.Load32bitU(_MF_PROCBLOCK, (13952+1-1), 4)+(Comp5.Load32bitU(_MF_PROCBLOCK, (5380+1-1), 4))))), _MF_PROCBLOCK, (13952+1-1));
                    _MF_PERFORM_346_26(ref _MF_LCDATA);
                    Comp5.Store64bit((long)((long)((Comp5.Load64bitU(_MF_PROCBLOCK, (640+1-1), 8)))), _MF_PROCBLOCK, (13416+1-1));
                }
                if (Comp5.Load32bitU(_MF_PROCBLOCK, (5444+1-1), 4) == 0UL)
                {
                    Comp5.Store32bit(1, _MF_PROCBLOCK, (5444+1-1));
                }
                if (!_MF_PERFORM_346_82(ref _MF_LCDATA))
                {
                    if (Comp5.Load32bitU(_MF_PROCBLOCK, (5448+1-1), 4) != 16UL || !_MF_PERFORM_346_108(ref _MF_LCDATA))
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Returns true when 146 succeeds. On failure it runs 41 only if the two-byte field at
        /// 13476 matches the literal at offset 6, and it returns false either way.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_57(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            if (!_MF_PERFORM_346_146(ref _MF_LCDATA))
            {
                if (Alphanumeric.CompareAlphaToAlpha(_MF_PROCBLOCK, 13476+1-1, _MF_LITBLOCK, 6, 2) == 0)
                {
                    _MF_PERFORM_346_41(ref _MF_LCDATA);
                }
                return false;
            }
            return true;
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Stores the two-byte literal at 261 into 13476, the same field 57 tests, and returns
        /// whatever 14 returns; 149 calls it when the path stack overflows.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_118(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            Alphanumeric.CopyBlock(_MF_PROCBLOCK, 13476+1-1, _MF_LITBLOCK, 261, 2);
            if (!_MF_PERFORM_346_14(ref _MF_LCDATA))
            return false;
            return true;
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Returns true only when a stack overflow in 149 is passed on by 118. Every other path
        /// breaks out of the loop and returns false, whether a node was attached or a duplicate was
        /// absorbed.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_61(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            // 13944 tracks the parent of the deepest node on the path whose balance byte is
            // nonzero. It starts from the literal at offset 0, and 147 treats a zero here as
            // meaning that the node to rebalance is the root.
            Alphanumeric.CopyBlock(_MF_PROCBLOCK, 13944+1-1, _MF_LITBLOCK, 0, 4);
            // `aaf` is the byte offset of the next free stack slot. Both values start at 24, the
            // stack base, so if no leaning child is seen, 147 pops all the way back to the root's
            // entry.
            aaf = 24u;
            zw = 24u;
            // 13908 holds the current node offset, starting from the root pointer stored at offset
            // 344.
            Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + 344, _MF_PROCBLOCK, (13908+1-1), 4);
            while (true)
            {
                // Compares the search key at 65893 with the current node's key at node offset 13,
                // over the length held at 5368; -1 means the search key sorts lower.
                var _mfcaseval0 = 
                (int)((Alphanumeric.CompareAlphaToAlpha(_MF_PROCBLOCK, 65893+1-1, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)+13+1-1))), (int)((int)((Comp5.Load32bitU(_MF_PROCBLOCK, (5368+1-1), 4)))))))
                ;
                if (_mfcaseval0 == -1) 
                {
                    // Lower keys follow the link at node offset 4. Direction 1 is written to 13912
                    // so that bytes 13908 to 13912 form the five-byte entry that 149 pushes.
                    _MF_PROCBLOCK[13912+1-1] = 1;
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, _MF_PROCBLOCK, (13932+1-1), 4);
                    // An empty link is the insertion point: the new node at 13928 is hung there
                    // and 147 rebalances. This parent is not pushed, because 147 starts from the
                    // values still in 13908 and 13912.
                    if (Comp5.Load32bitU(_MF_PROCBLOCK, (13932+1-1), 4) == 0)
                    {
                        Buffer.BlockCopy(_MF_PROCBLOCK, (13928+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, 4);
                        _MF_PERFORM_346_147(ref _MF_LCDATA);
                        break;
                    }
                }
                else if (_mfcaseval0 == 1) 
                {
                    // Higher keys use direction 255 and the link at node offset 0.
                    _MF_PROCBLOCK[13912+1-1] = 255;
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)))), _MF_PROCBLOCK, (13932+1-1), 4);
                    if (Comp5.Load32bitU(_MF_PROCBLOCK, (13932+1-1), 4) == 0)
                    {
                        Buffer.BlockCopy(_MF_PROCBLOCK, (13928+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)))), 4);
                        _MF_PERFORM_346_147(ref _MF_LCDATA);
                        break;
                    }
                }
                else
                {
                    // For an equal key, 148 leaves 13912 at 0 when it absorbs the duplicate, which
                    // ends the insert. It sets 1 only when the duplicate counter wraps, and the
                    // new node then descends the offset-4 side like a lower key.
                    _MF_PERFORM_346_148(ref _MF_LCDATA);
                    if (_MF_PROCBLOCK[13912+1-1] == 0)
                    {
                        break;
                    }
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, _MF_PROCBLOCK, (13932+1-1), 4);
                    if (Comp5.Load32bitU(_MF_PROCBLOCK, (13932+1-1), 4) == 0)
                    {
                        Buffer.BlockCopy(_MF_PROCBLOCK, (13928+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, 4);
                        _MF_PERFORM_346_147(ref _MF_LCDATA);
                        break;
                    }
                }
                // Pushes the current node and its direction; a true result means the stack
                // overflowed and 118 succeeded.
                if (_MF_PERFORM_346_149(ref _MF_LCDATA))
                {
                    return true;
                }
                // If the child about to be entered has a nonzero balance, it becomes the new
                // rotation candidate. Its parent goes to 13944, and the depth after the parent's
                // push is saved in `zw`, so 147 stops popping exactly at that child's entry.
                if (_MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13932+1-1), 4) + 13 - 1] != 0)
                {
                    Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_PROCBLOCK, (13944+1-1), 4);
                    zw = aaf;
                }
                Buffer.BlockCopy(_MF_PROCBLOCK, (13932+1-1), _MF_PROCBLOCK, (13908+1-1), 4);
            }
            return false;
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Pushes the five bytes at 13908 (node offset plus direction byte) at `aaf` and advances
        /// `aaf` by 5. After 64 pushes `aaf` is 24+320=344; the next push takes it to 349, the
        /// first value above 344, and triggers the call to 118.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_149(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)aaf + 1 - 1, 5);
            aaf += 5;
            if (aaf <= 344 || !_MF_PERFORM_346_118(ref _MF_LCDATA))
            return false;
            return true;
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Pops the top entry back into 13908 to 13912. 147 calls it only while `aaf` differs from
        /// `zw`, which is at least 24, so `aaf` never drops below the stack base.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_150(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            aaf -= 5;
            Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(aaf+1-1))), _MF_PROCBLOCK, (13908+1-1), 5);
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Performs a single rotation at the leaning node (13940) with its child on the path
        /// (13936), and the child becomes the subtree root in 13908. For direction 255, the child's
        /// offset-4 link moves into the leaning node's offset-0 link, and the leaning node becomes
        /// the child's offset-4 link; direction 1 mirrors this. Both balance bytes are then set
        /// from the literal byte at 377.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_151(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            Buffer.BlockCopy(_MF_PROCBLOCK, (13936+1-1), _MF_PROCBLOCK, (13908+1-1), 4);
            if (_MF_PROCBLOCK[1051+1-1] == 255)
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 5 - 1, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 1 - 1, 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13940+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 5 - 1, 4);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 1 - 1, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 5 - 1, 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13940+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 1 - 1, 4);
            }
            Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 13 - 1, 1);
            Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 13 - 1, 1);
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Performs a double rotation. The grandchild on the path, taken from the child's link
        /// opposite the insert side, is lifted above both the child (13936) and the leaning node
        /// (13940) and left in 13908. Its two links are handed to those nodes, and it then points
        /// to both.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_152(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            if (_MF_PROCBLOCK[1051+1-1] == 255)
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 5 - 1, _MF_PROCBLOCK, (13908+1-1), 4);
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)+1-1))), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 5 - 1, 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13936+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)+1-1))), 4);
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4)+1-1))), 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13940+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, 4);
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4)+1-1))), _MF_PROCBLOCK, (13908+1-1), 4);
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4)+1-1))), 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13936+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 5 - 1, 4);
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)+1-1))), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 5 - 1, 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13940+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)((int)((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4)+1-1))), 4);
            }
            // The grandchild's old balance decides the new ones. All three bytes are reset from
            // literal 377, and if the grandchild leaned either way, one of the two lower nodes
            // takes the opposite value.
            _MF_PROCBLOCK[13912+1-1] = _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 13 - 1];
            Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 13 - 1, 1);
            Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 13 - 1, 1);
            Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 13 - 1, 1);
            if (_MF_PROCBLOCK[13912+1-1] > 0)
            {
                // Zero minus the balance in byte arithmetic negates it: 1 becomes 255, and 255
                // becomes 1.
                _MF_PROCBLOCK[719+1-1] = 0;
                _MF_PROCBLOCK[719+1-1] = (byte)((uint)(_MF_PROCBLOCK[719+1-1])-(uint)(_MF_PROCBLOCK[13912+1-1]));
                // If the grandchild leaned the same way as the insert direction in 1051, the
                // former leaning node takes the opposite lean; otherwise the child does. For
                // example, direction 1 with grandchild balance 1 gives node 13940 the value 255.
                if (_MF_PROCBLOCK[1051+1-1] == _MF_PROCBLOCK[13912+1-1])
                {
                    _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 13 - 1] = _MF_PROCBLOCK[719+1-1];
                }
                else
                {
                    _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 13 - 1] = _MF_PROCBLOCK[719+1-1];
                }
            }
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Reserves space by advancing the offset at 5340: first by 8 bytes, whose end is kept in
        /// 13924 as the data position, then by the length at 5404. After an optional call to 157 or
        /// 158 when 5432 is 1, it copies 5404 bytes to that position. They come from the
        /// working-storage bytes just past the key, at 65893 plus the key length at 5368.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_153(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_PROCBLOCK, (5340+1-1), 4) + 8, _MF_PROCBLOCK, (5340+1-1));
            Buffer.BlockCopy(_MF_PROCBLOCK, (5340+1-1), _MF_PROCBLOCK, (13924+1-1), 4);
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_PROCBLOCK, (5340+1-1), 4) + Comp5.Load32bitU(_MF_PROCBLOCK, (5404+1-1), 4)), _MF_PROCBLOCK, (5340+1-1));
            if (_MF_PROCBLOCK[5432+1-1] == 1)
            {
                if (_MF_PROCBLOCK[13962+1-1] == 0)
                {
                    _MF_PERFORM_346_157(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_158(ref _MF_LCDATA);
                }
            }
            Buffer.BlockCopy(_MF_PROCBLOCK, 65893 + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (5368+1-1), 4) + 1 - 1, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13924+1-1), 4) + 1 - 1, (int)Comp5.Load32bitU(_MF_PROCBLOCK, (5404+1-1), 4));
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Handles an equal key. 13912 is cleared first, and only the counter-wrap case below sets
        /// it back to 1.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_148(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            _MF_PROCBLOCK[13912+1-1] = 0;
            // When 5432 is 2, the four bytes at node offset 8 are a count. Incrementing past the
            // largest unsigned value wraps to 0, and that case is reported as direction 1 instead
            // of storing the zero.
            if (_MF_PROCBLOCK[5432+1-1] == 2)
            {
                Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 9 - 1, _MF_PROCBLOCK, (676+1-1), 4);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_PROCBLOCK, (676+1-1), 4) + 1, _MF_PROCBLOCK, (676+1-1));
                if (Comp5.Load32bitU(_MF_PROCBLOCK, (676+1-1), 4) == 0)
                {
                    _MF_PROCBLOCK[13912+1-1] = 1;
                }
                else
                {
                    Buffer.BlockCopy(_MF_PROCBLOCK, (676+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 9 - 1, 4);
                }
            }
            else
            {
                // Otherwise, node offset 8 names the tail of a circular list whose entries point
                // to the next one at their offset 0. If the field matches the literal at offset 0,
                // the entry at 13928 points to itself. Otherwise the old tail points to the new
                // entry, and the new entry points to the old head. Node offset 8 then names the
                // new entry as the tail.
                _MF_PERFORM_346_153(ref _MF_LCDATA);
                if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 9 - 1, _MF_LITBLOCK, 0, 4, 4) == 0)
                {
                    Buffer.BlockCopy(_MF_PROCBLOCK, (13928+1-1), _MF_PROCBLOCK, (13932+1-1), 4);
                }
                else
                {
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 9 - 1, _MF_PROCBLOCK, (676+1-1), 4);
                    Buffer.BlockCopy(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (676+1-1), 4) + 1 - 1, _MF_PROCBLOCK, (13932+1-1), 4);
                    Buffer.BlockCopy(_MF_PROCBLOCK, (13928+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (676+1-1), 4) + 1 - 1, 4);
                }
                Buffer.BlockCopy(_MF_PROCBLOCK, (13928+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 9 - 1, 4);
                Buffer.BlockCopy(_MF_PROCBLOCK, (13932+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13928+1-1), 4) + 1 - 1, 4);
            }
        }
        #endregion

        #region %%%PERFORM%%%
        /// <summary>
        /// Rebalances after the new node is linked below 13908 in direction 13912. After 60 runs,
        /// the loop stamps each node from the insertion parent upward with the direction it grew
        /// on, popping until `aaf` equals `zw`. That leaves the leaning node (or the root) in
        /// 13908, with its path child in 13936.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_147(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            #region ProcedureInit
            byte[] _MF_PROCBLOCK = _MF_WSBLOCK;
            #endregion
            _MF_PERFORM_346_60(ref _MF_LCDATA);
            while (aaf != zw)
            {
                _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13908+1-1), 4) + 13 - 1] = _MF_PROCBLOCK[13912+1-1];
                Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_PROCBLOCK, (13936+1-1), 4);
                _MF_PERFORM_346_150(ref _MF_LCDATA);
            }
            // The leaning node's direction goes to 1051, its offset to 13940, and its old balance
            // to 13912.
            _MF_PROCBLOCK[1051+1-1] = _MF_PROCBLOCK[13912+1-1];
            Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_PROCBLOCK, (13940+1-1), 4);
            _MF_PROCBLOCK[13912+1-1] = _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 13 - 1];
            byte balance = _MF_PROCBLOCK[13912+1-1];
            // A balance of 0 means the node now leans toward the insert. An opposite lean is
            // evened out, so that byte is set from literal 377. A lean on the same side needs a
            // rotation: single when the child leans the same way, double otherwise.
            if (balance == 0)
            {
                _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 13 - 1] = _MF_PROCBLOCK[1051+1-1];
            }
            else if (balance != _MF_PROCBLOCK[1051+1-1])
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 377, _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13940+1-1), 4) + 13 - 1, 1);
            }
            else
            {
                if (_MF_PROCBLOCK[1051+1-1] == _MF_LCDATA.acy[_MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13936+1-1), 4) + 13 - 1])
                {
                    _MF_PERFORM_346_151(ref _MF_LCDATA);
                }
                else
                {
                    _MF_PERFORM_346_152(ref _MF_LCDATA);
                }
                // The rotated subtree root in 13908 replaces the leaning node. It goes into the
                // root pointer when 13944 is zero; otherwise it goes into whichever parent link,
                // offset 4 or offset 0, still holds the leaning node's offset.
                if (Comp5.Load32bitU(_MF_PROCBLOCK, (13944+1-1), 4) == 0)
                {
                    Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + 344, 4);
                }
                else if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13944+1-1), 4) + 5 - 1, _MF_PROCBLOCK, 13940+1-1, 4) == 0)
                {
                    Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13944+1-1), 4) + 5 - 1, 4);
                }
                else
                {
                    Buffer.BlockCopy(_MF_PROCBLOCK, (13908+1-1), _MF_LCDATA.acy, _MF_LCDATA.acz + (int)Comp5.Load32bitU(_MF_PROCBLOCK, (13944+1-1), 4) + 1 - 1, 4);
                }
            }
        }
        #endregion
    }
}
