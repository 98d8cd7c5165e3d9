/*
 * Builds literal pools through litpool and reads them back: adding literals, finding a repeated
 * one, marking and rolling back the pool's end, and placing pools one after another in the heap.
 * Each pool is named by an 8-byte item that holds the handle mfchk_newlitpool returned, built by
 * NewPool.
 */
using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

public class LitpoolTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so every test starts with a litpool of its
    /// own.
    /// </summary>
    private readonly litpool pool = new litpool();

    // The pool item is an 8-byte COMP-X that holds what mfchk_newlitpool returned.
    private Reference NewPool()
    {
        long handle = pool.mfchk_newlitpool();
        // A handle of 0 is taken as no pool.
        Assert.NotEqual(0L, handle);
        var lp = new Reference(8);
        // The handle goes big-endian into the item's last two bytes, so only its low 16 bits are
        // kept: handle 0x0102 gives byte 6 = 1 and byte 7 = 2.
        lp.Bytes[6] = (byte)(handle >> 8);
        lp.Bytes[7] = (byte)handle;
        return lp;
    }

    private static Reference Text(string s)
    {
        return new Reference(Encoding.ASCII.GetBytes(s));
    }

    private string Read(Reference lp, long offset)
    {
        var buffer = new Reference(64);
        // The literal's offset goes in through length, and the literal's length comes back in it.
        uint length = (uint)offset;
        pool.mfchk_readliteral(lp, buffer, ref length, 64u);
        return Encoding.ASCII.GetString(buffer.Bytes, 0, (int)length);
    }

    [Fact]
    public void AddedLiteralIsFoundAgainAndReadBack()
    {
        Reference lp = NewPool();
        long hello = pool.mfchk_addliteral(lp, Text("HELLO"), 5u);
        // The second literal is longer than 32 bytes, so the read back is not limited to short
        // literals.
        long world = pool.mfchk_addliteral(lp, Text("A LITERAL LONGER THAN THIRTY-TWO BYTES"), 38u);
        Assert.NotEqual(hello, world);
        // An equal literal is shared: the same offset comes back.
        Assert.Equal(hello, pool.mfchk_addliteral(lp, Text("HELLO"), 5u));
        Assert.Equal("HELLO", Read(lp, hello));
        Assert.Equal("A LITERAL LONGER THAN THIRTY-TWO BYTES", Read(lp, world));
        // The pool ends after both literals and their 6-byte headers.
        Assert.Equal(world + 6 + 38, pool.mfchk_getlitpend(lp));
    }

    [Fact]
    public void MarkAndSetEndRollBackThePool()
    {
        Reference lp = NewPool();
        pool.mfchk_addliteral(lp, Text("ONE"), 3u);
        pool.mfchk_litpmark(lp);
        var mark = new Reference(4);
        pool.mfchk_litpgetmark(lp, mark);
        // The mark comes back as a 4-byte big-endian number.
        long marked = (long)((uint)mark.Bytes[0] << 24 | (uint)mark.Bytes[1] << 16 | (uint)mark.Bytes[2] << 8 | mark.Bytes[3]);
        Assert.Equal(pool.mfchk_getlitpend(lp), marked);
        pool.mfchk_addliteral(lp, Text("TWO"), 3u);
        Assert.NotEqual(marked, pool.mfchk_getlitpend(lp));
        // Setting the end back to the mark drops "TWO", the literal added after it.
        pool.mfchk_setlitpend(lp, (uint)marked);
        Assert.Equal(marked, pool.mfchk_getlitpend(lp));
    }

    [Fact]
    public void PoolsArePlacedInTheHeapOneAfterTheOther()
    {
        // Pools placed from here on start at heap offset 100.
        pool.mfchk_litpsetheapoff(100u, (ushort)0);
        Reference first = NewPool(), second = NewPool();
        pool.mfchk_addliteral(first, Text("ABCD"), 4u);
        // dolitpool places pools in the order it is called, each after the one before.
        pool.mfchk_dolitpool(first);
        pool.mfchk_dolitpool(second);
        Assert.Equal(100L, pool.mfchk_litpgetheap(first));
        // The first pool holds "ABCD", its 6-byte header and 4 bytes, so it takes 100 to 109 and
        // the second starts at 110.
        Assert.Equal(110L, pool.mfchk_litpgetheap(second));
        // An empty literal, or a pool that is not open, is refused with 1.
        Assert.Equal(1L, pool.mfchk_addliteral(first, Text("X"), 0u));
        Assert.Equal(1L, pool.mfchk_getlitpend(new Reference(8)));
    }
}
