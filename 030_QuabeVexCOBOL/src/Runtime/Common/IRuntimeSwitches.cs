/*
 * Contract for runtime switch state exposed as byte arrays. The state is read and written through
 * a Reference, parsed from a switch string and copied to another instance.
 */
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime.Common
{
    interface IRuntimeSwitches
    {
        void TransferSwitchesTo(IRuntimeSwitches toSwitches);

        void Read(Reference ptr);

        void Write(Reference ptr);

        void ProcessSwitchString(string p);

        /// <summary>
        /// Runtime switches are addressed by a character plus a bit number; Put writes a byte value
        /// at that position, while Set and Clear take no value.
        /// </summary>
        int GetRuntimeSwitch(char sw, int bit);

        void SetRuntimeSwitch(char sw, int bit);

        void ClearRuntimeSwitch(char sw, int bit);

        void PutRuntimeSwitch(char sw, int bit, byte value);

        void SetANSICobolSwitches(Reference ptr);

        void ReadANSICobolSwitches(Reference ptr);

        /// <summary>
        /// COBOL switches are addressed by an integer number instead of the character-and-bit pair
        /// used above.
        /// </summary>
        void SetCobolSwitch(int swno, int swval);

        byte GetCobolSwitch(int swno);

        byte[] RTS_Switch { get; }

        byte[] RTS_Lower_Switch { get; }

        byte[] COBOL_Switch { get; }
    }
}
