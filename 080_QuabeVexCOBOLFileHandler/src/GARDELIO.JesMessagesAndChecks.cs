/*
 * Builds argument tables, messages, flag bits and error numbers in the local storage block for
 * job-level messages and checks. One routine lays out eight or nine parallel argument slots from
 * the current 368-byte record entry and the ahx area, then hands on to _MF_PERFORM_346_76. Another
 * looks up a message and then calls the nested MFJXMSG and MFJXABND entries in turn. The rest
 * query file information, set bits at link offset 151 from a two-byte code, and choose an error
 * number into byte 12348 from size comparisons. Each runtime or nested-call result shown is stored
 * big-endian in working storage bytes 15464-15467, and each one overwrites the last.
 */
using System;

using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.FileHandler {
public partial class GARDELIO : IObjectControl {
/// <summary>
/// Fills an argument table. Slot i has its count at 14280, an 8-byte pointer at 14920 + 8*i, a
/// 4-byte length at 14804 + 4*i and a 4-byte descriptor at 14860 + 4*i. Each value is first placed
/// at a fixed scratch offset, and the slot points there.
/// </summary>
private void _MF_PERFORM_346_36(ref _MF_LCTYPE_1 _MF_LCDATA)
{

byte[]  workingStorage=_MF_WSBLOCK;
// Eight fixed slots are filled below, and the two optional blocks at the end may raise this count
// by one.
Comp5.Store32bit(8 ,_MF_LCDATA._MF_LCBLOCK, 14280);
// Slot 0 copies the 2-byte code at 368 to 14416; _MF_PERFORM_346_188 tests the same field.
Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 368, _MF_LCDATA._MF_LCBLOCK, 14416, 2);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14416, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920);
Comp5.Store32bit(2 ,_MF_LCDATA._MF_LCBLOCK, 14804);
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14860, _MF_LITBLOCK, 0 , 4);
// Slot 1 takes 2 bytes from the start of the ahx area.
Buffer.BlockCopy(_MF_LCDATA.ahx, (_MF_LCDATA.ahy), _MF_LCDATA._MF_LCBLOCK, 14422, 2);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14422, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (8 ));

Comp5.Store32bit(2 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (4 ));
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14860 + (4 ), _MF_LITBLOCK, 0 , 4);
// Slot 2 points at 14296, which this method does not write, so the slot passes whatever that field
// holds when the method is called.
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14296, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (16 ));

Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (8 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14860 + (8 ));
byte[]  recordArea=_MF_LCDATA.ajd;
// The record entry index is the 1-based count at 388, and entries are 368 bytes apart; with index
// 3 this is aje + 52 + 736.
int position=(_MF_LCDATA.aje + 52) + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388,4))-1) * 368;
byte[]  bytes=recordArea;
int lastPosition=position+4 - 1;
// Folds four bytes into an int, most significant first: bytes 00 00 01 2C give 0, then 1, then 256
// + 44 = 300. The loop body runs three times because lastPosition is three past the start.
int value=(int)bytes[position];
do
{
int shifted = value << (int)8;
byte[]  current=bytes;
position += 1;
value = shifted + current[position];
} while (position!=lastPosition);
Comp5.Store32bit(value,_MF_LCDATA._MF_LCBLOCK, 14300);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14300, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (24 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (12 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14860 + (12 ));
// Slot 4 takes two bytes at offset 74 of the same record entry.
Buffer.BlockCopy(_MF_LCDATA.ajd, (_MF_LCDATA.aje + 74) + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388,4))-1) * 368, _MF_LCDATA._MF_LCBLOCK, 14418, 2);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14418, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (32 ));

Comp5.Store32bit(2 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (16 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14860 + (16 ));

// The byte at ahy + 4 picks which ahx offsets feed slots 5 and 7: 110 and 106 when it is zero, 50
// and 100 otherwise.
if(_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] == 0)
{
Buffer.BlockCopy(_MF_LCDATA.ahx, (_MF_LCDATA.ahy + 110), _MF_LCDATA._MF_LCBLOCK, 14420, 2);
} else
{
Buffer.BlockCopy(_MF_LCDATA.ahx, (_MF_LCDATA.ahy + 50), _MF_LCDATA._MF_LCBLOCK, 14420, 2);
}
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14420, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (40 ));

