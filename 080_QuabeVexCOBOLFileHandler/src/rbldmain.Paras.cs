using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldmain
    {
        /// <summary>
        /// The file request: the opcode at 11992 on the FCD at 968 (its record pointer at 1128),
        /// through the file handler.
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_18(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_1 == null)
                _MF_CIPTR_1 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_1).EXTFH(new Reference(_MF_WSBLOCK, 11992, 2), new Reference(_MF_WSBLOCK, 968, 216));
        }
    }
}
