using System.Text;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.QUADARO.@internal;

// Two test programs in the form compiled COBOL takes (the test suite that QuadaroRunTests and the
// README's RunCobol example run): each entry point whose name starts with MFUT is one test.
[QuabeVex.COBOL.Info.Settings(49155, 7172, 0), QuabeVex.COBOL.Info.Charset("ASCII"), QuabeVex.COBOL.Info.Callable]
public class MFUTADD : IObjectControl
{
    public ObjectControl _MF_CONTROL { get; set; }
    public void _MF_CANCEL() { }
    static MFUTADD() { Control.Init(typeof(MFUTADD).TypeHandle); }

    [QuabeVex.COBOL.Info.Callable]
    public long MFUT_ADDS()
    {
        return 2 + 2 == 4 ? 0 : 1;
    }
}

[QuabeVex.COBOL.Info.Settings(49155, 7172, 0), QuabeVex.COBOL.Info.Charset("ASCII"), QuabeVex.COBOL.Info.Callable]
public class MFUTSUB : IObjectControl
{
    public ObjectControl _MF_CONTROL { get; set; }
    public void _MF_CANCEL() { }
    static MFUTSUB() { Control.Init(typeof(MFUTSUB).TypeHandle); }

    [QuabeVex.COBOL.Info.Callable]
    public long MFUT_SUBTRACTS()
    {
        int result = 9 - 5;
        if (result == 5)
        {
            return 0;
        }
        byte[] message = Encoding.ASCII.GetBytes("expected 5 got " + result);
        return ((quadaro_api_msg)Control.Load(typeof(quadaro_api_msg).TypeHandle, this)).MFU_ASSERT_FAIL(new Reference(message, 0, message.Length, -1744830464), message.Length);
    }
}
