/*
 * Provides five callable file operations on RemoteFileHandler: checking that a file exists,
 * renaming, copying, reporting archive file info, and copying within an archive. Every entry point
 * follows the same steps. It takes the object's monitor, enters the run unit and builds a fresh
 * _MF_LCTYPE_1 through CreateLocalContext. It then binds its own caller reference into one linkage
 * slot and passes the context by ref to the matching Perform method. That method leaves a status
 * in _MF_RETTEMP, which the entry point returns after the lock is released and the run unit
 * exited. Calls to these entry points on one instance run one at a time.
 */
#pragma warning disable
using System.Threading;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
namespace QuabeVex.COBOL.FileHandler;

partial class RemoteFileHandler : IObjectControl {
	/// <summary>
	/// The caller's file name is bound into bzc/bzd, and PerformCheckFileExist decides the returned
	/// status.
	/// </summary>
	[Callable]
	public int FS_CHECK_FILE_EXIST(Reference pParameterBlock, Reference pFileName) {
		_MF_LCTYPE_1 context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		// The ref overload sets lockTaken only once the monitor is actually held, so the finally
		// releases it only in that case.
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			// The file name must be bound after CreateLocalContext, because ClearLinkage there
			// nulls bzc and zeroes bzd.
			context.bzc = pFileName.Bytes;
			context.bzd = pFileName.Index;
			// _MF_LCTYPE_1 is a struct, since it starts as default and has fields assigned
			// directly. It is passed by ref so the _MF_RETTEMP set inside is visible here.
			PerformCheckFileExist(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			// The monitor is released before ProgramExit, so the run-unit exit always runs outside
			// the lock, whether the body succeeded or threw.
			Control.ProgramExit(runUnit);
		}
		// This is read only after the finally block. If ProgramEnter, CreateLocalContext or the
		// Perform call throws, the exception propagates and no status is returned.
		return context._MF_RETTEMP;
	}

