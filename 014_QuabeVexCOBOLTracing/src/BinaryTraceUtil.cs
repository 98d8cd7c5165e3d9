using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeVex.COBOL.Tracing
{
    /// <summary>
    /// Utility/Non-Public I/F. Utility methods for Binary Events.
    /// </summary>
    public class BinaryTraceUtil
    {
        /// <summary>
        /// The twelve-byte scratch area covers the largest descriptor this class builds: a type
        /// byte, a length marker with up to four length bytes, and a value byte with a length
        /// marker and up to four length bytes, which comes to at most twelve.
        /// </summary>
        private const int MaxDescriptorLength = 12; // four possible elements of up to three byte each.

        /// <summary>
        /// The high nibble of the first descriptor byte holds the data type. Bit 0x08 marks that a
        /// value descriptor follows, bit 0x04 marks that a length descriptor follows, and the low
        /// two bits give the fixed lengths 1, 2, 4 or 8.
        /// </summary>
        private const byte BINDESC_TYPE_BINARY = 0x00;
        private const byte BINDESC_TYPE_STRING = 0x10;
        private const byte BINDESC_TYPE_POINTER = 0x20;
        private const byte BINDESC_TYPE_COMP5 = 0x30;
        private const byte BINDESC_TYPE_COMPX = 0x40;
        private const byte BINDESC_TYPE_UTF8 = 0x50;
        private const byte BINDESC_TYPE_COMP5S = 0x60;
        private const byte BINDESC_TYPE_COMPXS = 0x70;
        private const byte BINDESC_TYPE_VALDESC = 0x08;
        private const byte BINDESC_TYPE_LENDESC = 0x04;
        private const byte BINDESC_TYPE_LEN1 = 0x00;
        private const byte BINDESC_TYPE_LEN2 = 0x01;
        private const byte BINDESC_TYPE_LEN4 = 0x02;
        private const byte BINDESC_TYPE_LEN8 = 0x03;
        /// <summary>
        /// In a length byte, a clear top bit means the low seven bits are the length itself. A set
        /// top bit means the low bits give the number of big-endian length bytes that follow: 1
        /// means one byte, 2 means two, 3 means four.
        /// </summary>
        private const byte BINDESC_LEN_ENCODED = 0x80;
        private const byte BINDESC_LEN_LEN1 = 0x01;
        private const byte BINDESC_LEN_LEN2 = 0x02;
        private const byte BINDESC_LEN_LEN4 = 0x03;
        /// <summary>
        /// In the value byte, a clear top bit means the byte is the value itself, under 0x80. A set
        /// top bit means the low three bits give a data length of 1 to 7, or 0x08 means a length
        /// byte follows. 0x40 marks run-length-encoded data.
        /// </summary>
        private const byte BINDESC_VALUE_ENCODED = 0x80;
        private const byte BINDESC_VALUE_RLE = 0x40;
        private const byte BINDESC_VALUE_LEN_DESC = 0x08;
        private const byte BINDESC_VALUE_LEN1 = 0x01;
        private const byte BINDESC_VALUE_LEN2 = 0x02;
        private const byte BINDESC_VALUE_LEN3 = 0x03;
        private const byte BINDESC_VALUE_LEN4 = 0x04;
        private const byte BINDESC_VALUE_LEN5 = 0x05;
        private const byte BINDESC_VALUE_LEN6 = 0x06;
        private const byte BINDESC_VALUE_LEN7 = 0x07;
        private const byte MAX_BYTE_LEN = 127; //unsigned 7 bits max

        private const int FILE_TYPE_VERSION_0 = 0;
        private const int FILE_TYPE_VERSION_1 = 1;
        private const int FILE_TYPE_VERSION_2 = 2;
        private const int FILE_TYPE_VERSION_3 = 3;

        private const int FIXED_HEADER_SIZE = 0x80;

        private static byte[] mftraceId = { 0x4D, 0x46, 0x54, 0x52, 0x41, 0x43, 0x45, 0x20 };

        /// <summary>
        /// The parameterless UTF8Encoding constructor emits no byte order mark, so GetBytes returns
        /// only the text bytes.
        /// </summary>
        static System.Text.Encoding UTF8 = new UTF8Encoding(); // Need to specify no BOM prefix.

        /// <summary>
                 /// Convert a UInt16 value to bigendian X'2' data.
                 /// </summary>
                 /// <param name="workBuffer">The variable-length working data buffer</param>
                 /// <param name="val">The value to convert</param>
                 /// <returns>Zero</returns>
        [CLSCompliant(false)]
        public static int AddCompX2(List<byte> workBuffer, UInt16 val)
        {
            // High byte first, so 0x1234 becomes 0x12, 0x34.
            workBuffer.Add((byte)(val >> 8));
            workBuffer.Add((byte)(val & 0xff));
            return 0;
        }

        /// <summary>
        /// Convert a UInt32 value to bigendian X'4' data.
        /// </summary>
        /// <param name="workBuffer">The variable-length working data buffer</param>
        /// <param name="val">The value to convert</param>
        /// <returns>Zero</returns>
        [CLSCompliant(false)]
        public static int AddCompX4(List<byte> workBuffer, UInt32 val)
        {
            // Most significant byte first, so 0x01020304 becomes 01 02 03 04.
            workBuffer.Add((byte)(val >> 24));
            workBuffer.Add((byte)((val >> 16) & 0xff));
            workBuffer.Add((byte)((val >> 8) & 0xff));
            workBuffer.Add((byte)(val & 0xff));
            return 0;
        }

        /// <summary>
        /// Add a byte array and optional trailing null byte to the growable list. 
        /// </summary>
        /// <param name="workBuffer">The variable-length working data buffer</param>
        /// <param name="bytes">The bytes to add.  They are not changed.</param>
        /// <param name="writeNull">A boolean value to indicate whether to write a null byte after adding the bytes.</param>
        public static void AddBytes(List<byte> workBuffer, byte[] bytes, bool writeNull)
        {
            workBuffer.AddRange(bytes);
            if (writeNull)
            {
                workBuffer.Add(0);
            }
        }

        /// <summary>
        /// Add a range of a byte array to the growable list.
        /// </summary>
        /// <param name="workBuffer">The variable-length working data buffer</param>
        /// <param name="bytes">The bytes to add.  They are not changed.</param>
        /// <param name="offset">The position of the byte array from which to read bytes to add to workBuffer</param>
        /// <param name="length">The number of bytes to write into workBuffer</param>
        public static void AddBytes(List<byte> workBuffer, byte[] bytes, int offset, int length)
        {
            // BlockCopy throws if offset plus length runs past the end of the source array.
            byte[] copy = new byte[length];
            System.Buffer.BlockCopy(bytes, offset, copy, 0, length);
            workBuffer.AddRange(copy);
        }

        /// <summary>
        /// Write a value as bigendian X'2' data into a byte array.
        /// </summary>
        /// <param name="data">The array to write into</param>
        /// <param name="offset">The position at which to write</param>
        /// <param name="len">The value to write</param>
        public static void PutX2(byte[] data, int offset, int len)
        {
            // Only the low 16 bits of len are written, so callers must keep the value below 65536.
            data[offset++] = (byte)(len >> 8);
            data[offset] = (byte)len;
        }

        /// <summary>
        /// Write a value as bigendian X'4' data into a byte array.
        /// </summary>
        /// <param name="data">The array to write into</param>
        /// <param name="offset">The position at which to write</param>
        /// <param name="len">The value to write</param>
        public static void PutX4(byte[] data, int offset, int len)
        {
            data[offset++] = (byte)(len >> 24);
            data[offset++] = (byte)(len >> 16);
            data[offset++] = (byte)(len >> 8);
            data[offset] = (byte)len;
        }


        /// <summary>
        /// Forms up a sequence of descriptors and data per the event and add it to the the supplied workBuffer. 
        /// </summary>
        /// <param name="workBuffer">The variable-length working data buffer</param>
        /// <param name="record">The tracer event to format</param>
        public static void FormatTraceData(List<byte> workBuffer, TracerEvent record)
        {
            // With a count of zero, nothing at all is appended, not even an empty marker.
            int dataCount = record.DataCount; // Cache performance advantage.

            if (dataCount != 0)
            {
                TraceReference dataItem;
                int length;
                TracerEventType type;
                TraceDescriptor descriptor;
                TracePointer ptr = new TracePointer();

                // Packed events hold every value in the first data item's buffer. All values share
                // that item's type and length and are laid out one after another.
                if ((record.Flags & TracerEventControl.Array) != 0)
                {
                    int offset = 0;
                    descriptor = (TraceDescriptor)record.DataItems[0];
                    type = record.DataItems[0].Type;
                    length = record.DataItems[0].Length;

                    // Pointers are read by offset from the shared buffer. For other types,
                    // starting at minus length makes the first step below land on index 0.
                    dataItem = type == TracerEventType.Pointer ? descriptor.Data : new TraceReference(descriptor.Data, -length);

                    for (int i = 0; i < dataCount; i++)
                    {

                        if (type == TracerEventType.Pointer)
                        {
                            long p;
                            // A pointer length of 4 reads four bytes. Any other length is read as
                            // eight bytes before it is wrapped.
                            if (length == 4)
                            {
                                p = dataItem.Get4Comp5(offset);
                            }
                            else
                            {
                                p = unchecked((long)dataItem.Get8Comp5(offset));
                            }
                            ptr = new TracePointer(new IntPtr(p), length);
                            offset += length;
                            CreateDescriptor(workBuffer, type, length, new TraceReference(ptr.Bytes, 0));
                        }
                        else
                        {

                            // Each pass moves the reference forward by one value length, so the
                            // first value starts at 0, the next at length, and so on.
                            dataItem = new TraceReference(dataItem, length);
                            CreateDescriptor(workBuffer, type, length, dataItem);
                        }
                    }
                }
                else
                {
                    // Unpacked events carry one descriptor per value. Pointer items are expected
                    // to be TracePointerDescriptor, and all others TraceDescriptor; the cast
                    // throws otherwise.
                    for (int i = 0; i < dataCount; i++)
                    {
                        length = record.DataItems[i].Length;
                        type = record.DataItems[i].Type;

                        if (type == TracerEventType.Pointer)
                        {
                            ptr = ((TracePointerDescriptor)record.DataItems[i]).Pointer;
                            dataItem = new TraceReference(ptr.Bytes, 0);
                        }
                        else
                        {
                            dataItem = ((TraceDescriptor)record.DataItems[i]).Data;
                        }

                        CreateDescriptor(workBuffer, type, length, dataItem);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the specified data out a component value descriptor
        /// </summary>
        /// <param name="workBuffer">The variable-length working data buffer.  The descriptor is written to the end of this list.</param>
        /// <param name="type">The data type</param>
        /// <param name="dataLength">The length of the data</param>
        /// <param name="data">The data to write out</param>
        public static void CreateDescriptor(List<byte> workBuffer, TracerEventType type, int dataLength, TraceReference data)
        {
            byte[] dataDescriptor = new byte[MaxDescriptorLength];
            int effectiveLenDescLen;
            bool encoded = false;
            int effectiveLength = 0;

            int j;

            effectiveLenDescLen = 1; // i.e. a minimum length.

            // A type not listed here leaves the type nibble at zero, the same as Binary.
            switch (type)
            {
                case TracerEventType.Binary:
                    dataDescriptor[0] = BINDESC_TYPE_BINARY;
                    break;
                case TracerEventType.String:
                    dataDescriptor[0] = BINDESC_TYPE_STRING;
                    break;
                case TracerEventType.Pointer:
                    dataDescriptor[0] = BINDESC_TYPE_POINTER;
                    break;
                case TracerEventType.Comp5:
                    dataDescriptor[0] = BINDESC_TYPE_COMP5;
                    break;
                case TracerEventType.CompX:
                    dataDescriptor[0] = BINDESC_TYPE_COMPX;
                    break;
                case TracerEventType.UTF8:
                    dataDescriptor[0] = BINDESC_TYPE_UTF8;
                    break;
                case TracerEventType.SignedComp5:
                    dataDescriptor[0] = BINDESC_TYPE_COMP5S;
                    break;
                case TracerEventType.SignedCompX:
                    dataDescriptor[0] = BINDESC_TYPE_COMPXS;
                    break;
            }

            // Check for significance.

            for (j = 0; j < dataLength; j++)
            {
                if (data[j] != 0)
                    break;
            }
            if (j != dataLength)
            {
                dataDescriptor[0] |= BINDESC_VALUE_LEN_DESC;
            }

            switch (dataLength)
            {
                case 1:
                    dataDescriptor[0] |= BINDESC_TYPE_LEN1;
                    break;
                case 2:
                    dataDescriptor[0] |= BINDESC_TYPE_LEN2;
                    break;
                case 4:
                    dataDescriptor[0] |= BINDESC_TYPE_LEN4;
                    break;
                case 8:
                    dataDescriptor[0] |= BINDESC_TYPE_LEN8;
                    break;
                default:
                    dataDescriptor[0] |= BINDESC_TYPE_LENDESC;
                    break;
            }

            // Lengths other than 1, 2, 4 and 8 need an explicit length byte. For example, 200
            // becomes 0x81 0xC8 and 300 becomes 0x82 0x01 0x2C.
            if ((dataDescriptor[0] & BINDESC_TYPE_LENDESC) != 0)
            {
                effectiveLenDescLen++;
                if (dataLength < 0x80)
                {
                    dataDescriptor[1] = (byte)dataLength;
                }
                else
                {
                    dataDescriptor[1] = BINDESC_LEN_ENCODED;
                    if (dataLength < 256)
                    {
                        dataDescriptor[1] |= BINDESC_LEN_LEN1;
                        dataDescriptor[2] = (byte)dataLength;
                        effectiveLenDescLen++;
                    }
                    else if (dataLength < 65536)
                    {
                        dataDescriptor[1] |= BINDESC_LEN_LEN2;
                        PutX2(dataDescriptor, 2, dataLength);
                        effectiveLenDescLen += 2;
                    }
                    else
                    {
                        dataDescriptor[1] |= BINDESC_LEN_LEN4;
                        PutX4(dataDescriptor, 2, dataLength);
                        effectiveLenDescLen += 4;
                    }
                }
            }

            if ((dataDescriptor[0] & BINDESC_VALUE_LEN_DESC) != 0)
            {
                int index = effectiveLenDescLen;

                dataDescriptor[index] = 0;
                switch (type)
                {
                    // Signed or unsigned literal values are shrunk to bytes without leading zeroes.
                    case TracerEventType.Comp5:
                    case TracerEventType.SignedComp5:
                        // Comp5 is stored in native order, so on little-endian hosts the bytes are
                        // reversed into big-endian first. Leading zeros can then be trimmed from
                        // the front. The 64-byte scratch buffer limits this to values of at most
                        // 64 bytes.
                        if (BitConverter.IsLittleEndian)
                        {
                            // flip em
                            var flippityData = new TraceReference(new byte[64], 0);
                            int j1 = 0;
                            int k = dataLength - 1;
                            for (j = 0; j < dataLength; j++)
                            {
                                flippityData[j1++] = data[k--];
                            }
                            data = flippityData;
                        }
                        // The value is known to hold a nonzero byte, so this loop always sets
                        // effectiveLength and the start point. For example, the 4-byte value
                        // 0x00000123 keeps 2 bytes, 01 23.
                        for (j = 0; j < dataLength; j++)
                        {
                            if (data[j] != 0)
                            {
                                effectiveLength = dataLength - j;
                                data = new TraceReference(data, j); // Start point.
                                break;
                            }
                        }
                        break;
                    // Signed or unsigned literal values are left alone.
                    case TracerEventType.Pointer:
                    case TracerEventType.CompX:
                    case TracerEventType.SignedCompX:
                        for (j = 0; j < dataLength; j++)
                        {
                            if (data[j] != 0)
                            {
                                effectiveLength = dataLength - j;
                                data = new TraceReference(data, j); // Start point.
                                break;
                            }
                        }
                        break;

                    // Run-length encoded values are RLE'd
                    default:
                        // The data is encoded here only to measure its size, and encoded again
                        // when written. RLE is used only when it is strictly shorter than the raw
                        // data.
                        effectiveLength = RunLengthEncode(data, dataLength).Length;
                        if (effectiveLength < dataLength)
                        {
                            dataDescriptor[index] |= BINDESC_VALUE_RLE;
                            encoded = true;
                        }
                        else
                        {
                            effectiveLength = dataLength;
                        }
                        break;
                }


                effectiveLenDescLen++;
                // Short pointers can be encoded hard into the descriptor.
                if ((((dataDescriptor[index] & BINDESC_VALUE_RLE) == 0)) && effectiveLength == 1 && (data[0] < 0x80))
                {
                    dataDescriptor[index] = data[0];
                    effectiveLength = 0;
                }
                else
                {
                    dataDescriptor[index] |= BINDESC_VALUE_ENCODED;
                    // Lengths 1 to 7 fit in the low three bits. Longer lengths need bit 0x08 and a
                    // following length byte in the same form as the data-length byte.
                    if (effectiveLength < 8)
                    {
                        dataDescriptor[index] |= (byte)effectiveLength;
                    }
                    else
                    {
                        dataDescriptor[index++] |= BINDESC_VALUE_LEN_DESC;
                        effectiveLenDescLen++;
                        if (effectiveLength < 128)
                        {
                            dataDescriptor[index] = (byte)effectiveLength;
                        }
                        else
                        {
                            dataDescriptor[index] = BINDESC_LEN_ENCODED;
                            if (effectiveLength < 256)
                            {
                                dataDescriptor[index++] |= BINDESC_LEN_LEN1;
                                dataDescriptor[index] = (byte)effectiveLength;
                                effectiveLenDescLen++;
                            }
                            else if (effectiveLength < 65536)
                            {
                                dataDescriptor[index++] |= BINDESC_LEN_LEN2;
                                PutX2(dataDescriptor, index, effectiveLength);
                                effectiveLenDescLen += 2;
                            }
                            else
                            {
                                dataDescriptor[index++] |= BINDESC_LEN_LEN4;
                                PutX4(dataDescriptor, index, effectiveLength);
                                effectiveLenDescLen += 4;
                            }
                        }
                    }
                }
            }

            AddBytes(workBuffer, dataDescriptor, 0, effectiveLenDescLen);

            // Zero means either an all-zero value or a value held in the descriptor, and in both
            // cases no data bytes follow.
            if (effectiveLength > 0)
            {
                if (encoded)
                {
                    byte[] encodedData = RunLengthEncode(data, dataLength);

                    AddBytes(workBuffer, encodedData, false);

                }
                else
                {
                    AddBytes(workBuffer, data.Bytes, data.Index, effectiveLength);
                }

            }
        }

        /// <summary>
        /// Apply a simple byte-level run-length encoder to the specified data.
        /// </summary>
        /// <param name="data">The data to apply the encoding to. </param>
        /// <param name="dataLength">The length of the data</param>
        /// <returns>The encoded data.</returns>
        public static byte[] RunLengthEncode(TraceReference data, int dataLength)
        {
            List<byte> encodeStream = new List<byte>();
            int bytes;
            int i, nEnds, remainder;
            int start = 0;
            int runstart, rununstart;
            int sizeleft;

            // Encoding never reads past the end of the underlying array, even if dataLength claims
            // more.
            sizeleft = data.Bytes.Length - data.Index;

            rununstart = runstart = i = 0;
            nEnds = dataLength > sizeleft ? sizeleft : dataLength;

            while (true)
            {
                // Stays on the current run while bytes repeat. Once i reaches nEnds, control falls
                // through to flush the last run.
                if (i < nEnds && data[i] == data[runstart])
                {
                    i++;
                    continue;
                }

                //A run has ended
                if ((remainder = i - runstart) > 2) //Seems silly, but 2 is rubbish, this weeds out the singles and doubles
                {
                    // An encodable run exists.
                    if (runstart != rununstart)//we have an unencoded run precedes this
                    {
                        // A literal block is a count byte under 0x80 followed by that many raw
                        // bytes.
                        bytes = runstart - rununstart;
                        if (encodeStream != null)
                        {
                            encodeStream.Add((byte)bytes);

                            for (start = rununstart; start < rununstart + bytes; start++)
                            {
                                encodeStream.Add(data[start]);
                            }
                        }

                    }

                    // A repeat block is 0x80 or'd with the count, then the byte. The count tops
                    // out at 127 (0xFF). For example, a run of 300 is written as FF x, FF x, AE x,
                    // since 300 = 2*127 + 46.
                    bytes = remainder / 127;
                    if (encodeStream != null)
                    {
                        while (bytes-- > 0)
                        {
                            encodeStream.Add(0xff);
                            encodeStream.Add(data[runstart]);
                        }
                    }
                    if ((bytes = remainder % 127) != 0 && encodeStream != null)
                    {

                        encodeStream.Add((byte)(bytes | 0x80));
                        encodeStream.Add(data[runstart]);
                    }

                    rununstart = i;
                }
                else
                {
                    // Literal blocks are limited to 127 bytes, so a block is flushed once that
                    // many unencoded bytes have built up.
                    if ((i - rununstart) >= 127)
                    {
                        if (encodeStream != null)
                        {
                            encodeStream.Add(0x7f);
                            for (start = rununstart; start < rununstart + 127; start++)
                            {
                                encodeStream.Add(data[start]);
                            }
                        }
                        rununstart += 127;
                    }
                }

                // Continue run from this point.
                runstart = i;

                if (i >= nEnds)
                {
                    break;
                }
            }

            // Flushes any literal bytes left at the end of the data.
            if (runstart != rununstart)
            {
                bytes = i - rununstart;
                if (encodeStream != null)
                {
                    encodeStream.Add((byte)bytes);
                    for (start = rununstart; start < rununstart + bytes; start++)
                    {
                        encodeStream.Add(data[start]);
                    }
                }
            }

            return encodeStream.ToArray();
        }

        /// <summary>
        /// Add a component identifier to a byte array 
        /// </summary>
        /// <param name="record">Supplies the data required to generate the component identifier.</param>
        /// <param name="multiProcTracing">Indicates if the trace is in multiprocess mode</param>
        /// <param name="workBuffer">The variable-length working data buffer. The formatted identifier is added to the end of this list.</param>
        /// <returns>The BinaryRecordType of the component record.</returns>
        public static BinaryRecordType CreateComponentIdentifier(TracerEvent record, bool multiProcTracing, List<byte> workBuffer)
        {
            BinaryRecordType recType;

            // The buffer is cleared, and the record starts with four zero bytes that appear to be
            // a placeholder.
            workBuffer.Clear();
            AddCompX4(workBuffer, 0);

            if (multiProcTracing)
            {
                recType = BinaryRecordType.ComponentRecordType5;
                // In multiprocess mode, the process and app domain ids are written after a byte of
                // 3.
                workBuffer.Add(3);

                CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(record.ProcessId));
                CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(record.AppDomainId));
            }
            else
            {
                recType = BinaryRecordType.ComponentRecordType1;
            }

            // The component id and the name length are cut to 16 bits, so a name longer than 65535
            // bytes gets a wrong length.
            AddCompX2(workBuffer, (UInt16)(record.ComponentId));

            byte[] name = UTF8.GetBytes(record.ComponentName);
            AddCompX2(workBuffer, (ushort)name.Length);
            AddBytes(workBuffer, name, false);

            return recType;
        }

        ///<summary>
        ///Part of a public/non-public API. Only of use to trace file validation implementation (use legacy method).
        ///</summary>
        [Obsolete("Use CreateHeader that has the include rununit id parameter.", false)]
        public static void CreateHeader(TracerEvent info, bool multiProcTracing, List<byte> workBuffer, CurrentTraceInfo currentTraceInfo, string genFileName)
        {
            CreateHeader(info, multiProcTracing, workBuffer, currentTraceInfo, genFileName, false);
        }

        ///<summary>
        ///Part of a public/non-public API. Only of use to trace file validation implementation.
        ///</summary>
        public static void CreateHeader(TracerEvent info, bool multiProcTracing, List<byte> workBuffer, CurrentTraceInfo currentTraceInfo, string genFileName, bool includeRunUnitId)
        {

            int majorVersion;
            HeaderFlags headerFlags;
            int length;
            ushort offset;

            byte[] commandLine = UTF8.GetBytes(info.CommandLine);
            byte[] osName = UTF8.GetBytes(info.OSName);
            byte[] machineName = UTF8.GetBytes(info.MachineName);
            byte[] genNameBytes = null;

            workBuffer.Clear();



            // These values become the base date, time, thread and process that later records are
            // compared with. Clearing TraceRecordOutput forces the first record to write its
            // thread.
            currentTraceInfo.Date = (new BinaryEncodedDate(info.Date)).Value;
            currentTraceInfo.Time = (new BinaryEncodedTime(info.Date)).Value;
            currentTraceInfo.Thread = info.ThreadId;
            currentTraceInfo.Process = info.ProcessId;
            currentTraceInfo.TraceRecordOutput = false;

            length = FIXED_HEADER_SIZE;
            // The 3 covers the null terminator after each of the three strings, and the 4 covers
            // the process id.
            length += commandLine.Length + osName.Length + machineName.Length + 3;
            length += 4;

            if (genFileName != null)
            {
                genNameBytes = UTF8.GetBytes(genFileName);
                length += genNameBytes.Length + 1;
            }

            AddBytes(workBuffer, mftraceId, false);

            majorVersion = 3;
            AddCompX2(workBuffer, (ushort)majorVersion); // File type version

            if ((info.Flags & TracerEventControl.Is64Bit) != 0)
            {
                AddCompX2(workBuffer, 8); // Pointer length in bytes
            }
            else
            {
                AddCompX2(workBuffer, 4); // Pointer length in bytes
            }

            AddCompX2(workBuffer, 4); // Internal compiler flags, version 2 on
            // Variable fields start after the 0x80-byte fixed header and the four-byte process id.
            // That is why offset moves forward by 4 before the command-line offset is written.
            offset = FIXED_HEADER_SIZE;
            AddCompX2(workBuffer, offset); //Record offset
            offset += 4;
            AddCompX2(workBuffer, 4); // Event ID length in bytes, version 2 on 

            headerFlags = HeaderFlags.None;

            if (BitConverter.IsLittleEndian)
            {
                headerFlags |= HeaderFlags.SwapOrder;
            }

            if (multiProcTracing)
            {
                headerFlags |= (HeaderFlags.MultiProc | HeaderFlags.AppDomains);
            }

            if (includeRunUnitId)
            {
                headerFlags |= HeaderFlags.RunUnitId;
            }

            AddCompX4(workBuffer, (uint)headerFlags);

            AddCompX4(workBuffer, (uint)currentTraceInfo.Date); // Trace date base CCYYMMDD
            AddCompX4(workBuffer, (uint)currentTraceInfo.Time); // Trace time base HHMMSSff

            //Quick summary of all offsets and lengths to fixed sized fields below this.
            AddCompX2(workBuffer, (ushort)(commandLine.Length)); //Command line length
            AddCompX2(workBuffer, offset); //Command line offset
            // Each string offset skips the text plus its null terminator.
            offset += (ushort)(commandLine.Length + 1);

            AddCompX4(workBuffer, 0); //Hostname length

            AddCompX2(workBuffer, (ushort)osName.Length);
            AddCompX2(workBuffer, offset);
            offset += (ushort)(osName.Length + 1);

            AddCompX2(workBuffer, (ushort)machineName.Length);
            AddCompX2(workBuffer, offset);
            offset += (ushort)(machineName.Length + 1);

            if (genNameBytes != null)
            {
                AddCompX2(workBuffer, (ushort)genNameBytes.Length);
            }
            else
            {
                AddCompX2(workBuffer, 0);
            }

            AddCompX2(workBuffer, offset);


            // Pads the fixed header out to exactly FIXED_HEADER_SIZE (0x80) bytes. Any field added
            // above must shrink this padding to match, or every offset breaks.
            AddBytes(workBuffer, new byte[74], false);

            //We can now log information that spans more than a byte at a time

            AddCompX4(workBuffer, (uint)info.ProcessId);
            AddBytes(workBuffer, commandLine, true);
            AddBytes(workBuffer, osName, true);
            AddBytes(workBuffer, machineName, true);

            if (genNameBytes != null)
            {
                AddBytes(workBuffer, genNameBytes, true);
            }
        }

        /// <summary>
        /// Format a TracerEvent into a byte array 
        /// </summary>
        /// <param name="record">The TracerEvent to be formatted.</param>
        /// <param name="multiProcTracing">Indicates if the trace is in multiprocess mode.</param>
        /// <param name="workBuffer">The variable-length working data buffer</param>
        /// <param name="currentTraceInfo">The prevailing trace date/time/thread/process</param>
        /// <param name="recordType">The type of the formatted event in the array</param>
        /// <returns>An array containing a formatted event</returns>
        [Obsolete("Use FormatTraceEvent to include/exclude the RunUnit Id", false)]
        public static byte[] FormatTraceEvent(TracerEvent record, bool multiProcTracing, List<byte> workBuffer, CurrentTraceInfo currentTraceInfo, out BinaryRecordType recordType)
        {
            return BinaryTraceUtil.FormatTraceEvent(record, multiProcTracing, workBuffer, currentTraceInfo, out recordType, false);
        }

        /// <summary>
        /// Format a TracerEvent into a byte array 
        /// </summary>
        /// <param name="record">The TracerEvent to be formatted.</param>
        /// <param name="multiProcTracing">Indicates if the trace is in multiprocess mode.</param>
        /// <param name="workBuffer">The variable-length working data buffer</param>
        /// <param name="currentTraceInfo">The prevailing trace date/time/thread/process</param>
        /// <param name="recordType">The type of the formatted event in the array</param>
        /// <param name="includeRunUnitId">Indicates if the trace should contain RunUnit Id</param>
        /// <returns>An array containing a formatted event</returns>
        public static byte[] FormatTraceEvent(TracerEvent record, bool multiProcTracing, List<byte> workBuffer, CurrentTraceInfo currentTraceInfo, out BinaryRecordType recordType, bool includeRunUnitId)
        {
            TraceRecordType3Control tr3Control = TraceRecordType3Control.None;

            workBuffer.Clear();

            int recordDate = (new BinaryEncodedDate(record.Date)).Value;
            int recordTime = (new BinaryEncodedTime(record.Date)).Value;

            // A run unit id of zero is never written, even when requested.
            if (includeRunUnitId && record.RuInfo.runUnitId != 0)
            {
                tr3Control |= TraceRecordType3Control.RunUnitid;
            }

            // In multiprocess mode, every record carries full date, time, thread, process and app
            // domain. Otherwise, only fields that changed since the last record are written, which
            // relies on currentTraceInfo carrying over between calls.
            if (multiProcTracing)
            {
                recordType = BinaryRecordType.TraceRecordType4;
                currentTraceInfo.Date = recordDate;
                currentTraceInfo.Time = recordTime;
                currentTraceInfo.Thread = record.ThreadId;
                currentTraceInfo.Process = record.ProcessId;
                tr3Control |= (TraceRecordType3Control.Process | TraceRecordType3Control.Date | TraceRecordType3Control.Time | TraceRecordType3Control.Thread | TraceRecordType3Control.AppDomainId);
            }
            else
            {
                recordType = BinaryRecordType.TraceRecordType3;
                if (currentTraceInfo.Date != recordDate)
                {
                    currentTraceInfo.Date = recordDate;
                    tr3Control |= TraceRecordType3Control.Date;
                }
                if (currentTraceInfo.Time != recordTime)
                {
                    currentTraceInfo.Time = recordTime;
                    tr3Control |= TraceRecordType3Control.Time;
                }
                if ((currentTraceInfo.TraceRecordOutput == false) || currentTraceInfo.Thread != record.ThreadId)
                {
                    currentTraceInfo.Thread = record.ThreadId;
                    tr3Control |= TraceRecordType3Control.Thread;
                }
                if (currentTraceInfo.Process != record.ProcessId)
                {
                    currentTraceInfo.Process = record.ProcessId;
                    tr3Control |= TraceRecordType3Control.Process;
                }
            }

            workBuffer.Add((byte)record.Level);
            workBuffer.Add((byte)tr3Control);

            // The optional fields must follow the same order as the control bits, because a reader
            // can only walk them in that order.
            if ((tr3Control & (TraceRecordType3Control.Date)) != 0)
            {
                AddCompX4(workBuffer, (uint)(currentTraceInfo.Date));
            }

            if ((tr3Control & (TraceRecordType3Control.Time)) != 0)
            {
                AddCompX4(workBuffer, (uint)(currentTraceInfo.Time));
            }

            if ((tr3Control & (TraceRecordType3Control.Thread)) != 0)
            {
                CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(currentTraceInfo.Thread));
            }

            if ((tr3Control & (TraceRecordType3Control.Process)) != 0)
            {
                CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(currentTraceInfo.Process));
            }

            if ((tr3Control & TraceRecordType3Control.AppDomainId) != 0)
            {
                CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(record.AppDomainId));
            }

            if (includeRunUnitId && (tr3Control & TraceRecordType3Control.RunUnitid) != 0)
            {
                CreateDescriptor(workBuffer, TracerEventType.Comp5, 8, new TraceReference(record.RuInfo.runUnitId));
            }

            CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(record.ComponentId));
            CreateDescriptor(workBuffer, TracerEventType.Comp5, 4, new TraceReference(record.EventId));

            FormatTraceData(workBuffer, record);

            return workBuffer.ToArray();
        }
    }
}
