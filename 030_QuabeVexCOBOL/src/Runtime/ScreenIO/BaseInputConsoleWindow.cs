/*
 * Reads keystrokes from the console and turns them into the runtime's one- or two-byte key codes,
 * tracking lock and modifier state for GetShiftState. GetKey may first report a change of shift
 * state when the save area's function-key table asks for that. Next it returns a byte held back
 * from an earlier two-byte key, and otherwise it reads a new key, polling when a timeout is given.
 * A two-byte key that does not match the function-key table returns its first byte and keeps the
 * second in keyBuff for the next call.
 */
using System;

namespace QuabeVex.COBOL.Runtime.ScreenIO
{
    /// <summary>
    /// Base console window class
    /// </summary>

    [CLSCompliant(false)]
    public abstract class BaseInputConsoleWindow
    {
        protected static bool IsWindows = RuntimePlatform.IsWindows;

        /// <summary>
        /// Set at the start of each GetKey from the lock keys, then widened with the modifiers of
        /// every key read in that call.
        /// </summary>
        private StatusBits shiftState;
        /// <summary>
        /// keyBuff receives the converted bytes; while cachedKey is true, keyBuff[1] is still owed
        /// and the next GetKey returns it without reading the console.
        /// </summary>
        protected bool cachedKey;
        protected int[] keyBuff = new int[2];
        /// <summary>
        /// Console.CapsLock and Console.NumberLock are supported only on Windows, so on other
        /// platforms the lock keys read as off.
        /// </summary>
        private bool CapsLock
        {
            get
            {
                if (!IsWindows)
                {
                    return false;
                }

                return Console.CapsLock;
            }
        }

        private bool NumberLock
        {
            get
            {
                if (!IsWindows)
                {
                    return false;
                }

                return Console.NumberLock;
            }
        }

        private StatusBits getStatusBits()
        {
            StatusBits value = StatusBits.NothingPressed;
            if (this.CapsLock)
            {
                value |= StatusBits.CapsLock;
            }
            if (this.NumberLock)
            {
                value |= StatusBits.NumLock;
            }
            return value;
        }

        /// <summary>
        /// Returns the status of bits. Must not be called before reading any key using
        ///GetKey. Required under COBOL85 for CALL INT 128.
        /// </summary>
        public UInt16 GetShiftState()
        {
            return (UInt16)this.shiftState;
        }

        private StatusBits getShiftStateGivenKey(ConsoleKeyInfo key)
        {
            StatusBits result = getStatusBits();
            if ((key.Modifiers & ConsoleModifiers.Alt) > 0)
            {
                result |= StatusBits.AltPressed;
            }
            if ((key.Modifiers & ConsoleModifiers.Control) > 0)
            {
                result |= StatusBits.CtrlPressed;
            }
            if ((key.Modifiers & ConsoleModifiers.Shift) > 0)
            {
                result |= StatusBits.ShiftPressed;
            }
            return result;
        }

        /// <summary>
        /// A timeout of -1 blocks until a key arrives. Otherwise the console is polled every 50 ms,
        /// 1 + timeout / 50 times: timeout 120 gives 3 polls, about 150 ms, and timeout 0 still
        /// waits one 50 ms interval. On timeout a default ConsoleKeyInfo is returned with
        /// isTimedOut set.
        /// </summary>
        private ConsoleKeyInfo getKeyWithTimeout(int timeout, out bool isTimedOut)
        {
            isTimedOut = false;

            if (timeout == -1)
            {
                return Console.ReadKey(true);
            }

            int totalCounter = 1 + (timeout / 50);
            while (totalCounter-- > 0)
            {
                System.Threading.Thread.Sleep(50);
                if (Console.KeyAvailable)
                {
                    return Console.ReadKey(true);
                }
            }
            isTimedOut = true;
            return new ConsoleKeyInfo();
        }
        public int GetKey(Common.SaveArea svp, int timeout)
        {
            ConsoleKeyInfo key;
            int returnVal;
            int k;

            FunctionKeyTable B0 = null;

            if (svp != null)
                B0 = svp.B0Table;

            shiftState = getStatusBits();

            //whether function key shift entry, return shift state code
            if (B0 != null && B0.ShiftEntry != 0)
            {
                // Only the bits under 0xF0 are compared with and stored in the table. When they
                // change, the whole shift code is returned instead of a key, and a later call with
                // the same state goes on to read a key.
                UInt16 shiftCode = (UInt16)shiftState;

                if ((shiftCode & 0xF0) != B0.ShiftState)
                {
                    B0.ShiftState = (UInt16)(shiftCode & 0xF0);
                    return shiftCode;
                }
            }

            if (cachedKey)
            {
                returnVal = keyBuff[1];
                cachedKey = false;
            }
            else
            {
                // ignore shift key itself
                do
                {
                    bool isTimeOut;
                    key = getKeyWithTimeout(timeout, out isTimeOut);
                    // Modifiers are merged before the timeout check; the default key returned on
                    // timeout adds none, and 0 is returned.
                    shiftState |= getShiftStateGivenKey(key);
                    if (isTimeOut)
                    { //Timeout
                        return 0;
                    }
                    // A result of 0 means the key gave nothing usable, so another is read; 1 means
                    // one byte in keyBuff[0], and any other value is handled as two bytes in
                    // keyBuff[0] and keyBuff[1].
                    k = ConsoleKeyMappings.Convert(key, CapsLock, keyBuff, Console.InputEncoding);
                    //continue reading key if it's non-ascii and non-function key
                } while (0 == k);
                
                returnVal = keyBuff[0];

                // A single-byte key is never cached. Only a two-byte key that misses the table
                // sets cachedKey, so its second byte comes back on the next call. A table hit
                // replaces the key with 0x0D00.
                if (k == 1)
                {
                    //single byte key, check F00 function key shift
                    if (B0 != null && B0.Search((UInt16)returnVal))
                    {
                        returnVal = 0x0D00;
                    }
                }
                else if (B0 != null && B0.Search((UInt16)returnVal, (UInt16)keyBuff[1]))
                {       //two bytes, compare with both eg, F01
                    returnVal = 0x0D00;	//F01 return - 0
                }
                else
                {
                    //Key escape to the next time
                    cachedKey = true;
                }
            }
            return returnVal;
        }
    }
}