	/// <summary>
	/// This works like FS_CHECK_FILE_EXIST, except that the new name is bound into bye/byf and
	/// PerformRenameFile does the work.
	/// </summary>
	[Callable]
	public int FS_RENAME_FILE(Reference pParameterBlock, Reference pNewName) {
		_MF_LCTYPE_1 context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			// Rename, copy and FS_AR_COPY all pass their name through the same bye/byf slot.
			// Each call gets a new context, so the slot is never shared across calls.
			context.bye = pNewName.Bytes;
			context.byf = pNewName.Index;
			PerformRenameFile(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		return context._MF_RETTEMP;
	}

	/// <summary>
	/// This is the same as FS_RENAME_FILE, except that PerformCopyFile works on the target name
	/// bound into bye/byf.
	/// </summary>
	[Callable]
	public int FS_COPY_FILE(Reference pParameterBlock, Reference pTargetName) {
		_MF_LCTYPE_1 context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			context.bye = pTargetName.Bytes;
			context.byf = pTargetName.Index;
			PerformCopyFile(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		return context._MF_RETTEMP;
	}

	/// <summary>
	/// The caller's data area is bound into bzt/bzu, and this is the only entry point that binds
	/// that slot.
	/// </summary>
	[Callable]
	public int FS_AR_FILEINFO(Reference pParameterBlock, Reference pDataArea) {
		_MF_LCTYPE_1 context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			context.bzt = pDataArea.Bytes;
			context.bzu = pDataArea.Index;
			PerformArFileInfo(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		return context._MF_RETTEMP;
	}

	/// <summary>
	/// The two ref bytes are loaded into ar_len and ar_options before PerformArCopy runs. They are
	/// written back from the same fields afterwards, so the caller sees whatever PerformArCopy left
	/// there.
	/// </summary>
	[Callable]
	public int FS_AR_COPY(Reference pParameterBlock, Reference pFileName, ref byte pDataArea, ref byte pDataAreaLength) {
		_MF_LCTYPE_1 context = default;
		RunUnitThread runUnit = default;
		bool lockTaken = false;
		Monitor.Enter(this, ref lockTaken);
		try {
			runUnit = Control.ProgramEnter(this);
			context = CreateLocalContext(runUnit, pParameterBlock);
			context.bye = pFileName.Bytes;
			context.byf = pFileName.Index;
			context.ar_len = pDataArea;
			context.ar_options = pDataAreaLength;
			PerformArCopy(ref context);
		} finally {
			if (lockTaken) {
				Monitor.Exit(this);
			}
			Control.ProgramExit(runUnit);
		}
		// The write-back happens after the finally block, so if the call throws, both caller bytes
		// keep their original values.
		pDataArea = context.ar_len;
		pDataAreaLength = context.ar_options;
		return context._MF_RETTEMP;
	}

	/// <summary>
	/// Builds the per-call context in a fixed order. It allocates 1920 bytes of run-unit local
	/// storage, runs _MF_INITDAT_0000056A, clears every linkage slot, and then binds the parameter
	/// block into byc/byd. The context is returned by value into the caller's own local.
	/// </summary>
	private _MF_LCTYPE_1 CreateLocalContext(RunUnitThread runUnit, Reference parameterBlock) {
		_MF_LCTYPE_1 context = default;
		context._MF_LCBLOCK = Control.AllocateLocalStorage(runUnit, 1920);
		_MF_INITDAT_0000056A(ref context);
		ClearLinkage(ref context);
		context.byc = parameterBlock.Bytes;
		context.byd = parameterBlock.Index;
		return context;
	}

	/// <summary>
	/// Resets every linkage reference to null with index 0, leaving only the fields the entry point
	/// binds afterwards in use for this call. The parameter block (byc/byd) is not touched here.
	/// </summary>
	private static void ClearLinkage(ref _MF_LCTYPE_1 context) {
		// Each slot is a reference paired with an index. Both halves are reset together, so no
		// slot keeps an index without its reference.
		context.buv = null;
		context.buw = 0;
		context.bva = null;
		context.bvb = 0;
		context.bvc = null;
		context.bvd = 0;
		context.bve = null;
		context.bvf = 0;
		context.bvg = null;
		context.bvh = 0;
		context.bvi = null;
		context.bvj = 0;
		context.bvk = null;
		context.bvl = 0;
		context.bvm = null;
		context.bvn = 0;
		context.bvo = null;
		context.bvp = 0;
		context.bvq = null;
		context.bvr = 0;
		context.bvs = null;
		context.bvt = 0;
		context.bvu = null;
		context.bvv = 0;
		context.bvw = null;
		context.bvx = 0;
		context.bvy = null;
		context.bvz = 0;
		context.bwa = null;
		context.bwb = 0;
		context.bwc = null;
		context.bwd = 0;
		context.bwe = null;
		context.bwf = 0;
		context.bwg = null;
		context.bwh = 0;
		context.bwi = null;
		context.bwj = 0;
		context.bwk = null;
		context.bwl = 0;
		context.bwm = null;
		context.bwn = 0;
		context.bwo = null;
		context.bwp = 0;
		context.bwq = null;
		context.bwr = 0;
		context.bws = null;
		context.bwt = 0;
		context.bwu = null;
		context.bwv = 0;
		context.bww = null;
		context.bwx = 0;
		context.bwy = null;
		context.bwz = 0;
		context.bxa = null;
		context.bxb = 0;
		context.bxc = null;
		context.bxd = 0;
		context.bxe = null;
		context.bxf = 0;
		context.bxg = null;
		context.bxh = 0;
		context.bxi = null;
		context.bxj = 0;
		context.bxk = null;
		context.bxl = 0;
		context.bxm = null;
		context.bxn = 0;
		context.bxo = null;
		context.bxp = 0;
		context.bxq = null;
		context.bxr = 0;
		context.bxs = null;
		context.bxt = 0;
		context.bxw = null;
		context.bxx = 0;
		context.bxy = null;
		context.bxz = 0;
		context.bya = null;
		context.byb = 0;
		// _MF_LINK_CALTAB and _MF_LNKO_CALTAB are cleared as a pair, in the same way as the
		// lettered slots.
		context._MF_LINK_CALTAB = null;
		context._MF_LNKO_CALTAB = 0;
		// bye/byf are cleared here as well. FS_RENAME_FILE, FS_COPY_FILE and FS_AR_COPY rebind
		// them afterwards, while FS_CHECK_FILE_EXIST and FS_AR_FILEINFO leave them null.
		context.bye = null;
		context.byf = 0;
		context.byg = null;
		context.byh = 0;
		context.byi = null;
		context.byj = 0;
		context.byk = null;
		context.byl = 0;
		context.byp = null;
		context.byq = 0;
		context.byr = null;
		context.bys = 0;
		context.byt = null;
		context.byu = 0;
		context.byv = null;
		context.byw = 0;
		context.byx = null;
		context.byy = 0;
		context.byz = null;
		context.bza = 0;
		context.bzc = null;
		context.bzd = 0;
		context.bze = null;
		context.bzf = 0;
		context.bzh = null;
		context.bzi = 0;
		context.bzl = null;
		context.bzm = 0;
		context.bzr = null;
		context.bzs = 0;
		// Only FS_AR_FILEINFO rebinds bzt/bzu after this reset, so every other entry point runs
		// with this slot null.
		context.bzt = null;
		context.bzu = 0;
		context.bzw = null;
		context.bzx = 0;
		context.bzy = null;
		context.bzz = 0;
		context.caa = null;
		context.cab = 0;
		context.cac = null;
		context.cad = 0;
		context.cae = null;
		context.caf = 0;
		context.cag = null;
		context.cah = 0;
		context.cai = null;
		context.caj = 0;
		context.cak = null;
		context.cal = 0;
		context.cam = null;
		context.can = 0;
		context.cao = null;
		context.cap = 0;
		context.caq = null;
		context.car = 0;
		context.cas = null;
		context.cat = 0;
		context.cau = null;
		context.cav = 0;
		context.cax = null;
		context.cay = 0;
		context.caz = null;
		context.cba = 0;
		context.cbb = null;
		context.cbc = 0;
		context.cbd = null;
		context.cbe = 0;
		context.cbf = null;
		context.cbg = 0;
		context.cbh = null;
		// Fields that are not reset here, such as byc/byd, ar_len and ar_options, keep the values
		// they had before this call.
		context.cbi = 0;
	}
}
#pragma warning restore
