/*
 * Single-bit flags for the familyFlags byte, combined with bitwise OR; for example HASPARENT |
 * HASCHILD is 0x03, and bits 0x20 and 0x40 are unassigned.
 */
using System;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Flags for the byte "familyFlags"  
    /// </summary>
    public enum FamilyType : byte
    {
        HASPARENT           = 0x01,
        HASCHILD            = 0x02,
        HASBROTHER          = 0x04,
        HASOCCURS           = 0x08,
        HASSUBOCCURS        = 0x10,
        ISMEMORYPOINTER     = 0x80,
    } 
}
