/*
 * Fills fields of a caller-supplied record (the awa buffer at offset awb) and bytes of the shared
 * _MF_WSBLOCK array, which every routine here reads and writes. The routines 169_12 to 169_16
 * follow one pattern. When MVSIDE_000022A9 holds, they copy a routine name into the 30-byte slot
 * at 2512 and call it through Control.Call with project 262144 and a per-field relation id,
 * keeping the result in ISIGNAL_00014CC0. Otherwise, unless ef or ei holds, they read an
 * environment variable into the 80-byte buffer at 2056 and map its value. 169_24 decodes two bytes
 * at 2136 into one byte at 2216 and reports success through cu.
 */
using QuabeVex.COBOL.Program;
using ProjectLauncher = a;
using QuabeVex.COBOL.Runtime;

public partial class a
{
  /// <summary>
  /// Returns at once when awg is null, leaving everything unchanged. Otherwise it checks the two
  /// bytes at awg+awh against the literal at 1744. On a match, the 100 bytes at awb+24 are filled
  /// with byte 64. On no match, they receive a value whose length is the 16-bit count held in those
  /// two bytes, read from just past them. Then, when awe differs from the same literal, 169_28 runs
  /// on freshly cleared state, and CBL_X91 may be called on the 9 bytes at 2848.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_19(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    if (_MF_LCDATA.awg == null)
      return;
    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.awg, _MF_LCDATA.awh, ProjectLauncher._MF_LITBLOCK, 1744, 2) == 0)
    {
      Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 24, (byte) 64, 100);
    }
    else
    {
      byte[] source = _MF_LCDATA.awg;
      int sourceOffset = _MF_LCDATA.awh + 2;
      // Big-endian length prefix: bytes 1 and 44 give 1*256 + 44 = 300. The move is given 100 as
      // the target length.
      int length = (_MF_LCDATA.awg[_MF_LCDATA.awh] << 8) + _MF_LCDATA.awg[_MF_LCDATA.awh + 1];
      Alphanumeric.MoveAlphaToAlphaE(source, sourceOffset, _MF_LCDATA.awa, _MF_LCDATA.awb + 24, length, 100);
    }
    if (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA.awe, _MF_LCDATA.awf, ProjectLauncher._MF_LITBLOCK, 1744, 2) != 0)
    {
      // The 9 bytes, dp and ii_00014445 are reset before 169_28 runs. The test after it looks at
      // whatever those bytes then hold.
      Alphanumeric.InitBlock(ags, 2848, (byte) 0, 9);
      this.dp = (byte) 0;
      this.ii_00014445 = (ushort) 1;
      this._MF_PERFORM_169_28(ref _MF_LCDATA);
      // CBL_X91 is skipped when the 9 bytes compare equal to a run of the literal byte at 50.
      if (Alphanumeric.CompareAlphaToAllAlpha(ags, 2848, ProjectLauncher._MF_LITBLOCK, 50, 9, 1) != 0)
      {
        // The Reference covers the same 9 bytes at 2848. dt and du are passed by ref, so the call
        // can change them.
        X91API.CBL_X91(ref this.dt, ref this.du, new Reference(ags, 2848, 9, -1207959552));
      }
    }
  }

  /// <summary>
  /// Runs two routines with no parameters. Their names are copied from the literal at 3618 (23
  /// bytes) and then the literal at 3641 (13 bytes) into the 30-byte name slot at 2512. The second
  /// copy replaces the first, and ISIGNAL_00014CC0 keeps only the second call's result.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_18(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3618, ags, 2512, 23, 30);
    object[] parameters = new object[0];
    this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
    Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3641, ags, 2512, 13, 30);
    parameters = new object[0];
    this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
  }

  /// <summary>
  /// Fills the 8-byte field at awb+718 in one of three ways. Under MVSIDE_000022A9 it asks relation
  /// 8388 for data in the 260-byte area at 2248. When ef or ei holds it copies 6 literal bytes from
  /// 43. Otherwise it takes the first field of an environment variable, ending at byte 107.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_16(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    if (this.MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      this.uidProject_00014D8B = 262144U;
      this.uidRelation_00014DF4 = 8388U;
      // The parameter array holds boxed copies, and this routine does not read them back.
      // nWidth_00014D26 therefore stays 99 through the call and later serves as the copy length.
      this.nWidth_00014D26 = 99U;
      Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3719, ags, 2512, 18, 30);
      object[] parameters = new object[4]
      {
        this.uidProject_00014D8B,
        this.uidRelation_00014DF4,
        new Reference(ags, 2248, 260, -1207959552),
        this.nWidth_00014D26
      };
      this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
      if (this.ISIGNAL_00014CC0 == 0)
      {
        this._MF_PERFORM_169_21(ref _MF_LCDATA);
        // Copies nWidth_00014D26 bytes from 2248 into the 8-byte field. InspectConverting then
        // applies the conversion table at literal 3737 to those 8 bytes.
        Alphanumeric.MoveAlphaToAlphaE(ags, 2248, _MF_LCDATA.awa, _MF_LCDATA.awb + 718, (int) this.nWidth_00014D26, 8);
        Helper.InspectConverting(_MF_LCDATA.awa, _MF_LCDATA.awb + 718, 8, ProjectLauncher._MF_LITBLOCK, 3737);
      }
      else
        Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 43, _MF_LCDATA.awa, _MF_LCDATA.awb + 718, 6, 8);
    }
    else if (this.ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || this.ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 43, _MF_LCDATA.awa, _MF_LCDATA.awb + 718, 6, 8);
    }
    else
    {
      // The variable name comes from the 7 bytes at 1679. The buffer is filled with byte 64 first,
      // so if GetEnvVar raises an exception condition the buffer keeps that fill.
      EnvVar.SetName(Helper.MoveAlphaEToString(ags, 1679, 7, this), this);
      Alphanumeric.InitBlock(ags, 2056, (byte) 64, 80);
      byte[] target = ags;
      int targetOffset = 2056;
      int targetLength = 80;
      string envValue = EnvVar.GetEnvVar(this);
      if (!EnvVar.IsOnException(this))
        Helper.MoveStringToAlphaE(target, targetOffset, targetLength, envValue, this);
      // Nothing changes when all 80 bytes compare at or below a run of the literal byte at 49.
      if (Alphanumeric.CompareAlphaToAllAlpha(ags, 2056, ProjectLauncher._MF_LITBLOCK, 49, 80, 1) >= 0)
        return;
      // Only a value whose first 7 bytes differ from the literal at 2683 is parsed. A match leaves
      // the field at awb+718 untouched.
      if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 2683, 7, 7) != 0)
      {
        this.ct = (byte) 1;
        Alphanumeric.InitBlock(_MF_LCDATA.awa, _MF_LCDATA.awb + 718, (byte) 64, 8);
        // ct acts as a 1-based pointer into the 80-byte buffer and starts at 1, so skipStart is 0
        // and remaining is 80.
        int skipStart = (int) this.ct - 1;
        int remaining = 80 - skipStart;
        if (remaining < 0)
          throw new COBOLRefModOverflowException();
        int leadingSpaces = 0;
        // Counts leading 64 bytes. With 3 of them before the data, pointer becomes 1+3 = 4 and
        // position 3.
        while (remaining > leadingSpaces && ags[2056 + skipStart + leadingSpaces] == 64)
          ++leadingSpaces;
        int pointer = (int) this.ct + leadingSpaces;
        if (pointer <= 0)
          pointer = -pointer;
        // ct is kept modulo 100 in a byte. If all 80 bytes are skipped, pointer is 81 and position
        // 80, which the range check rejects, so nothing is copied.
        this.ct = (byte) (pointer % 100);
        int position = (int) this.ct - 1;
        if (position < 80 && position >= 0)
        {
          int start = position;
          int fieldLength = 0;
          // Scans until byte 107 or the buffer end. The 107 is stepped past but not counted.
          // Example: data at positions 3 to 6 and 107 at 7 give fieldLength 4, position 8 and ct
          // 9, just after the delimiter.
          while (80 > position)
          {
            if (ags[2056 + position] == 107)
            {
              ++position;
              break;
            }
            ++position;
            ++fieldLength;
          }
          // The move is given 8 as the target length, the width of the field at awb+718.
          Alphanumeric.MoveAlphaToAlphaE(ags, 2056 + start, _MF_LCDATA.awa, _MF_LCDATA.awb + 718, fieldLength, 8);
          this.ct = (byte) (position + 1);
        }
      }
    }
  }

  /// <summary>
  /// Sets the single byte at awb+717. Under MVSIDE_000022A9 it calls the routine named by literal
  /// 3993 with relation 8377. On success it stores the last decimal digit of the returned value; on
  /// failure it stores 240. Otherwise, when ef or ei holds, it returns and the byte is unchanged.
  /// Else the variable named at 1672 is read: 241 results when the value compares at or above the
  /// run of literal byte 49 or matches one of four 2-byte literals, and 240 results otherwise.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_15(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    if (this.MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      this.uidProject_00014D8B = 262144U;
      this.uidRelation_00014DF4 = 8377U;
      Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3993, ags, 2512, 18, 30);
      object[] parameters = new object[4]
      {
        this.uidProject_00014D8B,
        this.uidRelation_00014DF4,
        this.nValueOption_00014E5E,
        this.nWidth_00014D26
      };
      this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
      // The callee's value comes back through the boxed array slot, so it is read from
      // parameters[2]. The next step keeps one digit: 27 stores 7.
      this.nValueOption_00014E5E = (uint) parameters[2];
      if (this.ISIGNAL_00014CC0 == 0)
        Display.Store32bitUUE((uint) ((int) this.nValueOption_00014E5E % 10), _MF_LCDATA.awa, _MF_LCDATA.awb + 717, 1);
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 717] = (byte) 240;
    }
    else
    {
      if (this.ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || this.ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
        return;
      EnvVar.SetName(Helper.MoveAlphaEToString(ags, 1672, 7, this), this);
      Alphanumeric.InitBlock(ags, 2056, (byte) 64, 80);
      byte[] target = ags;
      int targetOffset = 2056;
      int targetLength = 80;
      string envValue = EnvVar.GetEnvVar(this);
      if (!EnvVar.IsOnException(this))
        Helper.MoveStringToAlphaE(target, targetOffset, targetLength, envValue, this);
      // Unlike 169_14 and 169_13, a value at or above that run yields 241 here.
      if (Alphanumeric.CompareAlphaToAllAlpha(ags, 2056, ProjectLauncher._MF_LITBLOCK, 49, 80, 1) >= 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 717] = (byte) 241;
      else if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 1895, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4011, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4013, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4015, 2, 2) == 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 717] = (byte) 241;
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 717] = (byte) 240;
    }
  }

  /// <summary>
  /// Same scheme as 169_15, applied to the byte at awb+715 with relation 8379 and the variable
  /// named by the 6 bytes at 1666. Here ef or ei, and a value at or above the run of byte 49, both
  /// give 240.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_14(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    if (this.MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      this.uidProject_00014D8B = 262144U;
      this.uidRelation_00014DF4 = 8379U;
      Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3993, ags, 2512, 18, 30);
      object[] parameters = new object[4]
      {
        this.uidProject_00014D8B,
        this.uidRelation_00014DF4,
        this.nValueOption_00014E5E,
        this.nWidth_00014D26
      };
      this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
      this.nValueOption_00014E5E = (uint) parameters[2];
      if (this.ISIGNAL_00014CC0 == 0)
        Display.Store32bitUUE((uint) ((int) this.nValueOption_00014E5E % 10), _MF_LCDATA.awa, _MF_LCDATA.awb + 715, 1);
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 715] = (byte) 240;
    }
    else if (this.ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || this.ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      _MF_LCDATA.awa[_MF_LCDATA.awb + 715] = (byte) 240;
    }
    else
    {
      EnvVar.SetName(Helper.MoveAlphaEToString(ags, 1666, 6, this), this);
      Alphanumeric.InitBlock(ags, 2056, (byte) 64, 80);
      byte[] target = ags;
      int targetOffset = 2056;
      int targetLength = 80;
      string envValue = EnvVar.GetEnvVar(this);
      if (!EnvVar.IsOnException(this))
        Helper.MoveStringToAlphaE(target, targetOffset, targetLength, envValue, this);
      if (Alphanumeric.CompareAlphaToAllAlpha(ags, 2056, ProjectLauncher._MF_LITBLOCK, 49, 80, 1) >= 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 715] = (byte) 240;
      else if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 1895, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4011, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4013, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4015, 2, 2) == 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 715] = (byte) 241;
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 715] = (byte) 240;
    }
  }

  /// <summary>
  /// Same scheme, applied to the byte at awb+716 with relation 8378 and the variable named by the 7
  /// bytes at 1686. The outcomes map as in 169_14.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_13(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    if (this.MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      this.uidProject_00014D8B = 262144U;
      this.uidRelation_00014DF4 = 8378U;
      Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3993, ags, 2512, 18, 30);
      object[] parameters = new object[4]
      {
        this.uidProject_00014D8B,
        this.uidRelation_00014DF4,
        this.nValueOption_00014E5E,
        this.nWidth_00014D26
      };
      this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
      this.nValueOption_00014E5E = (uint) parameters[2];
      if (this.ISIGNAL_00014CC0 == 0)
        Display.Store32bitUUE((uint) ((int) this.nValueOption_00014E5E % 10), _MF_LCDATA.awa, _MF_LCDATA.awb + 716, 1);
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 716] = (byte) 240;
    }
    else if (this.ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || this.ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      _MF_LCDATA.awa[_MF_LCDATA.awb + 716] = (byte) 240;
    }
    else
    {
      EnvVar.SetName(Helper.MoveAlphaEToString(ags, 1686, 7, this), this);
      Alphanumeric.InitBlock(ags, 2056, (byte) 64, 80);
      byte[] target = ags;
      int targetOffset = 2056;
      int targetLength = 80;
      string envValue = EnvVar.GetEnvVar(this);
      if (!EnvVar.IsOnException(this))
        Helper.MoveStringToAlphaE(target, targetOffset, targetLength, envValue, this);
      if (Alphanumeric.CompareAlphaToAllAlpha(ags, 2056, ProjectLauncher._MF_LITBLOCK, 49, 80, 1) >= 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 716] = (byte) 240;
      else if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 1895, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4011, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4013, 2, 2) == 0 || Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 4015, 2, 2) == 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 716] = (byte) 241;
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 716] = (byte) 240;
    }
  }

  /// <summary>
  /// Sets byte awb+714 first from fd() (241 or 240), so that default stands whenever a later step
  /// returns early. The called routine (relation 8376) gives 241 only when the returned value is
  /// exactly 1, and fd() decides on call failure. The variable named by the 5 bytes at 1661 gives
  /// 241 for the literal at 1895 and 240 for the one at 1897. A match with the 5-byte literal at
  /// 112, or any other value, keeps the default.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_12(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    if (this.fd())
      _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = (byte) 241;
    else
      _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = (byte) 240;
    if (this.MVSIDE_000022A9(_MF_LCDATA.awa, _MF_LCDATA.awb))
    {
      this.uidProject_00014D8B = 262144U;
      this.uidRelation_00014DF4 = 8376U;
      Alphanumeric.MoveAlphaToAlphaE(ProjectLauncher._MF_LITBLOCK, 3993, ags, 2512, 18, 30);
      object[] parameters = new object[4]
      {
        this.uidProject_00014D8B,
        this.uidRelation_00014DF4,
        this.nValueOption_00014E5E,
        this.nWidth_00014D26
      };
      this.ISIGNAL_00014CC0 = (int) Control.Call(0U, Helper.MoveAlphaEToString(ags, 2512, 30, this), parameters, this);
      this.nValueOption_00014E5E = (uint) parameters[2];
      if (this.ISIGNAL_00014CC0 == 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = this.nValueOption_00014E5E != 1U ? (byte) 240 : (byte) 241;
      else if (this.fd())
        _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = (byte) 241;
      else
        _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = (byte) 240;
    }
    else
    {
      if (this.ef(_MF_LCDATA.awa, _MF_LCDATA.awb) || this.ei(_MF_LCDATA.awa, _MF_LCDATA.awb))
        return;
      EnvVar.SetName(Helper.MoveAlphaEToString(ags, 1661, 5, this), this);
      Alphanumeric.InitBlock(ags, 2056, (byte) 64, 80);
      byte[] target = ags;
      int targetOffset = 2056;
      int targetLength = 80;
      string envValue = EnvVar.GetEnvVar(this);
      if (!EnvVar.IsOnException(this))
        Helper.MoveStringToAlphaE(target, targetOffset, targetLength, envValue, this);
      if (Alphanumeric.CompareAlphaToAllAlpha(ags, 2056, ProjectLauncher._MF_LITBLOCK, 49, 80, 1) >= 0)
        return;
      // The upper-cased copy is moved back over the buffer, so the literal comparisons below see
      // only upper-cased bytes.
      byte[] upperCased = Intrinsic.ToUpperE(ags, 2056, 80);
      int length = upperCased.Length;
      Alphanumeric.MoveAlphaToAlphaE(upperCased, 0, ags, 2056, length, 80);
      if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 112, 5, 5) == 0)
        return;
      if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 1895, 80, 2) == 0)
        _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = (byte) 241;
      else
      {
        if (Alphanumeric.CompareAlphaToAlphaE(ags, 2056, ProjectLauncher._MF_LITBLOCK, 1897, 80, 3) != 0)
          return;
        _MF_LCDATA.awa[_MF_LCDATA.awb + 714] = (byte) 240;
      }
    }
  }

  /// <summary>
  /// Decodes bytes at 2136 into the byte at 2216. cu ends as 1 on success and stays 0 when a
  /// character is rejected. When the first byte is 125 or 127 and the third byte equals it, the
  /// middle byte is copied as is. cu still becomes 1 in that branch when the third byte differs,
  /// and 2216 is then left unchanged.
  /// </summary>
  [System.Runtime.CompilerServices.SpecialName]
  private void _MF_PERFORM_169_24(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
    byte[] ags = this._MF_WSBLOCK;
    this.cu = (byte) 0;
    if (ags[2136] == 125 || ags[2136] == 127)
    {
      if (ags[2136 + 2] == ags[2136])
        ags[2216] = ags[2136 + 1];
    }
    else
    {
      // The whole 80-byte area at 2136 is upper-cased in place, so later readers of that area also
      // see the change.
      byte[] upperCased = Intrinsic.ToUpperE(ags, 2136, 80);
      int length = upperCased.Length;
      Alphanumeric.MoveAlphaToAlphaE(upperCased, 0, ags, 2136, length, 80);
      // A digit byte yields its value, 0 to 9.
      if (Display.IsNumericUE(ags, 2136, 1))
        ags[2216] = (byte) Display.Load32bitU(ags, 2136, 1);
      else if (ags[2136] >= 193 && ags[2136] <= 198)
      {
        // Subtracting 183 maps 193..198 to 10..15. The mapped value is also written back into
        // 2136.
        ags[2136] = (byte) (ags[2136] - 183U);
        ags[2216] = ags[2136];
      }
      else
        return;
      // Moves the first value into the high half. Example: first byte 195 gives 12, and 12*16 =
      // 192; a second digit 4 then gives 196. The largest result, 15*16+15 = 255, still fits the
      // byte.
      ags[2216] = (byte) (ags[2216] * 16U);
      if (Display.IsNumericUE(ags, 2136 + 1, 1))
      {
        ags[2216] = (byte) (ags[2216] + Display.Load32bitU(ags, 2136 + 1, 1));
      }
      else if (ags[2136 + 1] >= 193 && ags[2136 + 1] <= 198)
      {
        // Same mapping for the second byte, which is also written back into 2137.
        ags[2136 + 1] = (byte) (ags[2136 + 1] - 183U);
        ags[2216] = (byte) ((uint) ags[2216] + (uint) ags[2136 + 1]);
      }
      else
        return;
    }
    // Reached by both branches. An early return from a rejected character leaves cu at 0.
    this.cu = (byte) 1;
  }
}
