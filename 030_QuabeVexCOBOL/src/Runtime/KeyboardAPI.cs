/*
 * Reads keyboard input for COBOL programs through the current run unit's window and writes each
 * result into the caller's Reference. CBL_READ_KBD_CHAR and mF_READ_KBD_TIMEOUT both read through
 * GetByte with the current program's save area. CBL_GET_KBD_STATUS only checks whether a key is
 * available. Every Int32 method returns 0.
 */
using System;
using QuabeVex.COBOL.Runtime.Common;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.Runtime
{
    [Callable]
    [CLSCompliant(false)]
    public class KeyboardAPI
    {
        [CLSCompliant(false)]
        [Callable]
        public static Int32 CBL_READ_KBD_CHAR(Reference p1)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            SaveArea savarea = ru.GetCurrentProgramSaveArea();

            // -1 is passed as the wait value; mF_READ_KBD_TIMEOUT also passes -1 when its caller
            // gives 0.
            int key = ru.CurrentWindow.GetByte(savarea, -1);
            p1[0] = (byte)key;
            return 0;
        }

        [Callable]
        public static Int32 CBL_GET_KBD_STATUS(Reference p1)
        {
            bool status = RunUnit.GetCurrentRunUnit().CurrentWindow.KeyAvailable;
            p1[0] = (byte)(status ? 1 : 0);
            return 0;
        }

        [Callable]
        public static void CBL_GET_EVENT_CAPABILITY(Reference p1)
        {
            p1.Put2CompX(2, 0);
        }

        [CLSCompliant(false)]
        [Callable]
        public static Int32 mF_READ_KBD_TIMEOUT(Reference p1, Reference p2)
        {
            RunUnit ru = RunUnit.GetCurrentRunUnit();
            SaveArea savarea = ru.GetCurrentProgramSaveArea();

            int time = p2.Get2CompX();

            // A zero timeout is turned into -1, so it gets the same call as CBL_READ_KBD_CHAR
            // rather than meaning no wait.
            if (time == 0)
            {
                time = -1;
            }
            int key = ru.CurrentWindow.GetByte(savarea, time);
            // When GetByte returns -1, p2 is set to 1 and p1 is left untouched; otherwise p2 is
            // set to 0 and the key goes into p1[0].
            if (-1 == key)
            {
                p2.Put2CompX(1);
            }
            else
            {
                p2.Put2CompX(0);
                p1[0] = (byte)key;
            }
            return 0;
        }
    }
}
