using System;
using QuabeVex.COBOL.Program;

public partial class CEEMATH
:
IObjectControl
{
/// <summary>
/// Double-precision sine by series. Inputs with |x| above 175.366 return 0 and signal severity; NaN
/// also fails the check because it is written as a negated &lt;=.
/// </summary>
private bool _MF_PERFORM_169_17(ref _MF_LCTYPE_1 _MF_LCDATA)
{
// When the caller passes no feedback area, the 12-byte token is built at offset 0 of working
// storage, and the link is cleared again before returning.
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
// Clears the whole 12-byte token, so a call that succeeds leaves it all zero.
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF FUNCTION ABS((PARM1D))  >175.366  THEN
if(!(Math.Abs(_MF_LCDATA.parm1d)<=175.366))
{
// 0070  MOVE 0 TO RESD
_MF_LCDATA.resd = 0;
// 0080  MOVE X"0008"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
// 0090  TO      COND-TOKEN-SEVERITY-2
// 0100  MOVE X"0013"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 19, 2);
// 0110  TO      COND-TOKEN-MSG-NO-2
// 0120  MOVE X"000000"              
Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
// 0130  TO      COND-TOKEN-FAC-ID-2
// 0140  MOVE "Q"                    
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x51;
// 0150  TO      CASE-SEV-CTL
// 0160  PERFORM SIGNAL-SEVERITY     SECTION
_MF_PERFORM_169_0(ref _MF_LCDATA);
// 0170  ELSE
}
else
{
// 0180  MOVE PARM1D TO ANSD
ansd_000033DD = _MF_LCDATA.parm1d;
// 0190  MOVE PARM1D TO LAST-ANSD
lastansd_00003509 = _MF_LCDATA.parm1d;
// 0200  MOVE 3 TO PWRI
pwri_00003440 = 3;
// 0210  PERFORM VARYING PWRI FROM 3 BY 2
{
// Resets the counter that the previous statement set, so each call starts the series at power 3.
pwri_00003440 = 3;                
while(true)
{
// The loop adds odd powers 3, 5, ..., 99 at most; it leaves early once a term no longer changes
// the sum. The factorial is held as a double, which is still finite at 99!.
if(pwri_00003440 > 100m) break;
// 0220  UNTIL PWRI > 100
{
// 0230  PERFORM CALC-SIN
_MF_PERFORM_169_4(ref _MF_LCDATA);
// 0240  COMPUTE ANSD = ANSD + RESD/(FUNCTION FACTORIAL(PWRI))
{
// The per-term value in resd comes from the section called just above; each term is divided by
// PWRI!.
double factorial = BigDecimal.GetDouble(BigDecimal.Factorial(pwri_00003440));
if(factorial != 0)
{
ansd_000033DD = ansd_000033DD+_MF_LCDATA.resd/factorial;
}
}
// 0250  COMPUTE CHANGE-ANSD = FUNCTION ABS(ANSD - LAST-ANSD)
changeansd_000035D8 = Math.Abs(ansd_000033DD-lastansd_00003509);
// 0260  IF CHANGE-ANSD = 0 THEN
if(changeansd_000035D8==0)
{
// 0270  EXIT PERFORM
break;
// 0280  END-IF
}
// 0290  MOVE ANSD TO LAST-ANSD
lastansd_00003509 = ansd_000033DD;
// 0300  END-PERFORM
}
// The step sits after the inner block, so a break on no change leaves PWRI at the last power that
// was used.
pwri_00003440 += 2;
}
}
// 0310  MOVE ANSD TO RESD
_MF_LCDATA.resd = ansd_000033DD;
// 0320  END-IF
}
// Drops the link only when it still points at working storage, so a caller's own feedback area
// stays attached.
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0330  EXIT PROGRAM.
return true;
}

/// <summary>
/// Single-precision variant of the series sine. It uses the same 175.366 bound and accumulates in
/// float.
/// </summary>
private bool _MF_PERFORM_169_18(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF FUNCTION ABS((FUNCTION NUMVAL-C(PARM1S)))  >175.366  THEN
if(!(Math.Abs((double)(_MF_LCDATA.parm1s))<=175.366))
{
// 0070  MOVE 0 TO RESS
_MF_LCDATA.ress = 0;
// 0080  MOVE X"0008"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
// 0090  TO      COND-TOKEN-SEVERITY-2
// 0100  MOVE X"0013"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 19, 2);
// 0110  TO      COND-TOKEN-MSG-NO-2
// 0120  MOVE X"000000"              
Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
// 0130  TO      COND-TOKEN-FAC-ID-2
// 0140  MOVE "Q"                    
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x51;
// 0150  TO      CASE-SEV-CTL
// 0160  PERFORM SIGNAL-SEVERITY     SECTION
_MF_PERFORM_169_0(ref _MF_LCDATA);
// 0170  ELSE
}
else
{
// 0180  MOVE PARM1S TO ANS
ans_0000337B = _MF_LCDATA.parm1s;
// 0190  MOVE PARM1S TO LAST-ANS
lastans_000034A3 = _MF_LCDATA.parm1s;
// 0200  MOVE 3 TO PWRI
pwri_00003440 = 3;
// 0210  PERFORM VARYING PWRI FROM 3 BY 2
{
pwri_00003440 = 3;                
while(true)
{
if(pwri_00003440 > 100m) break;
// 0220  UNTIL PWRI > 100
{
// 0230  PERFORM CALC-SIN
_MF_PERFORM_169_3(ref _MF_LCDATA);
// 0240  COMPUTE ANS = ANS + RESS/(FUNCTION FACTORIAL(PWRI))
{
double factorial = BigDecimal.GetDouble(BigDecimal.Factorial(pwri_00003440));
if(factorial != 0)
{
// Narrowing each term to float makes the sum stop changing sooner than the double variant does.
ans_0000337B = (float)(ans_0000337B+_MF_LCDATA.ress/factorial);
}
}
// 0250  COMPUTE CHANGE-ANS = FUNCTION ABS(ANS - LAST-ANS)
changeans_00003570 = (float)(Math.Abs(ans_0000337B-lastans_000034A3));
// 0260  IF CHANGE-ANS = 0 THEN
if(changeans_00003570==0)
{
// 0270  EXIT PERFORM
break;
// 0280  END-IF
}
// 0290  MOVE ANS TO LAST-ANS
lastans_000034A3 = ans_0000337B;
// 0300  END-PERFORM
}
pwri_00003440 += 2;
}
}
// 0310  MOVE ANS TO RESS
_MF_LCDATA.ress = ans_0000337B;
// 0320  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0330  EXIT PROGRAM.
return true;
}

/// <summary>
/// Double-precision sine through Math.Sin. Its bound of 3537118815678466.0 is far larger than the
/// series bound, and it uses message literal 15.
/// </summary>
private bool _MF_PERFORM_169_19(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF FUNCTION ABS((PARM1D))  >3537118815678466.0 THEN
if(!(Math.Abs(_MF_LCDATA.parm1d)<=3537118815678466.0))
{
// 0070  MOVE 0 TO RESD
_MF_LCDATA.resd = 0;
// 0080  MOVE X"0008"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
// 0090  TO      COND-TOKEN-SEVERITY-2
// 0100  MOVE X"000F"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
// 0110  TO      COND-TOKEN-MSG-NO-2
// 0120  MOVE X"000000"              
Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
// 0130  TO      COND-TOKEN-FAC-ID-2
// 0140  MOVE "Q"                    
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x51;
// 0150  TO      CASE-SEV-CTL
// 0160  PERFORM SIGNAL-SEVERITY     SECTION
_MF_PERFORM_169_0(ref _MF_LCDATA);
// 0170  ELSE
}
else
{
// 0180  COMPUTE RESD = FUNCTION SIN((PARM1D))
_MF_LCDATA.resd = Math.Sin(_MF_LCDATA.parm1d);
// 0190  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0200  EXIT PROGRAM.
return true;
}

/// <summary>
/// Single-precision direct sine with bound 823549.0; the argument is widened to double and the
/// result narrowed to float.
/// </summary>
private bool _MF_PERFORM_169_20(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF FUNCTION ABS((FUNCTION NUMVAL-C(PARM1S)))  >823549.0 THEN
if(!(Math.Abs((double)(_MF_LCDATA.parm1s))<=823549.0))
{
// 0070  MOVE 0 TO RESS
_MF_LCDATA.ress = 0;
// 0080  MOVE X"0008"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
// 0090  TO      COND-TOKEN-SEVERITY-2
// 0100  MOVE X"000F"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 15, 2);
// 0110  TO      COND-TOKEN-MSG-NO-2
// 0120  MOVE X"000000"              
Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
// 0130  TO      COND-TOKEN-FAC-ID-2
// 0140  MOVE "Q"                    
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x51;
// 0150  TO      CASE-SEV-CTL
// 0160  PERFORM SIGNAL-SEVERITY     SECTION
_MF_PERFORM_169_0(ref _MF_LCDATA);
// 0170  ELSE
}
else
{
// 0180  COMPUTE RESS = FUNCTION SIN((FUNCTION NUMVAL-C(PARM1S)))
_MF_LCDATA.ress = (float)(Math.Sin((double)(_MF_LCDATA.parm1s)));
// 0190  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0200  EXIT PROGRAM.
return true;
}

/// <summary>
/// Sign transfer: |parm1d| takes the sign of parm2d. A zero parm2d counts as positive, so the
/// result is never negative then.
/// </summary>
private bool _MF_PERFORM_169_21(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM2D NOT < 0 THEN
if(!(_MF_LCDATA.parm2d<0))
{
// 0070  COMPUTE RESD = FUNCTION ABS(PARM1D)
_MF_LCDATA.resd = Math.Abs(_MF_LCDATA.parm1d);
// 0080  ELSE
}
else
{
// 0090  COMPUTE RESD = -1 * FUNCTION ABS(PARM1D)
_MF_LCDATA.resd = (-1*Math.Abs(_MF_LCDATA.parm1d));
// 0100  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0110  EXIT PROGRAM.
return true;
}

/// <summary>
/// Single-precision sign transfer with parm2s; zero again gives a positive result.
/// </summary>
private bool _MF_PERFORM_169_22(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM2S NOT < 0 THEN
if(!(_MF_LCDATA.parm2s<0))
{
// 0070  COMPUTE RESS = FUNCTION ABS(FUNCTION NUMVAL-C(PARM1S))
_MF_LCDATA.ress = (float)(Math.Abs((double)(_MF_LCDATA.parm1s)));
// 0080  ELSE
}
else
{
// 0090  COMPUTE RESS = -1 * FUNCTION ABS(FUNCTION NUMVAL-C(PARM1S))
_MF_LCDATA.ress = (float)((-1*Math.Abs((double)(_MF_LCDATA.parm1s))));
// 0100  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0110  EXIT PROGRAM.
return true;
}

/// <summary>
/// Integer sign transfer on 4-byte big-endian items. int.MinValue with a sign that is not negative
/// has no fullword result: as with CEESIXPI's overflow, the result is 0 and condition 2001 is set.
/// </summary>
private bool _MF_PERFORM_169_23(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// IF PARM2I NOT < 0 THEN
if(!(ReadBinaryLong(_MF_LCDATA._MF_LINK_parm2i, _MF_LCDATA._MF_LNKO_parm2i)<0))
{
if(ReadBinaryLong(_MF_LCDATA._MF_LINK_parm1i, _MF_LCDATA._MF_LNKO_parm1i)==int.MinValue)
{
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, _MF_LITBLOCK, 0, 4);
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 8, 2);
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 10, 2);
Buffer.BlockCopy(_MF_LITBLOCK, 12, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x51;
_MF_PERFORM_169_0(ref _MF_LCDATA);
}
else
// COMPUTE RESI = FUNCTION ABS(PARM1I)
WriteBinaryLong(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, Math.Abs(ReadBinaryLong(_MF_LCDATA._MF_LINK_parm1i, _MF_LCDATA._MF_LNKO_parm1i)));
}
else
{
// COMPUTE RESI = -1 * FUNCTION ABS(PARM1I)
WriteBinaryLong(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, -1*Math.Abs((long)ReadBinaryLong(_MF_LCDATA._MF_LINK_parm1i, _MF_LCDATA._MF_LNKO_parm1i)));
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// EXIT PROGRAM.
return true;
}

/// <summary>
/// Rounds parm1d to the nearest whole number, with halves going away from zero; the result is
/// stored back as a double.
/// </summary>
private bool _MF_PERFORM_169_24(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM1D NOT < 0 THEN
if(!(_MF_LCDATA.parm1d<0))
{
// 0070  COMPUTE RESD = FUNCTION INTEGER (PARM1D + 0.5)
{
double s = ((double)(_MF_LCDATA.parm1d+0.5));
// Floor of s: the cast truncates toward zero, so a negative non-integral value steps down by one.
// Example: 2.7 + 0.5 = 3.2 gives 3, and the negative branch truncates, so -2.7 - 0.5 = -3.2 gives
// -3 and halves round away from zero.
long v = (s >0 || s == (long)s) ? (long)s: (long)s - 1;
_MF_LCDATA.resd = v;
}
// 0080  ELSE
}
else
{
// 0090  COMPUTE RESD = FUNCTION INTEGER-PART (PARM1D - 0.5)
{
double s = ((double)(_MF_LCDATA.parm1d-0.5));
long v = (long)s;
_MF_LCDATA.resd = v;
}
// 0100  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0110  EXIT PROGRAM.
return true;
}

/// <summary>
/// Float rounding. Adding 0.5 happens in float before widening, so large values may already have
/// lost their fraction.
/// </summary>
private bool _MF_PERFORM_169_25(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM1S NOT < 0 THEN
if(!(_MF_LCDATA.parm1s<0))
{
// 0070  COMPUTE RESS = FUNCTION INTEGER (PARM1S + 0.5)
{
double s = ((double)(_MF_LCDATA.parm1s+0.5));
long v = (s >0 || s == (long)s) ? (long)s: (long)s - 1;
_MF_LCDATA.ress = (float)(v);
}
// 0080  ELSE
}
else
{
// 0090  COMPUTE RESS = FUNCTION INTEGER-PART (PARM1S - 0.5)
{
double s = ((double)(_MF_LCDATA.parm1s-0.5));
long v = (long)s;
_MF_LCDATA.ress = (float)(v);
}
// 0100  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0110  EXIT PROGRAM.
return true;
}

/// <summary>
/// Rounds a double to the 4-byte integer result; values outside the int range keep only their low
/// 32 bits.
/// </summary>
private bool _MF_PERFORM_169_26(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM1D NOT < 0 THEN
if(!(_MF_LCDATA.parm1d<0))
{
// 0070  COMPUTE RESI = FUNCTION INTEGER (PARM1D + 0.5)
{
double s = ((double)(_MF_LCDATA.parm1d+0.5));
long v = (s >0 || s == (long)s) ? (long)s: (long)s - 1;
WriteBinaryLong(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, v);
}
// 0080  ELSE
}
else
{
// 0090  COMPUTE RESI = FUNCTION INTEGER-PART (PARM1D - 0.5)
{
double s = ((double)(_MF_LCDATA.parm1d-0.5));
long v = (long)s;
WriteBinaryLong(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, v);
}
// 0100  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0110  EXIT PROGRAM.
return true;
}

/// <summary>
/// Rounds a float to the 4-byte integer result, using the same low-32-bit store.
/// </summary>
private bool _MF_PERFORM_169_27(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM1S NOT < 0 THEN
if(!(_MF_LCDATA.parm1s<0))
{
// 0070  COMPUTE RESI = FUNCTION INTEGER (PARM1S + 0.5)
{
double s = ((double)(_MF_LCDATA.parm1s+0.5));
long v = (s >0 || s == (long)s) ? (long)s: (long)s - 1;
WriteBinaryLong(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, v);
}
// 0080  ELSE
}
else
{
// 0090  COMPUTE RESI = FUNCTION INTEGER-PART (PARM1S - 0.5)
{
double s = ((double)(_MF_LCDATA.parm1s-0.5));
long v = (long)s;
WriteBinaryLong(_MF_LCDATA._MF_LINK_resi, _MF_LCDATA._MF_LNKO_resi, v);
}
// 0100  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0110  EXIT PROGRAM.
return true;
}

/// <summary>
/// Modulo with the sign of the divisor. A zero divisor sets severity literal 21 and case "H", and
/// resd becomes 0.
/// </summary>
private bool _MF_PERFORM_169_28(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM2D = 0 THEN
if(_MF_LCDATA.parm2d==0)
{
// 0070  MOVE 0 TO RESD
_MF_LCDATA.resd = 0;
// 0080  MOVE X"0015"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 21, 2);
// 0090  TO      COND-TOKEN-SEVERITY-2
// 0100  MOVE X"0017"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 23, 2);
// 0110  TO      COND-TOKEN-MSG-NO-2
// 0120  MOVE X"000000"              
Buffer.BlockCopy(_MF_LITBLOCK, 25, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
// 0130  TO      COND-TOKEN-FAC-ID-2
// 0140  MOVE "H"                    
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x48;
// 0150  TO      CASE-SEV-CTL
// 0160  PERFORM SIGNAL-SEVERITY     SECTION
_MF_PERFORM_169_0(ref _MF_LCDATA);
// 0170  ELSE
}
else
{
// 0180  COMPUTE RESD =
// 0190  FUNCTION MOD((PARM1D),(PARM2D))
if(_MF_LCDATA.parm2d!=0)
{
double s = _MF_LCDATA.parm1d/_MF_LCDATA.parm2d;
// Floor of the quotient, so the result takes the divisor's sign. Example: parm1d = -7 and parm2d =
// 3 give s = -2.333, floor -3, resd = -9, and -7 - (-9) = 2.
long v = (s >0 || s == (long)s) ? (long)s: (long)s - 1;
_MF_LCDATA.resd = v*_MF_LCDATA.parm2d;
}
// Must follow the product step, because resd holds floor(q) * parm2d at this point and is
// overwritten with the remainder.
_MF_LCDATA.resd = _MF_LCDATA.parm1d-_MF_LCDATA.resd;
// 0230  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0240  EXIT PROGRAM.
return true;
}

/// <summary>
/// Single-precision modulo. The check for a zero parm2s comes before any division.
/// </summary>
private bool _MF_PERFORM_169_29(ref _MF_LCTYPE_1 _MF_LCDATA)
{
byte[] wsBlock = _MF_WSBLOCK;
if(_MF_LCDATA._MF_LINK_FC is null)
{
_MF_LCDATA._MF_LINK_FC = wsBlock;
_MF_LCDATA._MF_LNKO_FC = 0;
}
Alphanumeric.InitBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, (byte)0x00, 12);
// 0060  IF PARM2S = 0 THEN
if(_MF_LCDATA.parm2s==0)
{
// 0070  MOVE 0 TO RESS
_MF_LCDATA.ress = 0;
// 0080  MOVE X"0015"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC, _MF_LITBLOCK, 21, 2);
// 0090  TO      COND-TOKEN-SEVERITY-2
// 0100  MOVE X"0017"                
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 2, _MF_LITBLOCK, 23, 2);
// 0110  TO      COND-TOKEN-MSG-NO-2
// 0120  MOVE X"000000"              
Buffer.BlockCopy(_MF_LITBLOCK, 25, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC + 5, 3);
// 0130  TO      COND-TOKEN-FAC-ID-2
// 0140  MOVE "H"                    
_MF_LCDATA._MF_LINK_FC[_MF_LCDATA._MF_LNKO_FC + 4] = 0x48;
// 0150  TO      CASE-SEV-CTL
// 0160  PERFORM SIGNAL-SEVERITY     SECTION
_MF_PERFORM_169_0(ref _MF_LCDATA);
// 0170  ELSE
}
else
{
// 0180  COMPUTE RESS =
// 0190  FUNCTION MOD((PARM1S),(PARM2S))
if((double)(_MF_LCDATA.parm2s)!=0)
{
double s = (double)(_MF_LCDATA.parm1s)/(double)(_MF_LCDATA.parm2s);
long v = (s >0 || s == (long)s) ? (long)s: (long)s - 1;
// The product is held in ress until the next statement subtracts it from parm1s; the floor is
// taken on the double quotient before narrowing to float.
_MF_LCDATA.ress = (float)((double)(v)*(double)(_MF_LCDATA.parm2s));
}
// Example: parm1s = 7.5 and parm2s = -2 give s = -3.75, floor -4, product 8, result -0.5, which
// takes the divisor's sign.
_MF_LCDATA.ress = (float)((double)(_MF_LCDATA.parm1s)-(double)(_MF_LCDATA.ress));
// 0230  END-IF
}
if(Reference.CompareAddressToAddress(wsBlock, 0, _MF_LCDATA._MF_LINK_FC, _MF_LCDATA._MF_LNKO_FC))
{
_MF_LCDATA._MF_LINK_FC = null;
}
// 0240  EXIT PROGRAM.
return true;
}

// Reads a big-endian signed 4-byte binary item.
private static int ReadBinaryLong(byte[] buffer, int offset)
{
// The sign comes only from the first byte through the sbyte cast; the later bytes add in unsigned.
// Example: FF FF FF FE reads as -2.
int value = (sbyte)buffer[offset];
for(int i = 1; i < 4; i++)
{
value = (value << 8) + buffer[offset + i];
}
return value;
}

// Stores the low 4 bytes of a value as a big-endian binary item.
private static void WriteBinaryLong(byte[] buffer, int offset, long value)
{
// Writes from the last byte back to the first, so only the low 32 bits of value are kept and any
// higher bits are dropped.
for(int i = 3; i >= 0; i--)
{
buffer[offset + i] = (byte)(value & 0xFF);
value >>= 8;
}
}
}
