/*
 * Writes three word records into a virtual file, builds the reserved-word table from it, then
 * checks lookups by name, dialect, level and kind, the name found again from a token, and the
 * removal of a word. Names are passed as a length byte and text, after lead bytes where the lookup
 * writes back the token it found.
 */
using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using Xunit;

public class ReservationProgramTests
{
    // One directory record: [token 2][second token 2][dialect 4][level 1][kind 1][length 1][name].
    private static uint Write(ushort dir, uint offset, ushort token, uint dialect, byte level, byte kind, string name)
    {
        // 11 fixed bytes and the name; the second token, bytes 2 and 3, stays 0.
        var record = new Reference(11 + name.Length);
        record.Bytes[0] = (byte)(token >> 8);
        record.Bytes[1] = (byte)token;
        record.Put4CompX(4, dialect);
        record.Bytes[8] = level;
        record.Bytes[9] = kind;
        record.Bytes[10] = (byte)name.Length;
        Encoding.ASCII.GetBytes(name, 0, name.Length, record.Bytes, 11);
        HeapAPI.CBL_WRITE_VFILE(dir, offset, (uint)record.Length, record);
        // The next record's offset, so the writes can be chained.
        return offset + (uint)record.Length;
    }

    private static Reference Name(string name, int lead)
    {
        // lookrsv takes 4 lead bytes and writes the token into the first two; looksys takes none.
        var item = new Reference(lead + 1 + name.Length);
        item.Bytes[lead] = (byte)name.Length;
        Encoding.ASCII.GetBytes(name, 0, name.Length, item.Bytes, lead + 1);
        return item;
    }

    // Words from the checker's directory are built into the table, then looked up by name, kind and
    // dialect, found back from their token, and removed.
    [Fact]
    public void BuiltTableFindsWordsByNameAndToken()
    {
        OwnThread.Run(() =>
        {
            ushort dir = 0;
            Assert.Equal(0, HeapAPI.CBL_OPEN_VFILE(ref dir, new Reference(2)));
            uint end = Write(dir, 0, 0x0123, 1u, 0, 0, "PERFORM");
            end = Write(dir, end, 0x0456, 2u, 5, 0, "EXHIBIT");
            Write(dir, end, 0x0789, 1u, 0, 1, "CONSOLE");
            var rsv = new ReservationProgram();
            rsv.mfchk_rsvinit();
            // buildrsv answers the number of words it built, 3 here.
            Assert.Equal(3L, rsv.mfchk_buildrsv(dir));

            var ans85 = new Reference(5);
            // Dialect 1 goes in the first four bytes; the fifth stays 0.
            ans85.Put4CompX(0, 1u);
            var obj = new Reference(8);
            // Given in lower case, the name is still found as PERFORM's token 0x0123.
            Reference perform = Name("perform", 4);
            rsv.mfchk_lookrsv(perform, ans85, obj);
            Assert.Equal(0x0123, perform.Bytes[0] << 8 | perform.Bytes[1]);
            // EXHIBIT is another dialect's word, above the caller's level; CONSOLE is a system name.
            Reference exhibit = Name("EXHIBIT", 4);
            rsv.mfchk_lookrsv(exhibit, ans85, new Reference(8));
            Assert.Equal(0, exhibit.Bytes[0] << 8 | exhibit.Bytes[1]);
            var sysobj = new Reference(8);
            rsv.mfchk_looksys(Name("CONSOLE", 0), ans85, sysobj);
            // The system name's token comes back in bytes 4 and 5 of sysobj.
            Assert.Equal(0x0789u, (uint)(sysobj.Bytes[4] << 8 | sysobj.Bytes[5]));

            var text = new Reference(31);
            var size = new Reference(2);
            // text takes the word and size's second byte its length, 7 for PERFORM.
            rsv.mfchk_findtok(0x0123, text, size);
            Assert.Equal("PERFORM", Encoding.ASCII.GetString(text.Bytes, 0, size.Bytes[1]));

            // obj holds what the PERFORM lookup gave, and detachrsv removes that word, so the
            // lookup after it finds nothing.
            rsv.mfchk_detachrsv(new Reference(4), obj);
            perform = Name("PERFORM", 4);
            rsv.mfchk_lookrsv(perform, ans85, new Reference(8));
            Assert.Equal(0, perform.Bytes[1]);
            HeapAPI.CBL_CLOSE_VFILE(dir);
        });
    }
}
