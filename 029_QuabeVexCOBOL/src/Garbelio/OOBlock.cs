/*
 * Plain holder of object layout data: a size and start and end dictionary ids, kept separately for
 * instance data and for class data.
 */
using System;


namespace QuabeVex.COBOL.Garbelio
{
    public class OOBlock
    {
        public OOBlock()
        {
        }

        #region "Protected and Private declarations"
        public UInt32 _instanceDataSize;
        public UInt32 _instanceEndDictId;
        public UInt32 _instanceStartDictId;

        public UInt32 _classDataSize;
        public UInt32 _classEndDictId;
        public UInt32 _classStartDictId;
        #endregion

    }
}
