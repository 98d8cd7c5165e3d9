/*
 * Carries a raw control block array; CtrlBlockSize reports a fixed 256 whatever the array's actual
 * length.
 */
namespace QuabeVex.COBOL.Garbelio
{
    public class CtrlBlk
    {
        public int CtrlBlockSize => 256;


        #region "Protected and Private declarations"
        public byte[] m_ctrlBlk;
        #endregion
    }
}
