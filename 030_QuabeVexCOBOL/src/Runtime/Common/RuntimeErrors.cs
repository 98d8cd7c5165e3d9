using System;
using System.Security;
#if NETCOREAPP
#else
#endif
using System.IO;

namespace QuabeVex.COBOL.Runtime.Common
{
    /// <summary>
    /// Runtime error numbers. Should only be used internally
    /// </summary>
    public class RuntimeErrors
    {
        internal const int FileNotOpen = 2;
        internal const int IllegalFilename = 4;
        internal const int IllegalDevice = 5;
        internal const int BadWrite = 6;
        internal const int DiskFull = 7;
        internal const int PathNotFound = 9;
        internal const int FileNotFound = 13;
        internal const int TooManyFiles = 14;
        internal const int PartRecord = 18;
        internal const int ResourceBusy = 20;
        internal const int FileIsDirectory = 21;
        internal const int OperatingSystemDataError = 25;
        internal const int DeviceNotAvailable = 27;
        internal const int NoSpaceOnDevice = 28;
        internal const int DeleteFileNotClosed = 29;
        internal const int ReadOnlyFileSystem = 30;
        internal const int NotFileOwner = 31;
        internal const int PhysicalIOError = 33;
        internal const int IncorrectMode = 34;
        internal const int NoPermission = 35;
        internal const int FileAlreadyExists = 36;
        internal const int FileAccessDenied = 37;
        internal const int NLSInitError = 40;
        internal const int BrokenPipe = 42;
        internal const int NLSInvalidFile = 44;
        internal const int DivideByZero = 48;
        internal const int FileLocked = 65;
        internal const int RecordLocked = 68;
        internal const int RecordNotFound = 73;
        internal const int BadConfigInfo = 79;
        internal const int DuplicateKey = 81;
        internal const int InvalidCallConv = 82;
        internal const int InvalidFileOperation = 100;
        internal const int NullFilename = 104;
        internal const int OutOfMemory = 105;
        internal const int DictionaryError = 106;

        internal const int NotImplemented = 107;
        internal const int MemoryAccessFault = 114;
        internal const int UnexpectedSignal = 115;
        internal const int SymbolNotFound = 118;
        internal const int SymbolRedefined = 119;
        internal const int FileAlreadyOpen = 141;
        internal const int RunTimeError = 150;
        internal const int RewriteNotIOFile = 152;
        internal const int SubscriptOutOfRange = 153;
        internal const int BadCommandLine = 155;
        internal const int NotEnoughMemory = 157;
        internal const int BadCode = 161;
        internal const int ArithmeticFlow = 162;
        internal const int InvalidNumericData = 163;
        internal const int CallNotSupported = 164;
        internal const int VersionNumberError = 165;
        internal const int SystemLoadFailure = 170;
        internal const int ProgramNotFound = 173;
        internal const int ProgramFoundButUnableToLoad = 174;
        internal const int CancelActiveProgram = 177;
        internal const int InvalidParameter = 181;
        internal const int ConsoleOpenMode = 186;
        internal const int FilenameTooLong = 188;
        internal const int FileSizeTooLarge = 194;
        internal const int LoadFailure = 198;
        internal const int UnknownError = 199;
        internal const int InternalError = 200;
        internal const int ParameterNotFound = 203;
        internal const int BadMainframePtr = 205;
        internal const int ExternalFileInconsistent = 226;
        internal const int ExternalDataInconsistent = 227;
        internal const int ExternalDataAllocation = 228;
        internal const int RefModOutOfBounds = 232;
        internal const int NoAmode24 = 251;
        // an entry-point map alias names a program that is already loaded
        internal const int ALIAS_CLASHED_WITH_LOADED_PROGRAM = 254;

        /// <summary>
        /// .NET-specific error numbers
        /// </summary>

        internal const int EOFStatus = 12592;

        // HRESULT values as reported by .NET exceptions

        private const int W32_ERROR_DISK_FULL = -2147024784; // ERROR_DISK_FULL (0x80070070)
        private const int W32_ERROR_FILE_LOCKED = -2146232800; // COR_E_IO (0x80131620)
        private const int W32_ERROR_SHARING_VIOLATION = -2147024864; // ERROR_SHARING_VIOLATION (0x80070020)
        private const int W32_ERROR_ALREADY_EXISTS = -2147024713; // ERROR_ALREADY_EXISTS (0x800700B7)

        // Linux values
        private const int LINUX_ERROR_DISK_FULL = 28; // ENOSPC (no space left on device)
        private const int LINUX_ERROR_ALREADY_EXISTS = 17; // EEXIST (file exists)

        internal static int FileIOError(Exception e)
        {
            // Conversion may result a sequence of errors as not everything
            // converts into unique file status code
            // Check if the error (excluding unknown) can be converted to a
            // precise number first
            if (e is FileNotFoundException)
                return FileNotFound;

            if (e is DirectoryNotFoundException)
                return PathNotFound;

            if (e is SecurityException)
                return NoPermission;

            if (e is PathTooLongException)
                return IllegalFilename;

            if (e is ArgumentException)
                return IllegalFilename;

            if (e is NotSupportedException)
                return IllegalFilename;

            if (e is UnauthorizedAccessException)
                return FileAccessDenied;

            if (e is PathTooLongException)
                return FilenameTooLong;

            if (e is ArgumentOutOfRangeException)
                return PhysicalIOError;

            if (e is IOException)
                return FileStatus(e as IOException);

            return UnknownError;
        }

        // Mapping exceptions to the widest list of file status errors for better
        // representation
        private static int FileStatus(IOException ioe)
        {
            // Get the error code
            try
            {
                int errorcode = RuntimePlatform.GetHRForException(ioe);

                if (RuntimePlatform.IsWindows)
                {
                    if (errorcode == W32_ERROR_DISK_FULL) return DiskFull;

                    if (errorcode == W32_ERROR_FILE_LOCKED) return FileLocked;

                    if (errorcode == W32_ERROR_SHARING_VIOLATION) return FileLocked;

                    if (errorcode == W32_ERROR_ALREADY_EXISTS) return FileAlreadyExists;
                }
                else
                {
                    errorcode &= 0xffff;

                    if (errorcode == LINUX_ERROR_DISK_FULL) return DiskFull;

                    if (errorcode == LINUX_ERROR_ALREADY_EXISTS) return FileAlreadyExists;
                }
            }
            catch (Exception)
            {
                // Ignore exception as the error code may be not accessible
            }

            // Generic exceptions
            return PhysicalIOError;
        }

        internal static int FileStatus(Exception sysex)
        {
            if (sysex is EndOfStreamException) return EOFStatus;

            return ErrorStatus(sysex);
        }

        internal static int ErrorStatus(int errno) 
        { 
            return 14592 + errno;
        }

        internal static int ErrorStatus(Exception sysex)
        {
            // get the runtime error number
            int errno = FileIOError(sysex);

            return ErrorStatus(errno);
        }
    }
}
