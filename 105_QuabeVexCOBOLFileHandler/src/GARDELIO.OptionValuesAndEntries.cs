/*
 * Reads one option value from the text field at offset 3280 of the per-call local block and, when
 * the value is accepted, stores it in a fixed byte of the shared _MF_WSBLOCK workspace or in ly.
 * Each store method first runs a parser: _MF_PERFORM_423_81 turns the leading digits into aok,
 * _MF_PERFORM_423_83 maps an uppercased word to 0, 1 or the reject marker 255 in aov, and
 * _MF_PERFORM_423_261 maps a word to 0 or 1 in aop. The value text must already be in place before
 * any parser runs. Each of the five public entry points builds fresh local data under a lock on
 * the instance, binds the caller's buffers, runs one body paragraph and returns _MF_RETTEMP.
 */
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Runtime;
using QuabeVex.COBOL.Program;
using System;

namespace QuabeVex.COBOL.FileHandler
{
[CallableAttribute]
[SettingsAttribute(16387, 6404, 0)]
public partial class GARDELIO : QuabeVex.COBOL.Program.IObjectControl
{
  /// <summary>
  /// Stores a number below 22 in _MF_WSBLOCK[993] when the flag byte at 4312 plus that number is
  /// nonzero. Values 17 to 21 are refused only when the 256-byte field at local offset 19920
  /// matches one of two literals. For example, 18 with a matching field leaves byte 993 unchanged,
  /// while 18 with a non-matching field and its flag set is stored.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_220(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    // The bound check runs before the flag read, so only bytes 4312 through 4333 are ever
    // consulted. Non-numeric text leaves aok at 0, so byte 4312 then decides.
    bool _MF_IF_FALSE_21 = false;
    if ((_MF_LCDATA.aok < 22)) {
      _MF_IF_FALSE_21 = (((_MF_WSBLOCK[((((4312 + ((int) _MF_LCDATA.aok))
      + 1)
      )
       - 1)
      ] == 0) != (bool) true));
    }
    if (_MF_IF_FALSE_21) {
      bool _MF_IF_FALSE_22 = false;
      bool _MF_IF_FALSE_23 = false;
      // This starts true and is only recomputed when the first literal differs, so it ends true if
      // the field equals either literal.
      bool _MF_COND_29 = true;
      if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 19920, _MF_LITBLOCK, 1, 256, 11) != 0)) {
        _MF_COND_29 = (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 19920, _MF_LITBLOCK, 1075, 256, 11) == 0);
      }
      if (_MF_COND_29) {
        _MF_IF_FALSE_23 = (_MF_LCDATA.aok >= 17);
      }
      if (_MF_IF_FALSE_23) {
        _MF_IF_FALSE_22 = (_MF_LCDATA.aok <= 21);
      }
      // Despite its name, _MF_IF_FALSE_22 is true only when all three tests held: the field
      // matches, aok is at least 17 and aok is at most 21. Every other path stores the value.
      if (!_MF_IF_FALSE_22) {
        _MF_WSBLOCK[993] = ( (byte) _MF_LCDATA.aok);
      }
    }
  }
  
  /// <summary>
  /// Stores the parsed number with no range check. The byte cast keeps only the low 8 bits, so 300
  /// is stored as 44, and non-numeric text stores 0.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_219(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    _MF_WSBLOCK[994] = ( (byte) _MF_LCDATA.aok);
  }
  
  /// <summary>
  /// Same unchecked numeric store as the method above, into _MF_WSBLOCK[995].
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_218(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    _MF_WSBLOCK[995] = ( (byte) _MF_LCDATA.aok);
  }
  
  /// <summary>
  /// Maps the word to 0 or 1 for _MF_WSBLOCK[969]. When the word is neither, a match of 9
  /// characters against the 5-byte literal at 1133 stores 2, and any other text leaves the byte
  /// unchanged.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_217(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[969] = _MF_LCDATA.aov;
    }
    else {
      if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1133, 9, 5) == 0)) {
        _MF_WSBLOCK[969] = 2;
      }
    }
  }
  
  /// <summary>
  /// Stores a recognized word's 0 or 1 in _MF_WSBLOCK[972]. The 255 marker from _MF_PERFORM_423_83
  /// means an unrecognized word leaves the earlier setting in place; the methods below that follow
  /// this pattern differ only in the target byte.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_216(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[972] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_213(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[968] = _MF_LCDATA.aov;
    }
  }
  
  /// <summary>
  /// Stores aop in byte 992 with no check. _MF_PERFORM_423_261 sets no default, so when neither
  /// word matches, the stored value is whatever aop already held in this call.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_212(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_261(ref _MF_LCDATA);
    _MF_WSBLOCK[992] = ( (byte) _MF_LCDATA.aop);
  }
  
  /// <summary>
  /// Uppercases the first 5 characters, then matches two literals to give 0 or 1 in aop. Unlike
  /// _MF_PERFORM_423_83, it has no reject value.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_261(ref _MF_LCTYPE_1 _MF_LCDATA) {
    // aol is the length that _MF_PERFORM_423_262 uppercases, so it must be set before that call,
    // and it replaces any earlier aol value.
    _MF_LCDATA.aol = ( (uint) 5);
    _MF_PERFORM_423_262(ref _MF_LCDATA);
    if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1146, 5, 4) == 0)) {
      _MF_LCDATA.aop = ( (uint) 0);
    }
    else {
      if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1150, 3, 2) == 0)) {
        _MF_LCDATA.aop = ( (uint) 1);
      }
    }
  }
  
  /// <summary>
  /// Same word store as _MF_PERFORM_423_212, into byte 991.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_211(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_261(ref _MF_LCDATA);
    _MF_WSBLOCK[991] = ( (byte) _MF_LCDATA.aop);
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_210(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[979] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_209(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[978] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_208(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[977] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_207(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[976] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_206(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[975] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_205(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[984] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_204(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[983] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_203(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[981] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_202(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[980] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_199(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[974] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_198(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[973] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_197(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    if ((_MF_LCDATA.aok <= 1)) {
      _MF_WSBLOCK[961] = ( (byte) _MF_LCDATA.aok);
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_196(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    if ((_MF_LCDATA.aok <= 1)) {
      _MF_WSBLOCK[960] = ( (byte) _MF_LCDATA.aok);
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_195(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    if ((_MF_LCDATA.aok <= 1)) {
      _MF_WSBLOCK[959] = ( (byte) _MF_LCDATA.aok);
    }
  }
  
  /// <summary>
  /// Accepts 0 through 3 for byte 958; non-numeric text likewise stores 0.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_194(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_81(ref _MF_LCDATA);
    if ((_MF_LCDATA.aok <= 3)) {
      _MF_WSBLOCK[958] = ( (byte) _MF_LCDATA.aok);
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_193(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[966] = _MF_LCDATA.aov;
    }
  }
  
  /// <summary>
  /// Unlike its neighbours, this stores the recognized flag in the instance field ly rather than in
  /// a workspace byte, so the value persists on the instance between calls.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_191(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      ly = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_190(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[1015] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_189(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[920] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_188(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[919] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_187(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[918] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_185(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[1660] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_184(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[913] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_183(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[1657] = _MF_LCDATA.aov;
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_182(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_83(ref _MF_LCDATA);
    if (((_MF_LCDATA.aov == 255) != (bool) true)) {
      _MF_WSBLOCK[1656] = _MF_LCDATA.aov;
    }
  }
  
  /// <summary>
  /// Computes in aop the exponent of the smallest power of two that is at least aok, with 12 as the
  /// lowest result. An aok of 0 gives 0. For aok 5000, 4096 is too small, so aop becomes 13 with
  /// aol at 8192; an aok of 100 or 4096 gives 12.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_84(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_LCDATA.aop = ( (uint) 0);
    if ((_MF_LCDATA.aok != 0)) {
      _MF_LCDATA.aop = ( (uint) 12);
      // aol is reused here as the running power of two, so it no longer holds the length set by
      // the earlier parsers.
      _MF_LCDATA.aol = ( (uint) 4096);
      while (((_MF_LCDATA.aok <= _MF_LCDATA.aol) != (bool) true)) {
        _MF_LCDATA.aop = ( (_MF_LCDATA.aop + 1)
        );
        _MF_LCDATA.aol = ( (_MF_LCDATA.aol + _MF_LCDATA.aol)
        );
      }
    }
  }
  
  /// <summary>
  /// Uppercases the first aol bytes of the 4096-byte value field in place, so callers set aol first
  /// and the later literal comparisons see uppercase text.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_262(ref _MF_LCTYPE_1 _MF_LCDATA) {
    CharAPI.CBL_TOUPPER(new Reference(_MF_LCDATA._MF_LCBLOCK, 3280, 4096, - 1744830464), _MF_LCDATA.aol);
  }
  
  /// <summary>
  /// Word parser that gives 0 for the literal at 1113, 1 for the literal at 2073, and 255
  /// otherwise. Every caller shown treats 255 as "leave the setting unchanged". Only the first 8
  /// characters are uppercased, so any later characters keep their case.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_83(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_LCDATA.aol = ( (uint) 8);
    _MF_PERFORM_423_262(ref _MF_LCDATA);
    if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 1113, 4, 4) == 0)) {
      _MF_LCDATA.aov = ( (byte) 0);
    }
    else {
      if ((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LITBLOCK, 2073, 3, 3) == 0)) {
        _MF_LCDATA.aov = ( (byte) 1);
      }
      else {
        _MF_LCDATA.aov = ( (byte) 255);
      }
    }
  }
  
  /// <summary>
  /// Maps the values 512, 1024, 4096 and 16384 to 1, 2, 4 and 6 in _MF_WSBLOCK[996], which is log2
  /// of the value minus 8. Any other value, including 2048 and 8192, leaves the byte unchanged.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_82(ref _MF_LCTYPE_1 _MF_LCDATA) {
    uint _MF_SWITCH_18 = _MF_LCDATA.aok;
    if ( (_MF_SWITCH_18 == 16384)) {
      _MF_WSBLOCK[996] = ( (byte) 6);
    }
    else {
      if ( (_MF_SWITCH_18 == 4096)) {
        _MF_WSBLOCK[996] = ( (byte) 4);
      }
      else {
        if ( (_MF_SWITCH_18 == 1024)) {
          _MF_WSBLOCK[996] = ( (byte) 2);
        }
        else {
          if ( (_MF_SWITCH_18 == 512)) {
            _MF_WSBLOCK[996] = ( (byte) 1);
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Number parser. It clears aok and the length byte at local offset 27, counts characters up to
  /// the first space or the 4096-byte end, and loads that prefix into aok only when
  /// Display.TestAlpha returns 0 for it. For text "512 ...", the length is 3 and aok becomes 512.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_81(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_LCDATA._MF_LCBLOCK[27] = 0x00;
    _MF_LCDATA.aok = ( (uint) 0);
    byte[] _MF_PTR_38 = _MF_LCDATA._MF_LCBLOCK;
    int _MF_PTR_38_index = 3280;
    byte[] _MF_PTR_39 = _MF_PTR_38;
    int _MF_PTR_39_index = 0;
    // The scan stops at the first space (32) or at index 4096, so it stays within the value field.
    while (((  (4096 <= _MF_PTR_39_index) || (  (32 == _MF_PTR_39[(((_MF_PTR_38_index + _MF_PTR_39_index))
    - 0)
    ] ) ) )   == (bool) false)) {
      _MF_PTR_39_index = ( (1 + _MF_PTR_39_index)
      );
    }
    // The count is stored in one byte, so a run of 256 or more characters keeps only its low 8
    // bits as the length.
    _MF_LCDATA._MF_LCBLOCK[27] = ( (byte) ((_MF_LCDATA._MF_LCBLOCK[27] + _MF_PTR_39_index)
    ));
    if ( (Display.TestAlpha(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LCDATA._MF_LCBLOCK[27]) == 0)) {
      // The cast through int keeps only the low 32 bits of the loaded 64-bit number.
      _MF_LCDATA.aok = ( (uint) (int) Display.Load64bitU(_MF_LCDATA._MF_LCBLOCK, 3280, _MF_LCDATA._MF_LCBLOCK[27]));
    }
  }
  
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_274(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_LCDATA.arp = ( (uint) 0);
  }
  
  /// <summary>
  /// Runs _MF_PERFORM_423_116, then runs _MF_PERFORM_423_266 only when aru comes back 0.
  /// </summary>
  [SpecialNameAttribute]
  private void _MF_PERFORM_423_265(ref _MF_LCTYPE_1 _MF_LCDATA) {
    _MF_PERFORM_423_116(ref _MF_LCDATA);
    if ((_MF_LCDATA.aru == 0)) {
      _MF_PERFORM_423_266(ref _MF_LCDATA);
    }
  }
  
  /// <summary>
  /// Entry point. Under a lock on this instance, it builds fresh local data and binds the opcode
  /// and fcd buffers and offsets to amc/amd and ami/amj. It clears every other linkage slot, so no
  /// reference from an earlier call survives, and then runs _MF_PERFORM_423_315. The result is the
  /// _MF_RETTEMP value that the body leaves behind.
  /// </summary>
  [CallableAttribute]
  public int aab(Reference opcode, Reference fcd) {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    bool _MF__LOCK = false;
    GARDELIO __MF_UNIQUE_INSTANCE = this;
    // Monitor.Enter with the lockTaken flag lets the finally block release only a lock that was
    // actually acquired. Concurrent callers on one instance therefore take turns over the shared
    // _MF_WSBLOCK.
    System.Threading.Monitor.Enter(__MF_UNIQUE_INSTANCE, ref _MF__LOCK);
    try
       {
      // Local data is per call, starting from the default struct plus _MF_INITDAT_GARDELIO, so
      // only _MF_WSBLOCK and instance fields carry state between calls.
      _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
      _MF_LCDATA.amc = opcode.Bytes;
      _MF_LCDATA.amd = opcode.Index;
      _MF_LCDATA.amf = null;
      _MF_LCDATA.amg = 0;
      _MF_LCDATA.ami = fcd.Bytes;
      _MF_LCDATA.amj = fcd.Index;
      _MF_LCDATA.amk = null;
      _MF_LCDATA.aml = 0;
      _MF_LCDATA.amm = null;
      _MF_LCDATA.amn = 0;
      _MF_LCDATA.amo = null;
      _MF_LCDATA.amp = 0;
      _MF_LCDATA.amq = null;
      _MF_LCDATA.amr = 0;
      _MF_LCDATA.ams = null;
      _MF_LCDATA.amt = 0;
      _MF_LCDATA.amu = null;
      _MF_LCDATA.amv = 0;
      _MF_LCDATA.amw = null;
      _MF_LCDATA.amx = 0;
      _MF_LCDATA.amy = null;
      _MF_LCDATA.amz = 0;
      _MF_LCDATA.anb = null;
      _MF_LCDATA.anc = 0;
      _MF_LCDATA.ane = null;
      _MF_LCDATA.anf = 0;
      _MF_LCDATA.ang = null;
      _MF_LCDATA.anh = 0;
      _MF_LCDATA.ani = null;
      _MF_LCDATA.anj = 0;
      _MF_LCDATA.ann = null;
      _MF_LCDATA.ano = 0;
      _MF_LCDATA.anp = null;
      _MF_LCDATA.anq = 0;
      _MF_LCDATA.anr = null;
      _MF_LCDATA.ans = 0;
      _MF_LCDATA.anu = null;
      _MF_LCDATA.anv = 0;
      _MF_LCDATA._MF_LINK_JSEB = null;
      _MF_LCDATA._MF_LNKO_JSEB = 0;
      _MF_LCDATA.any = null;
      _MF_LCDATA.anz = 0;
      _MF_LCDATA.aoa = null;
      _MF_LCDATA.aob = 0;
      _MF_LCDATA.aoe = null;
      _MF_LCDATA.aof = 0;
      _MF_LCDATA.aog = null;
      _MF_LCDATA.aoh = 0;
      _MF_LCDATA.aoi = null;
      _MF_LCDATA.aoj = 0;
      _MF_PERFORM_423_315(ref _MF_LCDATA);
    }
    finally {
      if ( _MF__LOCK )
        System.Threading.Monitor.Exit(__MF_UNIQUE_INSTANCE);
      // ProgramExit runs on every exit path, including when the body throws, after the lock has
      // been released.
      QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  
  /// <summary>
  /// Same entry sequence as aab, but the body run is _MF_PERFORM_423_314.
  /// </summary>
  [CallableAttribute]
  public int EXTFH(Reference opcode, Reference fcd) {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    bool _MF__LOCK = false;
    GARDELIO __MF_UNIQUE_INSTANCE = this;
    System.Threading.Monitor.Enter(__MF_UNIQUE_INSTANCE, ref _MF__LOCK);
    try
       {
      _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
      _MF_LCDATA.amc = opcode.Bytes;
      _MF_LCDATA.amd = opcode.Index;
      _MF_LCDATA.amf = null;
      _MF_LCDATA.amg = 0;
      _MF_LCDATA.ami = fcd.Bytes;
      _MF_LCDATA.amj = fcd.Index;
      _MF_LCDATA.amk = null;
      _MF_LCDATA.aml = 0;
      _MF_LCDATA.amm = null;
      _MF_LCDATA.amn = 0;
      _MF_LCDATA.amo = null;
      _MF_LCDATA.amp = 0;
      _MF_LCDATA.amq = null;
      _MF_LCDATA.amr = 0;
      _MF_LCDATA.ams = null;
      _MF_LCDATA.amt = 0;
      _MF_LCDATA.amu = null;
      _MF_LCDATA.amv = 0;
      _MF_LCDATA.amw = null;
      _MF_LCDATA.amx = 0;
      _MF_LCDATA.amy = null;
      _MF_LCDATA.amz = 0;
      _MF_LCDATA.anb = null;
      _MF_LCDATA.anc = 0;
      _MF_LCDATA.ane = null;
      _MF_LCDATA.anf = 0;
      _MF_LCDATA.ang = null;
      _MF_LCDATA.anh = 0;
      _MF_LCDATA.ani = null;
      _MF_LCDATA.anj = 0;
      _MF_LCDATA.ann = null;
      _MF_LCDATA.ano = 0;
      _MF_LCDATA.anp = null;
      _MF_LCDATA.anq = 0;
      _MF_LCDATA.anr = null;
      _MF_LCDATA.ans = 0;
      _MF_LCDATA.anu = null;
      _MF_LCDATA.anv = 0;
      _MF_LCDATA._MF_LINK_JSEB = null;
      _MF_LCDATA._MF_LNKO_JSEB = 0;
      _MF_LCDATA.any = null;
      _MF_LCDATA.anz = 0;
      _MF_LCDATA.aoa = null;
      _MF_LCDATA.aob = 0;
      _MF_LCDATA.aoe = null;
      _MF_LCDATA.aof = 0;
      _MF_LCDATA.aog = null;
      _MF_LCDATA.aoh = 0;
      _MF_LCDATA.aoi = null;
      _MF_LCDATA.aoj = 0;
      _MF_PERFORM_423_314(ref _MF_LCDATA);
    }
    finally {
      if ( _MF__LOCK )
        System.Threading.Monitor.Exit(__MF_UNIQUE_INSTANCE);
      QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  
  /// <summary>
  /// Takes a buffer and offset by ref instead of opcode and fcd, binds them to anw/anx, runs
  /// _MF_PERFORM_423_313, and writes them back afterwards, so the body can repoint the caller's
  /// variables.
  /// </summary>
  [CallableAttribute]
  public int MFFHDN(ref byte[] bytes, ref int index) {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    bool _MF__LOCK = false;
    GARDELIO __MF_UNIQUE_INSTANCE = this;
    System.Threading.Monitor.Enter(__MF_UNIQUE_INSTANCE, ref _MF__LOCK);
    try
       {
      _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
      _MF_LCDATA.amc = null;
      _MF_LCDATA.amd = 0;
      _MF_LCDATA.amf = null;
      _MF_LCDATA.amg = 0;
      _MF_LCDATA.ami = null;
      _MF_LCDATA.amj = 0;
      _MF_LCDATA.amk = null;
      _MF_LCDATA.aml = 0;
      _MF_LCDATA.amm = null;
      _MF_LCDATA.amn = 0;
      _MF_LCDATA.amo = null;
      _MF_LCDATA.amp = 0;
      _MF_LCDATA.amq = null;
      _MF_LCDATA.amr = 0;
      _MF_LCDATA.ams = null;
      _MF_LCDATA.amt = 0;
      _MF_LCDATA.amu = null;
      _MF_LCDATA.amv = 0;
      _MF_LCDATA.amw = null;
      _MF_LCDATA.amx = 0;
      _MF_LCDATA.amy = null;
      _MF_LCDATA.amz = 0;
      _MF_LCDATA.anb = null;
      _MF_LCDATA.anc = 0;
      _MF_LCDATA.ane = null;
      _MF_LCDATA.anf = 0;
      _MF_LCDATA.ang = null;
      _MF_LCDATA.anh = 0;
      _MF_LCDATA.ani = null;
      _MF_LCDATA.anj = 0;
      _MF_LCDATA.ann = null;
      _MF_LCDATA.ano = 0;
      _MF_LCDATA.anp = null;
      _MF_LCDATA.anq = 0;
      _MF_LCDATA.anr = null;
      _MF_LCDATA.ans = 0;
      _MF_LCDATA.anu = null;
      _MF_LCDATA.anv = 0;
      _MF_LCDATA._MF_LINK_JSEB = null;
      _MF_LCDATA._MF_LNKO_JSEB = 0;
      _MF_LCDATA.any = null;
      _MF_LCDATA.anz = 0;
      _MF_LCDATA.aoa = null;
      _MF_LCDATA.aob = 0;
      _MF_LCDATA.aoe = null;
      _MF_LCDATA.aof = 0;
      _MF_LCDATA.aog = null;
      _MF_LCDATA.aoh = 0;
      _MF_LCDATA.aoi = null;
      _MF_LCDATA.aoj = 0;
      _MF_LCDATA.anw = bytes;
      _MF_LCDATA.anx = index;
      _MF_PERFORM_423_313(ref _MF_LCDATA);
    }
    finally {
      if ( _MF__LOCK )
        System.Threading.Monitor.Exit(__MF_UNIQUE_INSTANCE);
      QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
    }
    // The copy-back comes after the finally block, so it is skipped when the body throws.
    bytes = _MF_LCDATA.anw;
    index = _MF_LCDATA.anx;
    return _MF_LCDATA._MF_RETTEMP;
  }
  
  /// <summary>
  /// Same entry sequence as aab, but the body run is _MF_PERFORM_423_312.
  /// </summary>
  [CallableAttribute]
  public int ESDSFH(Reference opcode, Reference fcd) {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    bool _MF__LOCK = false;
    GARDELIO __MF_UNIQUE_INSTANCE = this;
    System.Threading.Monitor.Enter(__MF_UNIQUE_INSTANCE, ref _MF__LOCK);
    try
       {
      _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
      _MF_LCDATA.amc = opcode.Bytes;
      _MF_LCDATA.amd = opcode.Index;
      _MF_LCDATA.amf = null;
      _MF_LCDATA.amg = 0;
      _MF_LCDATA.ami = fcd.Bytes;
      _MF_LCDATA.amj = fcd.Index;
      _MF_LCDATA.amk = null;
      _MF_LCDATA.aml = 0;
      _MF_LCDATA.amm = null;
      _MF_LCDATA.amn = 0;
      _MF_LCDATA.amo = null;
      _MF_LCDATA.amp = 0;
      _MF_LCDATA.amq = null;
      _MF_LCDATA.amr = 0;
      _MF_LCDATA.ams = null;
      _MF_LCDATA.amt = 0;
      _MF_LCDATA.amu = null;
      _MF_LCDATA.amv = 0;
      _MF_LCDATA.amw = null;
      _MF_LCDATA.amx = 0;
      _MF_LCDATA.amy = null;
      _MF_LCDATA.amz = 0;
      _MF_LCDATA.anb = null;
      _MF_LCDATA.anc = 0;
      _MF_LCDATA.ane = null;
      _MF_LCDATA.anf = 0;
      _MF_LCDATA.ang = null;
      _MF_LCDATA.anh = 0;
      _MF_LCDATA.ani = null;
      _MF_LCDATA.anj = 0;
      _MF_LCDATA.ann = null;
      _MF_LCDATA.ano = 0;
      _MF_LCDATA.anp = null;
      _MF_LCDATA.anq = 0;
      _MF_LCDATA.anr = null;
      _MF_LCDATA.ans = 0;
      _MF_LCDATA.anu = null;
      _MF_LCDATA.anv = 0;
      _MF_LCDATA._MF_LINK_JSEB = null;
      _MF_LCDATA._MF_LNKO_JSEB = 0;
      _MF_LCDATA.any = null;
      _MF_LCDATA.anz = 0;
      _MF_LCDATA.aoa = null;
      _MF_LCDATA.aob = 0;
      _MF_LCDATA.aoe = null;
      _MF_LCDATA.aof = 0;
      _MF_LCDATA.aog = null;
      _MF_LCDATA.aoh = 0;
      _MF_LCDATA.aoi = null;
      _MF_LCDATA.aoj = 0;
      _MF_PERFORM_423_312(ref _MF_LCDATA);
    }
    finally {
      if ( _MF__LOCK )
        System.Threading.Monitor.Exit(__MF_UNIQUE_INSTANCE);
      QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
  
  /// <summary>
  /// Same entry sequence as aab, but the body run is _MF_PERFORM_423_311.
  /// </summary>
  [CallableAttribute]
  public int FHREDIR(Reference opcode, Reference fcd) {
    _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
    bool _MF__LOCK = false;
    GARDELIO __MF_UNIQUE_INSTANCE = this;
    System.Threading.Monitor.Enter(__MF_UNIQUE_INSTANCE, ref _MF__LOCK);
    try
       {
      _MF_INITDAT_GARDELIO(ref _MF_LCDATA);
      _MF_LCDATA.amc = opcode.Bytes;
      _MF_LCDATA.amd = opcode.Index;
      _MF_LCDATA.amf = null;
      _MF_LCDATA.amg = 0;
      _MF_LCDATA.ami = fcd.Bytes;
      _MF_LCDATA.amj = fcd.Index;
      _MF_LCDATA.amk = null;
      _MF_LCDATA.aml = 0;
      _MF_LCDATA.amm = null;
      _MF_LCDATA.amn = 0;
      _MF_LCDATA.amo = null;
      _MF_LCDATA.amp = 0;
      _MF_LCDATA.amq = null;
      _MF_LCDATA.amr = 0;
      _MF_LCDATA.ams = null;
      _MF_LCDATA.amt = 0;
      _MF_LCDATA.amu = null;
      _MF_LCDATA.amv = 0;
      _MF_LCDATA.amw = null;
      _MF_LCDATA.amx = 0;
      _MF_LCDATA.amy = null;
      _MF_LCDATA.amz = 0;
      _MF_LCDATA.anb = null;
      _MF_LCDATA.anc = 0;
      _MF_LCDATA.ane = null;
      _MF_LCDATA.anf = 0;
      _MF_LCDATA.ang = null;
      _MF_LCDATA.anh = 0;
      _MF_LCDATA.ani = null;
      _MF_LCDATA.anj = 0;
      _MF_LCDATA.ann = null;
      _MF_LCDATA.ano = 0;
      _MF_LCDATA.anp = null;
      _MF_LCDATA.anq = 0;
      _MF_LCDATA.anr = null;
      _MF_LCDATA.ans = 0;
      _MF_LCDATA.anu = null;
      _MF_LCDATA.anv = 0;
      _MF_LCDATA._MF_LINK_JSEB = null;
      _MF_LCDATA._MF_LNKO_JSEB = 0;
      _MF_LCDATA.any = null;
      _MF_LCDATA.anz = 0;
      _MF_LCDATA.aoa = null;
      _MF_LCDATA.aob = 0;
      _MF_LCDATA.aoe = null;
      _MF_LCDATA.aof = 0;
      _MF_LCDATA.aog = null;
      _MF_LCDATA.aoh = 0;
      _MF_LCDATA.aoi = null;
      _MF_LCDATA.aoj = 0;
      _MF_PERFORM_423_311(ref _MF_LCDATA);
    }
    finally {
      if ( _MF__LOCK )
        System.Threading.Monitor.Exit(__MF_UNIQUE_INSTANCE);
      QuabeVex.COBOL.Program.Control.ProgramExit(_MF_LCDATA._MF_THREAD_ID);
    }
    return _MF_LCDATA._MF_RETTEMP;
  }
}
}
