using System;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Info;
namespace QuabeVex.COBOL.FileHandler;

public partial class RemoteFileHandler : IObjectControl 
{
	/// <summary>
	/// Takes the archive name and sysdir as shared buffers, and len and options as in-out bytes.
	/// Returns the status code set by the performed paragraph.
	/// </summary>
	[CallableAttribute]
	public int FS_AR_DELETE(Reference @a_name, ref byte @len, ref byte @options, Reference @sysdir)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		// The lock is on this instance, so all five entries on one object run one at a time. Any
		// other code that locks the same object also blocks them. The ref flag lets the finally
		// block release only a lock that was really taken.
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			// Each call gets its own 1920-byte local-storage block from the run-unit thread. All
			// five entries ask for the same size because they share the _MF_LCTYPE_1 layout.
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			// Initial data goes into the fresh block before any linkage field is bound, so the
			// paragraph starts from the same values on every call.
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			// Every linkage item that this entry does not receive is set to null with offset 0.
			// The same layout serves all five entries, so each entry binds only its own arguments
			// and leaves the rest explicitly unset.
			_MF_LSTOR.@arcname = null;
			_MF_LSTOR.@arcname_OFFSET = 0;
			_MF_LSTOR.@xa_open_name = null;
			_MF_LSTOR.@xa_open_name_OFFSET = 0;
			_MF_LSTOR.@xa_close_name = null;
			_MF_LSTOR.@xa_close_name_OFFSET = 0;
			_MF_LSTOR.@plt_entry = null;
			_MF_LSTOR.@plt_entry_OFFSET = 0;
			_MF_LSTOR.@plt_numkeys = null;
			_MF_LSTOR.@plt_numkeys_OFFSET = 0;
			_MF_LSTOR.@plt_rec = null;
			_MF_LSTOR.@plt_rec_OFFSET = 0;
			_MF_LSTOR.@plt_record_length = null;
			_MF_LSTOR.@plt_record_length_OFFSET = 0;
			_MF_LSTOR.@plt_recordlen = null;
			_MF_LSTOR.@plt_recordlen_OFFSET = 0;
			_MF_LSTOR.@plt_status = null;
			_MF_LSTOR.@plt_status_OFFSET = 0;
			_MF_LSTOR.@plt_target = null;
			_MF_LSTOR.@plt_target_OFFSET = 0;
			_MF_LSTOR.@tmpsys = null;
			_MF_LSTOR.@tmpsys_OFFSET = 0;
			_MF_LSTOR.@rtblk = null;
			_MF_LSTOR.@rtblk_OFFSET = 0;
			_MF_LSTOR.@numks = null;
			_MF_LSTOR.@numks_OFFSET = 0;
			_MF_LSTOR.@recklen = null;
			_MF_LSTOR.@recklen_OFFSET = 0;
			_MF_LSTOR.@reclen0 = null;
			_MF_LSTOR.@reclen0_OFFSET = 0;
			_MF_LSTOR.@reclen1 = null;
			_MF_LSTOR.@reclen1_OFFSET = 0;
			_MF_LSTOR.@reclen2 = null;
			_MF_LSTOR.@reclen2_OFFSET = 0;
			_MF_LSTOR.@reclen3 = null;
			_MF_LSTOR.@reclen3_OFFSET = 0;
			_MF_LSTOR.@mfiname = null;
			_MF_LSTOR.@mfiname_OFFSET = 0;
			_MF_LSTOR.@fname = null;
			_MF_LSTOR.@fname_OFFSET = 0;
			_MF_LSTOR.@cfname = null;
			_MF_LSTOR.@cfname_OFFSET = 0;
			_MF_LSTOR.@ixname = null;
			_MF_LSTOR.@ixname_OFFSET = 0;
			_MF_LSTOR.@rtflen = null;
			_MF_LSTOR.@rtflen_OFFSET = 0;
			_MF_LSTOR.@rtfname = null;
			_MF_LSTOR.@rtfname_OFFSET = 0;
			_MF_LSTOR.@seqno = null;
			_MF_LSTOR.@seqno_OFFSET = 0;
			_MF_LSTOR.@oldseqno = null;
			_MF_LSTOR.@oldseqno_OFFSET = 0;
			_MF_LSTOR.@fnptr = null;
			_MF_LSTOR.@fnptr_OFFSET = 0;
			_MF_LSTOR.@locks = null;
			_MF_LSTOR.@locks_OFFSET = 0;
			_MF_LSTOR.@serofs = null;
			_MF_LSTOR.@serofs_OFFSET = 0;
			_MF_LSTOR.@seredl = null;
			_MF_LSTOR.@seredl_OFFSET = 0;
			_MF_LSTOR.@srecnos = null;
			_MF_LSTOR.@srecnos_OFFSET = 0;
			_MF_LSTOR.@st1 = null;
			_MF_LSTOR.@st1_OFFSET = 0;
			_MF_LSTOR.@localtmp = null;
			_MF_LSTOR.@localtmp_OFFSET = 0;
			_MF_LSTOR.@XFH = null;
			_MF_LSTOR.@XFH_OFFSET = 0;
			_MF_LSTOR.@env = null;
			_MF_LSTOR.@env_OFFSET = 0;
			_MF_LSTOR.@target = null;
			_MF_LSTOR.@target_OFFSET = 0;
			_MF_LSTOR.@plt_filename = null;
			_MF_LSTOR.@plt_filename_OFFSET = 0;
			_MF_LSTOR.@plext = null;
			_MF_LSTOR.@plext_OFFSET = 0;
			_MF_LSTOR.@spare_area1 = null;
			_MF_LSTOR.@spare_area1_OFFSET = 0;
			_MF_LSTOR.@spare_area2 = null;
			_MF_LSTOR.@spare_area2_OFFSET = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			// The field shares the caller's byte array and starts at the Reference's index.
			// Nothing is copied, so anything the paragraph writes through a_name lands in the
			// caller's buffer.
			Reference _MF_S_6_22 = @a_name;
			_MF_LSTOR.@a_name = _MF_S_6_22.Bytes;
			_MF_LSTOR.@a_name_OFFSET = _MF_S_6_22.Index;
			_MF_LSTOR.@b_name = null;
			_MF_LSTOR.@b_name_OFFSET = 0;
			_MF_LSTOR.@c_name = null;
			_MF_LSTOR.@c_name_OFFSET = 0;
			_MF_LSTOR.@d_name = null;
			_MF_LSTOR.@d_name_OFFSET = 0;
			_MF_LSTOR.@filename = null;
			_MF_LSTOR.@filename_OFFSET = 0;
			_MF_LSTOR.@isname = null;
			_MF_LSTOR.@isname_OFFSET = 0;
			_MF_LSTOR.@recreate = null;
			_MF_LSTOR.@recreate_OFFSET = 0;
			_MF_LSTOR.@addmess = null;
			_MF_LSTOR.@addmess_OFFSET = 0;
			_MF_LSTOR.@pportmess = null;
			_MF_LSTOR.@pportmess_OFFSET = 0;
			_MF_LSTOR.@nextmess = null;
			_MF_LSTOR.@nextmess_OFFSET = 0;
			_MF_LSTOR.@displaymess = null;
			_MF_LSTOR.@displaymess_OFFSET = 0;
			_MF_LSTOR.@mess1 = null;
			_MF_LSTOR.@mess1_OFFSET = 0;
			_MF_LSTOR.@messln = null;
			_MF_LSTOR.@messln_OFFSET = 0;
			_MF_LSTOR.@message = null;
			_MF_LSTOR.@message_OFFSET = 0;
			_MF_LSTOR.@tst = null;
			_MF_LSTOR.@tst_OFFSET = 0;
			// The temporary is reused for sysdir. Only FS_AR_DELETE binds sysdir; FS_AR_RENAME
			// sets it to null.
			_MF_S_6_22 = @sysdir;
			_MF_LSTOR.@sysdir = _MF_S_6_22.Bytes;
			_MF_LSTOR.@sysdir_OFFSET = _MF_S_6_22.Index;
			_MF_LSTOR.@xtst = null;
			_MF_LSTOR.@xtst_OFFSET = 0;
			_MF_LSTOR.@cmd = null;
			_MF_LSTOR.@cmd_OFFSET = 0;
			_MF_LSTOR.@fhostname = null;
			_MF_LSTOR.@fhostname_OFFSET = 0;
			_MF_LSTOR.@link_area01 = null;
			_MF_LSTOR.@link_area01_OFFSET = 0;
			_MF_LSTOR.@link_area02 = null;
			_MF_LSTOR.@link_area02_OFFSET = 0;
			_MF_LSTOR.@link_area03 = null;
			_MF_LSTOR.@link_area03_OFFSET = 0;
			_MF_LSTOR.@link_area04 = null;
			_MF_LSTOR.@link_area04_OFFSET = 0;
			_MF_LSTOR.@link_area05 = null;
			_MF_LSTOR.@link_area05_OFFSET = 0;
			_MF_LSTOR.@link_area06 = null;
			_MF_LSTOR.@link_area06_OFFSET = 0;
			_MF_LSTOR.@link_area07 = null;
			_MF_LSTOR.@link_area07_OFFSET = 0;
			_MF_LSTOR.@link_area08 = null;
			_MF_LSTOR.@link_area08_OFFSET = 0;
			_MF_LSTOR.@link_area09 = null;
			_MF_LSTOR.@link_area09_OFFSET = 0;
			_MF_LSTOR.@link_area10 = null;
			_MF_LSTOR.@link_area10_OFFSET = 0;
			_MF_LSTOR.@link_area11 = null;
			_MF_LSTOR.@link_area11_OFFSET = 0;
			_MF_LSTOR.@link_area12 = null;
			_MF_LSTOR.@link_area12_OFFSET = 0;
			_MF_LSTOR.@link_area13 = null;
			_MF_LSTOR.@link_area13_OFFSET = 0;
			_MF_LSTOR.@link_area14 = null;
			_MF_LSTOR.@link_area14_OFFSET = 0;
			_MF_LSTOR.@link_area15 = null;
			_MF_LSTOR.@link_area15_OFFSET = 0;
			_MF_LSTOR.@link_area16 = null;
			_MF_LSTOR.@link_area16_OFFSET = 0;
			_MF_LSTOR.@link_area17 = null;
			_MF_LSTOR.@link_area17_OFFSET = 0;
			// len and options are copied by value into storage. The paragraph works on these
			// copies, and the caller sees any change only through the copy-back after the finally
			// block.
			_MF_LSTOR.@ar_len = @len;
			_MF_LSTOR.@ar_options = @options;
			// The entry-specific work runs here and leaves the status code in _MF_RETTEMP.
			// Everything above only binds arguments and storage.
			_MF_PERFORM_1386_257(ref _MF_LSTOR);
		}
		finally
		{
			// Exit runs only when Enter succeeded. Monitor.Exit without the lock held throws
			// SynchronizationLockException, which would replace the exception already in flight.
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			// ProgramExit runs after the lock is released and on every path. If the performed
			// paragraph throws, the exception propagates from here and no status code is returned.
			Control.ProgramExit(_MF_TLT);
		}
		// These copy-backs sit outside the finally block, so they happen only on normal
		// completion. If the paragraph throws, the caller's len and options keep their values from
		// before the call. Reading _MF_LSTOR after the lock is released does not race with other
		// calls, because it is a local of this call.
		@len = _MF_LSTOR.@ar_len;
		@options = _MF_LSTOR.@ar_options;
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Binds two names, a_name and b_name; sysdir is not passed and stays null. len and options
	/// follow the same in-out rule as in FS_AR_DELETE.
	/// </summary>
	[CallableAttribute]
	public int FS_AR_RENAME(Reference @a_name, Reference @b_name, ref byte @len, ref byte @options)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		// Same per-instance lock as the other entries, so a rename cannot overlap a delete,
		// replace, open or close on this object.
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.@arcname = null;
			_MF_LSTOR.@arcname_OFFSET = 0;
			_MF_LSTOR.@xa_open_name = null;
			_MF_LSTOR.@xa_open_name_OFFSET = 0;
			_MF_LSTOR.@xa_close_name = null;
			_MF_LSTOR.@xa_close_name_OFFSET = 0;
			_MF_LSTOR.@plt_entry = null;
			_MF_LSTOR.@plt_entry_OFFSET = 0;
			_MF_LSTOR.@plt_numkeys = null;
			_MF_LSTOR.@plt_numkeys_OFFSET = 0;
			_MF_LSTOR.@plt_rec = null;
			_MF_LSTOR.@plt_rec_OFFSET = 0;
			_MF_LSTOR.@plt_record_length = null;
			_MF_LSTOR.@plt_record_length_OFFSET = 0;
			_MF_LSTOR.@plt_recordlen = null;
			_MF_LSTOR.@plt_recordlen_OFFSET = 0;
			_MF_LSTOR.@plt_status = null;
			_MF_LSTOR.@plt_status_OFFSET = 0;
			_MF_LSTOR.@plt_target = null;
			_MF_LSTOR.@plt_target_OFFSET = 0;
			_MF_LSTOR.@tmpsys = null;
			_MF_LSTOR.@tmpsys_OFFSET = 0;
			_MF_LSTOR.@rtblk = null;
			_MF_LSTOR.@rtblk_OFFSET = 0;
			_MF_LSTOR.@numks = null;
			_MF_LSTOR.@numks_OFFSET = 0;
			_MF_LSTOR.@recklen = null;
			_MF_LSTOR.@recklen_OFFSET = 0;
			_MF_LSTOR.@reclen0 = null;
			_MF_LSTOR.@reclen0_OFFSET = 0;
			_MF_LSTOR.@reclen1 = null;
			_MF_LSTOR.@reclen1_OFFSET = 0;
			_MF_LSTOR.@reclen2 = null;
			_MF_LSTOR.@reclen2_OFFSET = 0;
			_MF_LSTOR.@reclen3 = null;
			_MF_LSTOR.@reclen3_OFFSET = 0;
			_MF_LSTOR.@mfiname = null;
			_MF_LSTOR.@mfiname_OFFSET = 0;
			_MF_LSTOR.@fname = null;
			_MF_LSTOR.@fname_OFFSET = 0;
			_MF_LSTOR.@cfname = null;
			_MF_LSTOR.@cfname_OFFSET = 0;
			_MF_LSTOR.@ixname = null;
			_MF_LSTOR.@ixname_OFFSET = 0;
			_MF_LSTOR.@rtflen = null;
			_MF_LSTOR.@rtflen_OFFSET = 0;
			_MF_LSTOR.@rtfname = null;
			_MF_LSTOR.@rtfname_OFFSET = 0;
			_MF_LSTOR.@seqno = null;
			_MF_LSTOR.@seqno_OFFSET = 0;
			_MF_LSTOR.@oldseqno = null;
			_MF_LSTOR.@oldseqno_OFFSET = 0;
			_MF_LSTOR.@fnptr = null;
			_MF_LSTOR.@fnptr_OFFSET = 0;
			_MF_LSTOR.@locks = null;
			_MF_LSTOR.@locks_OFFSET = 0;
			_MF_LSTOR.@serofs = null;
			_MF_LSTOR.@serofs_OFFSET = 0;
			_MF_LSTOR.@seredl = null;
			_MF_LSTOR.@seredl_OFFSET = 0;
			_MF_LSTOR.@srecnos = null;
			_MF_LSTOR.@srecnos_OFFSET = 0;
			_MF_LSTOR.@st1 = null;
			_MF_LSTOR.@st1_OFFSET = 0;
			_MF_LSTOR.@localtmp = null;
			_MF_LSTOR.@localtmp_OFFSET = 0;
			_MF_LSTOR.@XFH = null;
			_MF_LSTOR.@XFH_OFFSET = 0;
			_MF_LSTOR.@env = null;
			_MF_LSTOR.@env_OFFSET = 0;
			_MF_LSTOR.@target = null;
			_MF_LSTOR.@target_OFFSET = 0;
			_MF_LSTOR.@plt_filename = null;
			_MF_LSTOR.@plt_filename_OFFSET = 0;
			_MF_LSTOR.@plext = null;
			_MF_LSTOR.@plext_OFFSET = 0;
			_MF_LSTOR.@spare_area1 = null;
			_MF_LSTOR.@spare_area1_OFFSET = 0;
			_MF_LSTOR.@spare_area2 = null;
			_MF_LSTOR.@spare_area2_OFFSET = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			Reference _MF_S_6_21 = @a_name;
			_MF_LSTOR.@a_name = _MF_S_6_21.Bytes;
			_MF_LSTOR.@a_name_OFFSET = _MF_S_6_21.Index;
			// b_name shares the second caller buffer. c_name and d_name stay null for a rename.
			_MF_S_6_21 = @b_name;
			_MF_LSTOR.@b_name = _MF_S_6_21.Bytes;
			_MF_LSTOR.@b_name_OFFSET = _MF_S_6_21.Index;
			_MF_LSTOR.@c_name = null;
			_MF_LSTOR.@c_name_OFFSET = 0;
			_MF_LSTOR.@d_name = null;
			_MF_LSTOR.@d_name_OFFSET = 0;
			_MF_LSTOR.@filename = null;
			_MF_LSTOR.@filename_OFFSET = 0;
			_MF_LSTOR.@isname = null;
			_MF_LSTOR.@isname_OFFSET = 0;
			_MF_LSTOR.@recreate = null;
			_MF_LSTOR.@recreate_OFFSET = 0;
			_MF_LSTOR.@addmess = null;
			_MF_LSTOR.@addmess_OFFSET = 0;
			_MF_LSTOR.@pportmess = null;
			_MF_LSTOR.@pportmess_OFFSET = 0;
			_MF_LSTOR.@nextmess = null;
			_MF_LSTOR.@nextmess_OFFSET = 0;
			_MF_LSTOR.@displaymess = null;
			_MF_LSTOR.@displaymess_OFFSET = 0;
			_MF_LSTOR.@mess1 = null;
			_MF_LSTOR.@mess1_OFFSET = 0;
			_MF_LSTOR.@messln = null;
			_MF_LSTOR.@messln_OFFSET = 0;
			_MF_LSTOR.@message = null;
			_MF_LSTOR.@message_OFFSET = 0;
			_MF_LSTOR.@tst = null;
			_MF_LSTOR.@tst_OFFSET = 0;
			_MF_LSTOR.@sysdir = null;
			_MF_LSTOR.@sysdir_OFFSET = 0;
			_MF_LSTOR.@xtst = null;
			_MF_LSTOR.@xtst_OFFSET = 0;
			_MF_LSTOR.@cmd = null;
			_MF_LSTOR.@cmd_OFFSET = 0;
			_MF_LSTOR.@fhostname = null;
			_MF_LSTOR.@fhostname_OFFSET = 0;
			_MF_LSTOR.@link_area01 = null;
			_MF_LSTOR.@link_area01_OFFSET = 0;
			_MF_LSTOR.@link_area02 = null;
			_MF_LSTOR.@link_area02_OFFSET = 0;
			_MF_LSTOR.@link_area03 = null;
			_MF_LSTOR.@link_area03_OFFSET = 0;
			_MF_LSTOR.@link_area04 = null;
			_MF_LSTOR.@link_area04_OFFSET = 0;
			_MF_LSTOR.@link_area05 = null;
			_MF_LSTOR.@link_area05_OFFSET = 0;
			_MF_LSTOR.@link_area06 = null;
			_MF_LSTOR.@link_area06_OFFSET = 0;
			_MF_LSTOR.@link_area07 = null;
			_MF_LSTOR.@link_area07_OFFSET = 0;
			_MF_LSTOR.@link_area08 = null;
			_MF_LSTOR.@link_area08_OFFSET = 0;
			_MF_LSTOR.@link_area09 = null;
			_MF_LSTOR.@link_area09_OFFSET = 0;
			_MF_LSTOR.@link_area10 = null;
			_MF_LSTOR.@link_area10_OFFSET = 0;
			_MF_LSTOR.@link_area11 = null;
			_MF_LSTOR.@link_area11_OFFSET = 0;
			_MF_LSTOR.@link_area12 = null;
			_MF_LSTOR.@link_area12_OFFSET = 0;
			_MF_LSTOR.@link_area13 = null;
			_MF_LSTOR.@link_area13_OFFSET = 0;
			_MF_LSTOR.@link_area14 = null;
			_MF_LSTOR.@link_area14_OFFSET = 0;
			_MF_LSTOR.@link_area15 = null;
			_MF_LSTOR.@link_area15_OFFSET = 0;
			_MF_LSTOR.@link_area16 = null;
			_MF_LSTOR.@link_area16_OFFSET = 0;
			_MF_LSTOR.@link_area17 = null;
			_MF_LSTOR.@link_area17_OFFSET = 0;
			_MF_LSTOR.@ar_len = @len;
			_MF_LSTOR.@ar_options = @options;
			_MF_PERFORM_1386_256(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// Copied back only when the paragraph returns normally, as in FS_AR_DELETE.
		@len = _MF_LSTOR.@ar_len;
		@options = _MF_LSTOR.@ar_options;
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Has no by-value arguments and nothing to copy back. The caller sees only the status code and
	/// whatever the paragraph writes into the four shared buffers.
	/// </summary>
	[CallableAttribute]
	public int FS_REPLACE_FILE(Reference @filename, Reference @mfiname, Reference @isname, Reference @recreate)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		// Same per-instance lock as the other entries.
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.@arcname = null;
			_MF_LSTOR.@arcname_OFFSET = 0;
			_MF_LSTOR.@xa_open_name = null;
			_MF_LSTOR.@xa_open_name_OFFSET = 0;
			_MF_LSTOR.@xa_close_name = null;
			_MF_LSTOR.@xa_close_name_OFFSET = 0;
			_MF_LSTOR.@plt_entry = null;
			_MF_LSTOR.@plt_entry_OFFSET = 0;
			_MF_LSTOR.@plt_numkeys = null;
			_MF_LSTOR.@plt_numkeys_OFFSET = 0;
			_MF_LSTOR.@plt_rec = null;
			_MF_LSTOR.@plt_rec_OFFSET = 0;
			_MF_LSTOR.@plt_record_length = null;
			_MF_LSTOR.@plt_record_length_OFFSET = 0;
			_MF_LSTOR.@plt_recordlen = null;
			_MF_LSTOR.@plt_recordlen_OFFSET = 0;
			_MF_LSTOR.@plt_status = null;
			_MF_LSTOR.@plt_status_OFFSET = 0;
			_MF_LSTOR.@plt_target = null;
			_MF_LSTOR.@plt_target_OFFSET = 0;
			_MF_LSTOR.@tmpsys = null;
			_MF_LSTOR.@tmpsys_OFFSET = 0;
			_MF_LSTOR.@rtblk = null;
			_MF_LSTOR.@rtblk_OFFSET = 0;
			_MF_LSTOR.@numks = null;
			_MF_LSTOR.@numks_OFFSET = 0;
			_MF_LSTOR.@recklen = null;
			_MF_LSTOR.@recklen_OFFSET = 0;
			_MF_LSTOR.@reclen0 = null;
			_MF_LSTOR.@reclen0_OFFSET = 0;
			_MF_LSTOR.@reclen1 = null;
			_MF_LSTOR.@reclen1_OFFSET = 0;
			_MF_LSTOR.@reclen2 = null;
			_MF_LSTOR.@reclen2_OFFSET = 0;
			_MF_LSTOR.@reclen3 = null;
			_MF_LSTOR.@reclen3_OFFSET = 0;
			_MF_LSTOR.@mfiname = null;
			_MF_LSTOR.@mfiname_OFFSET = 0;
			_MF_LSTOR.@fname = null;
			_MF_LSTOR.@fname_OFFSET = 0;
			_MF_LSTOR.@cfname = null;
			_MF_LSTOR.@cfname_OFFSET = 0;
			_MF_LSTOR.@ixname = null;
			_MF_LSTOR.@ixname_OFFSET = 0;
			_MF_LSTOR.@rtflen = null;
			_MF_LSTOR.@rtflen_OFFSET = 0;
			_MF_LSTOR.@rtfname = null;
			_MF_LSTOR.@rtfname_OFFSET = 0;
			_MF_LSTOR.@seqno = null;
			_MF_LSTOR.@seqno_OFFSET = 0;
			_MF_LSTOR.@oldseqno = null;
			_MF_LSTOR.@oldseqno_OFFSET = 0;
			_MF_LSTOR.@fnptr = null;
			_MF_LSTOR.@fnptr_OFFSET = 0;
			_MF_LSTOR.@locks = null;
			_MF_LSTOR.@locks_OFFSET = 0;
			_MF_LSTOR.@serofs = null;
			_MF_LSTOR.@serofs_OFFSET = 0;
			_MF_LSTOR.@seredl = null;
			_MF_LSTOR.@seredl_OFFSET = 0;
			_MF_LSTOR.@srecnos = null;
			_MF_LSTOR.@srecnos_OFFSET = 0;
			_MF_LSTOR.@st1 = null;
			_MF_LSTOR.@st1_OFFSET = 0;
			_MF_LSTOR.@localtmp = null;
			_MF_LSTOR.@localtmp_OFFSET = 0;
			_MF_LSTOR.@XFH = null;
			_MF_LSTOR.@XFH_OFFSET = 0;
			_MF_LSTOR.@env = null;
			_MF_LSTOR.@env_OFFSET = 0;
			_MF_LSTOR.@target = null;
			_MF_LSTOR.@target_OFFSET = 0;
			_MF_LSTOR.@plt_filename = null;
			_MF_LSTOR.@plt_filename_OFFSET = 0;
			_MF_LSTOR.@plext = null;
			_MF_LSTOR.@plext_OFFSET = 0;
			_MF_LSTOR.@spare_area1 = null;
			_MF_LSTOR.@spare_area1_OFFSET = 0;
			_MF_LSTOR.@spare_area2 = null;
			_MF_LSTOR.@spare_area2_OFFSET = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			// filename goes into a_name, the same slot that FS_AR_DELETE and FS_AR_RENAME use for
			// their first argument.
			Reference _MF_S_6_20 = @filename;
			_MF_LSTOR.@a_name = _MF_S_6_20.Bytes;
			_MF_LSTOR.@a_name_OFFSET = _MF_S_6_20.Index;
			_MF_S_6_20 = @mfiname;
			_MF_LSTOR.@b_name = _MF_S_6_20.Bytes;
			_MF_LSTOR.@b_name_OFFSET = _MF_S_6_20.Index;
			_MF_S_6_20 = @isname;
			_MF_LSTOR.@c_name = _MF_S_6_20.Bytes;
			_MF_LSTOR.@c_name_OFFSET = _MF_S_6_20.Index;
			// The four arguments land in a_name through d_name in call order, not in the storage
			// fields that share their names. The filename, isname and recreate fields below are
			// set to null, and mfiname was set to null above, so code under the performed
			// paragraph must read these arguments through a_name to d_name.
			_MF_S_6_20 = @recreate;
			_MF_LSTOR.@d_name = _MF_S_6_20.Bytes;
			_MF_LSTOR.@d_name_OFFSET = _MF_S_6_20.Index;
			_MF_LSTOR.@filename = null;
			_MF_LSTOR.@filename_OFFSET = 0;
			_MF_LSTOR.@isname = null;
			_MF_LSTOR.@isname_OFFSET = 0;
			_MF_LSTOR.@recreate = null;
			_MF_LSTOR.@recreate_OFFSET = 0;
			_MF_LSTOR.@addmess = null;
			_MF_LSTOR.@addmess_OFFSET = 0;
			_MF_LSTOR.@pportmess = null;
			_MF_LSTOR.@pportmess_OFFSET = 0;
			_MF_LSTOR.@nextmess = null;
			_MF_LSTOR.@nextmess_OFFSET = 0;
			_MF_LSTOR.@displaymess = null;
			_MF_LSTOR.@displaymess_OFFSET = 0;
			_MF_LSTOR.@mess1 = null;
			_MF_LSTOR.@mess1_OFFSET = 0;
			_MF_LSTOR.@messln = null;
			_MF_LSTOR.@messln_OFFSET = 0;
			_MF_LSTOR.@message = null;
			_MF_LSTOR.@message_OFFSET = 0;
			_MF_LSTOR.@tst = null;
			_MF_LSTOR.@tst_OFFSET = 0;
			_MF_LSTOR.@sysdir = null;
			_MF_LSTOR.@sysdir_OFFSET = 0;
			_MF_LSTOR.@xtst = null;
			_MF_LSTOR.@xtst_OFFSET = 0;
			_MF_LSTOR.@cmd = null;
			_MF_LSTOR.@cmd_OFFSET = 0;
			_MF_LSTOR.@fhostname = null;
			_MF_LSTOR.@fhostname_OFFSET = 0;
			_MF_LSTOR.@link_area01 = null;
			_MF_LSTOR.@link_area01_OFFSET = 0;
			_MF_LSTOR.@link_area02 = null;
			_MF_LSTOR.@link_area02_OFFSET = 0;
			_MF_LSTOR.@link_area03 = null;
			_MF_LSTOR.@link_area03_OFFSET = 0;
			_MF_LSTOR.@link_area04 = null;
			_MF_LSTOR.@link_area04_OFFSET = 0;
			_MF_LSTOR.@link_area05 = null;
			_MF_LSTOR.@link_area05_OFFSET = 0;
			_MF_LSTOR.@link_area06 = null;
			_MF_LSTOR.@link_area06_OFFSET = 0;
			_MF_LSTOR.@link_area07 = null;
			_MF_LSTOR.@link_area07_OFFSET = 0;
			_MF_LSTOR.@link_area08 = null;
			_MF_LSTOR.@link_area08_OFFSET = 0;
			_MF_LSTOR.@link_area09 = null;
			_MF_LSTOR.@link_area09_OFFSET = 0;
			_MF_LSTOR.@link_area10 = null;
			_MF_LSTOR.@link_area10_OFFSET = 0;
			_MF_LSTOR.@link_area11 = null;
			_MF_LSTOR.@link_area11_OFFSET = 0;
			_MF_LSTOR.@link_area12 = null;
			_MF_LSTOR.@link_area12_OFFSET = 0;
			_MF_LSTOR.@link_area13 = null;
			_MF_LSTOR.@link_area13_OFFSET = 0;
			_MF_LSTOR.@link_area14 = null;
			_MF_LSTOR.@link_area14_OFFSET = 0;
			_MF_LSTOR.@link_area15 = null;
			_MF_LSTOR.@link_area15_OFFSET = 0;
			_MF_LSTOR.@link_area16 = null;
			_MF_LSTOR.@link_area16_OFFSET = 0;
			_MF_LSTOR.@link_area17 = null;
			_MF_LSTOR.@link_area17_OFFSET = 0;
			// The performed paragraph reads its inputs from a_name through d_name; the same-named
			// fields are null here.
			_MF_PERFORM_1386_255(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// No copy-back step, so the status code is the only value returned other than changes in
		// the shared buffers.
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// The name is bound to xa_open_name, not a_name. fileSize and options are passed by value and
	/// never written back.
	/// </summary>
	[CallableAttribute]
	public int FS_XA_OPEN(Reference @filename, int @fileSize, int @options)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		// Same per-instance lock, so an open cannot run during a close or an archive call on this
		// object.
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.@arcname = null;
			_MF_LSTOR.@arcname_OFFSET = 0;
			Reference _MF_S_6_19 = @filename;
			// Only xa_open_name carries the caller's buffer. a_name through d_name and
			// xa_close_name are null for this entry.
			_MF_LSTOR.@xa_open_name = _MF_S_6_19.Bytes;
			_MF_LSTOR.@xa_open_name_OFFSET = _MF_S_6_19.Index;
			_MF_LSTOR.@xa_close_name = null;
			_MF_LSTOR.@xa_close_name_OFFSET = 0;
			_MF_LSTOR.@plt_entry = null;
			_MF_LSTOR.@plt_entry_OFFSET = 0;
			_MF_LSTOR.@plt_numkeys = null;
			_MF_LSTOR.@plt_numkeys_OFFSET = 0;
			_MF_LSTOR.@plt_rec = null;
			_MF_LSTOR.@plt_rec_OFFSET = 0;
			_MF_LSTOR.@plt_record_length = null;
			_MF_LSTOR.@plt_record_length_OFFSET = 0;
			_MF_LSTOR.@plt_recordlen = null;
			_MF_LSTOR.@plt_recordlen_OFFSET = 0;
			_MF_LSTOR.@plt_status = null;
			_MF_LSTOR.@plt_status_OFFSET = 0;
			_MF_LSTOR.@plt_target = null;
			_MF_LSTOR.@plt_target_OFFSET = 0;
			_MF_LSTOR.@tmpsys = null;
			_MF_LSTOR.@tmpsys_OFFSET = 0;
			_MF_LSTOR.@rtblk = null;
			_MF_LSTOR.@rtblk_OFFSET = 0;
			_MF_LSTOR.@numks = null;
			_MF_LSTOR.@numks_OFFSET = 0;
			_MF_LSTOR.@recklen = null;
			_MF_LSTOR.@recklen_OFFSET = 0;
			_MF_LSTOR.@reclen0 = null;
			_MF_LSTOR.@reclen0_OFFSET = 0;
			_MF_LSTOR.@reclen1 = null;
			_MF_LSTOR.@reclen1_OFFSET = 0;
			_MF_LSTOR.@reclen2 = null;
			_MF_LSTOR.@reclen2_OFFSET = 0;
			_MF_LSTOR.@reclen3 = null;
			_MF_LSTOR.@reclen3_OFFSET = 0;
			_MF_LSTOR.@mfiname = null;
			_MF_LSTOR.@mfiname_OFFSET = 0;
			_MF_LSTOR.@fname = null;
			_MF_LSTOR.@fname_OFFSET = 0;
			_MF_LSTOR.@cfname = null;
			_MF_LSTOR.@cfname_OFFSET = 0;
			_MF_LSTOR.@ixname = null;
			_MF_LSTOR.@ixname_OFFSET = 0;
			_MF_LSTOR.@rtflen = null;
			_MF_LSTOR.@rtflen_OFFSET = 0;
			_MF_LSTOR.@rtfname = null;
			_MF_LSTOR.@rtfname_OFFSET = 0;
			_MF_LSTOR.@seqno = null;
			_MF_LSTOR.@seqno_OFFSET = 0;
			_MF_LSTOR.@oldseqno = null;
			_MF_LSTOR.@oldseqno_OFFSET = 0;
			_MF_LSTOR.@fnptr = null;
			_MF_LSTOR.@fnptr_OFFSET = 0;
			_MF_LSTOR.@locks = null;
			_MF_LSTOR.@locks_OFFSET = 0;
			_MF_LSTOR.@serofs = null;
			_MF_LSTOR.@serofs_OFFSET = 0;
			_MF_LSTOR.@seredl = null;
			_MF_LSTOR.@seredl_OFFSET = 0;
			_MF_LSTOR.@srecnos = null;
			_MF_LSTOR.@srecnos_OFFSET = 0;
			_MF_LSTOR.@st1 = null;
			_MF_LSTOR.@st1_OFFSET = 0;
			_MF_LSTOR.@localtmp = null;
			_MF_LSTOR.@localtmp_OFFSET = 0;
			_MF_LSTOR.@XFH = null;
			_MF_LSTOR.@XFH_OFFSET = 0;
			_MF_LSTOR.@env = null;
			_MF_LSTOR.@env_OFFSET = 0;
			_MF_LSTOR.@target = null;
			_MF_LSTOR.@target_OFFSET = 0;
			_MF_LSTOR.@plt_filename = null;
			_MF_LSTOR.@plt_filename_OFFSET = 0;
			_MF_LSTOR.@plext = null;
			_MF_LSTOR.@plext_OFFSET = 0;
			_MF_LSTOR.@spare_area1 = null;
			_MF_LSTOR.@spare_area1_OFFSET = 0;
			_MF_LSTOR.@spare_area2 = null;
			_MF_LSTOR.@spare_area2_OFFSET = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			_MF_LSTOR.@a_name = null;
			_MF_LSTOR.@a_name_OFFSET = 0;
			_MF_LSTOR.@b_name = null;
			_MF_LSTOR.@b_name_OFFSET = 0;
			_MF_LSTOR.@c_name = null;
			_MF_LSTOR.@c_name_OFFSET = 0;
			_MF_LSTOR.@d_name = null;
			_MF_LSTOR.@d_name_OFFSET = 0;
			_MF_LSTOR.@filename = null;
			_MF_LSTOR.@filename_OFFSET = 0;
			_MF_LSTOR.@isname = null;
			_MF_LSTOR.@isname_OFFSET = 0;
			_MF_LSTOR.@recreate = null;
			_MF_LSTOR.@recreate_OFFSET = 0;
			_MF_LSTOR.@addmess = null;
			_MF_LSTOR.@addmess_OFFSET = 0;
			_MF_LSTOR.@pportmess = null;
			_MF_LSTOR.@pportmess_OFFSET = 0;
			_MF_LSTOR.@nextmess = null;
			_MF_LSTOR.@nextmess_OFFSET = 0;
			_MF_LSTOR.@displaymess = null;
			_MF_LSTOR.@displaymess_OFFSET = 0;
			_MF_LSTOR.@mess1 = null;
			_MF_LSTOR.@mess1_OFFSET = 0;
			_MF_LSTOR.@messln = null;
			_MF_LSTOR.@messln_OFFSET = 0;
			_MF_LSTOR.@message = null;
			_MF_LSTOR.@message_OFFSET = 0;
			_MF_LSTOR.@tst = null;
			_MF_LSTOR.@tst_OFFSET = 0;
			_MF_LSTOR.@sysdir = null;
			_MF_LSTOR.@sysdir_OFFSET = 0;
			_MF_LSTOR.@xtst = null;
			_MF_LSTOR.@xtst_OFFSET = 0;
			_MF_LSTOR.@cmd = null;
			_MF_LSTOR.@cmd_OFFSET = 0;
			_MF_LSTOR.@fhostname = null;
			_MF_LSTOR.@fhostname_OFFSET = 0;
			_MF_LSTOR.@link_area01 = null;
			_MF_LSTOR.@link_area01_OFFSET = 0;
			_MF_LSTOR.@link_area02 = null;
			_MF_LSTOR.@link_area02_OFFSET = 0;
			_MF_LSTOR.@link_area03 = null;
			_MF_LSTOR.@link_area03_OFFSET = 0;
			_MF_LSTOR.@link_area04 = null;
			_MF_LSTOR.@link_area04_OFFSET = 0;
			_MF_LSTOR.@link_area05 = null;
			_MF_LSTOR.@link_area05_OFFSET = 0;
			_MF_LSTOR.@link_area06 = null;
			_MF_LSTOR.@link_area06_OFFSET = 0;
			_MF_LSTOR.@link_area07 = null;
			_MF_LSTOR.@link_area07_OFFSET = 0;
			_MF_LSTOR.@link_area08 = null;
			_MF_LSTOR.@link_area08_OFFSET = 0;
			_MF_LSTOR.@link_area09 = null;
			_MF_LSTOR.@link_area09_OFFSET = 0;
			_MF_LSTOR.@link_area10 = null;
			_MF_LSTOR.@link_area10_OFFSET = 0;
			_MF_LSTOR.@link_area11 = null;
			_MF_LSTOR.@link_area11_OFFSET = 0;
			_MF_LSTOR.@link_area12 = null;
			_MF_LSTOR.@link_area12_OFFSET = 0;
			_MF_LSTOR.@link_area13 = null;
			_MF_LSTOR.@link_area13_OFFSET = 0;
			_MF_LSTOR.@link_area14 = null;
			_MF_LSTOR.@link_area14_OFFSET = 0;
			_MF_LSTOR.@link_area15 = null;
			_MF_LSTOR.@link_area15_OFFSET = 0;
			_MF_LSTOR.@link_area16 = null;
			_MF_LSTOR.@link_area16_OFFSET = 0;
			_MF_LSTOR.@link_area17 = null;
			_MF_LSTOR.@link_area17_OFFSET = 0;
			// The int arguments go into file_size and file_options. They are not copied back, so
			// changes the paragraph makes to them stay local.
			_MF_LSTOR.@file_size = @fileSize;
			_MF_LSTOR.@file_options = @options;
			_MF_PERFORM_1386_254(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// Status code only. No out-values are copied back.
		return _MF_LSTOR._MF_RETTEMP;
	}
	
	/// <summary>
	/// Mirrors FS_XA_OPEN but binds the name to xa_close_name. xa_open_name is null during this
	/// call.
	/// </summary>
	[CallableAttribute]
	public int FS_XA_CLOSE(Reference @filename, int @fileSize, int @options)
	{
		_MF_LCTYPE_1 _MF_LSTOR = new _MF_LCTYPE_1();
		RunUnitThread _MF_TLT = default(RunUnitThread);
		bool _MF_CS_LOCK = false;
		// Same per-instance lock, which keeps a close from interleaving with an open on the same
		// object.
		global::System.Threading.Monitor.Enter(this, ref _MF_CS_LOCK);
		try
		{
			_MF_TLT = Control.ProgramEnter(this);
			_MF_LSTOR._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_TLT, 1920);
			_MF_INITDAT_0000056A(ref _MF_LSTOR);
			_MF_LSTOR.@arcname = null;
			_MF_LSTOR.@arcname_OFFSET = 0;
			_MF_LSTOR.@xa_open_name = null;
			_MF_LSTOR.@xa_open_name_OFFSET = 0;
			Reference _MF_S_6_18 = @filename;
			// Only xa_close_name carries the caller's buffer during a close.
			_MF_LSTOR.@xa_close_name = _MF_S_6_18.Bytes;
			_MF_LSTOR.@xa_close_name_OFFSET = _MF_S_6_18.Index;
			_MF_LSTOR.@plt_entry = null;
			_MF_LSTOR.@plt_entry_OFFSET = 0;
			_MF_LSTOR.@plt_numkeys = null;
			_MF_LSTOR.@plt_numkeys_OFFSET = 0;
			_MF_LSTOR.@plt_rec = null;
			_MF_LSTOR.@plt_rec_OFFSET = 0;
			_MF_LSTOR.@plt_record_length = null;
			_MF_LSTOR.@plt_record_length_OFFSET = 0;
			_MF_LSTOR.@plt_recordlen = null;
			_MF_LSTOR.@plt_recordlen_OFFSET = 0;
			_MF_LSTOR.@plt_status = null;
			_MF_LSTOR.@plt_status_OFFSET = 0;
			_MF_LSTOR.@plt_target = null;
			_MF_LSTOR.@plt_target_OFFSET = 0;
			_MF_LSTOR.@tmpsys = null;
			_MF_LSTOR.@tmpsys_OFFSET = 0;
			_MF_LSTOR.@rtblk = null;
			_MF_LSTOR.@rtblk_OFFSET = 0;
			_MF_LSTOR.@numks = null;
			_MF_LSTOR.@numks_OFFSET = 0;
			_MF_LSTOR.@recklen = null;
			_MF_LSTOR.@recklen_OFFSET = 0;
			_MF_LSTOR.@reclen0 = null;
			_MF_LSTOR.@reclen0_OFFSET = 0;
			_MF_LSTOR.@reclen1 = null;
			_MF_LSTOR.@reclen1_OFFSET = 0;
			_MF_LSTOR.@reclen2 = null;
			_MF_LSTOR.@reclen2_OFFSET = 0;
			_MF_LSTOR.@reclen3 = null;
			_MF_LSTOR.@reclen3_OFFSET = 0;
			_MF_LSTOR.@mfiname = null;
			_MF_LSTOR.@mfiname_OFFSET = 0;
			_MF_LSTOR.@fname = null;
			_MF_LSTOR.@fname_OFFSET = 0;
			_MF_LSTOR.@cfname = null;
			_MF_LSTOR.@cfname_OFFSET = 0;
			_MF_LSTOR.@ixname = null;
			_MF_LSTOR.@ixname_OFFSET = 0;
			_MF_LSTOR.@rtflen = null;
			_MF_LSTOR.@rtflen_OFFSET = 0;
			_MF_LSTOR.@rtfname = null;
			_MF_LSTOR.@rtfname_OFFSET = 0;
			_MF_LSTOR.@seqno = null;
			_MF_LSTOR.@seqno_OFFSET = 0;
			_MF_LSTOR.@oldseqno = null;
			_MF_LSTOR.@oldseqno_OFFSET = 0;
			_MF_LSTOR.@fnptr = null;
			_MF_LSTOR.@fnptr_OFFSET = 0;
			_MF_LSTOR.@locks = null;
			_MF_LSTOR.@locks_OFFSET = 0;
			_MF_LSTOR.@serofs = null;
			_MF_LSTOR.@serofs_OFFSET = 0;
			_MF_LSTOR.@seredl = null;
			_MF_LSTOR.@seredl_OFFSET = 0;
			_MF_LSTOR.@srecnos = null;
			_MF_LSTOR.@srecnos_OFFSET = 0;
			_MF_LSTOR.@st1 = null;
			_MF_LSTOR.@st1_OFFSET = 0;
			_MF_LSTOR.@localtmp = null;
			_MF_LSTOR.@localtmp_OFFSET = 0;
			_MF_LSTOR.@XFH = null;
			_MF_LSTOR.@XFH_OFFSET = 0;
			_MF_LSTOR.@env = null;
			_MF_LSTOR.@env_OFFSET = 0;
			_MF_LSTOR.@target = null;
			_MF_LSTOR.@target_OFFSET = 0;
			_MF_LSTOR.@plt_filename = null;
			_MF_LSTOR.@plt_filename_OFFSET = 0;
			_MF_LSTOR.@plext = null;
			_MF_LSTOR.@plext_OFFSET = 0;
			_MF_LSTOR.@spare_area1 = null;
			_MF_LSTOR.@spare_area1_OFFSET = 0;
			_MF_LSTOR.@spare_area2 = null;
			_MF_LSTOR.@spare_area2_OFFSET = 0;
			_MF_LSTOR._MF_LINK_CALTAB = null;
			_MF_LSTOR._MF_LNKO_CALTAB = 0;
			_MF_LSTOR.@a_name = null;
			_MF_LSTOR.@a_name_OFFSET = 0;
			_MF_LSTOR.@b_name = null;
			_MF_LSTOR.@b_name_OFFSET = 0;
			_MF_LSTOR.@c_name = null;
			_MF_LSTOR.@c_name_OFFSET = 0;
			_MF_LSTOR.@d_name = null;
			_MF_LSTOR.@d_name_OFFSET = 0;
			_MF_LSTOR.@filename = null;
			_MF_LSTOR.@filename_OFFSET = 0;
			_MF_LSTOR.@isname = null;
			_MF_LSTOR.@isname_OFFSET = 0;
			_MF_LSTOR.@recreate = null;
			_MF_LSTOR.@recreate_OFFSET = 0;
			_MF_LSTOR.@addmess = null;
			_MF_LSTOR.@addmess_OFFSET = 0;
			_MF_LSTOR.@pportmess = null;
			_MF_LSTOR.@pportmess_OFFSET = 0;
			_MF_LSTOR.@nextmess = null;
			_MF_LSTOR.@nextmess_OFFSET = 0;
			_MF_LSTOR.@displaymess = null;
			_MF_LSTOR.@displaymess_OFFSET = 0;
			_MF_LSTOR.@mess1 = null;
			_MF_LSTOR.@mess1_OFFSET = 0;
			_MF_LSTOR.@messln = null;
			_MF_LSTOR.@messln_OFFSET = 0;
			_MF_LSTOR.@message = null;
			_MF_LSTOR.@message_OFFSET = 0;
			_MF_LSTOR.@tst = null;
			_MF_LSTOR.@tst_OFFSET = 0;
			_MF_LSTOR.@sysdir = null;
			_MF_LSTOR.@sysdir_OFFSET = 0;
			_MF_LSTOR.@xtst = null;
			_MF_LSTOR.@xtst_OFFSET = 0;
			_MF_LSTOR.@cmd = null;
			_MF_LSTOR.@cmd_OFFSET = 0;
			_MF_LSTOR.@fhostname = null;
			_MF_LSTOR.@fhostname_OFFSET = 0;
			_MF_LSTOR.@link_area01 = null;
			_MF_LSTOR.@link_area01_OFFSET = 0;
			_MF_LSTOR.@link_area02 = null;
			_MF_LSTOR.@link_area02_OFFSET = 0;
			_MF_LSTOR.@link_area03 = null;
			_MF_LSTOR.@link_area03_OFFSET = 0;
			_MF_LSTOR.@link_area04 = null;
			_MF_LSTOR.@link_area04_OFFSET = 0;
			_MF_LSTOR.@link_area05 = null;
			_MF_LSTOR.@link_area05_OFFSET = 0;
			_MF_LSTOR.@link_area06 = null;
			_MF_LSTOR.@link_area06_OFFSET = 0;
			_MF_LSTOR.@link_area07 = null;
			_MF_LSTOR.@link_area07_OFFSET = 0;
			_MF_LSTOR.@link_area08 = null;
			_MF_LSTOR.@link_area08_OFFSET = 0;
			_MF_LSTOR.@link_area09 = null;
			_MF_LSTOR.@link_area09_OFFSET = 0;
			_MF_LSTOR.@link_area10 = null;
			_MF_LSTOR.@link_area10_OFFSET = 0;
			_MF_LSTOR.@link_area11 = null;
			_MF_LSTOR.@link_area11_OFFSET = 0;
			_MF_LSTOR.@link_area12 = null;
			_MF_LSTOR.@link_area12_OFFSET = 0;
			_MF_LSTOR.@link_area13 = null;
			_MF_LSTOR.@link_area13_OFFSET = 0;
			_MF_LSTOR.@link_area14 = null;
			_MF_LSTOR.@link_area14_OFFSET = 0;
			_MF_LSTOR.@link_area15 = null;
			_MF_LSTOR.@link_area15_OFFSET = 0;
			_MF_LSTOR.@link_area16 = null;
			_MF_LSTOR.@link_area16_OFFSET = 0;
			_MF_LSTOR.@link_area17 = null;
			_MF_LSTOR.@link_area17_OFFSET = 0;
			// Same by-value rule as in FS_XA_OPEN. file_size and file_options are not copied back.
			_MF_LSTOR.@file_size = @fileSize;
			_MF_LSTOR.@file_options = @options;
			_MF_PERFORM_1386_253(ref _MF_LSTOR);
		}
		finally
		{
			if (_MF_CS_LOCK)
			{
				global::System.Threading.Monitor.Exit(this);
			}
			Control.ProgramExit(_MF_TLT);
		}
		// Status code only. No out-values are copied back.
		return _MF_LSTOR._MF_RETTEMP;
	}

}
