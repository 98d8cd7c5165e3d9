/*
 * Calls a native licensing library through delegates that are bound at run time. Each public
 * license call first runs Initialise, which completes at most once per process. LoadEntryPoints
 * loads the library and binds its exports. The library's own SHA-1 then hashes the two initialise
 * entry-point addresses together with the product name, and that digest must match the five words
 * Initialize1 returns. Initialize2Q then supplies a return-code decoder and a third init step.
 * Inside the class, failures travel as CESException, and callers receive them as plain integer
 * codes with out values reset.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;

namespace QuabeVex.COBOL.CES
{
	/// <summary>
	/// Carries a licensing status code out of the helper methods; the public license calls catch it
	/// and return Code, while Initialise(string) lets it propagate.
	/// </summary>
	public class CESException : Exception
	{
		public int Code { get; }

		public CESException(int code, string message): base(message)
		{
			Code = code;
		}
	}

	public class CESClient
	{
		private const string LIBRARY_NAME_32 = "cesclient";
		/// <summary>
		/// LoadEntryPoints picks one of the four platform names by process bitness and by whether
		/// the OS reports Win32NT.
		/// </summary>
		private const string LIBRARY_NAME_WIN_32 = "cesclient.dll";
		private const string LIBRARY_NAME_UNIX_32 = "libcesclient.so";

		private const string LIBRARY_NAME_64 = "cesclient64";
		private const string LIBRARY_NAME_WIN_64 = "cesclient64.dll";
		private const string LIBRARY_NAME_UNIX_64 = "libcesclient64.so";

		// Entry point names
		private const string MFCES_EP_Initialize1GetBlockLength = "MFCESDyn_Initialize1GetBlockLength";
		private const string MFCES_EP_Initialize1 = "MFCESDyn_Initialize1";
		private const string MFCES_EP_Initialize2GetBlockLength = "MFCESDyn_Initialize2GetBlockLength";
		private const string MFCES_EP_Initialize2Q = "MFCESDyn_Initialize2Q";
		private const string MFCES_EP_GetLicense = "MFCESDyn_GetLicense";
		private const string MFCES_EP_GetLicense2 = "MFCESDyn_GetLicense2";
		private const string MFCES_EP_ReleaseLicense = "MFCESDyn_ReleaseLicense";
		private const string MFCES_EP_GetFeatureAvailability = "MFCESDyn_GetFeatureAvailability";
		private const string MFCES_EP_GetLicenseSN = "MFCESDyn_GetLicenseSN";
		private const string MFCES_EP_TrialDaysLeft = "MFCESDyn_TrialDaysLeft";
		private const string MFCES_EP_GetErrorMsgLen = "MFCESDyn_GetErrorMsgLen";
		private const string MFCES_EP_GetErrorMsg = "MFCESDyn_GetErrorMsg";
		private const string MFCES_EP_SHA1Reset = "MFCESDyn_SHA1Reset";
		private const string MFCES_EP_SHA1Input = "MFCESDyn_SHA1Input";
		private const string MFCES_EP_SHA1Result = "MFCESDyn_SHA1Result";

        // CESErrors.h:MFCES_ERROR_BASE
        public const int UNKNOWNERRORS = -1;
        public const int CESERRORS = 0;
        public const int VLSERRORS = 1;
        public const int APERRORS = 2;

        // CESErrors.h:MFCES_TRANSLATE_APS_ERROR
		public const int APS_RANGE_MIN = 9000000;
		public const int APS_BASE = 10000000;
		public const int APS_RANGE_MAX = 11000000;

        // CESErrors.h:MFCES_TRANSLATE_VLS_ERROR
		public const int VLS_RANGE_MIN = 1024;
		public const int VLS_BASE = 1024;
		public const int VLS_RANGE_MAX = 2048;

		// MFCES error codes
		public const int MFCES_ERROR_SYSTEM_ERROR = (-1);
		public const int MFCES_ERROR_SUCCESS = 0;
		public const int MFCES_ERROR_HASH_FAILURE = 4;
		public const int MFCES_ERROR_SECURITY_UNCONFIRMED = 5;
		public const int MFCES_ERROR_ALREADY_INITIALIZED = 9;
		// code for errors that occur while trying to load CES or resolve entrypoints
		// that need called to init CES
		public const int MFCES_ERROR_LOADING_CES = 24;
		public const int MFCES_ERROR_LICENSE_IN_GRACE = 37;
	
		/// <summary>
		/// Both error-message methods return this text for MFCES_ERROR_LOADING_CES without calling
		/// the library, which may not be loaded; its length is 37.
		/// </summary>
		private const string CES_LOAD_ERROR = "Error: Unable to initialize licensing";

		private const string DEFAULT_PRODUCT_NAME = "QuabeVex COBOL";

		/// <summary>
		/// Five 32-bit words make a 160-bit SHA-1 digest; both the local hash and the block from
		/// Initialize1 must have this length.
		/// </summary>
		private const int SHA1_BLOCK_LEN = 5;

		/// <summary>
		/// Set only after the whole Initialise sequence succeeds, so a failure leaves it false and
		/// the next call repeats loading and verification.
		/// </summary>
		private static bool gIsInitialised;

		/// <summary>
		/// LoadEntryPoints binds these delegates, except the encoder and decoder, which come from
		/// the block Initialize2Q returns; gGetLicense2 stays null when the export is absent.
		/// </summary>
		private static CESEncodeHandleFunc gCESEncodeHandle;
		private static CESDecodeRetcodeFunc gCESDecodeRetcode;
		private static Initialize1GetBlockLengthFunc gInitialize1GetBlockLength;
		private static Initialize1Func gInitialize1;
		private static Initialize2GetBlockLengthFunc gInitialize2GetBlockLength;
		private static Initialize2QFunc gInitialize2Q;
		private static GetLicenseFunc gGetLicense;
		private static GetLicense2Func gGetLicense2;
		private static ReleaseLicenseFunc gReleaseLicense;
		private static GetFeatureAvailabilityFunc gGetFeatureAvailability;
		private static GetLicenseSNFunc gGetLicenseSN;
		private static TrialDaysLeftFunc gTrialDaysLeft;
		private static GetErrorMsgLenFunc gGetErrorMsgLen;
		private static GetErrorMsgFunc gGetErrorMsg;
		private static SHA1ResetFunc gSHA1Reset;
		private static SHA1InputFunc gSHA1Input;
		private static SHA1ResultFunc gSHA1Result;

		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
		private static extern IntPtr LoadLibrary(string libname);

		[DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

		/// <summary>
		/// Every native entry point uses the C calling convention, and string parameters marshal as
		/// ANSI where CharSet is set.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int CESEncodeHandleFunc(int handle);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int CESDecodeRetcodeFunc(int rc);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int CESInit3Func();

		// int32 (*Initialize1GetBlockLength_ep)(int32* length);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int Initialize1GetBlockLengthFunc(out int length);
		// int32 (*Initialize1_ep)(const char* productName, void* block, int32 length);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		unsafe delegate int Initialize1Func(string productName, UInt32* block, int length);

		// int32 (*Initialize2GetBlockLength_ep)(int32* length);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int Initialize2GetBlockLengthFunc(out int length);
		// int32 (*Initialize2Q_ep)(void* block, void** init3);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		unsafe delegate int Initialize2QFunc([Out] out PB block, [Out] out IntPtr init3);

		/// <summary>
		/// Filled by Initialize2Q; the field order must match the native block, with the handle
		/// encoder first and the return-code decoder second.
		/// </summary>
		struct PB {
			public IntPtr eh;  /* CESEncodeHandle  */
			public IntPtr dr;  /* CESDecodeRetcode */
		}

		// int32 (*GetLicense_ep)(const char* feature,const char* version,const uint32 count,const uint8* random,int32* licenseHandle);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		unsafe delegate int GetLicenseFunc(byte* feature, byte* version, uint count, byte* salt, out int licenseHandle);

		// int32 (*GetLicense2_ep)(const char* feature,const char* version,const uint32 count,const uint8* random,int32* licenseHandle);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		unsafe delegate int GetLicense2Func(byte* feature, byte* version, uint count, byte* salt, out int licenseHandle);

		// int32 (*ReleaseLicense_ep)(const int32 licenseHandle, const uint32 count);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int ReleaseLicenseFunc(int licenseHandle, uint count);

		// int32 ( *GetFeatureAvailability_ep)(const char* feature, const char* version, uint32* total, uint32* numAvail);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		unsafe delegate int GetFeatureAvailabilityFunc(byte* feature, byte* version, out int total, out int numAvail);

		// int32 (*GetLicenseSN_ep)(const char* feature, const char* version, void* sn, uint32 snBufLen);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		unsafe delegate int GetLicenseSNFunc(byte* feature, byte* version, void* sn, uint snBufLen);

		// int32 (*TrialDaysLeft_ep)(const int32 licenseHandle, int32* daysLeft);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int TrialDaysLeftFunc(int licenseHandle, out int daysLeft);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		delegate int GetErrorMsgLenFunc(string context, int retCode, out int len);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
		unsafe delegate int GetErrorMsgFunc(string context, int retCode, void* msg);

		// void (*SHA1Reset_ep)(SHA1Context *context);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate void SHA1ResetFunc(out SHA1Context context);

		// void (*SHA1Input_ep)(SHA1Context *context, const uint8_t *message, uint32_t length);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		unsafe delegate void SHA1InputFunc(ref SHA1Context context, byte* message, uint length);

		// int32 (*SHA1Result_ep)(SHA1Context *context);
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate int SHA1ResultFunc(ref SHA1Context context);
		
		/// <summary>
		/// Mirrors the native SHA-1 state so that the library can fill it in place; field order and
		/// types must match, giving 104 bytes (20 for the digest, 8 for the length, 64 for the
		/// block, 12 for the three ints).
		/// </summary>
		unsafe struct SHA1Context {
			public fixed UInt32 Message_Digest[5]; /* Message Digest (output)			*/
			public UInt32  Length_Low;			   /* Message length in bits			*/
			public UInt32  Length_High;			   /* Message length in bits			*/
									
			public fixed byte Message_Block[64]; /* 512-bit message blocks			*/
			public Int32 Message_Block_Index;	/* Index into message block array	*/
			public Int32 Computed;				/* Is the digest computed?			*/
			public Int32 Corrupted;			    /* Is the message digest corrupted? */
		}

		/// <summary>
		/// Example: APS error 5 becomes 10000005, which MFCES_IS_APS_ERROR accepts and
		/// MFCES_UNTRANSLATE_APS_ERROR turns back into 5.
		/// </summary>
		public static int MFCES_TRANSLATE_APS_ERROR(int error) {
			return (error + CESClient.APS_BASE);
		}

		public static bool MFCES_IS_APS_ERROR(int error) {
			return (error >= CESClient.APS_RANGE_MIN) && (error <= CESClient.APS_RANGE_MAX);
		}

		public static int MFCES_UNTRANSLATE_APS_ERROR(int error) {
			return (error - CESClient.APS_BASE);
		}
		/// <summary>
		/// Zero and negative codes pass through unchanged, so success stays 0; for example, VLS
		/// error 3 becomes 1027.
		/// </summary>
		public static int MFCES_TRANSLATE_VLS_ERROR(int error) {
			if (error <= 0)
				return error;

			return (error + CESClient.VLS_BASE);
		}

		public static bool MFCES_IS_VLS_ERROR(int error) {
			// && binds tighter than ||, so this accepts any negative code or any code from 1024 to
			// 2048.
			return (error < 0) || (error >= VLS_RANGE_MIN) && (error <= VLS_RANGE_MAX);
		}

		public static int MFCES_UNTRANSLATE_VLS_ERROR(int error) {
			if (error <= 0)
				return error;

			return (error - CESClient.VLS_BASE);
		}

		/// <summary>
		/// The public license calls use this overload, so each call initialises on demand with the
		/// default product name.
		/// </summary>
		private static void Initialise() {
			Initialise(DEFAULT_PRODUCT_NAME);
		}
		
		public static void Initialise(string productName) {
			// Once initialisation has succeeded, later calls return here, and any different
			// productName they pass is ignored.
			if (gIsInitialised)
				return;

			try {
				// Must run first, because it loads the library and binds every delegate used
				// below.
				int authCheck = VerifyAuthenticCES(productName);
				ThrowOnError(authCheck);

				Initialize2QFunc Init2 = gInitialize2Q;
				PB block;
				IntPtr pInit3;
				// Returns the encoder/decoder block and a pointer to the third init function; its
				// code is checked raw because no decoder exists yet.
				ThrowOnError(Init2(out block, out pInit3));

				gCESEncodeHandle = Marshal.GetDelegateForFunctionPointer<CESEncodeHandleFunc>(block.eh);
				gCESDecodeRetcode = Marshal.GetDelegateForFunctionPointer<CESDecodeRetcodeFunc>(block.dr);

				CESInit3Func Init3 = Marshal.GetDelegateForFunctionPointer<CESInit3Func>(pInit3);
				// Init3's result is the first code that goes through the decoder bound just above.
				ThrowOnError(DECODE_MFCESDyn_RETCODE(Init3()));
                
				gIsInitialised = true;
			}
			catch (DllNotFoundException)
			{
				// A missing library or entry point becomes MFCES_ERROR_LOADING_CES, which
				// ThrowOnError throws as a CESException carrying the fixed load-error text.
				ThrowOnError(MFCES_ERROR_LOADING_CES);
			}
			catch (EntryPointNotFoundException)
			{
				ThrowOnError(MFCES_ERROR_LOADING_CES);
			}
		}

		private static int VerifyAuthenticCES(string productName)
		{
			// CreateAuthenticChecksum has to come first because it calls LoadEntryPoints, which
			// binds the Initialize1 delegates that GetCESChecksum uses.
			uint[] expectedChecksum = CreateAuthenticChecksum(productName);
			uint[] checksum = GetCESChecksum(productName);
			// Compares all five words in order; any difference gives
			// MFCES_ERROR_SECURITY_UNCONFIRMED, which Initialise turns into an exception.
			if (!expectedChecksum.SequenceEqual(checksum)) {
				return MFCES_ERROR_SECURITY_UNCONFIRMED;
			}

			return MFCES_ERROR_SUCCESS;
		}

		/// <summary>
		/// Hashes 8 bytes derived from the Initialize1 and Initialize2Q addresses, followed by the
		/// UTF-8 product name and one zero byte. Example: "QuabeVex COBOL" is 14 bytes, giving a
		/// 23-byte input.
		/// </summary>
		private static uint[] CreateAuthenticChecksum(string productName)
		{
			IntPtr Init1_ep, Init2_ep;
			LoadEntryPoints(out Init1_ep, out Init2_ep);

			byte[] pointerArray;
			// On 64-bit the two addresses are XORed into one 8-byte value, and on 32-bit the two
			// 4-byte addresses sit side by side; either way the result is exactly 8 bytes in
			// machine byte order.
			if (Environment.Is64BitProcess) {
				long xor = Init1_ep.ToInt64() ^ Init2_ep.ToInt64();
				pointerArray = BitConverter.GetBytes(xor);
			} else {
				Int32 s1 = Init1_ep.ToInt32();
				Int32 s2 = Init2_ep.ToInt32();
				pointerArray = BitConverter.GetBytes(s1).Concat(BitConverter.GetBytes(s2)).ToArray();
			}

			byte[] nameAsBytes = System.Text.Encoding.UTF8.GetBytes(productName);
			byte[] plainText = new byte[nameAsBytes.Length + 9];
			Array.Copy(pointerArray, plainText, 8);
			Array.Copy(nameAsBytes, 0, plainText, 8, nameAsBytes.Length);

			return HashChecksum(plainText);
		}

		/// <summary>
		/// Binds every native function the class uses, and runs again on each initialisation
		/// attempt.
		/// </summary>
		private static void LoadEntryPoints(out IntPtr Init1_ep, out IntPtr Init2_ep) {
			string LibName;
			if (Environment.Is64BitProcess) {
				LibName = (Environment.OSVersion.Platform == PlatformID.Win32NT) ? LIBRARY_NAME_WIN_64 : LIBRARY_NAME_UNIX_64;
			} else {
				LibName = (Environment.OSVersion.Platform == PlatformID.Win32NT) ? LIBRARY_NAME_WIN_32 : LIBRARY_NAME_UNIX_32;
			}

			IntPtr handle = LoadLibrary(LibName);

			// Looked up without GetExport so that a missing GetLicense2 leaves a zero pointer
			// instead of throwing; each of the other exports is required and throws
			// MFCES_ERROR_LOADING_CES when absent.
			IntPtr GetLicense2_ep = GetProcAddress(handle, MFCES_EP_GetLicense2);
			IntPtr Initialize1GetBlockLength_ep = GetExport(handle, MFCES_EP_Initialize1GetBlockLength);
			Init1_ep = GetExport(handle, MFCES_EP_Initialize1);
			IntPtr Initialize2GetBlockLength_ep = GetExport(handle, MFCES_EP_Initialize2GetBlockLength);
			Init2_ep = GetExport(handle, MFCES_EP_Initialize2Q);
			IntPtr GetLicense_ep = GetExport(handle, MFCES_EP_GetLicense);
			IntPtr ReleaseLicense_ep = GetExport(handle, MFCES_EP_ReleaseLicense);
			IntPtr GetFeatureAvailability_ep = GetExport(handle, MFCES_EP_GetFeatureAvailability);
			IntPtr GetLicenseSN_ep = GetExport(handle, MFCES_EP_GetLicenseSN);
			IntPtr TrialDaysLeft_ep = GetExport(handle, MFCES_EP_TrialDaysLeft);
			IntPtr GetErrorMsgLen_ep = GetExport(handle, MFCES_EP_GetErrorMsgLen);
			IntPtr GetErrorMsg_ep = GetExport(handle, MFCES_EP_GetErrorMsg);
			IntPtr SHA1Reset_ep = GetExport(handle, MFCES_EP_SHA1Reset);
			IntPtr SHA1Input_ep = GetExport(handle, MFCES_EP_SHA1Input);
			IntPtr SHA1Result_ep = GetExport(handle, MFCES_EP_SHA1Result);

			gInitialize1GetBlockLength = Marshal.GetDelegateForFunctionPointer<Initialize1GetBlockLengthFunc>(Initialize1GetBlockLength_ep);
			gInitialize1 = Marshal.GetDelegateForFunctionPointer<Initialize1Func>(Init1_ep);
			gInitialize2GetBlockLength = Marshal.GetDelegateForFunctionPointer<Initialize2GetBlockLengthFunc>(Initialize2GetBlockLength_ep);
			gInitialize2Q = Marshal.GetDelegateForFunctionPointer<Initialize2QFunc>(Init2_ep);
			gGetLicense = Marshal.GetDelegateForFunctionPointer<GetLicenseFunc>(GetLicense_ep);
			gReleaseLicense = Marshal.GetDelegateForFunctionPointer<ReleaseLicenseFunc>(ReleaseLicense_ep);
			gGetFeatureAvailability = Marshal.GetDelegateForFunctionPointer<GetFeatureAvailabilityFunc>(GetFeatureAvailability_ep);
			gGetLicenseSN = Marshal.GetDelegateForFunctionPointer<GetLicenseSNFunc>(GetLicenseSN_ep);
			gTrialDaysLeft = Marshal.GetDelegateForFunctionPointer<TrialDaysLeftFunc>(TrialDaysLeft_ep);
			gGetErrorMsgLen = Marshal.GetDelegateForFunctionPointer<GetErrorMsgLenFunc>(GetErrorMsgLen_ep);
			gGetErrorMsg = Marshal.GetDelegateForFunctionPointer<GetErrorMsgFunc>(GetErrorMsg_ep);

			gSHA1Reset = Marshal.GetDelegateForFunctionPointer<SHA1ResetFunc>(SHA1Reset_ep);
			gSHA1Input = Marshal.GetDelegateForFunctionPointer<SHA1InputFunc>(SHA1Input_ep);
			gSHA1Result = Marshal.GetDelegateForFunctionPointer<SHA1ResultFunc>(SHA1Result_ep);

			// Only a found export gets bound; otherwise gGetLicense2 keeps its current value,
			// which starts out null.
			if (GetLicense2_ep != IntPtr.Zero) {
				gGetLicense2 = Marshal.GetDelegateForFunctionPointer<GetLicense2Func>(GetLicense2_ep);
			}
		}

		private static IntPtr GetExport(IntPtr dllHandle, string name) {
			IntPtr fn = GetProcAddress(dllHandle, name);
			if (fn == IntPtr.Zero) {
				throw new CESException(MFCES_ERROR_LOADING_CES, CES_LOAD_ERROR);
			}

			return fn;
		}

		/// <summary>
		/// Uses the library's SHA-1 functions in the order reset, input, result; a zero from
		/// SHA1Result counts as a failure.
		/// </summary>
		unsafe private static uint[] HashChecksum(byte[] checksum)
		{
			SHA1Context context;
			gSHA1Reset(out context);

			// Pins the array so that the native input call has a stable pointer for its whole
			// length.
			fixed (byte* data = checksum)
			{
				gSHA1Input(ref context, data, (uint)checksum.Length);
			}

			int result = gSHA1Result(ref context);
			if (result == 0)
			{
				ThrowOnError(MFCES_ERROR_HASH_FAILURE);
			}

			// Copies the five digest words out of the fixed buffer one at a time.
			uint[] digest = new uint[SHA1_BLOCK_LEN];
			uint* pDigest = context.Message_Digest;
			for (int i = 0; i < SHA1_BLOCK_LEN; i++)
			{
				digest[i] = *pDigest;
				pDigest++;
			}

			return digest;
		}

		/// <summary>
		/// Asks the library for its block length, which must be exactly five words, then lets
		/// Initialize1 fill a pinned array of that length with its checksum for the product name.
		/// </summary>
		unsafe private static uint[] GetCESChecksum(string productName)
		{
			int length;
			ThrowOnError(gInitialize1GetBlockLength(out length));

			if (length != SHA1_BLOCK_LEN)
			{
				ThrowOnError(MFCES_ERROR_SECURITY_UNCONFIRMED);
			}

			uint[] block = new uint[length];

			fixed (uint* pBlock = block)
			{
				ThrowOnError(gInitialize1(productName, pBlock, length));
			}

			return block;
		}

		/// <summary>
		/// Returns a decoded status code, and sets handle to 0 when initialisation fails. A null
		/// salt pins as a null pointer, and a negative count wraps when cast to uint, so -1 becomes
		/// 4294967295.
		/// </summary>
		unsafe public static int GetLicense(string feature, string version, byte[] salt, int count, out int handle)
		{
			try
			{
				Initialise();

				// Feature and version reach the library as 65-byte zero-terminated buffers, so at
				// most 64 UTF-8 bytes of each get through.
				byte[] featureBuffer = StringToBuffer(feature, 65);
				byte[] versionBuffer = StringToBuffer(version, 65);
				fixed (byte* pFeature = featureBuffer, pVersion = versionBuffer, pSalt = salt)
				{
					int returnCode = gGetLicense(pFeature, pVersion, (uint)count, pSalt, out handle);
					return DECODE_MFCESDyn_RETCODE(returnCode);
				}
			}
			catch (CESException e)
			{
                handle = 0;
				return e.Code;
			}
		}

		unsafe public static int GetLicense2(string feature, string version, byte[] salt, int count, out int handle)
		{
			// A null delegate sends the request to GetLicense with the same arguments.
			if (gGetLicense2 == null) // Make fallback call to MFCESDyn_GetLicense
			{
				return GetLicense(feature, version, salt, count, out handle);
			}

			try
			{
				Initialise();

				byte[] featureBuffer = StringToBuffer(feature, 65);
				byte[] versionBuffer = StringToBuffer(version, 65);
				fixed (byte* pFeature = featureBuffer, pVersion = versionBuffer, pSalt = salt)
				{
					int returnCode = gGetLicense2(pFeature, pVersion, (uint)count, pSalt, out handle);
					return DECODE_MFCESDyn_RETCODE(returnCode);
				}
			}
			catch (CESException e)
			{
				handle = 0;
				return e.Code;
			}
		}

		public static int ReleaseLicense(int handle, int count)
		{
			try
			{
				Initialise();

				int returnCode = gReleaseLicense(handle, (uint)count);
				return DECODE_MFCESDyn_RETCODE(returnCode);
			}
			catch (CESException e)
			{
				return e.Code;
			}
		}

		/// <summary>
		/// On failure, both counts are reported as 0 along with the error code.
		/// </summary>
		unsafe public static int GetFeatureAvailability(string feature, string version, out int totalLicenses, out int availableLicenses)
		{
			try
			{
				Initialise();

				byte[] featureBuffer = StringToBuffer(feature, 65);
				byte[] versionBuffer = StringToBuffer(version, 65);
				fixed (byte* pFeature = featureBuffer, pVersion = versionBuffer)
				{
					int returnCode = gGetFeatureAvailability(pFeature, pVersion, out totalLicenses, out availableLicenses);
					return DECODE_MFCESDyn_RETCODE(returnCode);
				}
			}
			catch (CESException e)
			{
                totalLicenses = availableLicenses = 0;
				return e.Code;
			}
		}

		unsafe public static int GetLicenseSerial(string feature, string version, out string serial)
		{
			serial = null;

			try
			{
				Initialise();

				byte[] featureBuffer = StringToBuffer(feature, 65);
				byte[] versionBuffer = StringToBuffer(version, 65);

				// The library is told it has 64 bytes of room, so the 65th byte stays zero and
				// terminates the serial.
				int serialLenPlusOne = 65;
				byte[] serialBuffer = new byte[serialLenPlusOne];

				fixed (byte* pFeature = featureBuffer, pVersion = versionBuffer, pSerial = serialBuffer)
				{
					int returnCode = gGetLicenseSN(pFeature, pVersion, pSerial, (uint)(serialLenPlusOne - 1));
					returnCode = DECODE_MFCESDyn_RETCODE(returnCode);

					// serial is set only when the decoded code is success; otherwise it stays
					// null.
					if (0 == returnCode) {
						serial = System.Text.Encoding.UTF8.GetString(serialBuffer).TrimEnd('\0');
					}

					return returnCode;
				}
			}
			catch (CESException e)
			{
				return e.Code;
			}
		}

		/// <summary>
		/// days is -1 when initialisation fails, and the error code is returned.
		/// </summary>
		public static int GetTrialDaysLeft(int handle, out int days)
		{
			try
			{
				Initialise();

				int returnCode = gTrialDaysLeft(handle, out days);
				return DECODE_MFCESDyn_RETCODE(returnCode);
			}
			catch (CESException e)
			{
				days = -1;
				return e.Code;
			}
		}

		/// <summary>
		/// Until Initialize2Q supplies the decoder, codes pass through unchanged; after that, every
		/// native code routed here is decoded.
		/// </summary>
		private static int DECODE_MFCESDyn_RETCODE(int rc)
		{
			if (gCESDecodeRetcode == null)
			{
				return rc;
			}

			return gCESDecodeRetcode(rc);
		}

		/// <summary>
		/// Neither runs Initialise nor decodes; for MFCES_ERROR_LOADING_CES it answers locally,
		/// because the library may never have loaded.
		/// </summary>
		public static int GetErrorMessageLength(string context, int rc, out int length)
		{
			if (rc == MFCES_ERROR_LOADING_CES)
			{
				length = CES_LOAD_ERROR.Length;
				return MFCES_ERROR_SUCCESS;
			}

			return gGetErrorMsgLen(context, rc, out length);
		}

		/// <summary>
		/// Works in two steps: gets the message length from the library, then fills a buffer one
		/// byte longer for the terminator and decodes it as UTF-8 with trailing zeros trimmed. A
		/// length of zero or less is reported as MFCES_ERROR_SYSTEM_ERROR.
		/// </summary>
		public static int GetErrorMessage(string context, int rc, out string message)
		{
			message = null;

			if (rc == MFCES_ERROR_LOADING_CES)
			{
				message = CES_LOAD_ERROR;
				return MFCES_ERROR_SUCCESS;
			}

			int returnCode, len;
			returnCode = gGetErrorMsgLen(context, rc, out len);

			if (returnCode == MFCES_ERROR_SUCCESS)
			{
				if (len <= 0)
				{
					returnCode = MFCES_ERROR_SYSTEM_ERROR;
				}
				else
				{
					byte[] buffer = new byte[len + 1];

					unsafe
					{
						fixed (byte* pBuffer = buffer)
						{
							returnCode = gGetErrorMsg(context, rc, pBuffer);

							if (returnCode == MFCES_ERROR_SUCCESS)
							{
							    message = System.Text.Encoding.UTF8.GetString(buffer).TrimEnd('\0');
							}
						}
					}
				}
			}

			return returnCode;
		}

		/// <summary>
		/// Uses an empty context and returns null on any failure, so a CESException message can be
		/// null.
		/// </summary>
		private static string GetErrorMessage(int rc)
		{
			string message;
			int rcGetEM = GetErrorMessage("", rc, out message);
			if (rcGetEM != MFCES_ERROR_SUCCESS)
			{
				return null;
			}

			return message;
		}

		/// <summary>
		/// Every nonzero code throws, MFCES_ERROR_LICENSE_IN_GRACE included, and the exception
		/// keeps the code so that callers can return it.
		/// </summary>
		private static void ThrowOnError(int rc)
		{
			if (rc != MFCES_ERROR_SUCCESS)
			{
				string message = GetErrorMessage(rc);

				throw new CESException(rc, message);
			}
		}

		/// <summary>
		/// Example: "ABC" becomes 3 bytes followed by zeros up to bufferLength. Longer text is cut
		/// to bufferLength - 1 bytes, which can split a multi-byte UTF-8 character.
		/// </summary>
		private static byte[] StringToBuffer(string s, int bufferLength)
		{
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(s);
			Array.Resize<byte>(ref bytes, bufferLength);
			bytes[bufferLength - 1] = 0;

			return bytes;
		}
	}
}
