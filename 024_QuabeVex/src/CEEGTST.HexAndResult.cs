/*
 * Formats working-storage values as text and assembles them into a message. It also updates
 * counters in the caller's linkage area and fills caller storage with one repeated byte.
 * _MF_PERFORM_169_5 drives the formatting: it renders two 16-bit fields as edited numbers, turns
 * one byte into two characters through _MF_PERFORM_169_23 and _MF_PERFORM_169_24, and a 32-bit
 * word into eight characters through _MF_PERFORM_169_3. It then concatenates these pieces with
 * literals at offset 1672. Every method works on the shared _MF_WSBLOCK buffer at fixed offsets,
 * and the fields ws, wt, wn, wo and wp pass state between them.
 */
using System;
using QuabeVex.COBOL.Program;

public partial class CEEGTST : IObjectControl {

    // _MF_PERFORM_169_24
    private void _MF_PERFORM_169_24(ref _MF_LCTYPE_1 _MF_LCDATA) {
        // Turns the wp bytes at 2882 into two table characters each at 2782, writing from the last
        // byte backwards and leaving the output length in wo.
        byte[] block = _MF_WSBLOCK;
        Alphanumeric.InitBlock(block, 2782, 64, 100);
        ws = 0;
        wt = 0;
        // wo starts one past the end and drops by 2 per byte, so byte wn lands at pair offset
        // 2*wn-2; for wp=1 the single pair goes to 2782.
        wo = wp * 2 + 1;
        wn = wp;
        while(true) {
            if(wn < 1) {
                break;
            }
            wo = wo - 2;
            // Stages the current byte at 2982 so it can be split into nibbles.
            Buffer.BlockCopy(block, 2882 + (int) wn - 1, block, 2982, 1);
            CEEGTST lowOwner = this;
            CEEGTST highOwner = this;
            byte digitByte = block[2982];
            uint wideByte = digitByte;
            int radix = 16;
            uint radixUnsigned = (uint) radix;
            uint quotient;
            // High nibble = byte/16 and low nibble = byte%16; for 0xAB that is 10 and 11, which
            // select table entries 11 and 12 (one-based).
            highOwner.wq = (byte) (quotient = digitByte / radixUnsigned);
            lowOwner.wr = (byte) (wideByte - quotient * radixUnsigned);
            // Since wq and wr are at most 15, ws and wt stay in 1..16 and the subscript checks
            // below cannot throw.
            ws = (byte) ((1 + wq) % 100);
            wt = (byte) ((1 + wr) % 100);
            byte[] highTarget = block;
            int highTargetOffset = 2983;
            byte[] highSource = block;
            int highSourceOffset = 2985;
            int index = ws - 1;
            if(index >= 16 || index < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            highTarget[highTargetOffset] = highSource[highSourceOffset + index];
            byte[] lowTarget = block;
            int lowTargetOffset = 2984;
            byte[] lowSource = block;
            int lowSourceOffset = 2985;
            index = wt - 1;
            if(index >= 16 || index < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            lowTarget[lowTargetOffset] = lowSource[lowSourceOffset + index];
            byte[] pairSource = block;
            int pairSourceOffset = 2983;
            byte[] pairTarget = block;
            int pairTargetOffset = 2782;
            index = (int) wo - 1;
            // Copies the two looked-up characters, staged at 2983 and 2984, into their pair slot.
            Buffer.BlockCopy(pairSource, pairSourceOffset, pairTarget, pairTargetOffset + index, 2);
            // Adding uint.MaxValue wraps around and decrements wn by one.
            wn += uint.MaxValue;
        }
        // Leaves the number of output characters in wo for the caller.
        wo = wp * 2;
    }

    // _MF_PERFORM_169_23
    private void _MF_PERFORM_169_23(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] block = _MF_WSBLOCK;
        // Produces in the 2-byte field at 2780 the two table characters for the single byte at
        // 4044.
        Alphanumeric.InitBlock(block, 2780, 64, 2);
        wp = 1;
        Alphanumeric.MoveAlphaToAlphaE(block, 4044, block, 2882, 1, 100);
        wp = 1;
        _MF_PERFORM_169_24(ref _MF_LCDATA);
        byte[] hexSource = block;
        int hexOffset = 2782;
        int hexLength = (int) wo;
        // Copies exactly wo (2) characters, so only the formatted pair reaches 2780.
        Alphanumeric.MoveAlphaToAlphaE(hexSource, hexOffset, block, 2780, hexLength, 2);
    }

    // _MF_PERFORM_169_5
    private void _MF_PERFORM_169_5(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] block = _MF_WSBLOCK;
        Alphanumeric.InitBlock(block, 1672, 64, 1000);
        // Reads a signed big-endian 16-bit value from 4040 and 4041 and keeps its remainder modulo
        // 10000 so it fits four edited positions. For example, bytes 0x01,0x2C give 300.
        Edited.Store32bitNumericEditedE((((sbyte) block[4040] << 8) + block[4041]) % 10000, block, 1050, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
        Edited.Store32bitNumericEditedE((((sbyte) block[4042] << 8) + block[4043]) % 10000, block, 1054, 4, _MF_LITBLOCK, 820, 2, _MF_LITBLOCK, 89);
        _MF_PERFORM_169_23(ref _MF_LCDATA);
        // Moves the big-endian word at 4048..4051 into the native 32-bit field at 2772, which
        // _MF_PERFORM_169_3 consumes and divides down.
        Comp5.Store32bit((((((sbyte) block[4048] << 8) + block[4049] << 8) + block[4050] << 8) + block[4051]), block, 2772);
        _MF_PERFORM_169_3(ref _MF_LCDATA);
        byte[] target = block;
        int start = 1672;
        // The message layout is a 4-byte literal, number 1, byte 122, number 2, a 3-byte literal,
        // the byte's two characters, byte 122, three bytes from 4045, the same 3-byte literal,
        // then 16 bytes from 2672.
        byte[] message = target;
        Buffer.BlockCopy(_MF_LITBLOCK, 1201, message, start, 4);
        Buffer.BlockCopy(block, 1050, message, start + 4, 4);
        message[start + 8] = 122;
        Buffer.BlockCopy(block, 1054, message, start + 9, 4);
        Buffer.BlockCopy(_MF_LITBLOCK, 1205, message, start + 13, 3);
        Buffer.BlockCopy(block, 2780, message, start + 16, 2);
        message[start + 18] = 122;
        Buffer.BlockCopy(block, 4045, message, start + 19, 3);
        Buffer.BlockCopy(_MF_LITBLOCK, 1205, message, start + 22, 3);
        Buffer.BlockCopy(block, 2672, message, start + 25, 16);
        _MF_PERFORM_169_4(ref _MF_LCDATA);
    }

    // _MF_PERFORM_169_3
    private void _MF_PERFORM_169_3(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] block = _MF_WSBLOCK;
        // Writes eight table characters for the word at 2772 into 2672..2679, least significant
        // nibble at the rightmost position. The rest of the 100-byte field keeps its initial fill.
        Alphanumeric.InitBlock(block, 2672, 64, 100);
        wn = 8;
        while(true) {
            if(wn == 0) {
                break;
            }
            // Storing 15 in the same native format and ANDing byte by byte isolates the low four
            // bits of the word whatever the byte order.
            Comp5.Store32bit(15, block, 2776);
            int byteIndex = 0;
            int byteCount = 4;
            while(true) {
                if(byteCount <= byteIndex) {
                    break;
                }
                byte[] maskBlock = block;
                int maskOffset = 2776 + byteIndex;
                byte[] maskSource = maskBlock;
                maskBlock[maskOffset] = (byte) (maskSource[maskOffset] & block[2772 + byteIndex]);
                byteIndex = 1 + byteIndex;
            }
            wv = 0;
            byte[] outBlock = block;
            int outBase = 2672;
            int index = (int) wn - 1;
            if(index >= 100 || index < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            int outOffset = outBase + index;
            byte[] digitTable = block;
            int digitTableOffset = 976;
            // The masked value is 0..15, so the lookup into the 16-entry table at 976 is always in
            // range.
            int digitIndex = (int) Comp5.Load32bitU(block, 2776, 4) + 1 - 1;
            if(digitIndex >= 16 || digitIndex < 0) {
                throw new COBOLSubscriptOverflowException();
            }
            outBlock[outOffset] = digitTable[digitTableOffset + digitIndex];
            // Dividing by 16 shifts the next nibble down; after eight passes all 32 bits are
            // consumed. For 0x1234ABCD, position 8 receives entry 13 (zero-based), position 7
            // entry 12, and so on.
            Comp5.Store32bit((int) (Comp5.Load32bitU(block, 2772, 4) / 16), block, 2772);
            wn += uint.MaxValue;
        }
    }

    // _MF_PERFORM_169_2
    private void _MF_PERFORM_169_2(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] block = _MF_WSBLOCK;
        // When the word at 1432 is zero, the caller's address is set to either a literal (NULL) or
        // zero, depending on amode.
        if(Comp5.Load32bitU(block, 1432, 4) == 0) {
            if(amode_00011D43 != 0) {
                Alphanumeric.CopyBlock(_MF_LCDATA.address, _MF_LCDATA.addressOffset, _MF_LITBLOCK, 1208, 4);
            }
            else {
                Comp5.Store32bit(0, _MF_LCDATA.address, _MF_LCDATA.addressOffset);
            }
        }
        // Only when the feedback area matches the repeated literal is one of two counters in the
        // external area bumped.
        if(Alphanumeric.CompareAlphaToAllAlpha(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 9, 12, 1) == 0) {
            // The counter at +738 is bumped when heapId equals the same 4-byte literal used for
            // the caller's address above; otherwise the one at +770 is.
            if(Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.heapId, _MF_LCDATA.heapIdOffset, _MF_LITBLOCK, 1208, 4) == 0) {
                byte[] counterBlock = _MF_LCDATA.leExternal;
                int counterOffset = _MF_LCDATA.leExternalOffset + 738;
                byte[] readBlock;
                int readPos = counterOffset;
                int readEnd = readPos + 3;
                // Reads the 4-byte counter as big-endian with the first byte unsigned; 00 00 01 FF
                // reads as 511.
                int count = (readBlock = counterBlock)[counterOffset];
                do {
                    byte[] readSource = readBlock;
                    int shifted = count << 8;
                    readPos = 1 + readPos;
                    count = shifted + readSource[readPos];
                } while(readPos != readEnd);
                // The counter wraps, so FF FF FF FF reads as -1 and becomes 0, written back as 00
                // 00 00 00.
                int incremented = count + 1;
                byte[] writeSource = _MF_LCDATA.leExternal;
                counterOffset = _MF_LCDATA.leExternalOffset + 738;
                byte[] writeBlock = writeSource;
                int writeStart = counterOffset;
                int writePos = writeStart + 4;
                int remaining = incremented;
                do {
                    byte[] writeTarget = writeBlock;
                    // Writes big-endian from the last byte backwards, so 512 is stored as 00 00 02
                    // 00.
                    int position = --writePos;
                    int current = remaining;
                    remaining >>= 8;
                    writeTarget[position] = (byte) current;
                } while(writePos != writeStart);
            }
            else {
                byte[] counterBlock = _MF_LCDATA.leExternal;
                int counterOffset = _MF_LCDATA.leExternalOffset + 770;
                byte[] readBlock;
                int readPos = counterOffset;
                int readEnd = readPos + 3;
                int count = (readBlock = counterBlock)[counterOffset];
                do {
                    byte[] readSource = readBlock;
                    int shifted = count << 8;
                    readPos = 1 + readPos;
                    count = shifted + readSource[readPos];
                } while(readPos != readEnd);
                int incremented = count + 1;
                byte[] writeSource = _MF_LCDATA.leExternal;
                counterOffset = _MF_LCDATA.leExternalOffset + 770;
                byte[] writeBlock = writeSource;
                int writeStart = counterOffset;
                int writePos = writeStart + 4;
                int remaining = incremented;
                do {
                    byte[] writeTarget = writeBlock;
                    int position = --writePos;
                    int current = remaining;
                    remaining >>= 8;
                    writeTarget[position] = (byte) current;
                } while(writePos != writeStart);
            }
        }
        if(parentisascii_000137A9()) {
            wj = 0;
            Alphanumeric.CopyBlock(block, 1568, _MF_LITBLOCK, 1212, 4);
            CEEGTST owner = this;
            IObjectControl converter = _MF_CIPTR_16;
            if(converter == null) {
                // Loads the CODESET handler only once and caches it in _MF_CIPTR_16 for later
                // calls.
                converter = _MF_CIPTR_16 = Control.Load(typeof(QuabeVex.COBOL.FileHandler.CODESET).TypeHandle, this);
            }
            // Passes the 4-byte literal staged at 1568 and three bytes starting five bytes into
            // the feedback area, and keeps the result in wv.
            owner.wv = ((QuabeVex.COBOL.FileHandler.CODESET) converter)._CODESET(ref wj, new Reference(block, 1568, 4, 168345603), new Reference(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3, -1207959552));
        }
    }

    // _MF_PERFORM_169_10
    private void _MF_PERFORM_169_10(ref _MF_LCTYPE_1 _MF_LCDATA) {
        byte[] block = _MF_WSBLOCK;
        // Resolves the address word at 1497 to a buffer and index, then writes the byte at 1424
        // into every position from 1 up to the caller's size.
        Reference storage = Reference.GetReference((int) Comp5.Load32bitU(block, 1497, 4), 0, this);
        _MF_LCDATA.ahy = storage.Bytes;
        _MF_LCDATA.ahz = storage.Index;
        sub_00011C7C = 1;
        while(true) {
            byte[] lengthSource = _MF_LCDATA.size;
            byte[] lengthBlock;
            int lengthPos = _MF_LCDATA.sizeOffset;
            int lengthEnd = lengthPos + 3;
            // The size is re-read each pass as a signed big-endian 4-byte value, so a size of zero
            // or less writes nothing.
            int length = (sbyte) (lengthBlock = lengthSource)[lengthPos];
            do {
                byte[] lengthBytes = lengthBlock;
                int shifted = length << 8;
                lengthPos = 1 + lengthPos;
                length = shifted + lengthBytes[lengthPos];
            } while(lengthPos != lengthEnd);
            uint position = sub_00011C7C;
            // Stops once the unsigned counter passes int.MaxValue and turns negative as an int.
            if((int) position < 0) {
                break;
            }
            if(length < (int) position) {
                break;
            }
            byte[] fillSource = block;
            int fillOffset = 1424;
            byte[] fillTarget = _MF_LCDATA.ahy;
            // Subscripts are one-based: for size 3, the bytes at ahz, ahz+1 and ahz+2 are filled.
            int fillTargetOffset = _MF_LCDATA.ahz + (int) sub_00011C7C - 1;
            System.Buffer.BlockCopy(fillSource, fillOffset, fillTarget, fillTargetOffset, 1);
            sub_00011C7C = sub_00011C7C + 1;
        }
    }
}
