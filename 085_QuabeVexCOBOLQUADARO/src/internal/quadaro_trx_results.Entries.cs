/*
 * Entry points aob and quadaro_trx_prepare share one setup: enter the run unit, allocate 7320
 * bytes of local storage, initialize, bind the caller's trr_runner_pn record as cjs/cjt, clear six
 * instance reference/offset pairs, then run a different perform. The 392600-byte working-storage
 * block is filled and templated only on the first entry after construction or _MF_CANCEL, so its
 * contents persist across calls. Small predicates read flag bytes from working storage, a
 * caller-supplied block or 77336-byte table entries, and _MF_CANCEL passes each of two 216-byte
 * control blocks to GARDELIO.EXTFH before forcing reinitialization.
 */
namespace QuabeVex.COBOL.QUADARO.@internal;

using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Info;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using EnvVar = QuabeVex.COBOL.Program.EnvVar;
#pragma warning disable 108
#pragma warning disable 109
public partial class quadaro_trx_results: IObjectControl {

    /// <summary>
    /// Per-call state: cjs/cjt is the caller's record, cjo/cjp the "MFU-NLS" external block, cjz a
    /// fresh 16-int array, _MF_LCBLOCK the local storage, and _MF_RETTEMP, starting at 0, the value
    /// returned.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    struct _MF_LCTYPE_1
    {
      public   byte[] cjo;
      public   int cjp;
      public   byte[] cjq;
      public   int cjr;
      public   byte[] cjs;
      public   int cjt;
      public   int cju;
      public   int cjv;
      public   int cjw;
      public   int cjx;
      public   int cjy;
      public   int[] cjz;
      public   int cka;
      public   int ckb;
      public   int ckc;
      public   int ckd;
      public   byte[] _MF_LCBLOCK;
      public   long _MF_RETTEMP;
    }

