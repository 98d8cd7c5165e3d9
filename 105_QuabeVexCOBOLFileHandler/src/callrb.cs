/*
 * This is a callable class holding runtime control fields and a return value but defining no entry
 * method; _MF_CANCEL only clears its first-time flag.
 */
using QuabeVex.COBOL;
using QuabeVex.COBOL.FileHandler;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;

namespace QuabeVex.COBOL.FileHandler
{
    [CallableAttribute()]
    [SettingsAttribute(0x00004003, 0x00001804, 0x00000000)]
    [CharsetAttribute("ASCII")]
    public class callrb : IObjectControl
    {
        public virtual QuabeVex.COBOL.Program.ObjectControl _MF_CONTROL { get; set; }
        IObjectControl _MF_CIPTR_1;
        int _MF_FIRST_TIME_1 = 0;
        internal int RETURN_VALUE = 0;
        
        public void _MF_CANCEL()
        {
            _MF_FIRST_TIME_1 = 0;
        }
    }
}