Comp5.Store32bit(2 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (20 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14860 + (20 ));
byte[]  sizeArea=_MF_LCDATA.ajd;
// Slot 6 repeats the big-endian fold on offset 64 of the record entry.
position=(_MF_LCDATA.aje + 64) + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388,4))-1) * 368;
byte[]  sizeBytes=sizeArea;
lastPosition=position+4 - 1;
int sizeValue=(int)sizeBytes[position];
do
{
int sizeShifted = sizeValue << (int)8;
byte[]  sizeCurrent=sizeBytes;
position += 1;
sizeValue = sizeShifted + sizeCurrent[position];
} while (position!=lastPosition);
Comp5.Store32bit(sizeValue,_MF_LCDATA._MF_LCBLOCK, 14304);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14304, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (48 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (24 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14860 + (24 ));

if(_MF_LCDATA.ahx[(_MF_LCDATA.ahy + 4)] == 0)
{
byte[]  headerArea=_MF_LCDATA.ahx;
position=_MF_LCDATA.ahy + 106;
byte[]  headerBytes=headerArea;
lastPosition=position+4 - 1;
int headerValue=(int)headerBytes[position];
do
{
int headerShifted = headerValue << (int)8;
byte[]  headerCurrent=headerBytes;
position += 1;
headerValue = headerShifted + headerCurrent[position];
} while (position!=lastPosition);
Comp5.Store32bit(headerValue,_MF_LCDATA._MF_LCBLOCK, 14308);
} else
{
byte[]  altHeaderArea=_MF_LCDATA.ahx;
position=_MF_LCDATA.ahy + 100;
byte[]  altHeaderBytes=altHeaderArea;
lastPosition=position+4 - 1;
int altHeaderValue=(int)altHeaderBytes[position];
do
{
int altHeaderShifted = altHeaderValue << (int)8;
byte[]  altHeaderCurrent=altHeaderBytes;
position += 1;
altHeaderValue = altHeaderShifted + altHeaderCurrent[position];
} while (position!=lastPosition);
Comp5.Store32bit(altHeaderValue,_MF_LCDATA._MF_LCBLOCK, 14308);
}
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,14308, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (56 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14804 + (28 ));
Comp5.Store32bit(4 ,_MF_LCDATA._MF_LCBLOCK, 14860 + (28 ));

// Optional slot 8 points at the 260-byte area at 968 with length alb. The next test needs 27 or 28
// here, so at most one optional slot is added and the count ends at 8 or 9.
if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14288,4) == 26)
{

Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280,4) + 1,_MF_LCDATA._MF_LCBLOCK,14280);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,968, 0, this),_MF_LCDATA._MF_LCBLOCK, 14920 + (64 ));
Comp5.Store32bit((int)_MF_LCDATA.alb ,_MF_LCDATA._MF_LCBLOCK, 14804 + (32 ));
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14860 + (32 ));
}

if(!(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14288,4) != 28 && Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14288,4) != 27))
{

// This block runs only when the 4-byte field at working storage offset 76 is not above zero.
if(0 >= Comp5.Load32bitU(workingStorage,76,4))
{

Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280,4) + 1,_MF_LCDATA._MF_LCBLOCK,14280);
// The slot index is recomputed from the count just incremented, so the pointer lands in the next
// free entry of the table at 14920.
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA.ajd,(_MF_LCDATA.aje + 91) + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388,4))-1) * 368, 0, this),_MF_LCDATA._MF_LCBLOCK,14920 + (((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280,4))-1) * 8));
Comp5.Store32bit(260,_MF_LCDATA._MF_LCBLOCK,48);

// Trims trailing spaces from the 260-byte field at record offset 91. The count at 48 drops from
// 260 while the byte it ends on is a space, so 12 text bytes followed by spaces leave 12, which
// becomes the slot length.
while(_MF_LCDATA.ajd[((_MF_LCDATA.aje + 91) + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388,4))-1) * 368) + (((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48,4))-1))] == 32)
{
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48,4) + -1 ,_MF_LCDATA._MF_LCBLOCK,48);
}
Buffer.BlockCopy(_MF_LCDATA._MF_LCBLOCK, 48, _MF_LCDATA._MF_LCBLOCK, 14804 + (((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280,4))-1) * 4), 4);
Comp5.Store32bit(1,_MF_LCDATA._MF_LCBLOCK,14860 + (((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14280,4))-1) * 4));
}
}
// Hands the completed table to _MF_PERFORM_346_76.
_MF_PERFORM_346_76(ref _MF_LCDATA);
}

