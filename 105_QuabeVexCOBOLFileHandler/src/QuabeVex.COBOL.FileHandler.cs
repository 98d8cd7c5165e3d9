/*
 * Exposes a set of public int entry points on GARDELIO. Each one locks the instance, builds a
 * fresh local frame with _MF_INITDAT_GARDELIO, binds its arguments into named frame slots and runs
 * one _MF_PERFORM_423_* routine; no two entries run the same routine. A Reference argument is
 * stored as a Bytes/Index pair, and every pair an entry does not bind is reset to null and 0.
 * Which pair carries which argument differs from entry to entry. By-ref value arguments are copied
 * in before the routine runs and copied back after the finally block, and the int result is read
 * from _MF_RETTEMP at the same point. The finally block releases the monitor first and then calls
 * Control.ProgramExit.
 */
#pragma warning disable 0162 // code never reached - this is generated code
#pragma warning disable 0109
#pragma warning disable 1591

namespace QuabeVex.COBOL.FileHandler
{
  using System;
  using QuabeVex.COBOL.Program;
  using QuabeVex.COBOL.Info;
  // Public interface class for module "GARDELIO"
  public partial class GARDELIO : IObjectControl
  {
    #pragma warning restore 626
    /// <summary>
    /// Takes p_keyGroup and p_serverLabel as references and p_groupError as a by-ref byte. It runs
    /// _MF_PERFORM_423_310 and returns whatever that routine left in _MF_RETTEMP.
    /// </summary>
    [Callable]
    /*(Entry "XFH-REG-PREFIX-REDIR")*/
    public int XFH_REG_PREFIX_REDIR
    // Linkage
    (
      /*(p_keyGroup)*/ Reference p_keyGroup,
      /*(p_groupError)*/ ref byte p_groupError,
      /*(p_serverLabel)*/ Reference p_serverLabel
    )
    {
      // Each call starts from its own frame, so slot bindings made by an earlier call are not
      // carried into this one.
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      // The lock is taken on this instance, so every entry point on one GARDELIO object runs one call
      // at a time. The ref flag is set only once the lock is really held, and the finally block
      // depends on that.
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      // Monitor is reentrant, so if the performed routine calls another entry on this same object
      // from the same thread, that call does not block on this lock.
      try {
        // This runs before any slot is bound, so the bindings that follow are what the routine
        // sees, whatever this call first put in those slots. If it throws, the finally block still
        // calls ProgramExit with whatever _MF_THREAD_ID holds by then.
        _MF_INITDAT_GARDELIO(ref _MF_L);
        // The frame holds pairs of slots, each an array and an int offset. This entry leaves every
        // pair it does not bind, here amc/amd through anp/anq, at null and 0, so the routine finds
        // no reference in those positions.
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;

        // A Reference is unpacked into its Bytes and Index values. Only those two go into the
        // frame, never the Reference itself.
        Reference tmpRef = p_keyGroup;
        _MF_L.anr = tmpRef.Bytes;
        _MF_L.ans = tmpRef.Index;

        // tmpRef is reused for the second argument. p_serverLabel lands in anu/anv here, while
        // XFH_DEREG_PREFIX_REDIR puts an argument of the same name in anr/ans, so what a pair
        // means depends on the entry.
        tmpRef = p_serverLabel;
        _MF_L.anu = tmpRef.Bytes;
        _MF_L.anv = tmpRef.Index;
        // _MF_LINK_JSEB and _MF_LNKO_JSEB form another array/offset pair that no entry in this
        // class binds. Every entry sets it to null and 0.
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        // The by-ref byte is copied into ant after all pairs are set and just before the routine
        // runs. The routine works on this copy, not on the caller's variable.
        _MF_L.ant = p_groupError;
        // Results come back to the caller through _MF_RETTEMP and, for p_groupError, through ant.
        _MF_PERFORM_423_310(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          // ProgramExit runs on every exit path, including exceptions, and after the monitor has
          // been released. It reads the thread id that _MF_INITDAT_GARDELIO stored in the frame.
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }
        // This copy-back sits after the finally block, so it runs only when the try block
        // completes without an exception. If anything throws, p_groupError keeps the value the
        // caller passed in. It also runs after the monitor has been released.
        p_groupError = _MF_L.ant;
      // Like the copy-back above, this read is skipped when an exception propagates. The caller
      // then gets the exception and no int result.
      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Takes only p_serverLabel and runs _MF_PERFORM_423_309, with the same locking and frame setup
    /// as the other entries.
    /// </summary>
    [Callable]
    /*(Entry "XFH-DEREG-PREFIX-REDIR")*/
    public int XFH_DEREG_PREFIX_REDIR
    // Linkage
    (
      /*(p_serverLabel)*/ Reference p_serverLabel
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;

        // Here p_serverLabel fills anr/ans, the pair that holds p_keyGroup in
        // XFH_REG_PREFIX_REDIR. The anu/anv pair, which holds p_serverLabel there, is left null
        // and 0 below.
        Reference tmpRef = p_serverLabel;
        _MF_L.anr = tmpRef.Bytes;
        _MF_L.ans = tmpRef.Index;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        // There are no by-ref values, so nothing is copied back after the finally block. The int
        // result is the only value this method returns to the caller.
        _MF_PERFORM_423_309(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Binds four references into amm/amn, amo/amp, ams/amt and amu/amv, leaving amq/amr empty
    /// between them. It then runs _MF_PERFORM_423_308.
    /// </summary>
    [Callable]
    /*(Entry "MF-AR-FILEINFO")*/
    public int MF_AR_FILEINFO
    // Linkage
    (
      /*(app_handle)*/ Reference app_handle,
      /*(sub_folder)*/ Reference sub_folder,
      /*(file_info)*/ Reference file_info,
      /*(account_info)*/ Reference account_info
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;

        Reference tmpRef = app_handle;
        _MF_L.amm = tmpRef.Bytes;
        _MF_L.amn = tmpRef.Index;

        tmpRef = sub_folder;
        _MF_L.amo = tmpRef.Bytes;
        _MF_L.amp = tmpRef.Index;
        // amq/amr is left empty here, yet MF_AR_COPY puts file_info there. In this entry file_info
        // moves one pair further, to ams/amt.
        _MF_L.amq = null;
        _MF_L.amr = 0;

        tmpRef = file_info;
        _MF_L.ams = tmpRef.Bytes;
        _MF_L.amt = tmpRef.Index;

        // account_info goes to amu/amv here, while MF_AR_DELETE_A binds an argument of the same
        // name to amw/amx.
        tmpRef = account_info;
        _MF_L.amu = tmpRef.Bytes;
        _MF_L.amv = tmpRef.Index;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        // This entry has no by-ref values, so failures reach the caller only as an exception or
        // through the returned _MF_RETTEMP.
        _MF_PERFORM_423_308(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Binds all six references in parameter order to the consecutive pairs amm/amn through
    /// amw/amx, then runs _MF_PERFORM_423_307.
    /// </summary>
    [Callable]
    /*(Entry "MF-AR-COPY")*/
    public int MF_AR_COPY
    // Linkage
    (
      /*(app_handle)*/ Reference app_handle,
      /*(sub_folder)*/ Reference sub_folder,
      /*(file_info)*/ Reference file_info,
      /*(from_folder)*/ Reference from_folder,
      /*(to_folder)*/ Reference to_folder,
      /*(target_name)*/ Reference target_name
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;

        Reference tmpRef = app_handle;
        _MF_L.amm = tmpRef.Bytes;
        _MF_L.amn = tmpRef.Index;

        tmpRef = sub_folder;
        _MF_L.amo = tmpRef.Bytes;
        _MF_L.amp = tmpRef.Index;

        // With six arguments, this entry fills amq/amr, the pair that MF_AR_FILEINFO and
        // MF_AR_RENAME_R leave empty.
        tmpRef = file_info;
        _MF_L.amq = tmpRef.Bytes;
        _MF_L.amr = tmpRef.Index;

        tmpRef = from_folder;
        _MF_L.ams = tmpRef.Bytes;
        _MF_L.amt = tmpRef.Index;

        tmpRef = to_folder;
        _MF_L.amu = tmpRef.Bytes;
        _MF_L.amv = tmpRef.Index;

        // target_name takes amw/amx here. In MF_AR_RENAME_A that pair holds target_fileinfo and
        // target_name sits in amq/amr.
        tmpRef = target_name;
        _MF_L.amw = tmpRef.Bytes;
        _MF_L.amx = tmpRef.Index;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        _MF_PERFORM_423_307(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Binds app_handle, sub_folder, file_name and account_info with an empty pair between some of
    /// them: amo/amp and amu/amv stay null and 0. It then runs _MF_PERFORM_423_306.
    /// </summary>
    [Callable]
    /*(Entry "MF-AR-DELETE-A")*/
    public int MF_AR_DELETE_A
    // Linkage
    (
      /*(app_handle)*/ Reference app_handle,
      /*(sub_folder)*/ Reference sub_folder,
      /*(file_name)*/ Reference file_name,
      /*(account_info)*/ Reference account_info
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;

        Reference tmpRef = app_handle;
        _MF_L.amm = tmpRef.Bytes;
        _MF_L.amn = tmpRef.Index;
        // amo/amp is cleared here, so sub_folder is not where MF_AR_FILEINFO and MF_AR_COPY put
        // it. Any change to the routines' slot use has to follow each entry's own map.
        _MF_L.amo = null;
        _MF_L.amp = 0;

        tmpRef = sub_folder;
        _MF_L.amq = tmpRef.Bytes;
        _MF_L.amr = tmpRef.Index;

        tmpRef = file_name;
        _MF_L.ams = tmpRef.Bytes;
        _MF_L.amt = tmpRef.Index;
        _MF_L.amu = null;
        _MF_L.amv = 0;

        // account_info goes to amw/amx, two pairs after file_name, because amu/amv is left empty
        // just above.
        tmpRef = account_info;
        _MF_L.amw = tmpRef.Bytes;
        _MF_L.amx = tmpRef.Index;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        _MF_PERFORM_423_306(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Takes three references and runs _MF_PERFORM_423_305. Its slot map differs from
    /// MF_AR_DELETE_A even for the arguments the two entries share.
    /// </summary>
    [Callable]
    /*(Entry "MF-AR-DELETE-R")*/
    public int MF_AR_DELETE_R
    // Linkage
    (
      /*(app_handle)*/ Reference app_handle,
      /*(sub_folder)*/ Reference sub_folder,
      /*(file_name)*/ Reference file_name
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;

        Reference tmpRef = app_handle;
        _MF_L.amm = tmpRef.Bytes;
        _MF_L.amn = tmpRef.Index;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;

        // file_name goes to ams/amt, as in MF_AR_DELETE_A, though here it is bound before
        // sub_folder. The order of these assignments has no effect, since each writes distinct
        // slots; only the target pairs matter.
        tmpRef = file_name;
        _MF_L.ams = tmpRef.Bytes;
        _MF_L.amt = tmpRef.Index;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;

        // sub_folder lands in amy/amz, not amq/amr as in MF_AR_DELETE_A. Since amo/amp, amq/amr,
        // amu/amv and amw/amx are all empty here, any read of sub_folder from another entry's slot
        // would find null.
        tmpRef = sub_folder;
        _MF_L.amy = tmpRef.Bytes;
        _MF_L.amz = tmpRef.Index;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        // Apart from the three bound pairs and the frame's initial values, the routine gets no
        // input from the caller.
        _MF_PERFORM_423_305(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Binds seven references, filling every pair from amm/amn to amy/amz, and runs
    /// _MF_PERFORM_423_304.
    /// </summary>
    [Callable]
    /*(Entry "MF-AR-RENAME-A")*/
    public int MF_AR_RENAME_A
    // Linkage
    (
      /*(app_handle)*/ Reference app_handle,
      /*(sub_folder)*/ Reference sub_folder,
      /*(source_name)*/ Reference source_name,
      /*(target_name)*/ Reference target_name,
      /*(target_folder)*/ Reference target_folder,
      /*(source_fileinfo)*/ Reference source_fileinfo,
      /*(target_fileinfo)*/ Reference target_fileinfo
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;

        Reference tmpRef = app_handle;
        _MF_L.amm = tmpRef.Bytes;
        _MF_L.amn = tmpRef.Index;

        tmpRef = sub_folder;
        _MF_L.amo = tmpRef.Bytes;
        _MF_L.amp = tmpRef.Index;

        // target_name takes amq/amr, the pair right after sub_folder, even though source_name
        // comes first in the parameter list.
        tmpRef = target_name;
        _MF_L.amq = tmpRef.Bytes;
        _MF_L.amr = tmpRef.Index;

        tmpRef = target_folder;
        _MF_L.ams = tmpRef.Bytes;
        _MF_L.amt = tmpRef.Index;

        tmpRef = source_fileinfo;
        _MF_L.amu = tmpRef.Bytes;
        _MF_L.amv = tmpRef.Index;

        tmpRef = target_fileinfo;
        _MF_L.amw = tmpRef.Bytes;
        _MF_L.amx = tmpRef.Index;

        // source_name is bound last, into amy/amz, the same pair MF_AR_RENAME_R uses for it. Both
        // rename entries therefore place the source name in the same slot.
        tmpRef = source_name;
        _MF_L.amy = tmpRef.Bytes;
        _MF_L.amz = tmpRef.Index;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        _MF_PERFORM_423_304(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Takes five references and runs _MF_PERFORM_423_303. Compared with MF_AR_RENAME_A, it lacks
    /// the two file-info arguments and moves target_name and target_folder.
    /// </summary>
    [Callable]
    /*(Entry "MF-AR-RENAME-R")*/
    public int MF_AR_RENAME_R
    // Linkage
    (
      /*(app_handle)*/ Reference app_handle,
      /*(sub_folder)*/ Reference sub_folder,
      /*(source_name)*/ Reference source_name,
      /*(target_name)*/ Reference target_name,
      /*(target_folder)*/ Reference target_folder
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;

        Reference tmpRef = app_handle;
        _MF_L.amm = tmpRef.Bytes;
        _MF_L.amn = tmpRef.Index;

        tmpRef = sub_folder;
        _MF_L.amo = tmpRef.Bytes;
        _MF_L.amp = tmpRef.Index;
        // amq/amr stays empty, so target_name sits in ams/amt instead of amq/amr as in
        // MF_AR_RENAME_A, and target_folder sits in amu/amv instead of ams/amt.
        _MF_L.amq = null;
        _MF_L.amr = 0;

        tmpRef = target_name;
        _MF_L.ams = tmpRef.Bytes;
        _MF_L.amt = tmpRef.Index;

        tmpRef = target_folder;
        _MF_L.amu = tmpRef.Bytes;
        _MF_L.amv = tmpRef.Index;
        // amw/amx, which holds target_fileinfo in MF_AR_RENAME_A, is empty here.
        _MF_L.amw = null;
        _MF_L.amx = 0;

        tmpRef = source_name;
        _MF_L.amy = tmpRef.Bytes;
        _MF_L.amz = tmpRef.Index;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        _MF_PERFORM_423_303(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Takes two references and three by-ref numbers. The numbers are copied into the frame before
    /// _MF_PERFORM_423_302 runs and copied back only after a normal return.
    /// </summary>
    [Callable]
    /*(Entry "GARDELIO-VALIDATE-DCB")*/
    public int GARDELIO_VALIDATE_DCB
    // Linkage
    (
      /*(dsname)*/ Reference dsname,
      /*(dcbGroup)*/ Reference dcbGroup,
      /*<>(failover)*/ ref short failover,
      /*<>(access)*/ ref short access,
      /*<>(open)*/ ref uint copen
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;

        // dcbGroup is bound before dsname and takes the earlier pair, ann/ano. dsname goes to
        // anp/anq; both pairs are left empty by every other entry in this class.
        Reference tmpRef = dcbGroup;
        _MF_L.ann = tmpRef.Bytes;
        _MF_L.ano = tmpRef.Index;

        tmpRef = dsname;
        _MF_L.anp = tmpRef.Bytes;
        _MF_L.anq = tmpRef.Index;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        // Each number gets its own slot: failover to anm, copen to anl and access to ank. This
        // happens after all pairs are set and just before the routine runs.
        _MF_L.anm = failover;
        _MF_L.anl = copen;
        _MF_L.ank = access;
        _MF_PERFORM_423_302(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }
        // Copy-back comes after the finally block, so on an exception none of failover, copen or
        // access changes. On success, each is overwritten with its slot value even if the routine
        // never touched it.
        failover = _MF_L.anm;
        copen = _MF_L.anl;
        access = _MF_L.ank;
      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Binds its two references to amc/amd and ami/amj, pairs that every other entry leaves empty,
    /// and runs _MF_PERFORM_423_301.
    /// </summary>
    [Callable]
    /*(Entry "XFH-FUNC")*/
    public int XFH_FUNC
    // Linkage
    (
      /*(parameter)*/ Reference parameter,
      /*(retVal)*/ Reference retVal
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);

        Reference tmpRef = parameter;
        _MF_L.amc = tmpRef.Bytes;
        _MF_L.amd = tmpRef.Index;
        // amf/amg lies between the two bound pairs and is left empty, so retVal is not in the pair
        // right after parameter.
        _MF_L.amf = null;
        _MF_L.amg = 0;

        tmpRef = retVal;
        _MF_L.ami = tmpRef.Bytes;
        _MF_L.amj = tmpRef.Index;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        // Despite its name, retVal is only a reference bound into the frame. The method's own
        // return value is still _MF_RETTEMP.
        _MF_PERFORM_423_301(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Has no arguments, so every pair is cleared and _MF_PERFORM_423_300 runs with only what
    /// _MF_INITDAT_GARDELIO put in the frame.
    /// </summary>
    [Callable]
    /*(Entry "XFH-CLOSE-MVS")*/
    public int XFH_CLOSE_MVS
    ()
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        _MF_PERFORM_423_300(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Uses the same fully cleared frame as XFH_CLOSE_MVS plus one by-ref uint, and runs
    /// _MF_PERFORM_423_299 instead of _MF_PERFORM_423_300.
    /// </summary>
    [Callable]
    /*(Entry "XFH-CLOSE-MVS-LEVEL")*/
    public int XFH_CLOSE_MVS_LEVEL
    // Linkage
    (
      /*<>(commit_level)*/ ref uint commit_level
    )
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;

        // commit_level is the only input and goes into ana after all pairs are cleared. No other
        // entry in this class writes ana.
        _MF_L.ana = commit_level;
        _MF_PERFORM_423_299(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }
        // Written back only after a normal return, so commit_level keeps the caller's value if the
        // call throws.
        commit_level = _MF_L.ana;
      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Takes no arguments. Like the other argument-free entries it clears every pair, but it runs
    /// _MF_PERFORM_423_298.
    /// </summary>
    [Callable]
    /*(Entry "XFH-CLOSE-MAPPER")*/
    public int XFH_CLOSE_MAPPER
    ()
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        _MF_PERFORM_423_298(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      return _MF_L._MF_RETTEMP;
    }

    /// <summary>
    /// Takes no arguments and runs _MF_PERFORM_423_297 under the same instance lock as every other
    /// entry.
    /// </summary>
    [Callable]
    /*(Entry "FHR-CLOSE")*/
    public int FHR_CLOSE
    ()
    {
      _MF_LCTYPE_1 _MF_L = default(_MF_LCTYPE_1);
      bool _MF_OWN_THREAD_ = false;
      System.Threading.Monitor.Enter(this, ref _MF_OWN_THREAD_);
      try {
        _MF_INITDAT_GARDELIO(ref _MF_L);
        _MF_L.amc = null;
        _MF_L.amd = 0;
        _MF_L.amf = null;
        _MF_L.amg = 0;
        _MF_L.ami = null;
        _MF_L.amj = 0;
        _MF_L.amk = null;
        _MF_L.aml = 0;
        _MF_L.amm = null;
        _MF_L.amn = 0;
        _MF_L.amo = null;
        _MF_L.amp = 0;
        _MF_L.amq = null;
        _MF_L.amr = 0;
        _MF_L.ams = null;
        _MF_L.amt = 0;
        _MF_L.amu = null;
        _MF_L.amv = 0;
        _MF_L.amw = null;
        _MF_L.amx = 0;
        _MF_L.amy = null;
        _MF_L.amz = 0;
        _MF_L.anb = null;
        _MF_L.anc = 0;
        _MF_L.ane = null;
        _MF_L.anf = 0;
        _MF_L.ang = null;
        _MF_L.anh = 0;
        _MF_L.ani = null;
        _MF_L.anj = 0;
        _MF_L.ann = null;
        _MF_L.ano = 0;
        _MF_L.anp = null;
        _MF_L.anq = 0;
        _MF_L.anr = null;
        _MF_L.ans = 0;
        _MF_L.anu = null;
        _MF_L.anv = 0;
        _MF_L._MF_LINK_JSEB = null;
        _MF_L._MF_LNKO_JSEB = 0;
        _MF_L.any = null;
        _MF_L.anz = 0;
        _MF_L.aoa = null;
        _MF_L.aob = 0;
        _MF_L.aoe = null;
        _MF_L.aof = 0;
        _MF_L.aog = null;
        _MF_L.aoh = 0;
        _MF_L.aoi = null;
        _MF_L.aoj = 0;
        
        // If this routine throws, the finally block still releases the monitor and calls
        // Control.ProgramExit before the exception reaches the caller.
        _MF_PERFORM_423_297(ref _MF_L);
      }
      finally {
          if (_MF_OWN_THREAD_)
              System.Threading.Monitor.Exit(this);
          Control.ProgramExit(_MF_L._MF_THREAD_ID);
      }

      // The result is taken from this call's local frame, not from a field of the instance.
      return _MF_L._MF_RETTEMP;
    }
  }
}
