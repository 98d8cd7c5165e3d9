/*
 * Converter for a CCSID pair whose maps are not loaded: loaded is false, and Converter returns 0
 * without writing the target or actlen.
 */
using System;

namespace QuabeVex.COBOL.Runtime
{
    /* temporary placeholder waiting for loaded maps  with one missing */
    internal class ConvertNotLoaded : CcsidConverter
    {
        public ConvertNotLoaded(uint id1, uint id2)
            : base(id1, id2)
	    {
            this.loaded = false;
	    }
        public override uint Converter(byte[] src, uint soff, uint srclen, byte[] tgt, uint toff, uint tgtlen, 
            ref uint actlen, bool fromCcsid1)
        {
            return 0;
        }

    }
}
