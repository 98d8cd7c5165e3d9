using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler
{
    public partial class rbldsub
    {
        /// <summary>
        /// The request whose opcode the caller put at 2560, on the output file's FCD (bbs). The
        /// callers read the status from bbs; a request never stops the run here, so false.
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_21(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_7 == null)
                _MF_CIPTR_7 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_7).EXTFH(new Reference(_MF_WSBLOCK, 2560, 2), new Reference(_MF_LCDATA.bbs, _MF_LCDATA.bbt, 216));
            return false;
        }

        /// <summary>
        /// The same on the input file's FCD (bbq).
        /// </summary>
        [SpecialName]
        private void _MF_PERFORM_346_22(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_8 == null)
                _MF_CIPTR_8 = Control.Load(typeof(GARDELIO).TypeHandle, this);
            ((GARDELIO)_MF_CIPTR_8).EXTFH(new Reference(_MF_WSBLOCK, 2560, 2), new Reference(_MF_LCDATA.bbq, _MF_LCDATA.bbr, 216));
        }

        /// <summary>
        /// The request whose opcode is at 2612 on the sort FCD at 2128 (status read at 2128):
        /// 346_109 builds it as a sort file, with no name, the key block of the keys being built
        /// at +184 (346_64), the collating table at +192 and the key entry length at +96, so
        /// the requests go to the sort (EXTSM), as the rebuild's own SD file does (CallSortFile).
        /// </summary>
        [SpecialName]
        private bool _MF_PERFORM_346_81(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (_MF_CIPTR_9 == null)
                _MF_CIPTR_9 = Control.Load(typeof(EXTSM).TypeHandle, this);
            ((EXTSM)_MF_CIPTR_9)._EXTSM(new Reference(_MF_WSBLOCK, 2612, 2), new Reference(_MF_WSBLOCK, 2128, 216));
            return false;
        }
    }
}
