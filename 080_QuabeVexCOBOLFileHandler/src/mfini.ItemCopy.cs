/*
 * The code steps a line-number cursor forward or backward over records, pulls `key=value` items
 * out of the byte area at 872, and builds length-prefixed or trimmed output records in
 * caller-supplied areas. Each entry method (`_10`, `_11`, `_12`, `_13`) resolves a 64-bit address
 * stored at working-storage offset 3220 through `Reference.GetReference`. It then copies 36 bytes
 * from offset 6144 of that area into working storage at 2128, does its work, and copies the block
 * back, so fields held there carry over between calls. Helpers share state only through fixed
 * offsets in `_MF_WSBLOCK`, chiefly the line number at 2150, the record-count byte at 2157, the
 * item length at 2152 and the status at 3246.
 */
using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.FileHandler
{
   public partial class mfini : IObjectControl
   {
      /// <summary>
      /// Entry method that looks for a record for which `dk()` holds and `dj()` then holds, calling
      /// `_47` on that record to copy out its value. Otherwise it moves the line number one step
      /// per pass in the direction chosen by `dd()`. If the cursor reaches the last record
      /// (forward) or record 1 (backward) first, it stores 1 in the status at 3246 and stops.
      /// Either way the 36-byte block is written back to the linked area before returning.
      /// </summary>
      private void _MF_PERFORM_346_10(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // The loop runs until one of the `break` statements is taken; the flag itself is never
         // set to true.
         bool _MF_EXIT_UNTIL_1;
         // 000101     set lnkaddr to address of work
         Reference _MF_refmod_1240_21 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 3220, 8), 0, (IObjectControl)this);
         // `asu`/`asv` hold the resolved byte array and start index of the linked area; later
         // copies to and from offset 6144, and the output writes in `_48`, all use this pair, so
         // it must be set before any of them run.
         _MF_LCDATA.asu = _MF_refmod_1240_21.Bytes;
         _MF_LCDATA.asv = _MF_refmod_1240_21.Index;
         // Brings the 36-byte block at offset 6144 of the linked area into working storage at
         // 2128–2163, which holds the line number (2150), record count (2157) and work length
         // (2152) used below.
         Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
         // 85-PROCESS-STRING-INS
         _MF_PERFORM_346_27(ref _MF_LCDATA);
         _MF_PERFORM_346_28(ref _MF_LCDATA);
         // `_45` copies the input record into working storage at 1640 and runs `_87` on it before
         // the cursor loop starts.
         _MF_PERFORM_346_45(ref _MF_LCDATA);
         // 000116     move 1 to ini-copy-or-ins
         _MF_WSBLOCK[3210] = (byte)1;
         // 85-CHECK-REC-RANGE
         // 000118     perform until exit
         for (_MF_EXIT_UNTIL_1 = false; !_MF_EXIT_UNTIL_1; )
         {
            // Each pass first runs `_23` and `_29` on the record at the current line number, then
            // tests the result with `dk()`.
            _MF_PERFORM_346_23(ref _MF_LCDATA);
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            // 000119       if ini-header
            if (this.dk())
            {
               // Copies the 4 bytes at 2172 to 2052 before `_46` runs, so `_46` sees the value for
               // the current record.
               Buffer.BlockCopy(_MF_WSBLOCK, 2172, _MF_WSBLOCK, 2052, 4);
               // After `_46`, `dj()` decides whether this record ends the search.
               _MF_PERFORM_346_46(ref _MF_LCDATA);
               // 000122       if eof of file-ini
               if (this.dj())
               {
                  // 000123         perform 85-COPY-HEADER-COMPLETE
                  _MF_PERFORM_346_47(ref _MF_LCDATA);
                  // Leaves the loop with the status untouched, so the caller can tell a found
                  // record from the status-1 exits below.
                  break;
                  // 000124         exit perform
               }
               else
               {
                  // 000125       else
                  // 000126         if ini-ins-forward
                  if (this.dd())
                  {
                     // 000127           if ini-line-number not = ini-num-records
                     if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != _MF_WSBLOCK[2157])
                     {
                        // 000128             add 1 to ini-line-number
                        Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) + 1), _MF_WSBLOCK, 2150);
                     }
                     else
                     {
                        // 000129           else
                        // 000130             move 1 to ini-status
                        Comp5.Store16bit((short)1, _MF_WSBLOCK, 3246);
                        // 000131             exit perform
                        break;
                     }
                  }
                  else
                  {
                     // 000132         else
                     // 000133           if ini-line-number not = 1
                     if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != 1)
                     {
                        // 000134             subtract 1 from ini-line-number
                        Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) - 1), _MF_WSBLOCK, 2150);
                     }
                     else
                     {
                        // 000135           else
                        // 000136             move 1 to ini-status
                        Comp5.Store16bit((short)1, _MF_WSBLOCK, 3246);
                        // 000137             exit perform
                        break;
                     }
                  }
               }
            }
            else
            {
               // 000138       else
               // 000139         if ini-ins-forward
               if (this.dd())
               {
                  // 000140           if ini-line-number not = ini-num-records
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != _MF_WSBLOCK[2157])
                  {
                     // 000141             add 1 to ini-line-number
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) + 1), _MF_WSBLOCK, 2150);
                  }
                  else
                  {
                     // 000142           else
                     // 000143             move 1 to ini-status
                     Comp5.Store16bit((short)1, _MF_WSBLOCK, 3246);
                     // 000144             exit perform
                     break;
                  }
               }
               else
               {
                  // 000145         else
                  // 000146           if ini-line-number not = 1
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != 1)
                  {
                     // 000147             subtract 1 from ini-line-number
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) - 1), _MF_WSBLOCK, 2150);
                  }
                  else
                  {
                     // 000148           else
                     // 000149             move 1 to ini-status
                     Comp5.Store16bit((short)1, _MF_WSBLOCK, 3246);
                     // 000150             exit perform
                     break;
                  }
               }
            }
         }
         // Writes the 36-byte block, including the updated line number and status, back to the
         // linked area so the next entry call resumes from it.
         Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
         // 000153     goback
      }

      /// <summary>
      /// Writes the value left by `_47` (held in `ass`/`ast`, length at 3244) as an output record
      /// in `asu`/`asv`, after trimming trailing spaces from it. A non-empty value is laid out as
      /// the 3242-byte prefix from 2190, one literal byte, the value, then two literal bytes. For a
      /// 10-byte prefix and a 4-byte value: prefix at 1–10, the byte at 11, value at 12–15, the two
      /// bytes at 16–17, and 2184 ends as 17. `_86` runs next, and the offset at 1992 then advances
      /// by that length.
      /// </summary>
      private void _MF_PERFORM_346_48(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // Saves the current left offset at 1992 into 2180 before 1992 is advanced below.
         Buffer.BlockCopy(_MF_WSBLOCK, 1992, _MF_WSBLOCK, 2180, 4);
         // 000286     move ini-content-len to work-len
         Buffer.BlockCopy(_MF_WSBLOCK, 3244, _MF_WSBLOCK, 2152, 2);
         // 000287     perform until work-len = 0 or ini-line-data(work-len:1) not = space
         {
            // This flag is never set; the loop ends only on its length and space test.
            bool _MF_EXIT_PERFORM_1;
            // Shortens work-len while its last byte in `ass` is a space (32); `"ab  "` with length
            // 4 ends at 2, and an all-space value ends at 0, which takes the else branch.
            for (_MF_EXIT_PERFORM_1 = false; (Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) != 0 && _MF_LCDATA.ass[_MF_LCDATA.ast + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2)) - 1] == 32) && !_MF_EXIT_PERFORM_1; )
            {
               // 000288       subtract 1 from work-len
               Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) + -1), _MF_WSBLOCK, 2152);
            }
         }
         // 000290     if work-len > 0
         if (Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) != 0)
         {
            // 000292       move ini-line-data(1:ini-copied-count) to ini-addfile-record
            Buffer.BlockCopy(_MF_WSBLOCK, 2190, _MF_LCDATA.asu, _MF_LCDATA.asv, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)));
            // 000293       move ilit-new-line to ini-addfile-record(ini-copied-count + 1:1)
            Buffer.BlockCopy(_MF_LITBLOCK, 111, _MF_LCDATA.asu, _MF_LCDATA.asv + (int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2) + 1 - 1, 1);
            // 000294       move ini-line-data(ini-copied-count + 2:work-len) to
            // 000295           ini-addfile-record(ini-copied-count + 2:work-len)
            Buffer.BlockCopy(_MF_LCDATA.ass, _MF_LCDATA.ast, _MF_LCDATA.asu, _MF_LCDATA.asv + (int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2) + 2 - 1, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2)));
            // 000296       add ini-copied-count ilit-new-line-len to ini-line-len
            Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)), _MF_WSBLOCK, 2184);
            // 2184 starts as the prefix count and gains the trimmed value length here; the next
            // line adds 2 for the separator byte and the first output position past the value.
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 2184, 4)) + (Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2))), _MF_WSBLOCK, 2184);
            // After this, 2184 is the 1-based position just past the value: prefix count + value
            // length + 2.
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 2184, 4)) + 2), _MF_WSBLOCK, 2184);
            // Writes the two literal bytes at 105–106 at 1-based position 2184; they fill the
            // positions from 2184 through 2184 + 1.
            Buffer.BlockCopy(_MF_LITBLOCK, 105, _MF_LCDATA.asu, _MF_LCDATA.asv + (int)Comp5.Load32bitU(_MF_WSBLOCK, 2184, 4) - 1, 2);
            // Moving 2184 to the last byte written makes it the total record length handed to
            // `_50` and used as the item size below.
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 2184, 4)) + 1), _MF_WSBLOCK, 2184);
            // 85-WRITE-FILTERED-REC
            _MF_PERFORM_346_50(ref _MF_LCDATA);
            // 85-FIND-REMAINDER-SIZE
            Buffer.BlockCopy(_MF_WSBLOCK, 2184, _MF_WSBLOCK, 1988, 4);
            // 000299       move ini-left-offset to ini-item-offset
            Buffer.BlockCopy(_MF_WSBLOCK, 1992, _MF_WSBLOCK, 1984, 4);
            // `_86` runs with the item offset (1984) set to the old left offset and the item size
            // (1988) set to the record length just built.
            _MF_PERFORM_346_86(ref _MF_LCDATA);
            // Advances the left offset by the record length; for a 17-byte record starting at
            // offset 100, 1992 becomes 117.
            Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1992, 4)) + (Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4))), _MF_WSBLOCK, 1992);
         }
         else
         {
            // With nothing left after trimming, the record length at 2184 is reset from the 4-byte
            // literal at 81 before `_50` runs, and no prefix or value is written.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2184, _MF_LITBLOCK, 81, 4);
            // 85-WRITE-FILTERED-REC
            _MF_PERFORM_346_50(ref _MF_LCDATA);
         }
      }

      /// <summary>
      /// If the 4-byte field at 2000 is non-zero, first calls `_50` with 1984 set from 2000 and
      /// 2176 set from 2112. It then copies the input record from `asq`/`asr` twice into working
      /// storage at 2190, back to back, and uppercases only the first copy. It advances the offset
      /// at 2112 by twice the length plus 22, calls `_50` again, and ends with `_48` to write the
      /// trailing value record.
      /// </summary>
      private void _MF_PERFORM_346_49(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 85-COPY-ITEM
         // 000261     if ini-chars-left <> 0
         if (Comp5.Load32bitU(_MF_WSBLOCK, 2000, 4) != 0)
         {
            // 000262       move ini-chars-left to ini-item-offset
            Buffer.BlockCopy(_MF_WSBLOCK, 2000, _MF_WSBLOCK, 1984, 4);
            // 000263       move ini-extra-data-len to ini-working-length
            Buffer.BlockCopy(_MF_WSBLOCK, 2112, _MF_WSBLOCK, 2176, 4);
            // 85-WRITE-FILTERED-REC
            _MF_PERFORM_346_50(ref _MF_LCDATA);
         }
         // 000265     move zero to ini-extra-data-offset work-len
         Alphanumeric.CopyBlock(_MF_WSBLOCK, 2168, _MF_LITBLOCK, 81, 4);
         // Resets 2180 from the same 4-byte literal used for 2168 just above.
         Alphanumeric.CopyBlock(_MF_WSBLOCK, 2180, _MF_LITBLOCK, 81, 4);
         // 000266     move ini-line-data(ini-left-offset:ini-line-data-len)
         // 000267       to ini-working-line-data(1:ini-line-data-len)
         Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr, _MF_WSBLOCK, 2190, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)));
         // The second copy lands immediately after the first: for a 3-byte record `key` the area
         // holds `keykey`, and after the uppercase step below `KEYkey`.
         Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr, _MF_WSBLOCK, 2190 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2) + 1 - 1, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)));
         // Stores the record length at 2188 as a 2-byte count, the same width as its source at
         // 3242.
         Buffer.BlockCopy(_MF_WSBLOCK, 3242, _MF_WSBLOCK, 2188, 2);
         // 85-DO-MODIFIERS
         CharAPI.CBL_TOUPPER(new Reference(_MF_WSBLOCK, /*ini-working-line-data*/2190, 510, -1744830464), Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2));
         // 000272     move ini-left-offset to ini-item-offset
         Buffer.BlockCopy(_MF_WSBLOCK, 2112, _MF_WSBLOCK, 1984, 4);
         // 000273     move ini-line-data-len to ini-item-size
         Comp5.Store32bit((int)(Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)), _MF_WSBLOCK, 1988);
         // 000274     multiply 2 by ini-item-size
         Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4)) * 2), _MF_WSBLOCK, 1988);
         // 000275     add ilit-size-offset-adjust to ini-item-size
         Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4)) + 22), _MF_WSBLOCK, 1988);
         // 000276     add ini-item-size to ini-left-offset
         Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 2112, 4)) + (Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4))), _MF_WSBLOCK, 2112);
         // Resets the field at 2176 from the 4-byte literal at 81 just before `_50` is called
         // again.
         Alphanumeric.CopyBlock(_MF_WSBLOCK, 2176, _MF_LITBLOCK, 81, 4);
         // Calls `_50` with 1984 set to the old 2112 offset and 1988 set to twice the length plus
         // 22; for a 5-byte record that size is 5 × 2 + 22 = 32.
         _MF_PERFORM_346_50(ref _MF_LCDATA);
         // `_48` reads the value length at 3244 and the value in `ass`/`ast`, both left by an
         // earlier `_47` call.
         _MF_PERFORM_346_48(ref _MF_LCDATA);
      }

      /// <summary>
      /// Entry method that sets the cursor to the last record (the count byte at 2157) and examines
      /// that one record, with no stepping loop. If `dk()` holds, it prepares the length fields and
      /// runs `_40` and `_46`. It then writes a value record through `_48` when `dj()` holds, or
      /// copies the item through `_49` otherwise. If `dk()` does not hold, it runs `_39` and then
      /// `_49`. The 36-byte block is written back at exit.
      /// </summary>
      private void _MF_PERFORM_346_11(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 000154     set lnkaddr to address of work
         Reference _MF_refmod_1240_11 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 3220, 8), 0, (IObjectControl)this);
         // Rebinds `asu`/`asv` to the linked area for this call; the copies at 6144 below depend
         // on it.
         _MF_LCDATA.asu = _MF_refmod_1240_11.Bytes;
         _MF_LCDATA.asv = _MF_refmod_1240_11.Index;
         // Loads the shared 36-byte block so the line number and record count can be read and
         // changed here.
         Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
         // 000155     move ini-num-records to ini-line-number
         Comp5.Store16bit((short)_MF_WSBLOCK[2157], _MF_WSBLOCK, 2150);
         // 85-CHECK-REC-RANGE
         // 85-PROCESS-STRING-INS
         _MF_PERFORM_346_28(ref _MF_LCDATA);
         // Unlike `_10` and `_12`, no `_27` call comes before `_28` here.
         _MF_PERFORM_346_45(ref _MF_LCDATA);
         // `_23` and `_29` run for the record at the line number just set, before `dk()` is
         // tested.
         _MF_PERFORM_346_23(ref _MF_LCDATA);
         // After `_29`, the `dk()` test below decides which branch runs.
         _MF_PERFORM_346_29(ref _MF_LCDATA);
         // 000159       if ini-header
         if (this.dk())
         {
            // 000160         move 1 to ini-copy-or-ins
            _MF_WSBLOCK[3210] = (byte)1;
            // Copies the current 4-byte value at 2172 into 2052 before it may be replaced below.
            Buffer.BlockCopy(_MF_WSBLOCK, 2172, _MF_WSBLOCK, 2052, 4);
            // A zero at 2172 is replaced with the value at 2112, so `_40` does not run on a zero
            // length.
            if (Comp5.Load32bitU(_MF_WSBLOCK, 2172, 4) == 0)
            {
               Buffer.BlockCopy(_MF_WSBLOCK, 2112, _MF_WSBLOCK, 2172, 4);
            }
            // `_40` runs after 2172 has been filled, then the field at 2000 is reset, so `_49`
            // skips its first `_50` call unless something in between sets 2000 again.
            _MF_PERFORM_346_40(ref _MF_LCDATA);
            // Resetting 2000 here controls whether `_49` takes its leading `_50` call.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2000, _MF_LITBLOCK, 81, 4);
            // After `_46`, the `dj()` test chooses between `_48` and `_49`.
            _MF_PERFORM_346_46(ref _MF_LCDATA);
            // 000167         if eof of file-ini
            if (this.dj())
            {
               // Goes straight to `_48`, which expects 3244 and `ass`/`ast` to already hold a
               // value.
               _MF_PERFORM_346_48(ref _MF_LCDATA);
            }
            else
            {
               // 85-COPY-REMAINDER
               // 000170           perform 85-COPY-REMAINDER
               _MF_PERFORM_346_49(ref _MF_LCDATA);
            }
         }
         else
         {
            // Copies the offset at 2112 into 1964 before `_39` runs.
            Buffer.BlockCopy(_MF_WSBLOCK, 2112, _MF_WSBLOCK, 1964, 4);
            // 000173         move zero to ini-extra-data-len
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2184, _MF_LITBLOCK, 81, 4);
            // 000174         perform 85-PROCESS-DATA
            _MF_PERFORM_346_39(ref _MF_LCDATA);
            // The field at 2000 is reset after `_39` so `_49` sees it in the reset state.
            Alphanumeric.CopyBlock(_MF_WSBLOCK, 2000, _MF_LITBLOCK, 81, 4);
            // 85-COPY-REMAINDER
            _MF_PERFORM_346_49(ref _MF_LCDATA);
         }
         // Writes the shared block back so the line number set to the record count persists for
         // the next call.
         Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
         // 000177     goback
      }

      /// <summary>
      /// Copies the input record (length at 3242) from `asq`/`asr` into working storage at 1640,
      /// then runs `_87` on that copy; the callers run it after `_28` and before the cursor logic.
      /// </summary>
      private void _MF_PERFORM_346_45(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 85-PROCESS-STRING-INS
         // 000231     move ini-input-rec-group(1:ini-input-rec-len) to ini-temp2
         Buffer.BlockCopy(_MF_LCDATA.asq, _MF_LCDATA.asr, _MF_WSBLOCK, 1640, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)));
         // 85-DO-SEARCH-REPLACE
         _MF_PERFORM_346_87(ref _MF_LCDATA);
      }

      /// <summary>
      /// Entry method like `_10`, except the `dk()` branch sets up header lengths and, when the
      /// length at 2172 is non-zero, adds the item through `_56` and `_57` and stops. When the
      /// length is zero it keeps stepping. Reaching the last record (forward) or record 1
      /// (backward) stores status 2 rather than 1.
      /// </summary>
      private void _MF_PERFORM_346_12(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // Set to false once and never changed, so only the `break` statements end the loop.
         bool _MF_EXIT_UNTIL_1;
         // 000179     set lnkaddr to address of work
         Reference _MF_refmod_1240_12 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 3220, 8), 0, (IObjectControl)this);
         // `asu`/`asv` must point at the linked area before the block copy below reads offset
         // 6144.
         _MF_LCDATA.asu = _MF_refmod_1240_12.Bytes;
         // The index is kept separately because the resolved bytes may start partway into a larger
         // array.
         _MF_LCDATA.asv = _MF_refmod_1240_12.Index;
         // Loads the shared block holding the line number and record count used by the loop.
         Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
         // 85-CHECK-REC-RANGE
         // 85-PROCESS-STRING-INS
         _MF_PERFORM_346_27(ref _MF_LCDATA);
         // `_28` and `_45` run once before the cursor loop, just as in `_10`.
         _MF_PERFORM_346_28(ref _MF_LCDATA);
         // `_45` copies the input record to 1640 and runs `_87` on that copy.
         _MF_PERFORM_346_45(ref _MF_LCDATA);
         // 000183     move 1 to ini-copy-or-ins
         _MF_WSBLOCK[3210] = (byte)1;
         // 85-CHECK-REC-RANGE
         // 000185     perform until exit
         for (_MF_EXIT_UNTIL_1 = false; !_MF_EXIT_UNTIL_1; )
         {
            // Each pass re-reads the current record through `_23` and `_29` before testing `dk()`.
            _MF_PERFORM_346_23(ref _MF_LCDATA);
            // `_29` runs after `_23`; `dk()` below tests their outcome.
            _MF_PERFORM_346_29(ref _MF_LCDATA);
            // 000186       if ini-header
            if (this.dk())
            {
               // 000187         move 1 to ini-extra-data-len
               _MF_WSBLOCK[3212] = (byte)1;
               // 000188         move ini-line-len to ini-chars-left
               Buffer.BlockCopy(_MF_WSBLOCK, 2172, _MF_WSBLOCK, 1984, 4);
               // 000189         compute
               // 000190          ini-getmax-length = length of ilit-header-copyright * 2
               // 000191             + ilit-size-offset-adjust
               Comp5.Store32bit(255, _MF_WSBLOCK, 1988);
               // With 255 stored first, this step makes 510, and the next adds 22, giving 532 at
               // 1988.
               Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4)) * 2), _MF_WSBLOCK, 1988);
               Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4)) + 22), _MF_WSBLOCK, 1988);
               // 000192         if ini-line-len > 0
               if (Comp5.Load32bitU(_MF_WSBLOCK, 1984, 4) != 0)
               {
                  // 85-ADD-HEADER-COPYRIGHT
                  _MF_PERFORM_346_56(ref _MF_LCDATA);
                  // `_57` clamps the length at 3242 to the chars-left count at 2188, copies the
                  // data into `asq`/`asr`, and runs `_47`.
                  _MF_PERFORM_346_57(ref _MF_LCDATA);
                  // Ends the search with the status unchanged, marking success to the caller.
                  break;
                  // 000195           exit perform
               }
               else
               {
                  // 000196         else
                  // 000197           if ini-ins-forward
                  if (this.dd())
                  {
                     // 000198             if ini-line-number not = ini-num-records
                     if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != _MF_WSBLOCK[2157])
                     {
                        // 000199               add 1 to ini-line-number
                        Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) + 1), _MF_WSBLOCK, 2150);
                     }
                     else
                     {
                        // 000200             else
                        // 000201               move 2 to ini-status
                        Comp5.Store16bit((short)2, _MF_WSBLOCK, 3246);
                        // 000202               exit perform
                        break;
                     }
                  }
                  else
                  {
                     // 000203           else
                     // 000204             if ini-line-number not = 1
                     if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != 1)
                     {
                        // 000205               subtract 1 from ini-line-number
                        Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) - 1), _MF_WSBLOCK, 2150);
                     }
                     else
                     {
                        // 000206             else
                        // 000207               move 2 to ini-status
                        Comp5.Store16bit((short)2, _MF_WSBLOCK, 3246);
                        // 000208               exit perform
                        break;
                     }
                  }
               }
            }
            else
            {
               // 000209         else
               // 000210           if ini-ins-forward
               if (this.dd())
               {
                  // 000211             if ini-line-number not = ini-num-records
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != _MF_WSBLOCK[2157])
                  {
                     // 000212               add 1 to ini-line-number
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) + 1), _MF_WSBLOCK, 2150);
                  }
                  else
                  {
                     // 000213             else
                     // 000214               move 2 to ini-status
                     Comp5.Store16bit((short)2, _MF_WSBLOCK, 3246);
                     // 000215               exit perform
                     break;
                  }
               }
               else
               {
                  // 000216           else
                  // 000217             if ini-line-number not = 1
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != 1)
                  {
                     // 000218               subtract 1 from ini-line-number
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) - 1), _MF_WSBLOCK, 2150);
                  }
                  else
                  {
                     // 000219             else
                     // 000220               move 2 to ini-status
                     Comp5.Store16bit((short)2, _MF_WSBLOCK, 3246);
                     // 000221               exit perform
                     break;
                  }
               }
            }
         }
         // Saves the moved line number and any status 2 back to the linked area.
         Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
         // 000225     goback
      }

      /// <summary>
      /// Finds the `=`-delimited value through `_85`, copies its bytes (from the byte after the `=`
      /// in the area at 872) into `ass`/`ast`, and stores their count at 3244, which `_48` later
      /// reads as the content length.
      /// </summary>
      private void _MF_PERFORM_346_47(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 85-COPY-HEADER-COMPLETE
         // 85-GET-ITEM-SIZE
         _MF_PERFORM_346_85(ref _MF_LCDATA);
         // The source starts at 1-based position equals-position + 1; with `=` at position 5 and
         // length 6, bytes 6–11 of the area are copied.
         Buffer.BlockCopy(_MF_WSBLOCK, 872 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2092, 2)) + 1 - 1, _MF_LCDATA.ass, _MF_LCDATA.ast, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2)));
         // Saves the value length as the content length at 3244 for `_48`.
         Buffer.BlockCopy(_MF_WSBLOCK, 2152, _MF_WSBLOCK, 3244, 2);
      }

      /// <summary>
      /// Clamps the copy length at 3242 so it does not exceed the count at 2188; for example 10
      /// becomes 7 when 2188 holds 7. It then copies that many bytes from working storage at 2190
      /// into `asq`/`asr`. The copy starts at 2190 when the byte at 3250 is zero, and at 2190 +
      /// 2188 otherwise. Finally it runs `_47`.
      /// </summary>
      private void _MF_PERFORM_346_57(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 85-ADD-HEADER-COPYRIGHT
         // 000238     if ini-chars-left < ini-getmax-length
         if ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2188, 2) < (int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2))
         {
            // 000239       move ini-chars-left to ini-getmax-length
            Buffer.BlockCopy(_MF_WSBLOCK, 2188, _MF_WSBLOCK, 3242, 2);
         }
         // 85-CHECK-FOR-NEW-LINE
         if (_MF_WSBLOCK[3250] == (byte)0)
         {
            // 000242       move ini-line-data(1:ini-getmax-length) to ini-temp1
            Buffer.BlockCopy(_MF_WSBLOCK, 2190, _MF_LCDATA.asq, _MF_LCDATA.asr, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)));
         }
         else
         {
            // 000243     else
            // 000244       move ini-line-data((ini-chars-left + 1):ini-getmax-length)
            // 000245         to ini-temp1
            Buffer.BlockCopy(_MF_WSBLOCK, 2190 + (int)Comp5.Load32bitU(_MF_WSBLOCK, 2188, 2) + 1 - 1, _MF_LCDATA.asq, _MF_LCDATA.asr, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 3242, 2)));
         }
         // `_47` then extracts the value following the `=` and sets the content length at 3244.
         _MF_PERFORM_346_47(ref _MF_LCDATA);
      }

      /// <summary>
      /// Entry method that continues from the stored cursor. When the field at 2176 is non-zero it
      /// runs `_56` and `_57` immediately. Otherwise it steps the line number first and then
      /// examines each record, stopping at the first one where `dk()` holds and the length at 2172
      /// is non-zero. Reaching the last record (forward) or record 1 (backward) first stores status
      /// 2. Unlike `_10` and `_12`, the step comes before the record is read, so the record at the
      /// entry line number is not re-examined.
      /// </summary>
      private void _MF_PERFORM_346_13(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // Never set to true; the three `break` statements are the only ways out of the loop.
         bool _MF_EXIT_UNTIL_1;
         // 000258     set lnkaddr to address of work
         Reference _MF_refmod_1240_13 = Reference.GetReference((long)Comp5.Load64bitU(_MF_WSBLOCK, 3220, 8), 0, (IObjectControl)this);
         // Binds `asu`/`asv` to the linked area for the block copies in this call.
         _MF_LCDATA.asu = _MF_refmod_1240_13.Bytes;
         // Stored apart from the bytes so the offset 6144 is relative to the area's own start.
         _MF_LCDATA.asv = _MF_refmod_1240_13.Index;
         // Loads the shared block, including the field at 2176 that chooses the branch below.
         Buffer.BlockCopy(_MF_LCDATA.asu, _MF_LCDATA.asv + 6144, _MF_WSBLOCK, 2128, 36);
         // 000259     if ini-extra-data-len not = 0
         if (Comp5.Load32bitU(_MF_WSBLOCK, 2176, 4) != 0)
         {
            // Uses the value at 2176 as the chars-left count at 1984 for `_56`.
            Buffer.BlockCopy(_MF_WSBLOCK, 2176, _MF_WSBLOCK, 1984, 4);
            // 85-ADD-HEADER-COPYRIGHT
            _MF_PERFORM_346_56(ref _MF_LCDATA);
            // 85-ADD-HEADER-COPYRIGHT
            _MF_PERFORM_346_57(ref _MF_LCDATA);
         }
         else
         {
            // 000261     else
            // 000262       perform until exit
            for (_MF_EXIT_UNTIL_1 = false; !_MF_EXIT_UNTIL_1; )
            {
               // 000263         if ini-ins-forward
               if (this.dd())
               {
                  // 000264           if ini-line-number not = ini-num-records
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != _MF_WSBLOCK[2157])
                  {
                     // 000265             add 1 to ini-line-number
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) + 1), _MF_WSBLOCK, 2150);
                  }
                  else
                  {
                     // 000266           else
                     // 000267             move 2 to ini-status
                     Comp5.Store16bit((short)2, _MF_WSBLOCK, 3246);
                     // Writes the block back before leaving the loop; the copy after the loop
                     // writes the same bytes again.
                     Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
                     // 000268             exit paragraph
                     break;
                  }
               }
               else
               {
                  // 000269         else
                  // 000270           if ini-line-number not = 1
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) != 1)
                  {
                     // 000271             subtract 1 from ini-line-number
                     Comp5.Store16bit((short)(Comp5.Load32bitU(_MF_WSBLOCK, 2150, 2) - 1), _MF_WSBLOCK, 2150);
                  }
                  else
                  {
                     // 000272           else
                     // 000273             move 2 to ini-status
                     Comp5.Store16bit((short)2, _MF_WSBLOCK, 3246);
                     // Same write-back as on the forward path, done before the loop is left.
                     Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
                     // 000274             exit paragraph
                     break;
                  }
               }
               // 85-SEEK-TO-EO-LINE
               // 000277         perform 85-SEEK-TO-EO-LINE
               _MF_PERFORM_346_23(ref _MF_LCDATA);
               // Reads the record at the newly stepped line number before `dk()` is tested.
               _MF_PERFORM_346_29(ref _MF_LCDATA);
               // 000278         if ini-header
               if (this.dk())
               {
                  // 000279           move 1 to ini-extra-data-len
                  _MF_WSBLOCK[3212] = (byte)1;
                  // 000280           move ini-line-len to ini-chars-left
                  Buffer.BlockCopy(_MF_WSBLOCK, 2172, _MF_WSBLOCK, 1984, 4);
                  // 000281           compute
                  // 000282             ini-getmax-length = length of ilit-header-copyright * 2
                  // 000283               + ilit-size-offset-adjust
                  Comp5.Store32bit(255, _MF_WSBLOCK, 1988);
                  // 255 × 2 = 510 here; adding 22 on the next line gives 532.
                  Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4)) * 2), _MF_WSBLOCK, 1988);
                  // Sets the maximum size at 1988 to 532 before the non-zero length check.
                  Comp5.Store32bit((int)((Comp5.Load32bitU(_MF_WSBLOCK, 1988, 4)) + 22), _MF_WSBLOCK, 1988);
                  // 000284         if ini-line-len > 0
                  if (Comp5.Load32bitU(_MF_WSBLOCK, 1984, 4) != 0)
                  {
                     // 000285           perform 85-ADD-HEADER-COPYRIGHT
                     _MF_PERFORM_346_56(ref _MF_LCDATA);
                     // 85-ADD-HEADER-COPYRIGHT
                     // 000286           perform 85-ADD-HEADER-COPYRIGHT
                     _MF_PERFORM_346_57(ref _MF_LCDATA);
                     // Saves the block, with the line number at the found record, before the loop
                     // ends.
                     Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
                     // 000287           exit paragraph
                     break;
                  }
               }
               // 85-PROCESS-STRING-INS
               // 000294         perform 85-PROCESS-STRING-INS
               _MF_PERFORM_346_45(ref _MF_LCDATA);
            }
         }
         // Final write-back of the 36-byte block on every path out of this method.
         Buffer.BlockCopy(_MF_WSBLOCK, 2128, _MF_LCDATA.asu, _MF_LCDATA.asv + 6144, 36);
         // 000298     goback
      }

      /// <summary>
      /// Converts the 4-byte value at 2168 into big-endian form at 1940–1943, calls `_71`, and then
      /// sets the 2-byte field at 2154 to 1.
      /// </summary>
      private void _MF_PERFORM_346_84(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 85-CHECK-FOR-E-O-R
         // 000001     move ini-line-len to ini-line-len-to-check
         uint _MF_WS_V1_18 = Comp5.Load32bitU(_MF_WSBLOCK, 2168, 4);
         // The local alias and integer copy exist only to peel the value one byte at a time in the
         // steps below.
         byte[] _MF_WS_V2_18 = _MF_WSBLOCK;
         // The `uint` is cast to `int` so the right shifts below work on the same bit pattern.
         int _MF_WS_I_18 = (int)_MF_WS_V1_18;
         // The least significant byte goes to 1943, the highest address of the four.
         _MF_WS_V2_18[1943] = (byte)_MF_WS_I_18;
         // Each shift moves the next byte down; for 0x00000105, 1943 gets 5 and 1942 gets 1.
         _MF_WS_V2_18[1942] = (byte)((_MF_WS_I_18 = (_MF_WS_I_18 >> 8)));
         // The third byte from the bottom goes to 1941; for 0x00000105 it is 0.
         _MF_WS_V2_18[1941] = (byte)((_MF_WS_I_18 = (_MF_WS_I_18 >> 8)));
         // The most significant byte lands at 1940, completing the big-endian layout `_71` reads.
         _MF_WS_V2_18[1940] = (byte)(_MF_WS_I_18 >> 8);
         // `_71` runs after the 4 bytes at 1940–1943 are in place.
         _MF_PERFORM_346_71(ref _MF_LCDATA);
         // 000007     move 1 to ini-work-i
         Comp5.Store16bit((short)1, _MF_WSBLOCK, 2154);
      }

      /// <summary>
      /// Finds the length of a `key=value` item in the byte area at 872. Starting from the work-len
      /// the setup calls leave at 2152, it scans forward for a `=` byte (61) and stores that
      /// 1-based position at 2092. It then scans on to the first byte equal to the one at 2126. The
      /// work-len ends as the number of bytes strictly between the two. For `=` at 5 and the end
      /// byte at 12, that is 12 − 5 − 1 = 6.
      /// </summary>
      private void _MF_PERFORM_346_85(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // Only the `break` inside the loop ends it; the flag stays false.
         bool _MF_EXIT_UNTIL_1;
         // Saves the 4-byte value at 2168 into 1992 before `_84` reads 2168 as well.
         Buffer.BlockCopy(_MF_WSBLOCK, 2168, _MF_WSBLOCK, 1992, 4);
         // 85-GET-ITEM-SIZE
         _MF_PERFORM_346_84(ref _MF_LCDATA);
         // `_32` and `_38` run after `_84` has stored the big-endian copy and set 2154 to 1.
         _MF_PERFORM_346_32(ref _MF_LCDATA);
         // After `_38`, the scan starts at whatever work-len these calls left at 2152.
         _MF_PERFORM_346_38(ref _MF_LCDATA);
         // 000313     perform until ini-bush1(work-len) = x"3d"
         for (_MF_EXIT_UNTIL_1 = false; !_MF_EXIT_UNTIL_1; )
         {
            // Tests the byte at 1-based position work-len; the scan relies on a `=` existing at or
            // after the start position, since nothing else stops it.
            if (_MF_WSBLOCK[872 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2)) - 1] == 61)
            {
               // Leaves with work-len pointing at the `=`, which the next line saves at 2092.
               break;
            }
            // 000314       add 1 to work-len
            Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) + 1), _MF_WSBLOCK, 2152);
         }
         // 000315     end-perform
         // 000317     move work-len to ini-working-length
         Buffer.BlockCopy(_MF_WSBLOCK, 2152, _MF_WSBLOCK, 2092, 2);
         // 000318     perform until ini-bush1(work-len) = x"0a"
         while (true)
         {
            // The end byte is compared with the value at 2126 rather than a constant, and this
            // scan likewise relies on that byte appearing after the `=`.
            if (_MF_WSBLOCK[872 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2)) - 1] == _MF_WSBLOCK[2126])
            {
               // Leaves with work-len at the end byte's position, ready for the subtraction below.
               break;
            }
            // 000319       add 1 to work-len
            Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) + 1), _MF_WSBLOCK, 2152);
         }
         // 000320     end-perform
         Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) - (int)Comp5.Load32bitU(_MF_WSBLOCK, 2092, 2)), _MF_WSBLOCK, 2152);
         // Subtracting one more excludes the end byte, leaving only the bytes strictly between the
         // `=` and the end byte.
         Comp5.Store16bit((short)((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2) - 1), _MF_WSBLOCK, 2152);
      }

      /// <summary>
      /// Gets an item's value through `_85` and writes it into `asw`/`asx` at the 1-based position
      /// held at 2068. The 2-byte length goes first, followed by the value bytes that come after
      /// the `=`. For a 6-byte value and position 1, the length fills bytes 1–2 and the value fills
      /// 3–8.
      /// </summary>
      private void _MF_PERFORM_346_54(ref _MF_LCTYPE_1 _MF_LCDATA)
      {
         // 85-GET-VALUE
         // 85-GET-ITEM-SIZE
         // 000334     perform 85-GET-ITEM-SIZE
         _MF_PERFORM_346_85(ref _MF_LCDATA);
         // 000335     move ini-item-size to ini-content-len
         Buffer.BlockCopy(_MF_WSBLOCK, 2152, _MF_LCDATA.asw, _MF_LCDATA.asx + (int)Comp5.Load32bitU(_MF_WSBLOCK, 2068, 4) - 1, 2);
         // 000336     move ini-working-line-data(ini-working-length:
         // 000337       (ini-item-size - ini-working-length + 1)) to ini-value
         Buffer.BlockCopy(_MF_WSBLOCK, 872 + ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2092, 2)) + 1 - 1, _MF_LCDATA.asw, _MF_LCDATA.asx + (int)Comp5.Load32bitU(_MF_WSBLOCK, 2068, 4) + 2 - 1, ((int)Comp5.Load32bitU(_MF_WSBLOCK, 2152, 2)));
      }

   }
}
