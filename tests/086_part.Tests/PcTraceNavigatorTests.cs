/*
 * Writes a PC trace into a virtual file and walks it with PcTraceNavigator. Each record takes 10
 * bytes: a 4-byte PC, a 4-byte value and one byte set to 1 or 0, with the tenth byte unused.
 * InitializeTrace is called before any walk.
 */
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

public class PcTraceNavigatorTests
{
    // A trace of three PC records (two basic blocks) after the 36-byte header, walked by PC.
    [Fact]
    public void WalksThePcRecords()
    {
        OwnThread.Run(() =>
        {
            ushort trace = 0;
            Assert.Equal(0, HeapAPI.CBL_OPEN_VFILE(ref trace, new Reference(2)));
            // The 36-byte header and three 10-byte records.
            var data = new Reference(36 + 30);
            data.Put4CompX(0, 3u);     // PC records: 3, from offset 36
            data.Put4CompX(4, 36u);
            uint[,] records = { { 0x10, 1, 1 }, { 0x18, 2, 0 }, { 0x20, 3, 1 } };
            for (int i = 0; i < 3; i++)
            {
                data.Put4CompX(36 + 10 * i, records[i, 0]);
                data.Put4CompX(40 + 10 * i, records[i, 1]);
                data.Bytes[44 + 10 * i] = (byte)records[i, 2];
            }
            HeapAPI.CBL_WRITE_VFILE(trace, 0, (uint)data.Length, data);
            var nav = new PcTraceNavigator();
            nav.InitializeTrace();
            var record = new Reference(10);

            // Asked for 0x11, getfirstpc gives the record at 0x18, the first with a PC not below
            // it.
            Assert.Equal(0L, nav.i2gntrd_getfirstpc(trace, 0, record, 0x11));
            Assert.Equal(0x18u, record.Get4CompX());
            // From the 0x18 record, startpc lands on 0x10.
            Assert.Equal(0L, nav.i2gntrd_startpc(trace, 0, record));
            Assert.Equal(0x10u, record.Get4CompX());
            // 0x23 is found in the record at 0x20, whose second value is 3.
            Assert.Equal(0L, nav.i2gntrd_findpc(trace, 0, record, 0x23));
            Assert.Equal(3u, record.Get4CompX(4));
            // Past the last record nextpc answers 1; prevpc then goes back to 0x18.
            Assert.Equal(1L, nav.i2gntrd_nextpc(trace, 0, record));
            Assert.Equal(0L, nav.i2gntrd_prevpc(trace, 0, record));
            Assert.Equal(0x18u, record.Get4CompX());
            HeapAPI.CBL_CLOSE_VFILE(trace);
        });
    }
}
