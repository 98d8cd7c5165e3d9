using System.Text;
using QuabeVex.COBOL.Program;
using Xunit;

public class SymbolCheckTests
{
    private readonly SymbolCheck symbols = new SymbolCheck();

    private static Reference Text(string s)
    {
        return new Reference(Encoding.ASCII.GetBytes(s));
    }

    private static Reference Number(uint value)
    {
        var item = new Reference(4);
        item.Put4CompX(value);
        return item;
    }

    // A new table: NewSymbol gives its header's address.
    private Reference NewTable()
    {
        long header = symbols.NewSymbol();
        Assert.NotEqual(0L, header);
        return Reference.GetReference(header, 0, symbols);
    }

    // Adds the name with a record of type 1, the value and the group it belongs to; returns its offset.
    private uint Add(Reference table, string name, uint value, uint group)
    {
        var record = new Reference(17);
        record.Bytes[0] = 1;
        record.Put4CompX(1, value);
        record.Put4CompX(9, group);
        var offset = new Reference(4);
        symbols.mfchk_addentry(table, Text(name), Number((uint)name.Length), record, offset);
        return offset.Get4CompX();
    }

    private long Lookup(Reference table, string name, Reference offset)
    {
        return symbols.mfchk_lookup(table, Text(name), Number((uint)name.Length), new Reference(8), offset, new Reference(2));
    }

    [Fact]
    public void AddedSymbolIsFoundAndReadBack()
    {
        Reference table = NewTable();
        uint total = Add(table, "TOTAL-AMOUNT", 42u, 0u);
        Assert.NotEqual(0u, total);
        var offset = new Reference(4);
        // Case and '-' / '_' do not matter.
        Assert.Equal(0L, Lookup(table, "total_amount", offset));
        Assert.Equal(total, offset.Get4CompX());
        var record = new Reference(17);
        Assert.Equal(0L, symbols.mfchk_readentry(table, Number(total), record));
        Assert.Equal(42u, record.Get4CompX(1));
        // The address the lookup gives is the entry's: it converts back to the same offset.
        var address = new Reference(8);
        symbols.mfchk_lookup(table, Text("TOTAL-AMOUNT"), Number(12u), address, offset, new Reference(2));
        uint converted = 0u;
        symbols.mfchk_converttodictoffset(Reference.GetReference((long)address.Get8Comp5(), 0, symbols), ref converted);
        Assert.Equal(total, converted);
        Assert.Equal(911L, Lookup(table, "TOTAL", offset));
        Assert.Equal(0u, offset.Get4CompX());
    }

    [Fact]
    public void QualifiedNamesAndRollBack()
    {
        Reference table = NewTable();
        uint inRec = Add(table, "IN-REC", 0u, 0u), outRec = Add(table, "OUT-REC", 0u, 0u);
        uint end = 0u;
        symbols.mfchk_getdictend(table, ref end);
        uint inName = Add(table, "NAME", 1u, inRec), outName = Add(table, "NAME", 2u, outRec);
        // The plain lookup finds the newest NAME, lookupagain the one before.
        var offset = new Reference(4);
        var hash = new Reference(2);
        Assert.Equal(0L, Lookup(table, "NAME", offset));
        Assert.Equal(outName, offset.Get4CompX());
        Assert.Equal(0L, symbols.mfchk_lookupagain(table, Text("NAME"), Number(4u), new Reference(8), offset, hash));
        Assert.Equal(inName, offset.Get4CompX());
        // NAME OF IN-REC is the first NAME; the record read without an offset is the current one.
        var record = new Reference(17);
        Assert.Equal(0L, symbols.mfchk_lookupqual(table, Text("NAME"), Number(4u), Number(6u), Text("IN-REC"), hash));
        Assert.Equal(0L, symbols.mfchk_readentry(table, Number(0u), record));
        Assert.Equal(1u, record.Get4CompX(1));
        // With a second NAME within IN-REC (through SUB) it is ambiguous: 914.
        Add(table, "NAME", 3u, Add(table, "SUB", 0u, inRec));
        Assert.Equal(914L, symbols.mfchk_lookupqual(table, Text("NAME"), Number(4u), Number(6u), Text("IN-REC"), hash));
        // A removed entry is not found; back to the end before the NAMEs, none is.
        symbols.mfchk_removecell(table, Number(inRec));
        Assert.Equal(911L, Lookup(table, "IN-REC", offset));
        symbols.mfchk_setdictend(table, ref end);
        Assert.Equal(911L, Lookup(table, "NAME", offset));
        Assert.Equal(0L, Lookup(table, "OUT-REC", offset));
    }

    [Fact]
    public void DictionaryGrowsThroughAllocmemAndIsFreedOnClose()
    {
        var memory = (allocmem)Control.Load(typeof(allocmem).TypeHandle, symbols);
        long before = memory.mfchk_checkmem();
        Reference table = NewTable();
        uint first = Add(table, "FIELD-0", 0u, 0u);
        for (int i = 1; i < 200; i++)
        {
            Assert.NotEqual(0u, Add(table, "FIELD-" + i, (uint)i, 0u));
        }
        var offset = new Reference(4);
        Assert.Equal(0L, Lookup(table, "FIELD-0", offset));
        Assert.Equal(first, offset.Get4CompX());
        Assert.Equal(0L, Lookup(table, "FIELD-199", offset));
        symbols.mfchk_symclose(table);
        Assert.Equal(before, memory.mfchk_checkmem());
    }
}
