/*
 * Loads fixed-size records from a stream buffer into block buffers, checks that their keys ascend,
 * and hands each full block to _MF_PERFORM_802794_236. For each such block it adds a key and a
 * 64-bit value to a stack of upper-level block buffers, adding a new level when the top one
 * overflows; the reverse path copies block contents back out into the stream buffer and flushes it
 * in chunks. _MF_PERFORM_802794_131 leads to the build in _MF_PERFORM_802794_648, and
 * _MF_PERFORM_802794_130 leads to the copy-out in _MF_PERFORM_802794_658. All steps share state
 * through fixed offsets in _MF_WSBLOCK, through the buffer references in _MF_LCDATA, and through
 * class fields. These fields include the chunk length rc, the offset rd within the stream buffer,
 * the running stream offset qx with its limit qz, the last-chunk flag rh, the record count qy, and
 * the current and highest levels rf and rg. The result field at 35296 gates every stage: each
 * later stage runs only while its first byte is 48.
 */
using System;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class GARDELIO : IObjectControl
    {
        #region eventproc
        #line 653 "GARDELIO.CBL"
        /// <summary>
        /// Hands off the level-rf buffer: it overwrites one key area with 0xFF, copies the used
        /// bytes into aqd, records the level and fill end, and calls _MF_PERFORM_802794_236.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_655(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1246 "GARDELIO.CBL"
            // _MF_PERFORM_802794_236 is called below with the level number in 65128 and the fill
            // end in 65120. _MF_PERFORM_802794_653 sets the same two slots before its own call.
            Comp5.Store32bit((int)rf, this._MF_WSBLOCK, 65128);
            #line 1247 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35392, 4);
            #line 1248 "GARDELIO.CBL"
            // The fill starts the value at 40220 before the fill position. For example, with a
            // position of 400 and 20 at 40220, [40212] bytes are set to 0xFF from offset 380.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 40220, 4)), this._MF_WSBLOCK, 35392);
            #line 1249 "GARDELIO.CBL"
            Alphanumeric.InitBlock(_MF_LCDATA.ard, _MF_LCDATA.are + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) + 1 - 1), (byte)255, (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4));
            #line 1250 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35392, 4);
            #line 1251 "GARDELIO.CBL"
            // The length is the used part of the block: the fill position minus the start offset
            // held at 64920.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4)), this._MF_WSBLOCK, 35392);
            #line 1252 "GARDELIO.CBL"
            // Source and target use the same offset, so the level buffer's layout is kept as-is in
            // aqd.
            Buffer.BlockCopy(_MF_LCDATA.ard, _MF_LCDATA.are + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4) - 1), _MF_LCDATA.aqd, _MF_LCDATA.aqe + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4) - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4));
            #line 1253 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 65120, 4);
            #line 1254 "GARDELIO.CBL"
            _MF_PERFORM_802794_236(ref _MF_LCDATA);
        }
        
        #line 647 "GARDELIO.CBL"
        /// <summary>
        /// Advances the stream by one chunk of rc bytes through _MF_PERFORM_802794_656. When that
        /// reaches the limit qz, it trims rc and raises rh, then runs _MF_PERFORM_802794_630 and
        /// resets the in-buffer offset rd to 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_650(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1232 "GARDELIO.CBL"
            Comp5.Store32bit((int)rc, this._MF_WSBLOCK, 35392);
            #line 1233 "GARDELIO.CBL"
            _MF_PERFORM_802794_656(ref _MF_LCDATA);
            #line 1234 "GARDELIO.CBL"
            // 35312 holds qx from before the advance. For example, with qx at 4096, rc at 4096 and
            // qz at 6000, qx becomes 8192, so rc is cut to 6000 - 4096 = 1904 and rh is set to 1.
            if (qx >= qz)
            {
                #line 1235 "GARDELIO.CBL"
                Comp5.Store64bit((long)qz, this._MF_WSBLOCK, 35320);
                #line 1236 "GARDELIO.CBL"
                Comp5.Store64bit((long)(Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8) - Comp5.Load64bitU(_MF_WSBLOCK, 35312, 8)), this._MF_WSBLOCK, 35320);
                #line 1237 "GARDELIO.CBL"
                Comp5.Store64bitS((long)Comp5.Load64bitU(_MF_WSBLOCK, 35320, 8), this._MF_WSBLOCK, 35392, 4);
                #line 1238 "GARDELIO.CBL"
                rc = Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4);
                #line 1239 "GARDELIO.CBL"
                rh = 1;
            }
            #line 1240 "GARDELIO.CBL"
            // This runs after any trimming, so it sees the shortened rc for the final chunk.
            _MF_PERFORM_802794_630(ref _MF_LCDATA);
            #line 1241 "GARDELIO.CBL"
            rd = 0;
        }
        
        /// <summary>
        /// Creates a buffer for a new level rf. It calls _MF_PERFORM_802794_36 with [64784] in
        /// 35396 and takes the 64-bit value left at 35432 as the buffer address.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_657(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1255 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 64784, _MF_WSBLOCK, 35396, 4);
            #line 1256 "GARDELIO.CBL"
            _MF_PERFORM_802794_36(ref _MF_LCDATA);
            #line 1257 "GARDELIO.CBL"
            // The address table starts at 30048 with 8 bytes per level; for example, level 3 uses
            // 30048 + 16.
            Comp5.Store64bit((long)Comp5.Load64bitU(_MF_WSBLOCK, 35432, 8), this._MF_WSBLOCK, 30048 + ((int)rf - 1) * 8);
            #line 1258 "GARDELIO.CBL"
            // A new level starts filling at the start offset held at 64920.
            rj[(int)rf - 1] = Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4);
            #line 1259 "GARDELIO.CBL"
            Reference referenceAacb = QuabeVex.COBOL.Program.Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSBLOCK, 30048 + ((int)rf - 1) * 8, 8)), (int)(0), this);
            _MF_LCDATA.ard = referenceAacb.Bytes;
            _MF_LCDATA.are = referenceAacb.Index;
            // The whole new buffer is zero-filled over [64784] bytes before any entry is written.
            Alphanumeric.InitBlock(_MF_LCDATA.ard, _MF_LCDATA.are, (byte)0, (int)Comp5.Load32bitU(_MF_WSBLOCK, 64784, 4));
        }
        
        /// <summary>
        /// Appends an entry to level rf + 1: the key at 44612, then part of a 64-bit value taken
        /// from 65100. If the entry would not fit, that level's buffer is handed off and the same
        /// key is first posted one level higher. rf is restored on exit.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_654(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1265 "GARDELIO.CBL"
            rf = rf + 1;
            #line 1266 "GARDELIO.CBL"
            // Levels are made only on demand, so rg is the highest level that has a buffer.
            if (rf > rg)
            {
                #line 1267 "GARDELIO.CBL"
                _MF_PERFORM_802794_657(ref _MF_LCDATA);
                #line 1268 "GARDELIO.CBL"
                rg = rf;
            }
            #line 1269 "GARDELIO.CBL"
            // The value is read at entry, so whatever earlier calls left at 65100 becomes this
            // level's entry value.
            ri[(int)rf - 1] = Comp5.Load64bitU(_MF_WSBLOCK, 65100, 8);
            #line 1270 "GARDELIO.CBL"
            Reference referenceAacbm = QuabeVex.COBOL.Program.Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSBLOCK, 30048 + ((int)rf - 1) * 8, 8)), (int)(0), this);
            _MF_LCDATA.ard = referenceAacbm.Bytes;
            _MF_LCDATA.are = referenceAacbm.Index;
            #line 1271 "GARDELIO.CBL"
            // The fill position for each level lives in rj between calls and is copied into 40288
            // while that level is worked on.
            Comp5.Store32bit((int)rj[(int)rf - 1], this._MF_WSBLOCK, 40288);
            #line 1272 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 35392, 4);
            #line 1273 "GARDELIO.CBL"
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40220, 4)), this._MF_WSBLOCK, 35392);
            #line 1274 "GARDELIO.CBL"
            // This is an overflow test: the position plus the entry size at 40220 is compared with
            // the limit at 64776. For example, with a position of 3990, an entry size of 20 and a
            // limit of 4000, 4010 > 4000, so the level is handed off first.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 64776, 4))
            {
                #line 1275 "GARDELIO.CBL"
                _MF_PERFORM_802794_651(ref _MF_LCDATA);
                #line 1276 "GARDELIO.CBL"
                if (_MF_WSBLOCK[35296] == 48)
                {
                    #line 1277 "GARDELIO.CBL"
                    _MF_PERFORM_802794_655(ref _MF_LCDATA);
                    #line 1278 "GARDELIO.CBL"
                    // The recursive call increments and then decrements rf itself, so rf is the
                    // same here when it returns. It does, however, repoint ard at the parent's
                    // buffer.
                    _MF_PERFORM_802794_654(ref _MF_LCDATA);
                }
                #line 1279 "GARDELIO.CBL"
                if (_MF_WSBLOCK[35296] == 48)
                {
                    #line 1280 "GARDELIO.CBL"
                    // Repointing is needed because the recursion left ard on a higher level. The
                    // position is reset to the start offset, so the key is written as the first
                    // entry of the emptied buffer.
                    Reference referenceAacbp = QuabeVex.COBOL.Program.Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSBLOCK, 30048 + ((int)rf - 1) * 8, 8)), (int)(0), this);
                    _MF_LCDATA.ard = referenceAacbp.Bytes;
                    _MF_LCDATA.are = referenceAacbp.Index;
                    #line 1281 "GARDELIO.CBL"
                    Buffer.BlockCopy(_MF_WSBLOCK, 64920, _MF_WSBLOCK, 40288, 4);
                }
            }
            #line 1282 "GARDELIO.CBL"
            // Key bytes go at the current position, [40212] long, and the position moves past
            // them.
            Buffer.BlockCopy(_MF_WSBLOCK, 44612, _MF_LCDATA.ard, _MF_LCDATA.are + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4));
            #line 1283 "GARDELIO.CBL"
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4)), this._MF_WSBLOCK, 40288);
            #line 1285 "GARDELIO.CBL"
            ulong keyValue = ri[(int)rf - 1];
            #line 1286 "GARDELIO.CBL"
            // This writes the value into 35384..35391 in big-endian order: the most significant
            // byte lands at 35384.
            for (int offset = 35384 + 7; offset >= 35384; offset--)
            {
                _MF_WSBLOCK[offset] = (byte)keyValue;
                keyValue >>= 8;
            }
            #line 1288 "GARDELIO.CBL"
            // Only [64912] bytes are stored, starting [64916] bytes into that 8-byte field.
            Buffer.BlockCopy(_MF_WSBLOCK, 35384 + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 64916, 4) + 1 - 1), _MF_LCDATA.ard, _MF_LCDATA.are + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4));
            #line 1291 "GARDELIO.CBL"
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 64912, 4)), this._MF_WSBLOCK, 40288);
            #line 1293 "GARDELIO.CBL"
            // The new fill position is saved so that the next entry for this level, and the final
            // flush, resume there.
            rj[(int)rf - 1] = Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4);
            #line 1294 "GARDELIO.CBL"
            rf = rf - 1;
        }
        
        /// <summary>
        /// Walks the records just loaded into aqd, from the start offset up to the fill end. It
        /// checks each key against the one before it and counts the accepted records in qy, then
        /// hands the block to _MF_PERFORM_802794_236.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_653(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1301 "GARDELIO.CBL"
            // The loaded end is kept in 65120 before 40288 is rewound to the start.
            // _MF_PERFORM_802794_236 also reads 65120 below.
            Buffer.BlockCopy(_MF_WSBLOCK, 40288, _MF_WSBLOCK, 65120, 4);
            #line 1302 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 64920, _MF_WSBLOCK, 40288, 4);
            #line 1303 "GARDELIO.CBL"
            // Nothing in the loop body except _MF_PERFORM_802794_329 changes 40288, so the loop
            // ends either through a break or through that call moving the position up to the saved
            // end.
            while (Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) < Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4))
            {
                #line 1304 "GARDELIO.CBL"
                _MF_PERFORM_802794_329(ref _MF_LCDATA);
                #line 1305 "GARDELIO.CBL"
                // qy is 0 only for the first record, so the first key is never compared with the
                // zeroed key area.
                if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 44612, _MF_WSBLOCK, 52796, (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4)) <= 0 && qy != 0UL)
                {
                    #line 1306 "GARDELIO.CBL"
                    // When the byte at 40273 is non-zero, equal keys pass and only a smaller key
                    // stops the walk.
                    if (_MF_WSBLOCK[40273] != 0)
                    {
                        #line 1307 "GARDELIO.CBL"
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 44612, _MF_WSBLOCK, 52796, (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4)) < 0)
                        {
                            #line 1308 "GARDELIO.CBL"
                            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2961, 2);
                            #line 1309 "GARDELIO.CBL"
                            break;
                        }
                    }
                    #line 1310 "GARDELIO.CBL"
                    // When it is zero, any key not greater than the previous one stops the walk.
                    // Equal keys and smaller keys each set their own two-byte literal into the
                    // result field.
                    if (_MF_WSBLOCK[40273] == 0)
                    {
                        #line 1311 "GARDELIO.CBL"
                        if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 44612, _MF_WSBLOCK, 52796, (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4)) == 0)
                        {
                            #line 1312 "GARDELIO.CBL"
                            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 366, 2);
                        }
                        else
                        {
                            #line 1314 "GARDELIO.CBL"
                            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2961, 2);
                        }
                        #line 1316 "GARDELIO.CBL"
                        break;
                    }
                }
                #line 1318 "GARDELIO.CBL"
                // An accepted key becomes the comparison key for the next record.
                Buffer.BlockCopy(_MF_WSBLOCK, 44612, _MF_WSBLOCK, 52796, (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4));
                #line 1319 "GARDELIO.CBL"
                qy = qy + 1;
            }
            #line 1320 "GARDELIO.CBL"
            // A failed key check only leaves the loop: the slots are still set and
            // _MF_PERFORM_802794_236 still runs.
            rf = 0;
            #line 1321 "GARDELIO.CBL"
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 65128, _MF_LITBLOCK, 0, 4);
            #line 1322 "GARDELIO.CBL"
            _MF_PERFORM_802794_236(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Fills aqd from the start offset with ra bytes of stream data taken from arb at offset
        /// rd. It pulls a new chunk through _MF_PERFORM_802794_650 whenever the current chunk runs
        /// out.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_652(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1326 "GARDELIO.CBL"
            Comp5.Store32bit((int)ra, this._MF_WSBLOCK, 35400);
            #line 1327 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 64920, _MF_WSBLOCK, 40288, 4);
            #line 1328 "GARDELIO.CBL"
            do
            {
                #line 1331 "GARDELIO.CBL"
                Comp5.Store32bit((int)rc, this._MF_WSBLOCK, 35396);
                #line 1332 "GARDELIO.CBL"
                // Each step copies the smaller of the bytes left in the chunk, rc - rd, and the
                // bytes still wanted, at 35400. For example, with rc at 1500, rd at 1000 and 3900
                // wanted, 500 are copied, leaving 3400 wanted.
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) - rd), this._MF_WSBLOCK, 35396);
                #line 1333 "GARDELIO.CBL"
                if (Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 35400, 4))
                {
                    #line 1334 "GARDELIO.CBL"
                    Buffer.BlockCopy(_MF_WSBLOCK, 35400, _MF_WSBLOCK, 35396, 4);
                }
                #line 1335 "GARDELIO.CBL"
                Buffer.BlockCopy(_MF_LCDATA.arb, _MF_LCDATA.arc + (int)(rd + 1 - 1), _MF_LCDATA.aqd, _MF_LCDATA.aqe + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4));
                #line 1336 "GARDELIO.CBL"
                rd = rd + Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                #line 1337 "GARDELIO.CBL"
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)), this._MF_WSBLOCK, 40288);
                #line 1338 "GARDELIO.CBL"
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35400, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)), this._MF_WSBLOCK, 35400);
                #line 1339 "GARDELIO.CBL"
                // When rh is set, the chunk just used was the last one, so the block may be left
                // short rather than reading past qz.
                if (Comp5.Load32bitU(_MF_WSBLOCK, 35400, 4) == 0 || 0 != rh)
                {
                    #line 1340 "GARDELIO.CBL"
                    break;
                }
                #line 1342 "GARDELIO.CBL"
                _MF_PERFORM_802794_650(ref _MF_LCDATA);
            }
            while(true);
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_651(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1346 "GARDELIO.CBL"
            _MF_PERFORM_802794_478(ref _MF_LCDATA);
            #line 1347 "GARDELIO.CBL"
            if (_MF_WSBLOCK[35296] == 48)
            {
                #line 1348 "GARDELIO.CBL"
                _MF_PERFORM_802794_234(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Drives the build. It resets the counters, reads the first chunk, then repeatedly fills a
        /// block, checks its keys, hands it off and posts it to level 1. When the input ends, it
        /// flushes every upper level from the bottom up and stores the record count.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_648(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1354 "GARDELIO.CBL"
            _MF_PERFORM_802794_649(ref _MF_LCDATA);
            #line 1355 "GARDELIO.CBL"
            // ra is the usable block space cut to whole records. For example, with 4000 at 64776,
            // 16 at 64920 and a record size of 100 at 64792, 3984 / 100 × 100 gives 3900.
            ra = Comp5.Load32bitU(_MF_WSBLOCK, 64776, 4);
            #line 1356 "GARDELIO.CBL"
            ra -= Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4);
            #line 1357 "GARDELIO.CBL"
            if (Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4) != 0u)
            {
                #line 1358 "GARDELIO.CBL"
                ra = ra / Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4);
            }
            #line 1358 "GARDELIO.CBL"
            ra = ra * Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4);
            #line 1359 "GARDELIO.CBL"
            rh = 0;
            #line 1360 "GARDELIO.CBL"
            Alphanumeric.InitBlock(_MF_WSBLOCK, 52796, (byte)0, (int)Comp5.Load32bitU(_MF_WSBLOCK, 40212, 4));
            #line 1362 "GARDELIO.CBL"
            // The first chunk is set up before the loop, because _MF_PERFORM_802794_652 only
            // advances to the next chunk after using the current one.
            _MF_PERFORM_802794_650(ref _MF_LCDATA);
            #line 1363 "GARDELIO.CBL"
            do
            {
                #line 1364 "GARDELIO.CBL"
                _MF_PERFORM_802794_651(ref _MF_LCDATA);
                #line 1365 "GARDELIO.CBL"
                if (_MF_WSBLOCK[35296] == 48)
                {
                    #line 1366 "GARDELIO.CBL"
                    _MF_PERFORM_802794_652(ref _MF_LCDATA);
                }
                #line 1367 "GARDELIO.CBL"
                if (_MF_WSBLOCK[35296] == 48)
                {
                    #line 1368 "GARDELIO.CBL"
                    _MF_PERFORM_802794_653(ref _MF_LCDATA);
                }
                #line 1369 "GARDELIO.CBL"
                if (_MF_WSBLOCK[35296] == 48)
                {
                    #line 1370 "GARDELIO.CBL"
                    // _MF_PERFORM_802794_653 leaves rf at 0, so this call posts to level 1.
                    _MF_PERFORM_802794_654(ref _MF_LCDATA);
                }
                #line 1371 "GARDELIO.CBL"
                // The loop stops once the final chunk has been fully consumed (rh set and rd at or
                // past rc), or as soon as any stage leaves the result field at something other
                // than 48.
                if (0 != rh && rd >= rc || _MF_WSBLOCK[35296] != 48)
                {
                    #line 1372 "GARDELIO.CBL"
                    break;
                }
            }
            while(true);
            #line 1376 "GARDELIO.CBL"
            // rg is re-read on each pass, so a level added by a posting inside this loop is still
            // flushed.
            rf = 1;
            #line 1377 "GARDELIO.CBL"
            while (rf <= rg && _MF_WSBLOCK[35296] == 48)
            {
                #line 1378 "GARDELIO.CBL"
                // The top level takes a different preparation from the other levels before it is
                // flushed.
                if (rf == rg)
                {
                    #line 1379 "GARDELIO.CBL"
                    Buffer.BlockCopy(_MF_WSBLOCK, 40200, _MF_WSBLOCK, 35328, 8);
                    #line 1380 "GARDELIO.CBL"
                    Comp5.Store32bit((int)(-1), this._MF_WSBLOCK, 40348);
                    #line 1381 "GARDELIO.CBL"
                    _MF_PERFORM_802794_491(ref _MF_LCDATA);
                    #line 1382 "GARDELIO.CBL"
                    _MF_WSBLOCK[65132] = (byte)(1);
                }
                else
                {
                    #line 1384 "GARDELIO.CBL"
                    _MF_PERFORM_802794_651(ref _MF_LCDATA);
                }
                #line 1385 "GARDELIO.CBL"
                Reference referenceAacbr = QuabeVex.COBOL.Program.Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSBLOCK, 30048 + ((int)rf - 1) * 8, 8)), (int)(0), this);
                _MF_LCDATA.ard = referenceAacbr.Bytes;
                _MF_LCDATA.are = referenceAacbr.Index;
                #line 1386 "GARDELIO.CBL"
                // The flush works from this level's saved fill position.
                Comp5.Store32bit((int)rj[(int)rf - 1], this._MF_WSBLOCK, 40288);
                #line 1387 "GARDELIO.CBL"
                if (_MF_WSBLOCK[35296] == 48)
                {
                    #line 1388 "GARDELIO.CBL"
                    _MF_PERFORM_802794_655(ref _MF_LCDATA);
                    #line 1389 "GARDELIO.CBL"
                    // Only levels below the top post to a parent. This keeps
                    // _MF_PERFORM_802794_654 within existing levels unless a parent overflows.
                    if (rf < rg)
                    {
                        #line 1390 "GARDELIO.CBL"
                        _MF_PERFORM_802794_654(ref _MF_LCDATA);
                    }
                }
                #line 1391 "GARDELIO.CBL"
                rf = rf + 1;
            }
            #line 1393 "GARDELIO.CBL"
            // qy holds the number of records that passed the key check, and it is stored in two
            // places.
            Comp5.Store64bit((long)qy, this._MF_WSBLOCK, 37304);
            #line 1394 "GARDELIO.CBL"
            Comp5.Store64bit((long)qy, this._MF_WSBLOCK, 64704);
        }
        
        /// <summary>
        /// Sets the result field, then runs _MF_PERFORM_802794_127. It refuses with another literal
        /// unless qz is a whole number of records and the bytes at 64900, 65078 and 40265 hold the
        /// required values. If the field is still 48, it runs the build.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_131(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1397 "GARDELIO.CBL"
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
            #line 1398 "GARDELIO.CBL"
            _MF_PERFORM_802794_127(ref _MF_LCDATA);
            #line 1399 "GARDELIO.CBL"
            Comp5.Store64bitS((long)qz, this._MF_WSBLOCK, 35392, 4);
            #line 1400 "GARDELIO.CBL"
            if (Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4) != 0u)
            {
                #line 1401 "GARDELIO.CBL"
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) / Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4)), this._MF_WSBLOCK, 35392);
            }
            #line 1402 "GARDELIO.CBL"
            // This is a divide-and-multiply check. For example, a qz of 1000 with a record size of
            // 100 passes, but 1050 gives 1000 and is refused. With 0 at 64792 the product is 0, so
            // only a qz of 0 passes.
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) * Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4)), this._MF_WSBLOCK, 35392);
            #line 1403 "GARDELIO.CBL"
            if (Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4) != (long)qz || Comp5.Load32bitU(_MF_WSBLOCK, 64900, 4) != 1u || _MF_WSBLOCK[65078] == 0 || _MF_WSBLOCK[40265] != 0)
            {
                #line 1404 "GARDELIO.CBL"
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2963, 2);
            }
            #line 1405 "GARDELIO.CBL"
            if (_MF_WSBLOCK[35296] == 48)
            {
                #line 1406 "GARDELIO.CBL"
                _MF_PERFORM_802794_648(ref _MF_LCDATA);
            }
        }
        
        /// <summary>
        /// Stores re in big-endian order, records where the chunk starts, advances qx by the length
        /// the caller put in 35392, and rebinds the file-buffer link to the address at 30040.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_656(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1409 "GARDELIO.CBL"
            uint reValue = re;
            _MF_WSBLOCK[35463] = (byte)reValue;
            _MF_WSBLOCK[35462] = (byte)(reValue >> 8);
            _MF_WSBLOCK[35461] = (byte)(reValue >> 16);
            _MF_WSBLOCK[35460] = (byte)(reValue >> 24);
            #line 1411 "GARDELIO.CBL"
            // 35312 keeps the pre-advance offset. _MF_PERFORM_802794_650 uses it to compute how
            // much of the chunk lies before qz.
            Comp5.Store64bit((long)qx, this._MF_WSBLOCK, 35312);
            #line 1413 "GARDELIO.CBL"
            qx = qx + Comp5.Load32bitU(_MF_WSBLOCK, 35392, 4);
            #line 1414 "GARDELIO.CBL"
            Reference referenceAacbq = QuabeVex.COBOL.Program.Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSBLOCK, 30040, 8)), (int)(0), this);
            _MF_LCDATA._MF_LINK_FILEBUFFER = referenceAacbq.Bytes;
            _MF_LCDATA._MF_LNKO_FILEBUFFER = referenceAacbq.Index;
        }
        
        /// <summary>
        /// Flushes the stream buffer: it advances qx by the rd bytes filled, runs
        /// _MF_PERFORM_802794_387, and starts the buffer empty again.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_660(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1417 "GARDELIO.CBL"
            Comp5.Store32bit((int)rd, this._MF_WSBLOCK, 35392);
            #line 1418 "GARDELIO.CBL"
            _MF_PERFORM_802794_656(ref _MF_LCDATA);
            #line 1419 "GARDELIO.CBL"
            _MF_PERFORM_802794_387(ref _MF_LCDATA);
            #line 1420 "GARDELIO.CBL"
            rd = 0;
        }
        
        /// <summary>
        /// Mirrors _MF_PERFORM_802794_652 in reverse: it copies ra bytes from aqd into arb at rd
        /// and calls _MF_PERFORM_802794_660 each time the buffer reaches rc bytes while more data
        /// is still to be copied.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_659(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1422 "GARDELIO.CBL"
            Comp5.Store32bit((int)ra, this._MF_WSBLOCK, 35400);
            #line 1423 "GARDELIO.CBL"
            Buffer.BlockCopy(_MF_WSBLOCK, 64920, _MF_WSBLOCK, 40288, 4);
            #line 1425 "GARDELIO.CBL"
            do
            {
                #line 1426 "GARDELIO.CBL"
                Comp5.Store32bit((int)rc, this._MF_WSBLOCK, 35396);
                #line 1427 "GARDELIO.CBL"
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) - rd), this._MF_WSBLOCK, 35396);
                #line 1428 "GARDELIO.CBL"
                if (Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4) > Comp5.Load32bitU(_MF_WSBLOCK, 35400, 4))
                {
                    #line 1429 "GARDELIO.CBL"
                    Buffer.BlockCopy(_MF_WSBLOCK, 35400, _MF_WSBLOCK, 35396, 4);
                }
                #line 1431 "GARDELIO.CBL"
                Buffer.BlockCopy(_MF_LCDATA.aqd, _MF_LCDATA.aqe + (int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + 1 - 1), _MF_LCDATA.arb, _MF_LCDATA.arc + (int)(rd + 1 - 1), (int)Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4));
                #line 1433 "GARDELIO.CBL"
                rd = rd + Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4);
                #line 1434 "GARDELIO.CBL"
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 40288, 4) + Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)), this._MF_WSBLOCK, 40288);
                #line 1435 "GARDELIO.CBL"
                Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35400, 4) - Comp5.Load32bitU(_MF_WSBLOCK, 35396, 4)), this._MF_WSBLOCK, 35400);
                #line 1436 "GARDELIO.CBL"
                // The loop breaks only when the block is exhausted, so a partly filled buffer
                // stays pending with rd bytes for the next block or the final flush.
                if (Comp5.Load32bitU(_MF_WSBLOCK, 35400, 4) == 0)
                {
                    #line 1437 "GARDELIO.CBL"
                    break;
                }
                #line 1439 "GARDELIO.CBL"
                _MF_PERFORM_802794_660(ref _MF_LCDATA);
            }
            while(true);
        }
        
        /// <summary>
        /// Binds arb to the stream buffer at 30040 and clears rb, qx, rg and qy. Both paths call
        /// this before moving any data.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_649(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1443 "GARDELIO.CBL"
            Reference referenceAacbn = QuabeVex.COBOL.Program.Reference.GetReference((long)(Comp5.Load64bitU(_MF_WSBLOCK, 30040, 8)), (int)(0), this);
            _MF_LCDATA.arb = referenceAacbn.Bytes;
            _MF_LCDATA.arc = referenceAacbn.Index;
            #line 1444 "GARDELIO.CBL"
            rb = 0;
            #line 1445 "GARDELIO.CBL"
            qx = 0UL;
            #line 1446 "GARDELIO.CBL"
            rg = 0;
            #line 1447 "GARDELIO.CBL"
            qy = 0UL;
        }
        
        /// <summary>
        /// Copies blocks out to the stream. For each block it adds that block's record count to qy
        /// and copies its bytes via _MF_PERFORM_802794_659, until the value at 40352 is 1 or less,
        /// or a stage changes the result field.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_658(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1449 "GARDELIO.CBL"
            _MF_PERFORM_802794_286(ref _MF_LCDATA);
            #line 1450 "GARDELIO.CBL"
            _MF_PERFORM_802794_649(ref _MF_LCDATA);
            #line 1451 "GARDELIO.CBL"
            rd = 0;
            #line 1452 "GARDELIO.CBL"
            qy = 0UL;
            #line 1453 "GARDELIO.CBL"
            while (_MF_WSBLOCK[35296] == 0)
            {
                #line 1454 "GARDELIO.CBL"
                // The block's byte count is its end at 65120 minus the start offset. For example,
                // an end of 3916 with a start of 16 and a record size of 100 adds 39 to qy.
                ra = Comp5.Load32bitU(_MF_WSBLOCK, 65120, 4);
                #line 1455 "GARDELIO.CBL"
                ra -= Comp5.Load32bitU(_MF_WSBLOCK, 64920, 4);
                #line 1456 "GARDELIO.CBL"
                Comp5.Store32bit((int)ra, this._MF_WSBLOCK, 35480);
                #line 1457 "GARDELIO.CBL"
                if (Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4) != 0u)
                {
                    #line 1458 "GARDELIO.CBL"
                    Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4) / Comp5.Load32bitU(_MF_WSBLOCK, 64792, 4)), this._MF_WSBLOCK, 35480);
                }
                #line 1459 "GARDELIO.CBL"
                qy = qy + Comp5.Load32bitU(_MF_WSBLOCK, 35480, 4);
                #line 1460 "GARDELIO.CBL"
                _MF_PERFORM_802794_659(ref _MF_LCDATA);
                #line 1461 "GARDELIO.CBL"
                // The result field is set to 2 before the loop ends, which is what allows the
                // final partial flush below.
                if (Comp5.Load32bitU(_MF_WSBLOCK, 40352, 4) <= 1u)
                {
                    #line 1462 "GARDELIO.CBL"
                    _MF_WSBLOCK[35296] = (byte)(2);
                    #line 1463 "GARDELIO.CBL"
                    break;
                }
                #line 1465 "GARDELIO.CBL"
                _MF_PERFORM_802794_373(ref _MF_LCDATA);
                #line 1466 "GARDELIO.CBL"
                _MF_PERFORM_802794_302(ref _MF_LCDATA);
            }
            #line 1468 "GARDELIO.CBL"
            // A leftover partial buffer is flushed only when the loop ended this way. Any other
            // non-zero result leaves those rd bytes unwritten.
            if (_MF_WSBLOCK[35296] == 2 && rd != 0u)
            {
                #line 1469 "GARDELIO.CBL"
                _MF_PERFORM_802794_660(ref _MF_LCDATA);
            }
            #line 1470 "GARDELIO.CBL"
            Comp5.Store64bit((long)qy, this._MF_WSBLOCK, 37304);
        }
        
        /// <summary>
        /// Applies the same setup and the checks on 64900, 65078 and 40265 as
        /// _MF_PERFORM_802794_131, without the record-multiple test. If the result field is still
        /// 48, it runs the copy-out path.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_130(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1473 "GARDELIO.CBL"
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
            #line 1474 "GARDELIO.CBL"
            _MF_PERFORM_802794_127(ref _MF_LCDATA);
            #line 1475 "GARDELIO.CBL"
            if (Comp5.Load32bitU(_MF_WSBLOCK, 64900, 4) != 1u || _MF_WSBLOCK[65078] == 0 || _MF_WSBLOCK[40265] != 0)
            {
                #line 1476 "GARDELIO.CBL"
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 2963, 2);
            }
            #line 1477 "GARDELIO.CBL"
            if (_MF_WSBLOCK[35296] == 48)
            {
                #line 1478 "GARDELIO.CBL"
                _MF_PERFORM_802794_658(ref _MF_LCDATA);
            }
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_156(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1480 "GARDELIO.CBL"
            _MF_PERFORM_802794_279(ref _MF_LCDATA);
            #line 1481 "GARDELIO.CBL"
            _MF_PERFORM_802794_287(ref _MF_LCDATA);
        }
        
        /// <summary>
        /// Runs the two calls in _MF_PERFORM_802794_156. If the result field is 0 afterwards, it
        /// sets 64549 to 5, stores vr at 40304 and runs _MF_PERFORM_802794_157.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_802794_123(ref _MF_LCTYPE_3 _MF_LCDATA)
        {
            #line 1482 "GARDELIO.CBL"
            _MF_PERFORM_802794_156(ref _MF_LCDATA);
            #line 1483 "GARDELIO.CBL"
            if (_MF_WSBLOCK[35296] == 0)
            {
                #line 1484 "GARDELIO.CBL"
                _MF_WSBLOCK[64549] = (byte)(5);
                #line 1485 "GARDELIO.CBL"
                Comp5.Store64bit((long)vr, this._MF_WSBLOCK, 40304);
                #line 1486 "GARDELIO.CBL"
                _MF_PERFORM_802794_157(ref _MF_LCDATA);
            }
            #line 1487 "GARDELIO.CBL"
            // Any result value from 0 through 2 is replaced by the literal at 324, so callers
            // never see those raw values.
            if (_MF_WSBLOCK[35296] <= 2)
            {
                #line 1488 "GARDELIO.CBL"
                Alphanumeric.CopyBlock(_MF_WSBLOCK, 35296, _MF_LITBLOCK, 324, 2);
            }
        }
        #endregion
    }
}
