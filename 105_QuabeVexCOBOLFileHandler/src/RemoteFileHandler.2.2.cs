#pragma warning disable
using System.Threading;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

partial class RemoteFileHandler : IObjectControl {
	/// <summary>
	/// Checks whether the file named by pFileName exists. The status from PerformCheckFileExist is
	/// returned. Every entry point here follows the same pattern: lock, enter the run unit, build a
	/// fresh context, perform the operation, then release.
	/// </summary>
	[Callable]
	public int FS_CHECK_FILE_EXIST(Reference pParameterBlock, Reference pFileName) {
		LocalContext context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		// Locking on this instance serializes every entry point on the same handler object, so two
		// callers never run a Perform step on one instance at the same time.
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			// The file name must be bound after CreateLocalContext, because ClearLinkage there
			// nulls CheckFileNameBytes and zeroes its index.
			context.CheckFileNameBytes = pFileName.Bytes;
			context.CheckFileNameIndex = pFileName.Index;
			// LocalContext is a struct, since it starts as default and has fields assigned
			// directly. It is passed by ref so the ReturnCode set inside is visible here.
			PerformCheckFileExist(ref context);
		} finally {
			// The lock is released only when Monitor.Enter actually took it, so an interrupted
			// Enter never leads to an unmatched Exit.
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		// This is reached only when no exception escapes the try. Otherwise the exception
		// propagates and no status code is returned.
		return context.ReturnCode;
	}

