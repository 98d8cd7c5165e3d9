/*
 * Walks native dictionary entries of one class, exposing the current entry through Item and the
 * end of iteration through a status code.
 */
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.Garbelio
{
    internal partial class DictIterator : IDictIterator
    {
        public unsafe DictIterator(_I2_funcblk* pI2, _I2D_dict_block* pI2D, DictClassType dclass, string strLongName)
        {
            _dictClass = dclass;
            _currentItem = new DictInfo();
            InternalUpdate(pI2, pI2D, strLongName);
        }

        public unsafe DictIterator(_I2_funcblk* pI2, _I2D_dict_block* pI2D, DictClassType dclass)
        {
            _dictClass = dclass;
            _currentItem = new DictInfo();
            InternalUpdate(pI2, pI2D);
        }

        /// <summary>
        /// Returns the held DictInfo itself, not a copy. Use DictInfo.Copy to keep an independent
        /// snapshot of an entry.
        /// </summary>
        public virtual DictInfo Item => _currentItem;

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAtEnd()
        {
            // Any nonzero status counts as the end, so a status of 1 and a status of -1 both stop
            // iteration.
            return _status != 0;
        }

        #region "Protected and Private declarations"
        public uint _dictNext;
        public unsafe void* _dictCacheHandle;
        public DictClassType _dictClass;
        public int _status;
        public DictInfo _currentItem;
        #endregion
    }
}
