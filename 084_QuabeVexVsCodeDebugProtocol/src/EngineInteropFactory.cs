/*
 * Initialises the native debug engine and builds the interop object that fits the major version
 * the engine reports in its handshake. The two event callbacks, the exception handling and the
 * checker synchronizer are stored once at construction. They are then passed to the engine by
 * InitDebugger and to every interop object that CreateEngineInterop builds. Each native call goes
 * to the 64-bit or 32-bit engine entry point, chosen by the bitness of the current process.
 */
using System;
using QuabeVex.COBOL.Logger;
using QuabeVex.Debugger.Shared;
using QuabeVex.Debugger.Shared.Native;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// Initialises the native engine and creates the interop class that matches the version the
    /// engine reports in its handshake.
    /// </summary>
    public class EngineInteropFactory : IEngineInteropFactory
    {
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(EngineInteropFactory));

        private readonly EngineEventCallBack _eventCallBack;
        private readonly EngineEventTextCallBack _textCallBack;
        private readonly IEngineExceptionHandling _exceptionHandling;
        private readonly ICheckerSynchronizer _checkerSynchronizer;

        /// <summary>
        /// The four references are stored as given, with no null checks, and shared by every
        /// interop object this factory creates.
        /// </summary>
        public EngineInteropFactory(EngineEventCallBack eventCallBack, EngineEventTextCallBack textCallBack,
            IEngineExceptionHandling exceptionHandling, ICheckerSynchronizer checkerSynchronizer)
        {
            _eventCallBack = eventCallBack;
            _textCallBack = textCallBack;
            _exceptionHandling = exceptionHandling;
            _checkerSynchronizer = checkerSynchronizer;
        }

        public IEngineInterop CreateEngineInterop(Handshake handShake)
        {
            g_logger.LogInfo("CreateEngineInterop({0}.{1})", handShake.versionMajor, handShake.versionMinor);
            // The checks run from the highest version down, so each ">=" test only catches majors
            // the earlier branches did not take. For example, major 10 fails the tests for 16, 15
            // and 14, then passes ">= 8" and gets R8.
            if (handShake.versionMajor >= 16)
                return new EngineInteropR16(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            if (handShake.versionMajor == 15)
                return new EngineInteropR15(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            if (handShake.versionMajor == 14)
                return new EngineInteropR14(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            if (handShake.versionMajor >= 8)
                return new EngineInteropR8(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            if (handShake.versionMajor == 7)
                return new EngineInteropR7(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            if (handShake.versionMajor >= 5)
                return new EngineInteropR5(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            if (handShake.versionMajor == 4)
                return new EngineInteropR4(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
            // Any major below 4, including 0, falls through to R3.
            return new EngineInteropR3(_eventCallBack, _textCallBack, handShake, _exceptionHandling, _checkerSynchronizer);
        }

        public void InitDebugger(ref Handshake handShake, ref ExtraConfig extraConfig)
        {
            // The entry point must match the process bitness, since a 64-bit process goes to the
            // 64-bit engine and any other process to the 32-bit one.
            if (Environment.Is64BitProcess)
                cobdebugengine64.DEBUGINIT(ref handShake, _eventCallBack, _textCallBack, ref extraConfig);
            else
                cobdebugengine32.DEBUGINIT(ref handShake, _eventCallBack, _textCallBack, ref extraConfig);
        }

        public int GetRemoteConnectionInfo(DBID eventId, ref Handshake remoteHandShake, ref OSInformation osInfo)
        {
            // The native call's integer result is returned unchanged, and the handshake and OS
            // information are filled through the ref parameters.
            if (Environment.Is64BitProcess)
                return cobdebugengine64.EVENTGETCONNECTEDINFO(ref eventId, ref remoteHandShake, ref osInfo);
            return cobdebugengine32.EVENTGETCONNECTEDINFO(ref eventId, ref remoteHandShake, ref osInfo);
        }
    }
}
