/*
 * Exposes callable entry points that each build a fresh per-call state struct, bind their
 * Reference arguments into it and hand off to one internal routine. Every entry enters the run
 * unit, allocates 3528 bytes of local storage and 6032 of thread storage, runs the one-time
 * working-storage setup, nulls the link slots it does not use, and calls Control.ProgramExit in a
 * finally block. Integer lengths and error numbers are passed inward as 4-byte big-endian buffers.
 * RESPONSE and REASON are copied back only after the routine returns normally. The struct is
 * passed by ref, so whatever the routine changes in it is what the entry reads afterwards.
 */
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;
using QuabeVex.COBOL.Runtime;
namespace QuabeVex.COBOL.Xmlgen
{
  public partial class xmlchk: IObjectControl
  {
    /// <summary>
    /// Reads the 4-byte response length from ai into ar, derives the national target's unit count,
    /// then picks one processing path from flag bytes in the local block. The flags at 3039, 3041,
    /// 3040 and 3043/3044 are tested in that order and the first nonzero one wins; otherwise the
    /// path depends on whether g or j holds bytes. Any call to _MF_PERFORM_169780_2 that returns
    /// true ends the method at once, skipping the closing _MF_PERFORM_169780_20; every path returns
    /// true.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169780_52(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
      {
        ref _MF_LCTYPE_1 _MF_R3_ = ref _MF_LCDATA;
        byte[] R18_BYTES;
        int R18_INDEX;
        byte[] _MF_L_3_ = _MF_LCDATA.ai;
        R18_BYTES = _MF_L_3_;
        R18_INDEX = _MF_LCDATA.aj;
        // The end index is three past the start, so the loop below consumes exactly the three
        // bytes after the first one.
        int _MF_L_5_ = R18_INDEX + 3;
        // The first byte is sign-extended through sbyte, making the result a signed big-endian
        // 32-bit value: bytes 00 00 01 2C give 0, then 1, then 300, while FF FF FF FF gives -1.
        int _MF_L_6_ = (sbyte)R18_BYTES[R18_INDEX];
        do
        {
          int _MF_L_8_ = _MF_L_6_ * 256;
          byte[] _MF_L_9_ = R18_BYTES;
          R18_INDEX = R18_INDEX + 1;
          int _MF_L_10_ = _MF_L_9_[R18_INDEX];
          _MF_L_6_ = _MF_L_8_ + _MF_L_10_;
        }
        while (R18_INDEX != _MF_L_5_);
        // The cast keeps the bit pattern, so -1 lands in ar as 4294967295.
        _MF_R3_.ar = (uint) _MF_L_6_;
        _MF_PERFORM_169780_0(ref _MF_LCDATA);
      }
      _MF_PERFORM_169780_1(ref _MF_LCDATA);
      {
        ref _MF_LCTYPE_1 _MF_L_13_ = ref _MF_LCDATA;
        int LNKDLYTMP;
        LNKDLYTMP = _MF_LCDATA._MF_LNKL_NATTGT;
        // Halves the national target's byte length to a count of two-byte units; a 10-byte target
        // gives 5, and an odd length rounds down.
        _MF_L_13_.an = ((uint) (LNKDLYTMP)) / 2;
      }
      // When thread byte 8 is set, offset 16 receives the counter at offset 0 plus one, truncated
      // to 16 bits.
      if (_MF_LCDATA._MF_TLBLOCK[8] != 0)
      {
        Comp5.Store16bit((short) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 16);
      }
      if (_MF_LCDATA._MF_LCBLOCK[3039] != 0)
      {
        if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
          return true;
        byte[] _MF_L_19_ = _MF_LITBLOCK;
        int _MF_L_20_ = 283;
        byte[] _MF_L_21_ = _MF_LCDATA._MF_LINK_NATTGT;
        int _MF_L_22_ = _MF_LCDATA._MF_LNKO_NATTGT;
        // The +1 -1 cancels, so this is the current counter value itself.
        uint _MF_L_23_ = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1 - 1;
        int OFFTMP;
        // Each unit is two bytes, so counter 3 gives byte offset 6 in the national target.
        OFFTMP = (int) (_MF_L_23_ + _MF_L_23_);
        // Writes the two-byte literal at offset 283 into that slot; the counter is advanced only
        // after the write, so the next write lands two bytes further on.
        National.MoveNatToNat(_MF_L_19_, _MF_L_20_, _MF_L_21_, _MF_L_22_ + OFFTMP, 2, 2, false);
        Comp5.Store32bit((int) (Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4) + 1), _MF_LCDATA._MF_TLBLOCK, 0);
      }
      else if (_MF_LCDATA._MF_LCBLOCK[3041] != 0)
      {
        if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
          return true;
        _MF_PERFORM_169780_3(ref _MF_LCDATA);
      }
      else if (_MF_LCDATA._MF_LCBLOCK[3040] != 0)
      {
        if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
          return true;
        _MF_PERFORM_169780_4(ref _MF_LCDATA);
      }
      else if (_MF_LCDATA._MF_LCBLOCK[3043] != 0 || _MF_LCDATA._MF_LCBLOCK[3044] != 0)
      {
        if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
          return true;
        _MF_PERFORM_169780_5(ref _MF_LCDATA);
      }
      else
      {
        // g is non-null only when the caller's Reference supplied bytes for it; ak and al then
        // both start at its full length in bytes.
        if (_MF_LCDATA.g != null)
        {
          {
            int LNKDLYTMP;
            LNKDLYTMP = _MF_LCDATA.i;
            _MF_LCDATA.ak = ((uint) (LNKDLYTMP));
            _MF_LCDATA.al = ((uint) (LNKDLYTMP));
          }
          _MF_PERFORM_169780_6(ref _MF_LCDATA);
          // Byte 3022 gates the extra step, and byte 3024 chooses which of the two variants runs.
          if (_MF_LCDATA._MF_LCBLOCK[3022] != 0)
          {
            if (_MF_LCDATA._MF_LCBLOCK[3024] == 0)
            {
              _MF_PERFORM_169780_7(ref _MF_LCDATA);
            }
            else
            {
              _MF_PERFORM_169780_8(ref _MF_LCDATA);
            }
          }
          _MF_PERFORM_169780_9(ref _MF_LCDATA);
          if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
            return true;
          _MF_PERFORM_169780_10(ref _MF_LCDATA);
          _MF_PERFORM_169780_11(ref _MF_LCDATA);
          _MF_PERFORM_169780_12(ref _MF_LCDATA);
        }
        else
        {
          // With j bound instead, ak and al start at half its byte length, counting two-byte
          // units; a 12-byte source gives 6.
          if (_MF_LCDATA.j != null)
          {
            {
              ref _MF_LCTYPE_1 _MF_L_33_ = ref _MF_LCDATA;
              int LNKDLYTMP;
              LNKDLYTMP = _MF_LCDATA.l;
              _MF_L_33_.ak = ((uint) (LNKDLYTMP)) / 2;
              _MF_LCDATA.al = _MF_LCDATA.ak;
            }
            _MF_PERFORM_169780_13(ref _MF_LCDATA);
            // Unlike the g path, there is no alternative step here when byte 3024 is set.
            if (_MF_LCDATA._MF_LCBLOCK[3022] != 0 && _MF_LCDATA._MF_LCBLOCK[3024] == 0)
            {
              _MF_PERFORM_169780_14(ref _MF_LCDATA);
            }
            _MF_PERFORM_169780_15(ref _MF_LCDATA);
            if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
              return true;
            _MF_PERFORM_169780_10(ref _MF_LCDATA);
            _MF_PERFORM_169780_16(ref _MF_LCDATA);
            _MF_PERFORM_169780_12(ref _MF_LCDATA);
          }
          else
          {
            // Neither input is bound, so both counts start at zero before the remaining flag
            // checks.
            _MF_LCDATA.ak = 0;
            _MF_LCDATA.al = 0;
            if (_MF_PERFORM_169780_2(ref _MF_LCDATA))
              return true;
            if (_MF_LCDATA._MF_LCBLOCK[3038] != 0)
            {
              _MF_PERFORM_169780_17(ref _MF_LCDATA);
            }
            else if (_MF_LCDATA._MF_LCBLOCK[3029] != 0)
            {
              // Captures the thread-storage counter at offset 0 before the routine runs.
              _MF_LCDATA.TE_0002A7ED = Comp5.Load32bitU(_MF_LCDATA._MF_TLBLOCK, 0, 4);
              _MF_PERFORM_169780_18(ref _MF_LCDATA);
            }
            else
            {
              _MF_PERFORM_169780_19(ref _MF_LCDATA);
            }
          }
        }
      }
      // Reached by every path in which no _MF_PERFORM_169780_2 call returned true.
      _MF_PERFORM_169780_20(ref _MF_LCDATA);
      return true;
    }
    /// <summary>
    /// Converts the bound source (j, k, l) into the byte target through CBL_STRING_CONVERT and
    /// reports the outcome in ag and ah. The target length is written big-endian into local bytes
    /// 3000..3003 and passed to the call, and ag is afterwards rebuilt from those same four bytes,
    /// so whatever the call leaves there becomes the returned RESPONSE. A nonzero call result sets
    /// ah to 1; a zero result leaves ah as the caller supplied it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169780_53(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
      // The second call argument starts as twice the incoming RESPONSE, e.g. 5 gives 10; the
      // product is computed in int before the cast.
      _MF_LCDATA.aq = ((uint) (_MF_LCDATA.ag*2));
      {
        ref _MF_LCTYPE_1 _MF_R7_ = ref _MF_LCDATA;
        int LNKDLYTMP;
        byte[] _MF_L_49_;
        int _MF_L_51_;
        LNKDLYTMP = _MF_LCDATA._MF_LNKL_TGT;
        _MF_L_51_ = LNKDLYTMP;
        _MF_L_49_ = _MF_LCDATA._MF_LCBLOCK;
        LNKDLYTMP = _MF_L_51_;
        // Big-endian store of the target length: 256 becomes 00 00 01 00 at 3000..3003.
        _MF_L_49_[3003] = ((byte) (LNKDLYTMP));
        _MF_L_49_[3002] = ((byte) (LNKDLYTMP = (LNKDLYTMP >> 8)));
        _MF_L_49_[3001] = ((byte) (LNKDLYTMP = (LNKDLYTMP >> 8)));
        _MF_L_49_[3000] = ((byte) (LNKDLYTMP = (LNKDLYTMP >> 8)));
        // The call's result replaces aq; the last Reference points at the 4-byte working-storage
        // field that the one-time setup zeroes.
        _MF_R7_.aq = ((uint) (StringAPI.CBL_STRING_CONVERT(new Reference(_MF_LCDATA.j, _MF_LCDATA.k, _MF_LCDATA.l, -402653184), _MF_LCDATA.aq, 1, new Reference(_MF_LCDATA._MF_LINK_TGT, _MF_LCDATA._MF_LNKO_TGT, _MF_LCDATA._MF_LNKL_TGT, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 3000, 4, 168345603), 0, 0, new Reference(_MF_WSBLOCK, 1584, 4, 168345603))));
        {
          ref _MF_LCTYPE_1 _MF_L_54_ = ref _MF_LCDATA;
          _MF_L_49_ = _MF_LCDATA._MF_LCBLOCK;
          // Reassembles the four bytes in the same big-endian order they were stored, so an
          // unchanged field gives back the target length.
          _MF_L_54_.ag = (((((_MF_L_49_[3000] << 8) + _MF_L_49_[3001]) << 8) + _MF_L_49_[3002]) << 8) + _MF_L_49_[3003];
        }
      }
      if (_MF_LCDATA.aq != 0)
      {
        _MF_LCDATA.ah = 1;
      }
      return true;
    }
    /// <summary>
    /// Does no work and reports true; c() calls it, so c() performs only setup and teardown.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private bool _MF_PERFORM_169780_54(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      return true;
    }
    /// <summary>
    /// Takes no arguments and binds no link slots; au is set to 0 during setup and nothing here
    /// changes it, so the result is 0.
    /// </summary>
    [CallableAttribute]
    public int c()
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        // The allocations below take the run-unit thread this returns, so it has to come first.
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        _MF_LCDATA.d = null;
        _MF_LCDATA.e = 0;
        _MF_LCDATA.g = null;
        _MF_LCDATA.h = 0;
        _MF_LCDATA.j = null;
        _MF_LCDATA.k = 0;
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        _MF_LCDATA.y = null;
        _MF_LCDATA.z = 0;
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        _MF_LCDATA._MF_LINK_TGT = null;
        _MF_LCDATA._MF_LNKO_TGT = 0;
        _MF_LCDATA._MF_LINK_NATTGT = null;
        _MF_LCDATA._MF_LNKO_NATTGT = 0;
        _MF_LCDATA.ai = null;
        _MF_LCDATA.aj = 0;
        if (!(_MF_PERFORM_169780_54(ref _MF_LCDATA)))
        {
        }
      }
      finally
      {
        // Runs even when the body throws; in that case the return below is never reached.
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Binds SRC as the j/k/l source and TGT as the byte target, seeds ag and ah from RESPONSE and
    /// REASON, and runs the conversion routine; it passes no response-length buffer, so ai stays
    /// null.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_JSONGENERATE(Reference SRC, Reference TGT, ref int RESPONSE, ref int REASON)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        _MF_LCDATA.d = null;
        _MF_LCDATA.e = 0;
        _MF_LCDATA.g = null;
        _MF_LCDATA.h = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = SRC;
          _MF_LCDATA.j = _MF_LINKTMP.Bytes;
          _MF_LCDATA.k = _MF_LINKTMP.Index;
          _MF_LCDATA.l = _MF_LINKTMP.Length;
        }
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        _MF_LCDATA.y = null;
        _MF_LCDATA.z = 0;
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = TGT;
          _MF_LCDATA._MF_LINK_TGT = _MF_LINKTMP.Bytes;
          _MF_LCDATA._MF_LNKO_TGT = _MF_LINKTMP.Index;
          _MF_LCDATA._MF_LNKL_TGT = _MF_LINKTMP.Length;
        }
        _MF_LCDATA._MF_LINK_NATTGT = null;
        _MF_LCDATA._MF_LNKO_NATTGT = 0;
        _MF_LCDATA.ai = null;
        _MF_LCDATA.aj = 0;
        _MF_LCDATA.ag = RESPONSE;
        _MF_LCDATA.ah = REASON;
        _MF_PERFORM_169780_53(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      // Copied back only on normal completion; if the body throws, the caller's RESPONSE and
      // REASON keep their old values.
      RESPONSE = _MF_LCDATA.ag;
      REASON = _MF_LCDATA.ah;
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Binds SRC to d, TGT to g, SRCNAT to j and NATTGT to the national target, so the routine sees
    /// g non-null whenever TGT carries bytes.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_JSONGENERATE_NAT(Reference SRC, Reference TGT, Reference SRCNAT, Reference NATTGT, ref int RESPONSE, int RESPONSE_lngth, ref int REASON)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = SRC;
          _MF_LCDATA.d = _MF_LINKTMP.Bytes;
          _MF_LCDATA.e = _MF_LINKTMP.Index;
          _MF_LCDATA.f = _MF_LINKTMP.Length;
          _MF_LINKTMP = TGT;
          _MF_LCDATA.g = _MF_LINKTMP.Bytes;
          _MF_LCDATA.h = _MF_LINKTMP.Index;
          _MF_LCDATA.i = _MF_LINKTMP.Length;
          _MF_LINKTMP = SRCNAT;
          _MF_LCDATA.j = _MF_LINKTMP.Bytes;
          _MF_LCDATA.k = _MF_LINKTMP.Index;
          _MF_LCDATA.l = _MF_LINKTMP.Length;
        }
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        _MF_LCDATA.y = null;
        _MF_LCDATA.z = 0;
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        _MF_LCDATA._MF_LINK_TGT = null;
        _MF_LCDATA._MF_LNKO_TGT = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = NATTGT;
          _MF_LCDATA._MF_LINK_NATTGT = _MF_LINKTMP.Bytes;
          _MF_LCDATA._MF_LNKO_NATTGT = _MF_LINKTMP.Index;
          _MF_LCDATA._MF_LNKL_NATTGT = _MF_LINKTMP.Length;
        }
        byte[] _MF_L_76_;
        // A fresh 4-byte buffer carries RESPONSE_lngth big-endian, which _MF_PERFORM_169780_52
        // reads back into ar; 4 becomes 00 00 00 04.
        _MF_LCDATA.ai = _MF_L_76_ = new byte[4];
        _MF_LCDATA.aj = 0;
        int _MF_L_77_ = RESPONSE_lngth;
        byte[] _MF_L_78_ = _MF_L_76_;
        int _MF_L_79_ = _MF_L_77_;
        _MF_L_78_[3] = ((byte) (_MF_L_79_));
        _MF_L_78_[2] = ((byte) (_MF_L_79_ = (_MF_L_79_ >> 8)));
        _MF_L_78_[1] = ((byte) (_MF_L_79_ = (_MF_L_79_ >> 8)));
        _MF_L_78_[0] = ((byte) (_MF_L_79_ = (_MF_L_79_ >> 8)));
        _MF_LCDATA.ag = RESPONSE;
        _MF_LCDATA.ah = REASON;
        _MF_PERFORM_169780_52(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      RESPONSE = _MF_LCDATA.ag;
      REASON = _MF_LCDATA.ah;
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Binds the four Reference arguments to the m, p, s and v slots with their lengths, leaves
    /// every other slot null and runs _MF_PERFORM_169780_51; there is no RESPONSE or REASON to copy
    /// back.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_XMLRESET(Reference SRC, Reference TGT, Reference TAG, Reference APP_STORAGE)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        _MF_LCDATA.d = null;
        _MF_LCDATA.e = 0;
        _MF_LCDATA.g = null;
        _MF_LCDATA.h = 0;
        _MF_LCDATA.j = null;
        _MF_LCDATA.k = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = SRC;
          _MF_LCDATA.m = _MF_LINKTMP.Bytes;
          _MF_LCDATA.n = _MF_LINKTMP.Index;
          _MF_LCDATA.o = _MF_LINKTMP.Length;
          _MF_LINKTMP = TGT;
          _MF_LCDATA.p = _MF_LINKTMP.Bytes;
          _MF_LCDATA.q = _MF_LINKTMP.Index;
          _MF_LCDATA.r = _MF_LINKTMP.Length;
          _MF_LINKTMP = TAG;
          _MF_LCDATA.s = _MF_LINKTMP.Bytes;
          _MF_LCDATA.t = _MF_LINKTMP.Index;
          _MF_LCDATA.u = _MF_LINKTMP.Length;
          _MF_LINKTMP = APP_STORAGE;
          _MF_LCDATA.v = _MF_LINKTMP.Bytes;
          _MF_LCDATA.w = _MF_LINKTMP.Index;
          _MF_LCDATA.x = _MF_LINKTMP.Length;
        }
        _MF_LCDATA.y = null;
        _MF_LCDATA.z = 0;
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        _MF_LCDATA._MF_LINK_TGT = null;
        _MF_LCDATA._MF_LNKO_TGT = 0;
        _MF_LCDATA._MF_LINK_NATTGT = null;
        _MF_LCDATA._MF_LNKO_NATTGT = 0;
        _MF_LCDATA.ai = null;
        _MF_LCDATA.aj = 0;
        _MF_PERFORM_169780_51(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Binds SRC to d and TAG to g with lengths and TGT to the byte target, stores RESPONSE_lngth
    /// big-endian in ai, and runs _MF_PERFORM_169780_50.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_XMLGENERATE(Reference SRC, Reference TAG, Reference TGT, ref int RESPONSE, int RESPONSE_lngth, ref int REASON)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = SRC;
          _MF_LCDATA.d = _MF_LINKTMP.Bytes;
          _MF_LCDATA.e = _MF_LINKTMP.Index;
          _MF_LCDATA.f = _MF_LINKTMP.Length;
          _MF_LINKTMP = TAG;
          _MF_LCDATA.g = _MF_LINKTMP.Bytes;
          _MF_LCDATA.h = _MF_LINKTMP.Index;
          _MF_LCDATA.i = _MF_LINKTMP.Length;
        }
        _MF_LCDATA.j = null;
        _MF_LCDATA.k = 0;
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        _MF_LCDATA.y = null;
        _MF_LCDATA.z = 0;
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = TGT;
          _MF_LCDATA._MF_LINK_TGT = _MF_LINKTMP.Bytes;
          _MF_LCDATA._MF_LNKO_TGT = _MF_LINKTMP.Index;
          _MF_LCDATA._MF_LNKL_TGT = _MF_LINKTMP.Length;
        }
        _MF_LCDATA._MF_LINK_NATTGT = null;
        _MF_LCDATA._MF_LNKO_NATTGT = 0;
        byte[] _MF_L_90_;
        _MF_LCDATA.ai = _MF_L_90_ = new byte[4];
        _MF_LCDATA.aj = 0;
        int _MF_L_91_ = RESPONSE_lngth;
        byte[] _MF_L_92_ = _MF_L_90_;
        int _MF_L_93_ = _MF_L_91_;
        _MF_L_92_[3] = ((byte) (_MF_L_93_));
        _MF_L_92_[2] = ((byte) (_MF_L_93_ = (_MF_L_93_ >> 8)));
        _MF_L_92_[1] = ((byte) (_MF_L_93_ = (_MF_L_93_ >> 8)));
        _MF_L_92_[0] = ((byte) (_MF_L_93_ = (_MF_L_93_ >> 8)));
        _MF_LCDATA.ag = RESPONSE;
        _MF_LCDATA.ah = REASON;
        _MF_PERFORM_169780_50(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      RESPONSE = _MF_LCDATA.ag;
      REASON = _MF_LCDATA.ah;
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Same binding as the JSON national entry except that TAG, not TGT, fills the g slot, and
    /// _MF_PERFORM_169780_49 does the work.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_XMLGENERATE_NAT(Reference SRC, Reference TAG, Reference SRCNAT, Reference NATTGT, ref int RESPONSE, int RESPONSE_lngth, ref int REASON)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = SRC;
          _MF_LCDATA.d = _MF_LINKTMP.Bytes;
          _MF_LCDATA.e = _MF_LINKTMP.Index;
          _MF_LCDATA.f = _MF_LINKTMP.Length;
          _MF_LINKTMP = TAG;
          _MF_LCDATA.g = _MF_LINKTMP.Bytes;
          _MF_LCDATA.h = _MF_LINKTMP.Index;
          _MF_LCDATA.i = _MF_LINKTMP.Length;
          _MF_LINKTMP = SRCNAT;
          _MF_LCDATA.j = _MF_LINKTMP.Bytes;
          _MF_LCDATA.k = _MF_LINKTMP.Index;
          _MF_LCDATA.l = _MF_LINKTMP.Length;
        }
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        _MF_LCDATA.y = null;
        _MF_LCDATA.z = 0;
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        _MF_LCDATA._MF_LINK_TGT = null;
        _MF_LCDATA._MF_LNKO_TGT = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = NATTGT;
          _MF_LCDATA._MF_LINK_NATTGT = _MF_LINKTMP.Bytes;
          _MF_LCDATA._MF_LNKO_NATTGT = _MF_LINKTMP.Index;
          _MF_LCDATA._MF_LNKL_NATTGT = _MF_LINKTMP.Length;
        }
        byte[] _MF_L_98_;
        _MF_LCDATA.ai = _MF_L_98_ = new byte[4];
        _MF_LCDATA.aj = 0;
        int _MF_L_99_ = RESPONSE_lngth;
        byte[] _MF_L_100_ = _MF_L_98_;
        int _MF_L_101_ = _MF_L_99_;
        _MF_L_100_[3] = ((byte) (_MF_L_101_));
        _MF_L_100_[2] = ((byte) (_MF_L_101_ = (_MF_L_101_ >> 8)));
        _MF_L_100_[1] = ((byte) (_MF_L_101_ = (_MF_L_101_ >> 8)));
        _MF_L_100_[0] = ((byte) (_MF_L_101_ = (_MF_L_101_ >> 8)));
        _MF_LCDATA.ag = RESPONSE;
        _MF_LCDATA.ah = REASON;
        _MF_PERFORM_169780_49(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      RESPONSE = _MF_LCDATA.ag;
      REASON = _MF_LCDATA.ah;
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Passes ERROR_NUM as a 4-byte big-endian buffer in y, ERROR_TYPE and ERROR_DETAIL as aa and
    /// ab, and the message buffer's bytes and offset in ac/ad; its length is not captured.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_JSONMESSAGE(uint ERROR_NUM, uint ERROR_TYPE, uint ERROR_DETAIL, Reference JSON_MSG)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        _MF_LCDATA.d = null;
        _MF_LCDATA.e = 0;
        _MF_LCDATA.g = null;
        _MF_LCDATA.h = 0;
        _MF_LCDATA.j = null;
        _MF_LCDATA.k = 0;
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        {
          byte[] _MF_L_106_;
          // Example: ERROR_NUM 258 is stored as 00 00 01 02.
          _MF_LCDATA.y = _MF_L_106_ = new byte[4];
          _MF_LCDATA.z = 0;
          uint _MF_L_107_ = ERROR_NUM;
          byte[] _MF_L_108_ = _MF_L_106_;
          uint _MF_L_109_ = _MF_L_107_;
          _MF_L_108_[3] = ((byte) (_MF_L_109_));
          _MF_L_108_[2] = ((byte) (_MF_L_109_ = (_MF_L_109_ >> 8)));
          _MF_L_108_[1] = ((byte) (_MF_L_109_ = (_MF_L_109_ >> 8)));
          _MF_L_108_[0] = ((byte) (_MF_L_109_ = (_MF_L_109_ >> 8)));
        }
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = JSON_MSG;
          _MF_LCDATA.ac = _MF_LINKTMP.Bytes;
          _MF_LCDATA.ad = _MF_LINKTMP.Index;
        }
        _MF_LCDATA.ae = null;
        _MF_LCDATA.af = 0;
        _MF_LCDATA._MF_LINK_TGT = null;
        _MF_LCDATA._MF_LNKO_TGT = 0;
        _MF_LCDATA._MF_LINK_NATTGT = null;
        _MF_LCDATA._MF_LNKO_NATTGT = 0;
        _MF_LCDATA.ai = null;
        _MF_LCDATA.aj = 0;
        _MF_LCDATA.aa = ERROR_TYPE;
        _MF_LCDATA.ab = ERROR_DETAIL;
        _MF_PERFORM_169780_48(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Differs from MFCHK_JSONMESSAGE only in placing the message buffer in ae/af instead of ac/ad
    /// and running _MF_PERFORM_169780_47.
    /// </summary>
    [CallableAttribute]
    public int MFCHK_JSONMESSAGE_PTR(uint ERROR_NUM, uint ERROR_TYPE, uint ERROR_DETAIL, Reference JSON_MSG)
    {
      _MF_LCTYPE_1 _MF_LCDATA = new _MF_LCTYPE_1();
      RunUnitThread _MF_LCDATA_EXIT = default(RunUnitThread);
      try
      {
        _MF_LCDATA_EXIT = Control.ProgramEnter(this);
        _MF_LCDATA._MF_LCBLOCK = Control.AllocateLocalStorage(_MF_LCDATA_EXIT, 00003528);
        _MF_LCDATA._MF_TLBLOCK = Control.AllocateThreadStorage(_MF_LCDATA_EXIT, 00006032, 32);
        _MF_INITDAT_00029734(ref _MF_LCDATA);
        _MF_LCDATA.d = null;
        _MF_LCDATA.e = 0;
        _MF_LCDATA.g = null;
        _MF_LCDATA.h = 0;
        _MF_LCDATA.j = null;
        _MF_LCDATA.k = 0;
        _MF_LCDATA.m = null;
        _MF_LCDATA.n = 0;
        _MF_LCDATA.p = null;
        _MF_LCDATA.q = 0;
        _MF_LCDATA.s = null;
        _MF_LCDATA.t = 0;
        _MF_LCDATA.v = null;
        _MF_LCDATA.w = 0;
        {
          byte[] _MF_L_114_;
          _MF_LCDATA.y = _MF_L_114_ = new byte[4];
          _MF_LCDATA.z = 0;
          uint _MF_L_115_ = ERROR_NUM;
          byte[] _MF_L_116_ = _MF_L_114_;
          uint _MF_L_117_ = _MF_L_115_;
          _MF_L_116_[3] = ((byte) (_MF_L_117_));
          _MF_L_116_[2] = ((byte) (_MF_L_117_ = (_MF_L_117_ >> 8)));
          _MF_L_116_[1] = ((byte) (_MF_L_117_ = (_MF_L_117_ >> 8)));
          _MF_L_116_[0] = ((byte) (_MF_L_117_ = (_MF_L_117_ >> 8)));
        }
        _MF_LCDATA.ac = null;
        _MF_LCDATA.ad = 0;
        {
          Reference _MF_LINKTMP;
          _MF_LINKTMP = JSON_MSG;
          _MF_LCDATA.ae = _MF_LINKTMP.Bytes;
          _MF_LCDATA.af = _MF_LINKTMP.Index;
        }
        _MF_LCDATA._MF_LINK_TGT = null;
        _MF_LCDATA._MF_LNKO_TGT = 0;
        _MF_LCDATA._MF_LINK_NATTGT = null;
        _MF_LCDATA._MF_LNKO_NATTGT = 0;
        _MF_LCDATA.ai = null;
        _MF_LCDATA.aj = 0;
        _MF_LCDATA.aa = ERROR_TYPE;
        _MF_LCDATA.ab = ERROR_DETAIL;
        _MF_PERFORM_169780_47(ref _MF_LCDATA);
      }
      finally
      {
        Control.ProgramExit(_MF_LCDATA_EXIT);
      }
      return _MF_LCDATA.au;
    }
    /// <summary>
    /// Fills the shared 1592-byte working block once per object, or again after _MF_CANCEL, and
    /// resets the per-call result au to 0 on every call. The first-time check and the fill sit
    /// between MonitorEnter and MonitorExit on this object.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    private void _MF_INITDAT_00029734(ref _MF_LCTYPE_1 _MF_LCDATA)
    {
      byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
      bool _MF_CONDLOCK_ = false;
      Threading.MonitorEnter(this, ref _MF_CONDLOCK_);
      if (this._MF_FIRST_TIME_1 == 0)
      {
        this._MF_FIRST_TIME_1 = 1;
        // Fills the whole block first, then copies three adjacent literal ranges (13, 512 and 1024
        // bytes starting at literal offset 359) to working offsets 0, 16 and 528.
        Alphanumeric.InitBlock(_MF_WSBLOCK, 0, 32, 1592);
        byte[] _MF_L_8_;
        Alphanumeric.CopyBlock(_MF_WSBLOCK, 0, _MF_L_8_ = _MF_LITBLOCK, 359, 13);
        Alphanumeric.CopyBlock(_MF_WSBLOCK, 16, _MF_L_8_, 372, 512);
        Alphanumeric.CopyBlock(_MF_WSBLOCK, 528, _MF_L_8_, 884, 1024);
        // Zeroes 28 bytes at 1552 and the 4-byte field at 1584 that the string conversion call
        // receives.
        Alphanumeric.InitBlock(_MF_WSBLOCK, 1552, 0, 28);
        Alphanumeric.InitBlock(_MF_WSBLOCK, 1584, 0, 4);
      }
      Threading.MonitorExit(this);
      // Outside the lock and on every call, so each entry's return value starts from 0.
      _MF_LCDATA.au = 0;
    }
    /// <summary>
    /// Clearing the flag makes the next entry refill working storage from the literals.
    /// </summary>
    public void _MF_CANCEL()
    {
      if (this._MF_FIRST_TIME_1 != 0)
      {
        this._MF_FIRST_TIME_1 = 0;
      }
    }
    /// <summary>
    /// The working block size matches the 1592 bytes the one-time setup fills.
    /// </summary>
    public xmlchk()
    {
      _MF_FIRST_TIME_1 = 0;
      _MF_WSBLOCK = new byte[1592];
    }
    /// <summary>
    /// Per-call state for one entry invocation: linkage items as a byte array with offset and
    /// usually length, results in ag, ah and au, and the local and thread blocks from Control. Each
    /// entry builds a new instance, so its fields never carry over from an earlier call.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    private struct _MF_LCTYPE_1
    {
      /// <summary>
      /// d/e/f, g/h/i, j/k/l, m/n/o, p/q/r, s/t/u and v/w/x are bytes, offset and length for bound
      /// arguments; which argument fills which triple depends on the entry.
      /// </summary>
      public byte[] d;
      public int e;
      public int f;
      public byte[] g;
      public int h;
      public int i;
      public byte[] j;
      public int k;
      public int l;
      public byte[] m;
      public int n;
      public int o;
      public byte[] p;
      public int q;
      public int r;
      public byte[] s;
      public int t;
      public int u;
      public byte[] v;
      public int w;
      public int x;
      /// <summary>
      /// y/z, ac/ad and ae/af hold bytes and offset only; y carries the error number and ac or ae
      /// the message buffer.
      /// </summary>
      public byte[] y;
      public int z;
      public uint aa;
      public uint ab;
      public byte[] ac;
      public int ad;
      public byte[] ae;
      public int af;
      /// <summary>
      /// Byte and national targets, each with offset and length; the national length is halved into
      /// an.
      /// </summary>
      public byte[] _MF_LINK_TGT;
      public int _MF_LNKO_TGT;
      public int _MF_LNKL_TGT;
      public byte[] _MF_LINK_NATTGT;
      public int _MF_LNKO_NATTGT;
      public int _MF_LNKL_NATTGT;
      /// <summary>
      /// ag and ah carry RESPONSE and REASON in and out.
      /// </summary>
      public int ag;
      public int ah;
      /// <summary>
      /// ai/aj point at the 4-byte big-endian response-length buffer when an entry supplies one.
      /// </summary>
      public byte[] ai;
      public int aj;
      /// <summary>
      /// ak and al are starting counts set from the bound g or j length, or zero when neither is
      /// bound.
      /// </summary>
      public uint ak;
      public uint al;
      public uint am;
      public uint an;
      public uint TE_0002A7ED;
      public uint TS_0002A84E;
      public uint C1_0002A8AF;
      public ushort ao;
      public uint ap;
      public uint TEMP_0002AAA8;
      public uint RARY_0002AB0B;
      /// <summary>
      /// aq carries the conversion call's input and then its result; ar holds the decoded response
      /// length.
      /// </summary>
      public uint aq;
      public uint ar;
      public uint at;
      /// <summary>
      /// au is the value every entry returns.
      /// </summary>
      public int au;
      /// <summary>
      /// The 3528-byte local block; its flag bytes from 3022 to 3044 steer _MF_PERFORM_169780_52.
      /// </summary>
      public byte[] _MF_LCBLOCK;
      public byte[] _MF_TLBLOCK;
    }
  }
}
