using System;
using System.Text;

namespace QuabeVex.Debugger.Shared
{
    /// <summary>
    /// Helpers shared by the engine wrapper and the adapter: the text for an engine status code,
    /// and the bytes of a new value sent with UPDATEEXPRESSION.
    /// </summary>
    public static class DebugUtil
    {
        /// <summary>
        /// The name of a known engine status (DBG_HRESULT), else the code in hex.
        /// </summary>
        public static string GetErrorMessage(int errorCode)
        {
            if (Enum.IsDefined(typeof(DBG_HRESULT), errorCode))
            {
                return ((DBG_HRESULT)errorCode).ToString();
            }
            return "Error 0x" + errorCode.ToString("X8");
        }

        /// <summary>
        /// A DBCS display item (isaString) takes UTF-16 text, any other item UTF-8. With
        /// nullTerminate a zero byte (two for UTF-16) is appended.
        /// </summary>
        public static byte[] ConvertFromString(string value, bool isaString, bool nullTerminate, out bool success)
        {
            success = value != null;
            Encoding encoding = isaString ? Encoding.Unicode : Encoding.UTF8;
            byte[] bytes = encoding.GetBytes(value ?? string.Empty);
            if (!nullTerminate)
            {
                return bytes;
            }
            byte[] terminated = new byte[bytes.Length + (isaString ? 2 : 1)];
            Buffer.BlockCopy(bytes, 0, terminated, 0, bytes.Length);
            return terminated;
        }
    }
}
