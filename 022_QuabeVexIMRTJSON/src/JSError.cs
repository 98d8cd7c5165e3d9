/*
 * Carries one parse's error code with the line, column and offset that JSReadBegin records on the
 * handle.
 */
using System;

namespace QuabeVex.IMRT.JSON
{
    internal struct JSError
    {
        internal int error;
        internal UInt32 line;
        internal UInt32 column;
        internal UInt32 offset;
    }
}