private void _MF_PERFORM_346_191(ref _MF_LCTYPE_1 _MF_LCDATA)
{

byte[]  workingStorage=_MF_WSBLOCK;
// Copies the first 8 bytes of the current record entry into the 81-byte field at 13568, and its
// pointer goes into the first of two 8-byte slots at 13530.
Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA.ajd,(_MF_LCDATA.aje + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 388,4))-1) * 368),(_MF_LCDATA._MF_LCBLOCK),13568,8,81);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,13568, 0, this),_MF_LCDATA._MF_LCBLOCK, 13530);
// The 2-byte binary value at link offset 78 is written as 4 characters at 13744, then moved into
// the second 81-byte field at 13656.
Display.Store32bitUAlpha((uint)(Comp5.Load32bitU(_MF_LCDATA._MF_LINK_JSEB, _MF_LCDATA._MF_LNKO_JSEB + (78 ),2)),_MF_LCDATA._MF_LCBLOCK,13744,4,4);
Alphanumeric.MoveAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK,13744,_MF_LCDATA._MF_LCBLOCK,13656,4,81);
Comp5.Store64bit(Reference.GetPointer64(_MF_LCDATA._MF_LCBLOCK,13656, 0, this),_MF_LCDATA._MF_LCBLOCK, 13530 + (8 ));

// Trims trailing spaces and puts a zero byte just after the last non-space character. "ABC"
// followed by spaces leaves a count of 3 and zeroes byte 13571, while an all-space field stops at
// 0 and zeroes its first byte.
Comp5.Store32bit(80,_MF_LCDATA._MF_LCBLOCK,44);

while(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4) != 0 && _MF_LCDATA._MF_LCBLOCK[13568 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4))-1)] == 32)
{
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4) + -1 ,_MF_LCDATA._MF_LCBLOCK,44);
}
_MF_LCDATA._MF_LCBLOCK[13568 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4))+1 - 1)] = 0;
Comp5.Store32bit(80,_MF_LCDATA._MF_LCBLOCK,44);

while(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4) != 0 && _MF_LCDATA._MF_LCBLOCK[13656 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4))-1)] == 32)
{
Comp5.Store32bit((int)Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4) + -1 ,_MF_LCDATA._MF_LCBLOCK,44);
}
_MF_LCDATA._MF_LCBLOCK[13656 + ((int)(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 44,4))+1 - 1)] = 0;
// The 34-byte sixth argument at 13528 covers these 2 bytes and both pointer slots at 13530 and
// 13538.
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 13520, _MF_LITBLOCK, 721 , 2);
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 13528, _MF_LITBLOCK, 723 , 2);
int messageResult=QuabeVex.COBOL.Runtime.NLSMessageAPI.CBL_NLS_GET_MSG(new Reference(_MF_LCDATA._MF_LCBLOCK, 13360, 1, -1744830464),
new Reference(_MF_LCDATA._MF_LCBLOCK, 13368, 8, -1744830464),
new Reference(_MF_LCDATA._MF_LCBLOCK, 13376, 4, -1744830464),
new Reference(_MF_LCDATA._MF_LCBLOCK, 13512, 10, -1744830464),
new Reference(_MF_LCDATA._MF_LCBLOCK, 13384, 128, -1744830464),
new Reference(_MF_LCDATA._MF_LCBLOCK, 13528, 34, -1744830464));
byte[]  returnCode=workingStorage;
int code=messageResult;
// Stores the result big-endian in working storage 15464-15467; later calls in this method
// overwrite it.
returnCode[15467]=(byte)(code);
returnCode[15466] = (byte)(code = code >> 8); 
returnCode[15465] = (byte)(code = code >> 8); 
returnCode[15464] = (byte)(code = code >> 8);
_MF_LCDATA.aml=0;
// ami and amj are passed to MFJXABND below.
_MF_LCDATA.ami=1;
_MF_LCDATA.amj=1058;
object[]   messageArgs=new object [3];
NestedProgram messageProgram=_MF_NESTED_1;
uint messageFlags=0;
string messageEntry="MFJXMSG";
messageArgs[0]=_MF_LCDATA.aml;

