/*
 * Reads CICS channel and container details and event user information from the debugging engine
 * for a debugger that already has the older engine operations from EngineInteropR8. Each protected
 * upper-case wrapper forwards to cobdebugengineR14 and turns a caught access violation into a
 * reported exception and a return of -1, so the callers treat only 0 as success. GetCicsChannels
 * lists the channel names. GetCicsContainers takes one of those names, lists the channel's
 * containers, and then asks for each container's data in turn. The engine returns names in blocks
 * of fixed 16-byte fields, which are decoded and then trimmed of trailing blanks.
 */
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared.CICS;
using QuabeVex.Debugger.Shared.Native;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace QuabeVex.Debugger.Shared
{
    [ComVisible(false)]
    public class EngineInteropR14 : EngineInteropR8
    {

        ///<summary>
        /// Maximum length of CICS Channel names
        /// </summary>
        public const int CICSChannelNameLength = 16;

        ///<summary>
        /// Maximum length of CICS Container count
        /// </summary>
        public const int CICSContainerCountLength = 10;

        ///<summary>
        /// Maximum length of CICS Container names
        /// </summary>
        public const int CICSContainerNameLength = 16;

        ///<summary>
        /// Maximum number of CICS Channels
        /// </summary>
        public const int CICSChannelMaxCount = 10;

        ///<summary>
        /// Maximum number of CICS Containers
        /// </summary>
        public const int CICSContainerMaxCount = 10;

        /// <summary>
        /// Logger for this class; here it records only a failed EVENTGETUSERINFO call.
        /// </summary>
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropR14));

        public EngineInteropR14(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack, Handshake handshake, IEngineExceptionHandling exceptionHandling, ICheckerSynchronizer checkerSync)
            : base(eventCallBack, textCallBack, handshake, exceptionHandling, checkerSync)
        {
        }

        /// <summary>
        /// On .NET Framework this attribute is what lets the catch block below receive an
        /// AccessViolationException raised inside the native call.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected int GETCICSCHANNELS(ref Int64 processHandle, ref UInt16 channelCount, ref IntPtr channels, ref IntPtr channelDetails)
        {
            try
            {
                return cobdebugengineR14.GETCICSCHANNELS(ref processHandle, ref channelCount, ref channels,
                    ref channelDetails);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
            }

            // Reached only after an access violation was reported, so callers see -1 instead of an
            // exception.
            return -1;
        }

        [HandleProcessCorruptedStateExceptions]
        protected int GETCICSCONTAINERS(ref Int64 processHandle, IntPtr channelName, ref UInt16 containerCount,
            ref IntPtr containerNames)
        {
            try
            {
                return cobdebugengineR14.GETCICSCONTAINERS(ref processHandle, channelName, ref containerCount,
                    ref containerNames);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
            }

            return -1;
        }

        [HandleProcessCorruptedStateExceptions]
        protected int GETCICSCONTAINERDATA(ref Int64 processHandle, IntPtr channelName, IntPtr containerName,
            ref UInt64 dataPtr, ref UInt32 len,
            ref UInt32 ccsid, ref UInt32 type, ref byte access)
        {
            try
            {
                return cobdebugengineR14.GETCICSCONTAINERDATA(ref processHandle, channelName, containerName, ref dataPtr,
                        ref len,
                        ref ccsid, ref type, ref access);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
            }
            return -1;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected int EVENTGETUSERINFO(ref DBID eventId, ref uint code1, ref uint code2, ref IntPtr ptr1, ref IntPtr ptr2)
        {
            try
            {
                return cobdebugengineR14.EVENTGETUSERINFO(ref eventId, ref code1, ref code2, ref ptr1, ref ptr2);
            }
            catch (AccessViolationException AVE)
            {
                EngineExceptionHandling.ReportException(AVE);
                
            }
            return -1;
        }

        /// <summary>
        /// Returns the trimmed channel names, an empty array when the count is zero, or null when
        /// the engine call does not return 0.
        /// </summary>
        public override string[] GetCicsChannels(Int64 processHandle)
        {
            UInt16 channelCount = 0;
            IntPtr channels = System.IntPtr.Zero;
            IntPtr channelDetails = System.IntPtr.Zero;

            int result = this.GETCICSCHANNELS(ref processHandle, ref channelCount, ref channels, ref channelDetails);

            if (result == 0)
            {
                List<String> retChannels = new List<String>();
                for (int idx = 0; idx < channelCount; idx++)
                {
                    // The names are stored one after another in 16-byte fields, so name 2 starts
                    // 32 bytes past the start of the block.
                    IntPtr channel = new IntPtr(channels.ToInt64() + (idx * CICSChannelNameLength));
                    int retLen;
                    String chnl = GetString(channel, CICSChannelNameLength, out retLen);
                    // Fixed-width fields are blank-padded, so trimming restores the bare name.
                    retChannels.Add(chnl.TrimEnd());
                }

                return retChannels.ToArray();
            }

            return null;

        }

        /// <summary>
        /// Returns one container per name whose data query succeeds, or null when the container
        /// list cannot be read; every container shares a single CicsChannel object.
        /// </summary>
        public override ICicsContainer[] GetCicsContainers(Int64 processHandle, String channelName, bool is64bit)
        {
            IntPtr c = Marshal.AllocHGlobal(CICSChannelNameLength);
            // ASCII encoding turns each non-ASCII character into '?'.
            byte[] channelNameBytes = Encoding.ASCII.GetBytes(channelName);
            byte b;
            // Builds the 16-byte blank-padded field the engine expects: "ORDERS" becomes its 6
            // bytes plus 10 spaces, and any bytes past 16 are dropped.
            for (int i = 0; i < CICSChannelNameLength; i++)
            {
                if (i < channelNameBytes.Length)
                {
                    b = channelNameBytes[i];
                }
                else
                {
                    b = 0x20;
                }
                Marshal.WriteByte(c, i, b);
            }
            UInt16 containerCount = 0;
            IntPtr containerNames = System.IntPtr.Zero;
            int result = this.GETCICSCONTAINERS(ref processHandle, c, ref containerCount, ref containerNames);
            if (result == 0)
            {
                CicsChannel channel = new CicsChannel(channelName);
                List<ICicsContainer> retContainers = new List<ICicsContainer>();
                for (int idx = 0; idx < containerCount; idx++)
                {
                    // Container names use the same 16-byte stride as channel names.
                    IntPtr container = new IntPtr(containerNames.ToInt64() + (idx * CICSContainerNameLength));
                    int retLen;
                    String containerName = GetString(container, CICSContainerNameLength, out retLen);

                    UInt64 dataPtr = 0;
                    UInt32 len = 0;
                    UInt32 ccsid = 0;
                    UInt32 type = 0;
                    byte access = 0;
                    // The pointer into the engine's name block is passed on as it is, so the raw
                    // padded field identifies the container.
                    result = this.GETCICSCONTAINERDATA(
                        ref processHandle, c, container, ref dataPtr, ref len,
                        ref ccsid, ref type, ref access);

                    // A container whose data query fails is left out; the loop keeps going with
                    // the next one.
                    if (result == 0)
                    {
                        if (!is64bit)
                        {
                            // For a 32-bit target only the low half of the address is kept, so
                            // 0xFFFFFFFF00401000 becomes 0x00401000.
                            dataPtr = dataPtr & 0xffffffff;
                        }
                        CicsContainer cont = new CicsContainer(channel, containerName.TrimEnd(), dataPtr, len, ccsid, access, type, is64bit);
                        retContainers.Add(cont);
                    }


                }
                // The name buffer is freed on both return paths, after its last use by the engine
                // calls.
                Marshal.FreeHGlobal(c);
                return retContainers.ToArray();
            }
            Marshal.FreeHGlobal(c);
            return null;


        }

        /// <summary>
        /// On failure this returns zero codes and empty strings instead of null, so callers always
        /// get an object back.
        /// </summary>
        public override UserInformation GetUserInformation(DBID eventId)
        {

            uint code1 = 0;
            uint code2 = 0;

            IntPtr ptr1 = IntPtr.Zero;
            IntPtr ptr2 = IntPtr.Zero;

            int result = this.EVENTGETUSERINFO(ref eventId, ref code1, ref code2, ref ptr1, ref ptr2);
            if (result == 0)
            {
                string userStatus, userStatusName;

                int len;
                // Both strings are read from engine-owned pointers; the length output is not used.
                userStatus = GetString(ptr1, out len);
                userStatusName = GetString(ptr2, out len);
                return new UserInformation((int)code1, (int)code2, userStatus, userStatusName);
            }
            g_logger.LogError($"EVENTGETUSERINFO returned {result}");
            return new UserInformation(0, 0, string.Empty, string.Empty);
        }
    }
}