    /// <summary>
    /// Builds up to 40 bytes at working-storage 259092 by appending the USERNAME value cut at its
    /// first byte 32, a literal byte, the record field at cjt+4971 cut the same way, a literal
    /// byte, 10 bytes from table field 85084, a literal byte and 8 bytes from field 85095. Each
    /// piece shrinks to the room left and appending stops once 40 bytes are used; bytes past the
    /// final length keep their old contents. Example: a 20-byte name uses 20, the literal makes 21,
    /// so at most 19 bytes of the cjt+4971 field fit and the rest is skipped.
    /// </summary>
    [SpecialName]
    void _MF_PERFORM_1261562_2(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      EnvVar.SetName("USERNAME", this);
      byte[] _MF_TMPADDR97 = _MF_ADDR;
      int _MF_TMPOFF98 = 259132;
      int _MF_TMPSIZ99 = 20;
      string _MF_TMPVAL101 = EnvVar.GetEnvVar(this);
      // If reading USERNAME raises an exception, the 20-byte field at 259132 keeps its previous
      // contents and is still used below.
      if (!EnvVar.IsOnException(this)) Helper.MoveStringToAlpha(_MF_TMPADDR97, _MF_TMPOFF98, _MF_TMPSIZ99, _MF_TMPVAL101, this);
      byte[] _MF_TMPADDR300 = _MF_ADDR;
      int _MF_TMPOFF301 = 259092;
      int _MF_SRCLEN330 = 0;
      byte[] _MF_TMPADDR331 = _MF_TMPADDR300;
      byte[] _MF_TMPADDR102 = _MF_LCDATA.cjs;
      int _MF_TMPOFF103 = _MF_LCDATA.cjt + 85084;
      // The table index is the 32-bit value at cjt+1524 minus 1 and must fall in 0..1023, else
      // COBOLSubscriptOverflowException is thrown before anything is appended; e.g. 3 gives entry
      // 2 at cjt+85084+2*77336 = cjt+239756.
      int _MF_TMPSUB10122 = Comp5.Load32bitS(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 1524, 4) - 1;
      if (_MF_TMPSUB10122 >= 1024 || _MF_TMPSUB10122 < 0) throw new COBOLSubscriptOverflowException();
      _MF_TMPSUB10122 = _MF_TMPOFF103 + _MF_TMPSUB10122 * 77336;
      byte[] _MF_TMPADDR41 = _MF_TMPADDR102;
      byte[] _MF_TMPADDR302 = _MF_LCDATA.cjs;
      int _MF_TMPOFF303 = _MF_LCDATA.cjt + 85095;
      int _MF_TMPSUB305118 = Comp5.Load32bitS(_MF_LCDATA.cjs, _MF_LCDATA.cjt + 1524, 4) - 1;
      if (_MF_TMPSUB305118 >= 1024 || _MF_TMPSUB305118 < 0) throw new COBOLSubscriptOverflowException();
      _MF_TMPSUB305118 = _MF_TMPOFF303 + _MF_TMPSUB305118 * 77336;
      byte[] _MF_TMPADDR333 = _MF_TMPADDR302;
      byte[] _MF_TMPBLOCK106 = _MF_WSBLOCK;
      int _MF_TMPOFF107 = 259132;
      byte[] _MF_TMPBLOCK108 = _MF_TMPBLOCK106;
      int _MF_SUBSCR167 = 0;
      // Counts bytes up to the first 32, capped at 20; with no 32 present the whole 20-byte field
      // is taken.
      do
      {
        if (32 == _MF_TMPBLOCK108[_MF_TMPOFF107 + _MF_SUBSCR167])
        {
          break;
        }
        _MF_SUBSCR167 += 1;
      }
      while (20 > _MF_SUBSCR167);
      int _MF_SIZE168 = _MF_SUBSCR167;
      Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_WSBLOCK, 259132, _MF_SIZE168);
      _MF_SRCLEN330 = _MF_SIZE168 + _MF_SRCLEN330;
      if (40 > _MF_SRCLEN330)
      {
        Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_LITBLOCK, 1523, 1);
        _MF_SRCLEN330 = 1 + _MF_SRCLEN330;
        byte[] _MF_SSVALUE170 = _MF_LCDATA.cjs;
        int _MF_SSTEMP171 = _MF_LCDATA.cjt + 4971;
        byte[] _MF_TMPBLOCK172 = _MF_SSVALUE170;
        int _MF_SUBSCR175 = 0;
        do
        {
          if (32 == _MF_TMPBLOCK172[_MF_SSTEMP171 + _MF_SUBSCR175])
          {
            break;
          }
          _MF_SUBSCR175 += 1;
        }
        while (128 > _MF_SUBSCR175);
        // Room left is 40 minus bytes used; the shorter of that and the scanned length is copied.
        _MF_SIZE168 = 40 - _MF_SRCLEN330;
        if (_MF_SUBSCR175 < _MF_SIZE168)
        {
          _MF_SIZE168 = _MF_SUBSCR175;
        }
        Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_LCDATA.cjs, _MF_LCDATA.cjt + 4971, _MF_SIZE168);
        _MF_SRCLEN330 = _MF_SIZE168 + _MF_SRCLEN330;
        if (40 > _MF_SRCLEN330)
        {
          Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_LITBLOCK, 258, 1);
          _MF_SRCLEN330 = 1 + _MF_SRCLEN330;
          _MF_SIZE168 = 40 - _MF_SRCLEN330;
          // Table fields are copied untrimmed, at most 10 bytes here and 8 for the last piece.
          if (10 < _MF_SIZE168)
          {
            _MF_SIZE168 = 10;
          }
          Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_TMPADDR41, _MF_TMPSUB10122, _MF_SIZE168);
          _MF_SRCLEN330 = _MF_SIZE168 + _MF_SRCLEN330;
          if (40 > _MF_SRCLEN330)
          {
            Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_LITBLOCK, 258, 1);
            _MF_SRCLEN330 = 1 + _MF_SRCLEN330;
            _MF_SIZE168 = 40 - _MF_SRCLEN330;
            if (8 < _MF_SIZE168)
            {
              _MF_SIZE168 = 8;
            }
            Alphanumeric.CopyBlock(_MF_TMPADDR331, _MF_TMPOFF301 + _MF_SRCLEN330, _MF_TMPADDR333, _MF_TMPSUB305118, _MF_SIZE168);
            _MF_SRCLEN330 = _MF_SIZE168 + _MF_SRCLEN330;
          }
        }
      }
    }

    /// <summary>
    /// Moves the 38-byte literal at 1524 into the 63488-byte area at 63496, sets the 2-byte
    /// unsigned field at 392168+62 to 1, then calls anz with 243.
    /// </summary>
    [SpecialName]
    void _MF_PERFORM_1261562_1(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK, 1524, _MF_ADDR, 63496, 38, 63488);
      CompX.Store32bitU(1u, _MF_ADDR, 392168 + 62, 2);
      anz(243, ref _MF_LCDATA);
    }

    /// <summary>
    /// Clears byte 28 of the first control block, rewrites its pointer fields (+168 to 391592, +160
    /// to 63496) as first-time setup does, calls anz with 1, and passes amx, amy (set to 47) and
    /// the 216-byte block to X91API.CBL_X91.
    /// </summary>
    [SpecialName]
    void _MF_PERFORM_1261562_0(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_ADDR = _MF_WSBLOCK;
      _MF_ADDR[392168 + 28] = (byte)0;
      Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 391592, 0, this), _MF_ADDR, 392168 + 168);
      Comp5.Store64bit(Reference.GetPointer64(_MF_ADDR, 63496, 0, this), _MF_ADDR, 392168 + 160);
      anz(1, ref _MF_LCDATA);
      amy = (byte)47;
      X91API.CBL_X91(ref amx, ref amy, new Reference(_MF_ADDR, 392168, 216, -1744830464));
    }

    /// <summary>
    /// Locals and the parameter binding are rebuilt per call, and anh/ani through anw/anx are
    /// cleared before _MF_PERFORM_1261562_48 runs; ProgramExit in finally releases the thread even
    /// if the perform throws.
    /// </summary>
    [Callable]
    public long aob(Reference trr_runner_pn)
    {
      _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
      RunUnitThread _MF_RUTHREAD = null;
      try
      {
        _MF_RUTHREAD = Control.ProgramEnter(this);
        // Local storage must exist before _MF_INITDAT_00133FFA, which writes into it.
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUTHREAD, 7320);
        _MF_INITDAT_00133FFA(ref _MF_LCDATA);
        _MF_LCDATA.cjq = null;
        _MF_LCDATA.cjr = 0;
        Reference _MF_TMPBINADR6 = trr_runner_pn;
        _MF_LCDATA.cjs = _MF_TMPBINADR6.Bytes;
        _MF_LCDATA.cjt = _MF_TMPBINADR6.Index;
        anh = null;
        ani = 0;
        ank = null;
        anl = 0;
        ann = null;
        ano = 0;
        anq = null;
        anr = 0;
        ant = null;
        anu = 0;
        anw = null;
        anx = 0;
        _MF_PERFORM_1261562_48(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_RUTHREAD);
      }
      return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// Same setup as aob, differing only in running _MF_PERFORM_1261562_47.
    /// </summary>
    [Callable]
    public long quadaro_trx_prepare(Reference trr_runner_pn)
    {
      _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
      RunUnitThread _MF_RUTHREAD = null;
      try
      {
        _MF_RUTHREAD = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_RUTHREAD, 7320);
        _MF_INITDAT_00133FFA(ref _MF_LCDATA);
        _MF_LCDATA.cjq = null;
        _MF_LCDATA.cjr = 0;
        Reference _MF_TMPBINADR9 = trr_runner_pn;
        _MF_LCDATA.cjs = _MF_TMPBINADR9.Bytes;
        _MF_LCDATA.cjt = _MF_TMPBINADR9.Index;
        anh = null;
        ani = 0;
        ank = null;
        anl = 0;
        ann = null;
        ano = 0;
        anq = null;
        anr = 0;
        ant = null;
        anu = 0;
        anw = null;
        anx = 0;
        _MF_PERFORM_1261562_47(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_RUTHREAD);
      }
      return _MF_LCDATA._MF_RETTEMP;
    }

    /// <summary>
    /// True when amr is 1; aod tests 2, and any other value fails both.
    /// </summary>
    [SpecialName]
    bool aoc()
    {
      return (1 == amr);
    }

    [SpecialName]
    bool aod()
    {
      return (2 == amr);
    }

    /// <summary>
    /// Compares 2 bytes at working-storage 126984 with the literal at 1595; aof does the same at
    /// 126992.
    /// </summary>
    [SpecialName]
    bool aoe()
    {
      return 0 == Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 126984, _MF_LITBLOCK, 1595, 2);
    }

    [SpecialName]
    bool aof()
    {
      return 0 == Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 126992, _MF_LITBLOCK, 1595, 2);
    }

    /// <summary>
    /// Accepts only 121 at byte 130016, unlike aoh to aoj, which also accept 89.
    /// </summary>
    [SpecialName]
    bool aog()
    {
      return (_MF_WSBLOCK[130016] == 121);
    }

    /// <summary>
    /// True when byte 1543 past the caller's offset is 121 or 89; aoi and aoj test 1547 and 1562
    /// the same way.
    /// </summary>
    [SpecialName]
    bool aoh(byte[] _MF_ADDR, int _MF_ADDO)
    {
      bool _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1543] == 121;
      if (!_MF_ISTRUE)
      {
        _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1543] == 89;
      }
      return _MF_ISTRUE;
    }

    [SpecialName]
    bool aoi(byte[] _MF_ADDR, int _MF_ADDO)
    {
      bool _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1547] == 121;
      if (!_MF_ISTRUE)
      {
        _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1547] == 89;
      }
      return _MF_ISTRUE;
    }

    [SpecialName]
    bool aoj(byte[] _MF_ADDR, int _MF_ADDO)
    {
      bool _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1562] == 121;
      if (!_MF_ISTRUE)
      {
        _MF_ISTRUE = _MF_ADDR[_MF_ADDO + 1562] == 89;
      }
      return _MF_ISTRUE;
    }

    /// <summary>
    /// The subscript is used as given, zero-based, and must be 0..1023; subscript 1 reads
    /// _MF_ADDO+8571+77336. aol and aom test this byte for 50 and 54, aon to aop byte 8572 for 51,
    /// 52 and 54, and aoq byte 8576 for 121.
    /// </summary>
    [SpecialName]
    bool aok(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR2 = _MF_ADDR;
      int _MF_ADDO3 = _MF_ADDO + 8571;
      int _MF_TMPSUB16 = _MF_SUB_1;
      if (_MF_TMPSUB16 >= 1024 || _MF_TMPSUB16 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR2[_MF_ADDO3 + _MF_TMPSUB16 * 77336] == 49;
    }

    [SpecialName]
    bool aol(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR5 = _MF_ADDR;
      int _MF_ADDO6 = _MF_ADDO + 8571;
      int _MF_TMPSUB19 = _MF_SUB_1;
      if (_MF_TMPSUB19 >= 1024 || _MF_TMPSUB19 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR5[_MF_ADDO6 + _MF_TMPSUB19 * 77336] == 50;
    }

    [SpecialName]
    bool aom(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR8 = _MF_ADDR;
      int _MF_ADDO9 = _MF_ADDO + 8571;
      int _MF_TMPSUB22 = _MF_SUB_1;
      if (_MF_TMPSUB22 >= 1024 || _MF_TMPSUB22 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR8[_MF_ADDO9 + _MF_TMPSUB22 * 77336] == 54;
    }

    [SpecialName]
    bool aon(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR10 = _MF_ADDR;
      int _MF_ADDO11 = _MF_ADDO + 8572;
      int _MF_TMPSUB24 = _MF_SUB_1;
      if (_MF_TMPSUB24 >= 1024 || _MF_TMPSUB24 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR10[_MF_ADDO11 + _MF_TMPSUB24 * 77336] == 51;
    }

    [SpecialName]
    bool aoo(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR12 = _MF_ADDR;
      int _MF_ADDO13 = _MF_ADDO + 8572;
      int _MF_TMPSUB26 = _MF_SUB_1;
      if (_MF_TMPSUB26 >= 1024 || _MF_TMPSUB26 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR12[_MF_ADDO13 + _MF_TMPSUB26 * 77336] == 52;
    }

    [SpecialName]
    bool aop(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR14 = _MF_ADDR;
      int _MF_ADDO15 = _MF_ADDO + 8572;
      int _MF_TMPSUB28 = _MF_SUB_1;
      if (_MF_TMPSUB28 >= 1024 || _MF_TMPSUB28 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR14[_MF_ADDO15 + _MF_TMPSUB28 * 77336] == 54;
    }

    [SpecialName]
    bool aoq(byte[] _MF_ADDR, int _MF_ADDO, int _MF_SUB_1)
    {
      byte[] _MF_ADDR16 = _MF_ADDR;
      int _MF_ADDO17 = _MF_ADDO + 8576;
      int _MF_TMPSUB30 = _MF_SUB_1;
      if (_MF_TMPSUB30 >= 1024 || _MF_TMPSUB30 < 0)
      {
        throw new COBOLSubscriptOverflowException();
      }
      return _MF_ADDR16[_MF_ADDO17 + _MF_TMPSUB30 * 77336] == 121;
    }

    /// <summary>
    /// On the first entry only, fills all 392600 working-storage bytes with 32, copies one 216-byte
    /// literal template into control blocks at 392168 and 392384, stores each block's 64-bit
    /// pointers at +160 and +168 (63496 and 391592, then 0 and 391864), and zeroes the scalar
    /// fields.
    /// </summary>
    [SpecialName]
    void _MF_INITDAT_00133FFA(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_POINTER_BASE0 = _MF_WSBLOCK;
      if (0 == _MF_FIRST_TIME_1)
      {
        _MF_FIRST_TIME_1 = 1;
        Alphanumeric.InitBlock(_MF_POINTER_BASE0, 0, (byte)32, 392600);
        byte[] _MF_SSVALUE1;
        Alphanumeric.CopyBlock(_MF_POINTER_BASE0, 392168, _MF_SSVALUE1 = _MF_LITBLOCK, 1597, 216);
        Comp5.Store64bit(Reference.GetPointer64(_MF_POINTER_BASE0, 391592, 0, this), _MF_POINTER_BASE0, 392168 + 168);
        Comp5.Store64bit(Reference.GetPointer64(_MF_POINTER_BASE0, 63496, 0, this), _MF_POINTER_BASE0, 392168 + 160);
        Alphanumeric.CopyBlock(_MF_POINTER_BASE0, 392384, _MF_SSVALUE1, 1597, 216);
        Comp5.Store64bit(Reference.GetPointer64(_MF_POINTER_BASE0, 391864, 0, this), _MF_POINTER_BASE0, 392384 + 168);
        Comp5.Store64bit(Reference.GetPointer64(_MF_POINTER_BASE0, 0, 0, this), _MF_POINTER_BASE0, 392384 + 160);
        amn = 0;
        amo = 0;
        amp = 0;
        amq = 0;
        amr = (byte)0;
        ams = 0;
        amt = new int[4];
        amu = 0;
        amv = 000U;
        amw = 0;
        amx = (byte)0;
        amy = (byte)0;
        amz = 0;
        ana = 0;
        anb = 0;
        anc = 0;
        ane = 0;
        anf = 0;
        ang = 0L;
      }
      // Runs every call because it targets per-call data.
      Reference _MF_ADD6 = ExternalData.GetExternalData("MFU-NLS", 6400, this);
      _MF_LCDATA.cjo = _MF_ADD6.Bytes;
      _MF_LCDATA.cjp = _MF_ADD6.Index;
      _MF_LCDATA.cjz = new int[16];
      // Three fixed bytes go into local storage on each call, since the entry points allocate it
      // per call.
      _MF_LCDATA._MF_LCBLOCK[6786] = (byte)58;
      _MF_LCDATA._MF_LCBLOCK[6789] = (byte)58;
      _MF_LCDATA._MF_LCBLOCK[6793] = (byte)46;
    }

    public quadaro_trx_results()
    {
      _MF_FIRST_TIME_1 = 0;
      // Sized to the 392600 bytes _MF_INITDAT_00133FFA fills.
      _MF_WSBLOCK = new byte[392600];
    }

    public void _MF_CANCEL()
    {
      // Skipped unless initialized. For each control block whose byte +7 is below 128, GARDELIO is
      // loaded once and cached, the two-byte code 250,128 is written at +68 and EXTFH is called
      // with that code and the block; the flag then clears so the next entry re-fills working
      // storage.
      if (_MF_FIRST_TIME_1 != 0)
      {
        if (128 > _MF_WSBLOCK[392168 + 7])
        {
          IObjectControl _MF_ADDR0 = _MF_CIPTR_31;
          if (_MF_ADDR0 == null)
          {
            _MF_CIPTR_31 = Control.Load((typeof (QuabeVex.COBOL.FileHandler.GARDELIO)).TypeHandle, this);
            _MF_ADDR0 = _MF_CIPTR_31;
          }
          QuabeVex.COBOL.FileHandler.GARDELIO x5_GARDELIO = (QuabeVex.COBOL.FileHandler.GARDELIO) _MF_ADDR0;
          _MF_WSBLOCK[392168 + 68] = (byte)250;
          _MF_WSBLOCK[392168 + 69] = (byte)128;
          x5_GARDELIO.EXTFH(new Reference(_MF_WSBLOCK, 392168 + 68, 2), new Reference(_MF_WSBLOCK, 392168, 216));
        }
        if (128 > _MF_WSBLOCK[392384 + 7])
        {
          IObjectControl _MF_ADDR1 = _MF_CIPTR_32;
          if (_MF_ADDR1 == null)
          {
            _MF_CIPTR_32 = Control.Load((typeof (QuabeVex.COBOL.FileHandler.GARDELIO)).TypeHandle, this);
            _MF_ADDR1 = _MF_CIPTR_32;
          }
          QuabeVex.COBOL.FileHandler.GARDELIO x6_GARDELIO = (QuabeVex.COBOL.FileHandler.GARDELIO) _MF_ADDR1;
          _MF_WSBLOCK[392384 + 68] = (byte)250;
          _MF_WSBLOCK[392384 + 69] = (byte)128;
          x6_GARDELIO.EXTFH(new Reference(_MF_WSBLOCK, 392384 + 68, 2), new Reference(_MF_WSBLOCK, 392384, 216));
        }
        _MF_FIRST_TIME_1 = 0;
      }
    }
  }
#pragma warning restore 108
#pragma warning restore 109