	[Callable]
	public int FS_RENAME_FILE(Reference pParameterBlock, Reference pNewName) {
		LocalContext context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			// Rename, copy and FS_AR_COPY all pass their name through the same NameArgument slot.
			// Each call gets a new context, so the slot is never shared across calls.
			context.NameArgumentBytes = pNewName.Bytes;
			context.NameArgumentIndex = pNewName.Index;
			PerformRenameFile(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		return context.ReturnCode;
	}

	[Callable]
	public int FS_COPY_FILE(Reference pParameterBlock, Reference pTargetName) {
		LocalContext context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			context.NameArgumentBytes = pTargetName.Bytes;
			context.NameArgumentIndex = pTargetName.Index;
			PerformCopyFile(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		return context.ReturnCode;
	}

	[Callable]
	public int FS_AR_FILEINFO(Reference pParameterBlock, Reference pDataArea) {
		LocalContext context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			context.DataAreaBytes = pDataArea.Bytes;
			context.DataAreaIndex = pDataArea.Index;
			PerformArFileInfo(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		return context.ReturnCode;
	}

	/// <summary>
	/// pDataArea and pDataAreaLength are single bytes passed by ref. Their values go into the
	/// context, and whatever PerformArCopy leaves there is written back.
	/// </summary>
	[Callable]
	public int FS_AR_COPY(Reference pParameterBlock, Reference pFileName, ref byte pDataArea, ref byte pDataAreaLength) {
		LocalContext context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			context.NameArgumentBytes = pFileName.Bytes;
			context.NameArgumentIndex = pFileName.Index;
			// These bytes are copies. Changes made during PerformArCopy reach the caller only
			// through the write-back after the finally block.
			context.DataAreaByte = pDataArea;
			context.DataAreaLengthByte = pDataAreaLength;
			PerformArCopy(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		// The write-back runs after the lock is released, and only if no exception was thrown. On
		// an exception the caller's bytes stay as they were.
		pDataArea = context.DataAreaByte;
		pDataAreaLength = context.DataAreaLengthByte;
		return context.ReturnCode;
	}

	/// <summary>
	/// Builds the per-call context. Steps run in this order: local storage, local data, linkage
	/// reset, then parameter block.
	/// </summary>
	private LocalContext CreateLocalContext(RunUnitThread runUnit, Reference parameterBlock) {
		LocalContext context = default;
		// Each call allocates 1920 bytes of local storage from the run unit. Nothing is carried
		// over between calls.
		context.LocalStorage = Control.AllocateLocalStorage(runUnit, 1920);
		InitializeLocalData(ref context);
		// This runs before any argument is bound, so callers must set their own linkage fields
		// only after this method returns.
		ClearLinkage(ref context);
		context.ParameterBlockBytes = parameterBlock.Bytes;
		context.ParameterBlockIndex = parameterBlock.Index;
		return context;
	}

	/// <summary>
	/// Resets every linkage reference to null with index 0, leaving only the fields the entry point
	/// binds afterwards in use for this call. ParameterBlock is not touched here.
	/// </summary>
	private static void ClearLinkage(ref LocalContext context) {
		context.LinkageItem01Bytes = null;
		context.LinkageItem01Index = 0;
		context.LinkageItem02Bytes = null;
		context.LinkageItem02Index = 0;
		context.LinkageItem03Bytes = null;
		context.LinkageItem03Index = 0;
		context.LinkageItem04Bytes = null;
		context.LinkageItem04Index = 0;
		context.LinkageItem05Bytes = null;
		context.LinkageItem05Index = 0;
		context.LinkageItem06Bytes = null;
		context.LinkageItem06Index = 0;
		context.LinkageItem07Bytes = null;
		context.LinkageItem07Index = 0;
		context.LinkageItem08Bytes = null;
		context.LinkageItem08Index = 0;
		context.LinkageItem09Bytes = null;
		context.LinkageItem09Index = 0;
		context.LinkageItem10Bytes = null;
		context.LinkageItem10Index = 0;
		context.LinkageItem11Bytes = null;
		context.LinkageItem11Index = 0;
		context.LinkageItem12Bytes = null;
		context.LinkageItem12Index = 0;
		context.LinkageItem13Bytes = null;
		context.LinkageItem13Index = 0;
		context.LinkageItem14Bytes = null;
		context.LinkageItem14Index = 0;
		context.LinkageItem15Bytes = null;
		context.LinkageItem15Index = 0;
		context.LinkageItem16Bytes = null;
		context.LinkageItem16Index = 0;
		context.LinkageItem17Bytes = null;
		context.LinkageItem17Index = 0;
		context.LinkageItem18Bytes = null;
		context.LinkageItem18Index = 0;
		context.LinkageItem19Bytes = null;
		context.LinkageItem19Index = 0;
		context.LinkageItem20Bytes = null;
		context.LinkageItem20Index = 0;
		context.LinkageItem21Bytes = null;
		context.LinkageItem21Index = 0;
		context.LinkageItem22Bytes = null;
		context.LinkageItem22Index = 0;
		context.LinkageItem23Bytes = null;
		context.LinkageItem23Index = 0;
		context.LinkageItem24Bytes = null;
		context.LinkageItem24Index = 0;
		context.LinkageItem25Bytes = null;
		context.LinkageItem25Index = 0;
		context.LinkageItem26Bytes = null;
		context.LinkageItem26Index = 0;
		context.LinkageItem27Bytes = null;
		context.LinkageItem27Index = 0;
		context.LinkageItem28Bytes = null;
		context.LinkageItem28Index = 0;
		context.LinkageItem29Bytes = null;
		context.LinkageItem29Index = 0;
		context.LinkageItem30Bytes = null;
		context.LinkageItem30Index = 0;
		context.LinkageItem31Bytes = null;
		context.LinkageItem31Index = 0;
		context.LinkageItem32Bytes = null;
		context.LinkageItem32Index = 0;
		context.LinkageItem33Bytes = null;
		context.LinkageItem33Index = 0;
		context.LinkageItem34Bytes = null;
		context.LinkageItem34Index = 0;
		context.LinkageItem35Bytes = null;
		context.LinkageItem35Index = 0;
		context.LinkageItem36Bytes = null;
		context.LinkageItem36Index = 0;
		context.LinkageItem37Bytes = null;
		context.LinkageItem37Index = 0;
		context.LinkageItem38Bytes = null;
		context.LinkageItem38Index = 0;
		context.LinkageItem39Bytes = null;
		context.LinkageItem39Index = 0;
		context.LinkageItem40Bytes = null;
		context.LinkageItem40Index = 0;
		context.CallTableBytes = null;
		context.CallTableIndex = 0;
		context.NameArgumentBytes = null;
		context.NameArgumentIndex = 0;
		context.LinkageItem41Bytes = null;
		context.LinkageItem41Index = 0;
		context.LinkageItem42Bytes = null;
		context.LinkageItem42Index = 0;
		context.LinkageItem43Bytes = null;
		context.LinkageItem43Index = 0;
		context.LinkageItem44Bytes = null;
		context.LinkageItem44Index = 0;
		context.LinkageItem45Bytes = null;
		context.LinkageItem45Index = 0;
		context.LinkageItem46Bytes = null;
		context.LinkageItem46Index = 0;
		context.LinkageItem47Bytes = null;
		context.LinkageItem47Index = 0;
		context.LinkageItem48Bytes = null;
		context.LinkageItem48Index = 0;
		context.LinkageItem49Bytes = null;
		context.LinkageItem49Index = 0;
		context.CheckFileNameBytes = null;
		context.CheckFileNameIndex = 0;
		context.LinkageItem50Bytes = null;
		context.LinkageItem50Index = 0;
		context.LinkageItem51Bytes = null;
		context.LinkageItem51Index = 0;
		context.LinkageItem52Bytes = null;
		context.LinkageItem52Index = 0;
		context.LinkageItem53Bytes = null;
		context.LinkageItem53Index = 0;
		context.DataAreaBytes = null;
		context.DataAreaIndex = 0;
		context.LinkageItem54Bytes = null;
		context.LinkageItem54Index = 0;
		context.LinkageItem55Bytes = null;
		context.LinkageItem55Index = 0;
		context.LinkageItem56Bytes = null;
		context.LinkageItem56Index = 0;
		context.LinkageItem57Bytes = null;
		context.LinkageItem57Index = 0;
		context.LinkageItem58Bytes = null;
		context.LinkageItem58Index = 0;
		context.LinkageItem59Bytes = null;
		context.LinkageItem59Index = 0;
		context.LinkageItem60Bytes = null;
		context.LinkageItem60Index = 0;
		context.LinkageItem61Bytes = null;
		context.LinkageItem61Index = 0;
		context.LinkageItem62Bytes = null;
		context.LinkageItem62Index = 0;
		context.LinkageItem63Bytes = null;
		context.LinkageItem63Index = 0;
		context.LinkageItem64Bytes = null;
		context.LinkageItem64Index = 0;
		context.LinkageItem65Bytes = null;
		context.LinkageItem65Index = 0;
		context.LinkageItem66Bytes = null;
		context.LinkageItem66Index = 0;
		context.LinkageItem67Bytes = null;
		context.LinkageItem67Index = 0;
		context.LinkageItem68Bytes = null;
		context.LinkageItem68Index = 0;
		context.LinkageItem69Bytes = null;
		context.LinkageItem69Index = 0;
		context.LinkageItem70Bytes = null;
		context.LinkageItem70Index = 0;
		context.LinkageItem71Bytes = null;
		context.LinkageItem71Index = 0;
		context.LinkageItem72Bytes = null;
		context.LinkageItem72Index = 0;
	}
}
#pragma warning restore
