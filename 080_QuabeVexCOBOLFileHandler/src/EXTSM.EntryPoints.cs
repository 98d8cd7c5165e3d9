/*
 * Implements the called entry points of EXTSM and the helpers they run. _EXTSM and XSM_CLOSE_EXTSM
 * each lock the instance, enter the runtime, allocate 1336 bytes of local storage and run one
 * paragraph. _EXTSM's paragraph reads a 2-byte operation code, dispatches it to a handler and
 * copies a 2-byte status back to the caller. State shared across calls lives in the
 * working-storage block _MF_WSBLOCK: the setup flag at offset 8, the tracer handle at 16, the
 * trace mask at 24 and three trace slots at 40, which are filled from tracer properties before any
 * call is traced. An optional assembly and its GetPropertyValue method are resolved lazily into
 * fields, and two further routines decode and encode a run-length byte format, keeping their
 * positions and lengths in instance fields.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    public partial class EXTSM : IObjectControl
    {
        /// <summary>
        /// Builds a two-entry argument table in local storage and hands it to _MF_PERFORM_346_267.
        /// The count 2 goes at offset 24, 64-bit pointers at 664 and 672, and two parallel 32-bit
        /// arrays at 548 and 604. The first entry points at the 2-byte field at offset 160 and the
        /// second at the 32-bit field at offset 40, and the values 2 and 4 stored at 548 and 552
        /// match those field sizes. Offset 24 is shared scratch that _MF_PERFORM_346_265 also
        /// writes, so the table is built immediately before the call.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_266(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 24);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 160, 0, this), _MF_LCDATA._MF_LCBLOCK, 664);
            Comp5.Store32bit(2, _MF_LCDATA._MF_LCBLOCK, 548);
            Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 604, _MF_LITBLOCK, 0, 4);
            Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK, 40, 0, this), _MF_LCDATA._MF_LCBLOCK, unchecked(664 + 8));
            Comp5.Store32bit(4, _MF_LCDATA._MF_LCBLOCK, unchecked(548 + 4));
            Comp5.Store32bit(3, _MF_LCDATA._MF_LCBLOCK, unchecked(604 + 4));
            _MF_PERFORM_346_267(ref _MF_LCDATA);
        }

        /// <summary>
        /// Sets the 32-bit fields at offsets 32 and 36 to 1, then builds and passes the argument
        /// table. _MF_PERFORM_346_278 calls it after placing the operation code at offset 160, so
        /// the table's first entry refers to that code.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 32);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 36);
            _MF_PERFORM_346_266(ref _MF_LCDATA);
        }

        /// <summary>
        /// Runs the setup guarded by aat, then on every call retries the GetPropertyValue(string)
        /// lookup while aau is still null. The setup queries OS info into the 28 bytes at
        /// working-storage offset 284848 and tests the value-8 bit of the big-endian word at
        /// 284862. When that bit is clear it returns without loading anything, and the lookup below
        /// runs only once aax and aaw are both set.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            byte[] target;
            int value;
            if (aat)
            {
                // Clearing aat before any work means this method does not retry the load, even
                // when it throws.
                aat = false;
                aau = null;
                int status = OsInfoAPI.CBL_GET_OS_INFO(new Reference(storage, 284848, 28, -1744830464));
                target = storage;
                value = status;
                // The status is stored big-endian in offsets 284920 to 284923: for status
                // 0x01020304, 284920 gets 0x01 and 284923 gets 0x04.
                target[284923] = (byte)value;
                target[284922] = (byte)(value = value >> 8);
                target[284921] = (byte)(value = value >> 8);
                target[284920] = (byte)(value >> 8);
                // Addition binds tighter than the shifts and & binds looser than +, so this
                // assembles bytes 284862 to 284865 as a big-endian word and masks it with 8; bytes
                // 00 00 00 0C give 12, and 12 & 8 = 8, so loading proceeds.
                if (((((storage[284862] << 8) + storage[284863] << 8) + storage[284864] << 8) + storage[284865] & 8) == 0)
                {
                    return;
                }
                try
                {
                    aax = Assembly.Load("QuabeVex.SEE.SEP, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0412c5e0b2aaa8f0");
                    // aaw is resolved only while null; Type.GetType returns null for an absent
                    // type, which also keeps the lookup below from running.
                    if (aaw == null)
                    {
                        aaw = aax.GetType("QuabeVex.SEE.SEP.SEP");
                    }
                }
                catch (Exception)
                {
                    // A failure in Load or GetType leaves aax null, which the test below uses to
                    // skip the method lookup.
                    aax = null;
                }
            }
            if (aax != null && aaw != null)
            {
                try
                {
                    // Exceptions are swallowed, so a failed lookup leaves aau null and it is tried
                    // again on the next call.
                    if (aau == null)
                    {
                        aav = new Type[] { typeof(string) };
                        aau = aaw.GetMethod("GetPropertyValue", aav);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Sets or clears one bit of the 32-bit trace mask at working-storage offset 24, using the
        /// bit index at local offset 16 and the flag at local offset 20. Index 0 means the whole
        /// mask: a nonzero flag sets every bit (-1), and a zero flag loads the 4-byte literal.
        /// Otherwise the bit is 2 to the power index-1, built by doubling 1 into local offset 40;
        /// index 3 gives 1, 2, 4, so a nonzero flag ORs in 4 and a zero flag clears it.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_265(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) == 0u)
            {
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 20, 4) != 0u)
                {
                    Comp5.Store32bit(-1, storage, 24);
                }
                else
                {
                    Alphanumeric.CopyBlock(storage, 24, _MF_LITBLOCK, 0, 4);
                }
            }
            else
            {
                Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 16, _MF_LCDATA._MF_LCBLOCK, 24, 4);
                // Local offset 24 holds index-1 as the doubling count, overwriting the count that
                // _MF_PERFORM_346_266 stores there.
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 24);
                Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 40);
                uint count = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 24, 4);
                while (true)
                {
                    if (count == 0u)
                    {
                        break;
                    }
                    Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 40, 4) * 2, _MF_LCDATA._MF_LCBLOCK, 40);
                    count--;
                }
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 20, 4) != 0u)
                {
                    Comp5.Store32bit((int)(Comp5.Load32bitU(storage, 24, 4) | Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 40, 4)), storage, 24);
                }
                else
                {
                    Comp5.Store32bit((int)Comp5.Load32bitU(storage, 24, 4) & ~(int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 40, 4), storage, 24);
                }
            }
        }

        /// <summary>
        /// Reads one component property into local offset 20, using the tracer handle at
        /// working-storage offset 16 and the name in the 271-byte buffer at local offset 224. The
        /// runtime status goes to afb, and the caller treats zero as success.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_264(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            _MF_LCDATA.afb = (uint)ConsolidatedTracingFacility.CBL_CTF_COMP_PROPERTY_GET(536870915u, new Reference(storage, 16, 4, 185122819), new Reference(_MF_LCDATA._MF_LCBLOCK, 224, 271, -1744830464), Reference.getNull(), new Reference(_MF_LCDATA._MF_LCBLOCK, 20, 4, 185122819));
        }

        /// <summary>
        /// Applies a property to the trace mask only when the read succeeded, so a missing property
        /// leaves the mask bit unchanged.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_263(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            _MF_PERFORM_346_264(ref _MF_LCDATA);
            if (_MF_LCDATA.afb == 0u)
            {
                _MF_PERFORM_346_265(ref _MF_LCDATA);
            }
        }

        /// <summary>
        /// Expands the mask at working-storage offset 24 into three 32-bit trace slots at offsets
        /// 40, 44 and 48. Slot i gets the tracer level from offset 20 when bit 2^(i-1) is set, and
        /// -1 otherwise; mask 5 with level 2 gives slots 2, -1, 2. The 12 bytes are then moved into
        /// the 128-byte field at offset 168.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_262(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            // Offset 20 doubles as the bit to test (1, 2, 4) while offset 16 counts from 1 to 3,
            // and both advance together at the end of each pass.
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 20);
            Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 16);
            while (true)
            {
                if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) > 3u)
                {
                    break;
                }
                if ((Comp5.Load32bitU(storage, 24, 4) & Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 20, 4)) != 0u)
                {
                    Buffer.BlockCopy(storage, 20, storage, 40 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) - 1) * 4, 4);
                }
                else
                {
                    Comp5.Store32bit(-1, storage, 40 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) - 1) * 4);
                }
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 20, 4) * 2, _MF_LCDATA._MF_LCBLOCK, 20);
                Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 16);
            }
            Alphanumeric.MoveAlphaToAlpha(storage, 40, storage, 168, 12, 128);
        }

        /// <summary>
        /// Does the trace setup, guarded by the flag at working-storage offset 8; both paths set it
        /// to 288, so the work runs only while the flag is zero. It fetches a tracer handle by a
        /// 12-byte name, and if that fails it falls back to the literal mask. Otherwise it reads
        /// the tracer level and builds the mask from properties. Every path ends by filling the
        /// trace slots.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_0(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            if (Comp5.Load32bitU(storage, 8, 4) != 0u)
            {
            }
            else
            {
                Buffer.BlockCopy(_MF_LITBLOCK, 448, _MF_LCDATA._MF_LCBLOCK, 0, 12);
                _MF_LCDATA.afb = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACER_GET(1073741824u, new Reference(_MF_LCDATA._MF_LCBLOCK, 0, 16, -1744830464), new Reference(storage, 16, 4, 185122819));
                if (_MF_LCDATA.afb != 0u)
                {
                    Comp5.Store32bit(288, storage, 8);
                    Alphanumeric.CopyBlock(storage, 24, _MF_LITBLOCK, 0, 4);
                    _MF_PERFORM_346_262(ref _MF_LCDATA);
                }
                else
                {
                    _MF_LCDATA.afb = (uint)ConsolidatedTracingFacility.CBL_CTF_TRACER_LEVEL_GET(0u, new Reference(storage, 16, 4, 185122819), new Reference(storage, 20, 4, 185122819));
                    // A level of all ones (-1) replaces the mask with the literal and skips the
                    // property reads.
                    if (Comp5.Load32bitU(storage, 20, 4) == uint.MaxValue)
                    {
                        Alphanumeric.CopyBlock(storage, 24, _MF_LITBLOCK, 0, 4);
                    }
                    else
                    {
                        // These steps compute 2 to the power 0: the counter becomes 0, the loop
                        // never doubles, and the mask starts as 1.
                        Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 40);
                        Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 40, 4) - 1, _MF_LCDATA._MF_LCBLOCK, 40);
                        Comp5.Store32bit(1, storage, 24);
                        uint count = Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 40, 4);
                        while (true)
                        {
                            if (count == 0u)
                            {
                                break;
                            }
                            Comp5.Store32bit((int)Comp5.Load32bitU(storage, 24, 4) * 2, storage, 24);
                            count--;
                        }
                        // The first property is read by the name at literal offset 460, with its
                        // index taken from the literal at offset 0. The loop then reads three
                        // 8-byte names from working-storage offset 296 onward with indexes 1 to 3,
                        // and each successful read sets or clears bit 1, 2 or 4.
                        Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 16, _MF_LITBLOCK, 0, 4);
                        Buffer.BlockCopy(_MF_LITBLOCK, 460, _MF_LCDATA._MF_LCBLOCK, 224, 4);
                        _MF_PERFORM_346_263(ref _MF_LCDATA);
                        Comp5.Store32bit(1, _MF_LCDATA._MF_LCBLOCK, 16);
                        while (true)
                        {
                            if (Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) > 3u)
                            {
                                break;
                            }
                            // Entry i comes from offset 296 + (i-1)*8, so i = 3 reads bytes 312 to
                            // 319.
                            Buffer.BlockCopy(storage, 296 + ((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) - 1) * 8,
                            _MF_LCDATA._MF_LCBLOCK, 224, 8);
                            _MF_PERFORM_346_263(ref _MF_LCDATA);
                            Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 16, 4) + 1, _MF_LCDATA._MF_LCBLOCK, 16);
                        }
                    }
                    Comp5.Store32bit(288, storage, 8);
                    _MF_PERFORM_346_262(ref _MF_LCDATA);
                }
            }
        }

        /// <summary>
        /// Dispatches one operation. It ensures trace setup and the one-time OS query, copies the
        /// caller's 2-byte operation code to working-storage offset 1044, and compares it with
        /// eight 2-byte literals, running _MF_PERFORM_346_3 and then the matching handler. A
        /// handler that returns true ends the call at once, skipping the status copy-back and the
        /// exit trace. Otherwise the 2-byte status at offset 13476 is copied to the caller's
        /// file-status field and aay becomes the return code. _EXTSM ignores the bool result.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_278(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            if (Comp5.Load32bitU(storage, 8, 4) == 0u)
            {
                _MF_PERFORM_346_0(ref _MF_LCDATA);
            }
            if (0 == yt)
            {
                yt = 1;
                // The 28-byte OS-info area is zeroed and given a 2-byte literal prefix before the
                // query, and the status lands in the same 284920 slot that _MF_PERFORM_346_1 uses.
                Alphanumeric.InitBlock(storage, 592, (byte)0, 28);
                Alphanumeric.CopyBlock(storage, 592, _MF_LITBLOCK, 464, 2);
                int status = OsInfoAPI.CBL_GET_OS_INFO(new Reference(storage, 592, 28, -1744830464));
                byte[] target = storage;
                int value = status;
                target[284923] = (byte)value;
                target[284922] = (byte)(value = value >> 8);
                target[284921] = (byte)(value = value >> 8);
                target[284920] = (byte)(value >> 8);
            }
            _MF_PERFORM_346_1(ref _MF_LCDATA);
            Buffer.BlockCopy(_MF_LCDATA.ack, _MF_LCDATA.acl, storage, 1044, 2);
            // Offset 44 is trace slot 2 and holds -1 when disabled; as unsigned that exceeds 1, so
            // only levels 0 and 1 trace the incoming code.
            if (1u >= Comp5.Load32bitU(storage, 44, 4))
            {
                Buffer.BlockCopy(storage, 1044, _MF_LCDATA._MF_LCBLOCK, 160, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 40, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_346_2(ref _MF_LCDATA);
            }
            // A code that matches none of the literals runs no handler, and the caller gets
            // whatever status already sits at offset 13476.
            if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 272, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_4(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 371, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_5(ref _MF_LCDATA))
                {
                    return true;
                }
                // After this handler returns false, offset 13478 is compared with a literal. On a
                // match the status is replaced by another literal; otherwise the current status is
                // saved into 13478.
                if (Alphanumeric.CompareAlphaToAlpha(storage, 13478, _MF_LITBLOCK, 70, 2) == 0)
                {
                    Alphanumeric.CopyBlock(storage, 13476, _MF_LITBLOCK, 466, 2);
                }
                else
                {
                    Buffer.BlockCopy(storage, 13476, storage, 13478, 2);
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 58, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_6(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 201, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_7(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 199, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_8(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 468, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_9(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 470, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_10(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            else if (Alphanumeric.CompareAlphaToAlpha(storage, 1044, _MF_LITBLOCK, 472, 2) == 0)
            {
                _MF_PERFORM_346_3(ref _MF_LCDATA);
                if (_MF_PERFORM_346_11(ref _MF_LCDATA))
                {
                    return true;
                }
            }
            Buffer.BlockCopy(storage, 13476, _MF_LCDATA.acm, _MF_LCDATA.acn, 2);
            // Any enabled level (anything but -1 in slot 2) traces the outgoing status from local
            // offset 166, which is a wider condition than the entry trace.
            if (uint.MaxValue != Comp5.Load32bitU(storage, 44, 4))
            {
                Buffer.BlockCopy(storage, 13476, _MF_LCDATA._MF_LCBLOCK, 166, 2);
                Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 40, _MF_LITBLOCK, 0, 4);
                _MF_PERFORM_346_12(ref _MF_LCDATA);
            }
            _MF_LCDATA._MF_RETTEMP = aay;
            return true;
        }

        /// <summary>
        /// Callable entry taking two by-reference parameters. It serializes calls on this instance,
        /// enters the run unit, and allocates and initializes 1336 bytes of local storage before
        /// running the dispatcher.
        /// </summary>
        [Callable]
        public int _EXTSM(Reference operation, Reference fileStatus)
        {
            _MF_LCTYPE_1 locals = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            bool lockTaken = default(bool);
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try
            {
                thread = Control.ProgramEnter(this);
                locals._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 1336);
                _MF_INITDAT_0000015A(ref locals);
                // Only the operation and file-status parameters are bound, each as a byte array
                // plus an offset; every other linkage pair is set to null and 0.
                Reference reference = operation;
                locals.ack = reference.Bytes;
                locals.acl = reference.Index;
                reference = fileStatus;
                locals.acm = reference.Bytes;
                locals.acn = reference.Index;
                locals.aco = null;
                locals.acp = 0;
                locals.acq = null;
                locals.acr = 0;
                locals.acs = null;
                locals.act = 0;
                locals.solbenor = null;
                locals.acv = 0;
                locals.acw = null;
                locals.acx = 0;
                locals.acy = null;
                locals.acz = 0;
                locals.ada = null;
                locals.adb = 0;
                locals.adc = null;
                locals.ade = 0;
                locals.adf = null;
                locals.adg = 0;
                locals.adh = null;
                locals.adi = 0;
                locals.adj = null;
                locals.adk = 0;
                locals.adl = null;
                locals.adm = 0;
                locals.adn = null;
                locals.ado = 0;
                locals.adp = null;
                locals.adq = 0;
                locals.adr = null;
                locals.ads = 0;
                locals.adt = null;
                locals.adu = 0;
                locals.adv = null;
                locals.adw = 0;
                locals.adx = null;
                locals.ady = 0;
                locals.adz = null;
                locals.aea = 0;
                locals.aeb = null;
                locals.aec = 0;
                locals.aed = null;
                locals.aee = 0;
                locals.aef = null;
                locals.aeg = 0;
                locals.aeh = null;
                locals.aei = 0;
                locals.aej = null;
                locals.aek = 0;
                locals.ael = null;
                locals.aem = 0;
                locals.aen = null;
                locals.aeo = 0;
                locals.aep = null;
                locals.aeq = 0;
                locals.aer = null;
                locals.aes = 0;
                locals.aet = null;
                locals.aeu = 0;
                locals.aev = null;
                locals.aew = 0;
                locals.aex = null;
                locals.aey = 0;
                locals._MF_LINK_jseb = null;
                locals._MF_LNKO_jseb = 0;
                locals.aez = null;
                locals.afa = 0;
                _MF_PERFORM_346_278(ref locals);
            }
            finally
            {
                // The monitor is released only if it was acquired, and ProgramExit runs even when
                // the dispatcher throws.
                if (lockTaken)
                {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            // The return code is read from _MF_RETTEMP after the finally block has run.
            return locals._MF_RETTEMP;
        }

        /// <summary>
        /// Same setup as _EXTSM but with no parameters, so every linkage pair is null, and it runs
        /// _MF_PERFORM_346_277 instead of the dispatcher.
        /// </summary>
        [Callable]
        public int XSM_CLOSE_EXTSM()
        {
            _MF_LCTYPE_1 locals = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            bool lockTaken = default(bool);
            QuabeVex.COBOL.Program.Threading.MonitorEnter(this, ref lockTaken);
            try
            {
                thread = Control.ProgramEnter(this);
                locals._MF_LCBLOCK = Control.AllocateLocalStorage(thread, 1336);
                _MF_INITDAT_0000015A(ref locals);
                locals.ack = null;
                locals.acl = 0;
                locals.acm = null;
                locals.acn = 0;
                locals.aco = null;
                locals.acp = 0;
                locals.acq = null;
                locals.acr = 0;
                locals.acs = null;
                locals.act = 0;
                locals.solbenor = null;
                locals.acv = 0;
                locals.acw = null;
                locals.acx = 0;
                locals.acy = null;
                locals.acz = 0;
                locals.ada = null;
                locals.adb = 0;
                locals.adc = null;
                locals.ade = 0;
                locals.adf = null;
                locals.adg = 0;
                locals.adh = null;
                locals.adi = 0;
                locals.adj = null;
                locals.adk = 0;
                locals.adl = null;
                locals.adm = 0;
                locals.adn = null;
                locals.ado = 0;
                locals.adp = null;
                locals.adq = 0;
                locals.adr = null;
                locals.ads = 0;
                locals.adt = null;
                locals.adu = 0;
                locals.adv = null;
                locals.adw = 0;
                locals.adx = null;
                locals.ady = 0;
                locals.adz = null;
                locals.aea = 0;
                locals.aeb = null;
                locals.aec = 0;
                locals.aed = null;
                locals.aee = 0;
                locals.aef = null;
                locals.aeg = 0;
                locals.aeh = null;
                locals.aei = 0;
                locals.aej = null;
                locals.aek = 0;
                locals.ael = null;
                locals.aem = 0;
                locals.aen = null;
                locals.aeo = 0;
                locals.aep = null;
                locals.aeq = 0;
                locals.aer = null;
                locals.aes = 0;
                locals.aet = null;
                locals.aeu = 0;
                locals.aev = null;
                locals.aew = 0;
                locals.aex = null;
                locals.aey = 0;
                locals._MF_LINK_jseb = null;
                locals._MF_LNKO_jseb = 0;
                locals.aez = null;
                locals.afa = 0;
                _MF_PERFORM_346_277(ref locals);
            }
            finally
            {
                if (lockTaken)
                {
                    QuabeVex.COBOL.Program.Threading.MonitorExit(this);
                }
                Control.ProgramExit(thread);
            }
            return locals._MF_RETTEMP;
        }

        /// <summary>
        /// Decodes run-length data from ahb at ahc (abb bytes, position abe) into ahd at ahe
        /// (capacity abc, position abd). A control byte below 128 starts a literal run of byte+1
        /// bytes; otherwise the top three bits pick the fill and the low five bits give the length.
        /// Output past abc is not written, but abd still advances by each run's full length, so it
        /// ends holding the full decoded size. Because this is a do-while, one control byte is read
        /// even when abb is 0.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_386575_1(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            byte[] storage = _MF_WSBLOCK;
            abe = 0u;
            do
            {
                // Positions are 0-based; each +1-1 pair leaves them unchanged as array offsets.
                storage[284936] = _MF_LCDATA.ahb[_MF_LCDATA.ahc + ((int)abe + 1 - 1)];
                abe++;
                int offset, position, span;
                if (storage[284936] < 128)
                {
                    // Control 0x02, for example, copies the next 3 bytes, truncated to the room
                    // left below abc.
                    abj = storage[284936];
                    abj++;
                    if (abd < abc)
                    {
                        abi = abc;
                        abi -= abd;
                        if (abj < abi)
                        {
                            abi = abj;
                        }
                        byte[] source = _MF_LCDATA.ahb;
                        int sourceBase = _MF_LCDATA.ahc;
                        offset = (int)abe + 1 - 1;
                        int sourceIndex = sourceBase + offset;
                        byte[] target = _MF_LCDATA.ahd;
                        int targetBase = _MF_LCDATA.ahe;
                        position = (int)abd + 1 - 1;
                        span = (int)abi;
                        Buffer.BlockCopy(source, sourceIndex, target, targetBase + position, span);
                    }
                    // The source skips the whole literal run even when it was truncated or not
                    // written, which keeps the next control byte aligned.
                    abe += abj;
                }
                else
                {
                    abk = 31;
                    // The low five bits give the length code, and subtracting them leaves the
                    // marker 128, 160, 192 or 224; 0x85, for example, gives code 5 and marker 128.
                    abk = (byte)((uint)abk & (uint)storage[284936]);
                    storage[284936] = (byte)((uint)storage[284936] - (uint)abk);
                    abj = abk;
                    // Codes 28 to 31 take one extra length byte, giving length = (code-28)*256 +
                    // next + 30, which ranges from 30 to 1053. Smaller codes give code+2, from 2
                    // to 29. For example, 0xFD 0x10 gives 1*256 + 16 + 30 = 302.
                    if (abk >= 28)
                    {
                        abj -= 28u;
                        abj *= 256u;
                        abj += _MF_LCDATA.ahb[_MF_LCDATA.ahc + ((int)abe + 1 - 1)];
                        abj += 30u;
                        abe++;
                    }
                    else
                    {
                        abj += 2u;
                    }
                    if (abd < abc)
                    {
                        abi = abc;
                        abi -= abd;
                        if (abj < abi)
                        {
                            abi = abj;
                        }
                        byte marker = storage[284936];
                        // Marker 128 fills with spaces, 160 with zero bytes, 192 with the
                        // character '0', and 224 with the next source byte.
                        if (marker == 128)
                        {
                            byte[] target = _MF_LCDATA.ahd;
                            int targetBase = _MF_LCDATA.ahe;
                            offset = (int)abd + 1 - 1;
                            position = (int)abi;
                            Alphanumeric.InitBlock(target, targetBase + offset, (byte)32, position);
                        }
                        else if (marker == 160)
                        {
                            byte[] target = _MF_LCDATA.ahd;
                            int targetBase = _MF_LCDATA.ahe;
                            offset = (int)abd + 1 - 1;
                            position = (int)abi;
                            Alphanumeric.InitBlock(target, targetBase + offset, (byte)0, position);
                        }
                        else if (marker == 192)
                        {
                            byte[] target = _MF_LCDATA.ahd;
                            int targetBase = _MF_LCDATA.ahe;
                            offset = (int)abd + 1 - 1;
                            position = (int)abi;
                            Alphanumeric.InitBlock(target, targetBase + offset, (byte)48, position);
                        }
                        else
                        {
                            storage[284936] = _MF_LCDATA.ahb[_MF_LCDATA.ahc + ((int)abe + 1 - 1)];
                            abe++;
                            byte[] target = _MF_LCDATA.ahd;
                            int targetBase = _MF_LCDATA.ahe;
                            offset = (int)abd + 1 - 1;
                            position = (int)abi;
                            span = targetBase + offset;
                            byte[] buffer = target;
                            int index = 0;
                            while (true)
                            {
                                if (position <= index)
                                {
                                    break;
                                }
                                buffer[span + index] = storage[284936];
                                index = 1 + index;
                            }
                        }
                    }
                    else if (storage[284936] == 224)
                    {
                        // When the output is already full, a 224 run's fill byte is still skipped
                        // so the source stays in step.
                        abe++;
                    }
                }
                // abd advances even past abc, so runs that did not fit are still counted.
                abd += abj;
            } while (abe < abb);
        }

        /// <summary>
        /// Encodes the bytes from abf up to abe in ahb as literal runs in ahd at abd, the form the
        /// decoder reads back. Each chunk holds at most 128 bytes and follows a header byte of
        /// length-1; 300 bytes become chunks of 128, 128 and 44 with headers 127, 127 and 43, 303
        /// bytes in all.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_386575_3(ref _MF_LCTYPE_2 _MF_LCDATA)
        {
            do
            {
                abi = abe;
                abi -= abf;
                if (abi > 128u)
                {
                    abi = 128u;
                }
                abi--;
                if (abd < abc)
                {
                    // The header is written only while abd is below abc, but abd still advances,
                    // so it ends as the full encoded size.
                    _MF_LCDATA.ahd[_MF_LCDATA.ahe + ((int)abd + 1 - 1)] = (byte)abi;
                }
                abd++;
                abi++;
                // A run's bytes are copied only when the run ends at or before abc. Otherwise
                // it is counted but not written.
                if ((ulong)((long)abd + (long)abi) <= (ulong)(long)abc)
                {
                    byte[] source = _MF_LCDATA.ahb;
                    int sourceBase = _MF_LCDATA.ahc;
                    int sourceOffset = (int)abf + 1 - 1;
                    int sourceIndex = sourceBase + sourceOffset;
                    byte[] target = _MF_LCDATA.ahd;
                    int targetBase = _MF_LCDATA.ahe;
                    int targetOffset = (int)abd + 1 - 1;
                    int length = (int)abi;
                    Buffer.BlockCopy(source, sourceIndex, target, targetBase + targetOffset, length);
                }
                // abf and abd advance even for chunks that were not written, so the loop always
                // reaches abe.
                abf += abi;
                abd += abi;
            } while (abf != abe);
        }
    }
}