object[]   argList=messageArgs;
int argIndex=1;
byte[]   localBlock=(_MF_LCDATA._MF_LCBLOCK);
// Bytes 13518-13519 lie inside the 10-byte area at 13512 that was passed fourth to the lookup.
// They are read high byte first as the second argument.
argList[argIndex]=(ushort)(((uint)localBlock[13518] << 8) + localBlock[13519]);
// The third argument is the same 128-byte area at 13384 that was passed fifth to the lookup.
messageArgs[2] =new Reference(_MF_LCDATA._MF_LCBLOCK, 13384, 128, -1744830464);
int messageCallResult=(int)Control.Call(messageProgram,messageFlags,messageEntry,messageArgs,this);
returnCode=workingStorage;
code=messageCallResult;
returnCode[15467]=(byte)(code);
returnCode[15466] = (byte)(code = code >> 8); 
returnCode[15465] = (byte)(code = code >> 8); 
returnCode[15464] = (byte)(code = code >> 8);
object[]   abendArgs=new object [2];
NestedProgram abendProgram=_MF_NESTED_1;
uint abendFlags=0;
string abendEntry="MFJXABND";
abendArgs[0]=_MF_LCDATA.ami;
abendArgs[1]=_MF_LCDATA.amj;
// MFJXABND runs after MFJXMSG, so its result is the one left in 15464-15467.
int abendResult=(int)Control.Call(abendProgram,abendFlags,abendEntry,abendArgs,this);
returnCode=workingStorage;
code=abendResult;
returnCode[15467]=(byte)(code);
returnCode[15466] = (byte)(code = code >> 8); 
returnCode[15465] = (byte)(code = code >> 8); 
returnCode[15464] = (byte)(code = code >> 8);
}

/// <summary>
/// Calls CBL_GET_FILE_INFO on the 260-byte name at 968, filling 16 bytes at 400. The call runs only
/// when working storage byte 1386 is zero, or when alb is at least 6 and the first 6 bytes at 968
/// match a literal; &amp;&amp; binds tighter than ||, and the length test runs before the
/// comparison. Otherwise the return code field is left unchanged.
/// </summary>
private void _MF_PERFORM_346_155(ref _MF_LCTYPE_1 _MF_LCDATA)
{

byte[]  workingStorage=_MF_WSBLOCK;

if(workingStorage[1386] == 0 || _MF_LCDATA.alb >= 6 && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 968,_MF_LITBLOCK, 725,6,6)) == 0)
{
// The byte at 75 is set to 1 and passed as the call's first argument.
_MF_LCDATA._MF_LCBLOCK[75]=1;
int fileInfoResult=QuabeVex.COBOL.Runtime.FileAPI.CBL_GET_FILE_INFO((uint)(_MF_LCDATA._MF_LCBLOCK[75]),new Reference(_MF_LCDATA._MF_LCBLOCK, 968, 260, -1744830464),
new Reference(_MF_LCDATA._MF_LCBLOCK, 400, 16, -1744830464));
byte[]  returnCode=workingStorage;
int code=fileInfoResult;
returnCode[15467]=(byte)(code);
returnCode[15466] = (byte)(code = code >> 8); 
returnCode[15465] = (byte)(code = code >> 8); 
returnCode[15464] = (byte)(code = code >> 8);
}
}

/// <summary>
/// Builds a flag byte at link offset 151 from the 2-byte code at 368. Bit 128 is always set, then
/// the first matching literal adds 1, 2, 4 or 8; no match leaves 128 alone.
/// </summary>
private void _MF_PERFORM_346_188(ref _MF_LCTYPE_1 _MF_LCDATA)
{

_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))]=(byte)(128);
// Stores 12 at 400, the start of the 16-byte area that CBL_GET_FILE_INFO fills in
// _MF_PERFORM_346_155.
Comp5.Store32bit(12,_MF_LCDATA._MF_LCBLOCK,400);

if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 656,2)) == 0)
{
_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))]=(byte)(_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))] | 1);
} else
{

if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 658,2)) == 0)
{
_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))]=(byte)(_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))] | 2);
} else
{

// Two codes map to bit 4, and three map to bit 8.
if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 490,2)) == 0 || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 660,2)) == 0)
{
_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))]=(byte)(_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))] | 4);
} else
{

if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 61,2)) == 0 || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 604,2)) == 0 || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 368,_MF_LITBLOCK, 606,2)) == 0)
{
_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))]=(byte)(_MF_LCDATA._MF_LINK_JSEB[(_MF_LCDATA._MF_LNKO_JSEB + (151 ))] | 8);
}
}
}
}
// Continues in _MF_PERFORM_346_42 whichever bits were set.
_MF_PERFORM_346_42(ref _MF_LCDATA);
}

/// <summary>
/// Picks an error number for byte 12348 from the 4-byte type at 12968 and the values amb, alz and
/// alm. Each hit also copies the same 2-byte literal to 14048, and the guards skip a check when amb
/// is 0 or alz is 0 or -1.
/// </summary>
private void _MF_PERFORM_346_173(ref _MF_LCTYPE_1 _MF_LCDATA)
{

if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12968,_MF_LITBLOCK, 731,4)) == 0)
{

// For the first type, error 5 is set when amb exceeds alz, for example amb 80 and alz 60.
if(_MF_LCDATA.amb > _MF_LCDATA.alz && _MF_LCDATA.amb != 0 && _MF_LCDATA.alz != -1 && _MF_LCDATA.alz != 0)
{
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 735 , 2);
_MF_LCDATA._MF_LCBLOCK[12348]=5;
}
} else
{

if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12968,_MF_LITBLOCK, 737,4)) == 0)
{

if(_MF_LCDATA.amb != 0)
{
// For the second type, the quotient of alz / amb goes to 44 and the remainder to 48. alz 100 and
// amb 30 give 3 and 10, so error 6 is set, while alz 90 leaves remainder 0 and no error.
int dividend=(int)_MF_LCDATA.alz;
int dividendCopy=dividend;
int divisor=(int)_MF_LCDATA.amb;

if(divisor!=0)
{
int divisorCopy=divisor;
int quotient=dividend/divisor;
Comp5.Store32bit(quotient,_MF_LCDATA._MF_LCBLOCK,44);
Comp5.Store32bit(dividendCopy - quotient * divisorCopy,_MF_LCDATA._MF_LCBLOCK,48);
}

if(Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 48,4) != 0 && _MF_LCDATA.alz != -1 && _MF_LCDATA.alz != 0)
{
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 735 , 2);
_MF_LCDATA._MF_LCBLOCK[12348]=6;
}
}
} else
{

if((Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12968,_MF_LITBLOCK, 741,4)) == 0 || (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LCBLOCK, 12968,_MF_LITBLOCK, 745,4)) == 0)
{

// For the third and fourth types, error 8 is set when alz is under amb + 4, for example amb 20 and
// alz 22.
if(_MF_LCDATA.alz < _MF_LCDATA.amb + 4 && _MF_LCDATA.amb != 0 && _MF_LCDATA.alz != -1 && _MF_LCDATA.alz != 0)
{
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 735 , 2);
_MF_LCDATA._MF_LCBLOCK[12348]=8;
}
// alm is cut by 4 for these two types whether or not error 8 was set, and the test below uses the
// reduced value.
_MF_LCDATA.alm=_MF_LCDATA.alm - 4;
}
}
}

// Runs for every type. Error 9 is set when alm is nonzero and below the count at 14148, the 8
// bytes at link offset 16 differ from the literal, and xw returns false. Because this test runs
// last, it replaces any 5, 6 or 8 set above.
if(_MF_LCDATA.alm < Comp5.Load32bitU(_MF_LCDATA._MF_LCBLOCK, 14148,4) && (Alphanumeric.CompareAlphaToAlpha(_MF_LCDATA._MF_LINK_JSEB,(_MF_LCDATA._MF_LNKO_JSEB + 16),_MF_LITBLOCK, 749,8,5)) != 0 &&  !xw(_MF_LCDATA._MF_LINK_JSEB,_MF_LCDATA._MF_LNKO_JSEB) && _MF_LCDATA.alm != 0)
{
Alphanumeric.CopyBlock(_MF_LCDATA._MF_LCBLOCK, 14048, _MF_LITBLOCK, 735 , 2);
_MF_LCDATA._MF_LCBLOCK[12348]=9;
}
}
}
}
