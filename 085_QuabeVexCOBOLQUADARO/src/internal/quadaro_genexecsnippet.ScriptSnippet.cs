/*
 * Builds text lines and messages at fixed offsets in the shared working-storage byte block, taking
 * pieces from the literal block, and hands each one to another perform routine.
 * _MF_PERFORM_1261562_3 does its work only when _MF_PERFORM_1261562_33 returns false. It then sets
 * fields in the block at 2486352 and calls _MF_CALLFH_jsnippets_0013431E, and either reports
 * through _MF_PERFORM_1261562_17 or emits a run of lines at offset 2458600, each passed to
 * _MF_PERFORM_1261562_9. _MF_PERFORM_1261562_23 builds two file names from the 128-byte name at
 * 2394808 and checks each one with CBL_CHECK_FILE_EXIST. Both methods use the first 4096 bytes of
 * _MF_LCDATA._MF_LCBLOCK as a message area.
 */
#pragma warning disable RS0030
#pragma warning disable CA2200
#pragma warning disable CS0078
#pragma warning disable CS1587
#pragma warning disable CS1591
#pragma warning disable CS1573
#pragma warning disable CS0162
#pragma warning disable CS0219
namespace QuabeVex.COBOL.QUADARO.@internal
{
 using System;
 using System.Runtime.CompilerServices;
 using QuabeVex.COBOL.Runtime;
 using QuabeVex.COBOL.Program;

 public partial class quadaro_genexecsnippet : IObjectControl
 {
  /// <summary>
  /// Returns true only when _MF_PERFORM_1261562_33 returns true, and then nothing else runs; every
  /// other path returns false after producing its output.
  /// </summary>
  [SpecialName]
  private bool _MF_PERFORM_1261562_3(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   // Holds the same array as the instance field, so every write below changes state that the
   // performed routines also see.
   byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
   if (!(_MF_PERFORM_1261562_33(ref _MF_LCDATA)))
   {

    // Seeds the 2-byte field at 127200 with the literal at 113, so the comparison after the call
    // can tell whether the call changed it.
    Buffer.BlockCopy(_MF_LITBLOCK, 113, _MF_WSBLOCK, 127200, 2);

    // Copies the first 265 bytes of the 1024-byte text at 2480040 to 2485832, whose address is
    // stored at offset 168 just below.
    Buffer.BlockCopy(_MF_WSBLOCK, 2480040, _MF_WSBLOCK, 2485832, 265);

    _MF_WSBLOCK[2486352 + 28] = 0;

    // Both pointers must be stored before the call, which is passed only the selector 1 and the
    // local data.
    Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 2485832, 0, this), _MF_WSBLOCK, 2486352 + 168);

    Comp5.Store64bit(Reference.GetPointer64(_MF_WSBLOCK, 63496, 0, this), _MF_WSBLOCK, 2486352 + 160);

    _MF_CALLFH_jsnippets_0013431E(1, ref _MF_LCDATA);

    byte[] target;
    int targetOffset;
    byte[] text;
    int textLength;
    int position;
    int length;
    int wordLength;

    // A nonzero result means the 2 bytes no longer match the seeded literal; this branch reports
    // through _17 and skips all remaining output, so the method returns false.
    if (Alphanumeric.CompareAlphaToAlpha(_MF_WSBLOCK, 127200, _MF_LITBLOCK, 113, 2) != 0) {

    target = _MF_LCDATA._MF_LCBLOCK;
    targetOffset = 0;
    // The trimmed copy's length, not the full 1024 bytes, decides how much text is appended.
    text = Intrinsic.TrimIBM(_MF_WSBLOCK, 2480040, 1024, 2);
    textLength = text.Length;
    position = 0;
    length = 27;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4510, length);
    position = length + position;
    // Clips the text so the message never exceeds 4096 bytes; after the 27-byte prefix, at most
    // 4069 text bytes fit.
    length = 4096 - position;
    if (textLength < length) {length = textLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    // Appends one literal byte only while room remains; for example, a 10-byte trimmed text leaves
    // position at 37, so the byte goes at offset 37 and position becomes 38.
    if (4096 > position) {Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 0, 1);position = 1 + position;}
    _MF_PERFORM_1261562_17(ref _MF_LCDATA);

    }
    else {

    // Runs only when the status matched and bcr(cca, ccb) is true; it builds the same kind of
    // message with a 31-byte prefix.
    if (bcr (_MF_LCDATA.cca,_MF_LCDATA.ccb)) {

    target = _MF_LCDATA._MF_LCBLOCK;
    targetOffset = 0;
    text = Intrinsic.TrimIBM(_MF_WSBLOCK, 2480040, 1024, 2);
    textLength = text.Length;
    position = 0;
    length = 31;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4537, length);
    position = length + position;
    length = 4096 - position;
    if (textLength < length) {length = textLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    if (4096 > position) {Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 0, 1);position = 1 + position;}
    _MF_PERFORM_1261562_17(ref _MF_LCDATA);

    }

    // This check does not depend on the previous one, so both blocks may run. The line here is
    // capped at 8157 bytes and uses the trimmed 128-byte name at 2394808.
    if (bcu (_MF_LCDATA.cca,_MF_LCDATA.ccb)) {

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.TrimIBM(_MF_WSBLOCK, 2394808, 128, 2);
    textLength = text.Length;
    position = 0;
    length = 39;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4568, length);
    position = length + position;
    length = 8157 - position;
    if (textLength < length) {length = textLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    // Each line goes to _9 as soon as it is built, because the next build overwrites offset
    // 2458600.
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    }

    // Only the bytes up to position are written, so the rest of the 8157-byte line keeps whatever
    // it held before.
    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    // Only the first word of this lowercased copy is used.
    text = Intrinsic.ToLower(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 34;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4607, length);
    position = length + position;
    // Counts the bytes before the first space (byte 32) or up to the end of the text. For "abc
    // def" the count is 3; for an empty text, or one that starts with a space, it stays 0 and no
    // name bytes are copied.
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    // Clips the word so the line stays within 8157 bytes.
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    length = 9;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1508, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    // Same word scan as above, but on an uppercased copy of the same name.
    text = Intrinsic.ToUpper(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 23;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4641, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    length = 2;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 2712, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.ToUpper(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 44;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4664, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    // Adds one literal byte after the word only if the line still has room.
    if (8157 > position) {Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 673, 1);position = 1 + position;}
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    // A fixed 48-byte literal is copied straight in, with no name part.
    Buffer.BlockCopy(_MF_LITBLOCK, 4708, target, targetOffset, 48);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.ToUpper(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 21;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4756, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    length = 7;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4777, length);
    position = length + position;
    length = 27;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4784, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    // The next two lines are produced only when bcx(cca, ccb) is true.
    if (bcx (_MF_LCDATA.cca,_MF_LCDATA.ccb)) {

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    position = 0;
    length = 25;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4811, length);
    position = length + position;
    wordLength = 0;
    // No empty-text guard is needed because the field at 2481064 is a fixed 1024 bytes. The scan
    // stops at the first space or at 1024, so the line is at most 25+1024+2 = 1051 bytes and needs
    // no clipping against 8157.
    do {
    if (32 == _MF_WSBLOCK[2481064 + wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (1024 > wordLength);
    length = wordLength;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_WSBLOCK, 2481064, length);
    position = length + position;
    length = 2;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4836, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    Buffer.BlockCopy(_MF_LITBLOCK, 4838, target, targetOffset, 37);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    }
    // Unlike the CopyBlock builds, this moves the 22-byte literal into the line treated as a whole
    // 8157-byte field.
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2855,_MF_WSBLOCK,2458600,22,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    // The second call passes the same line again, unchanged.
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    // When both bbm and bbl are zero, the output ends here and every line below is skipped.
    if (bbm == 0 && bbl == 0) {return false;}

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.ToLower(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 33;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4875, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    length = 9;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1508, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.ToUpper(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 18;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4908, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    length = 12;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 4926, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    // From here on, fixed literal lines alternate with _9 calls. Where two calls follow each
    // other, the same line is passed twice.
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,4938,_MF_WSBLOCK,2458600,44,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,4982,_MF_WSBLOCK,2458600,43,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5025,_MF_WSBLOCK,2458600,42,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5067,_MF_WSBLOCK,2458600,46,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5113,_MF_WSBLOCK,2458600,38,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5151,_MF_WSBLOCK,2458600,41,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.ToLower(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 55;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 5192, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    // The 26-byte literal at 5247 is used again further down.
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5247,_MF_WSBLOCK,2458600,26,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5273,_MF_WSBLOCK,2458600,40,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);

    target = _MF_WSBLOCK;
    targetOffset = 2458600;
    text = Intrinsic.ToLower(_MF_WSBLOCK, 2394808, 128, this);
    textLength = text.Length;
    position = 0;
    length = 54;
    Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 5313, length);
    position = length + position;
    wordLength = 0;
    if (textLength != 0) {
    do {
    if (32 == text[wordLength]) {break;}
    wordLength = 1 + wordLength;
    }
    while (textLength > wordLength);
    }
    length = 8157 - position;
    if (wordLength < length) {length = wordLength;}
    Alphanumeric.CopyBlock(target, targetOffset + position, text, 0, length);
    position = length + position;
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5247,_MF_WSBLOCK,2458600,26,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,4317,_MF_WSBLOCK,2458600,27,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,5367,_MF_WSBLOCK,2458600,52,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    Alphanumeric.MoveAlphaToAlpha(_MF_LITBLOCK,2855,_MF_WSBLOCK,2458600,22,8157);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    _MF_PERFORM_1261562_9(ref _MF_LCDATA);
    }
    // Reached on every path once the _33 check has failed.
    return false;

   }

   // Reached only when _MF_PERFORM_1261562_33 returned true.
   return true;
  }

  /// <summary>
  /// Returns true only when both file checks give zero; it then reports through _17 and stores that
  /// zero in _MF_RETTEMP. Otherwise it returns false without reporting.
  /// </summary>
  [SpecialName]
  private bool _MF_PERFORM_1261562_23(ref _MF_LCTYPE_1 _MF_LCDATA)
  {
   byte[] _MF_WSBLOCK = this._MF_WSBLOCK;
   // Space-fills the 1024-byte name field first, because the build below writes only as many bytes
   // as the pieces occupy and the rest must not keep earlier content.
   Alphanumeric.InitBlock(_MF_WSBLOCK, 2477992, (byte) 32, 1024);

   byte[] target = _MF_WSBLOCK;
   int targetOffset = 2477992;
   int position = 0;
   int length = 6;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 5419, length);
   position = length + position;
   // Name length is the count of bytes before the first space in the 128-byte field, or 128 if
   // there is none. For a 7-byte name, position becomes 6+7+4 = 17, the terminator goes at 17, and
   // the total is 18.
   int nameLength = 0;
   do {
   if (32 == _MF_WSBLOCK[2394808 + nameLength]) {break;}
   nameLength = 1 + nameLength;
   }
   while (128 > nameLength);
   length = nameLength;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_WSBLOCK, 2394808, length);
   position = length + position;
   length = 4;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1200, length);
   position = length + position;
   // The condition always holds here, since at most 6+128+4 = 138 bytes precede the terminator.
   if (1024 > position) {Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 43, 1);position = 1 + position;}

   // The second reference points at the 16 bytes that follow the 4096-byte message area in the
   // local block.
   bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 2477992, 1024, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));

   // A nonzero result skips straight to the final return false.
   if (0L == bbx) {

   // Cleared again because the second name is built in the same field.
   Alphanumeric.InitBlock(_MF_WSBLOCK, 2477992, (byte) 32, 1024);

   target = _MF_WSBLOCK;
   targetOffset = 2477992;
   position = 0;
   length = 6;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 5419, length);
   position = length + position;
   nameLength = 0;
   do {
   if (32 == _MF_WSBLOCK[2394808 + nameLength]) {break;}
   nameLength = 1 + nameLength;
   }
   while (128 > nameLength);
   length = nameLength;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_WSBLOCK, 2394808, length);
   position = length + position;
   // This 12-byte suffix replaces the 4-byte suffix used in the first name.
   length = 12;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1204, length);
   position = length + position;
   if (1024 > position) {Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 43, 1);position = 1 + position;}

   bbx = FileAPI.CBL_CHECK_FILE_EXIST(new Reference(_MF_WSBLOCK, 2477992, 1024, -1744830464), new Reference(_MF_LCDATA._MF_LCBLOCK, 4096, 16, -1744830464));

   // Reached only when both checks returned zero.
   if (0L == bbx) {

   // The message repeats the prefix and the name twice, separated by literals.
   target = _MF_LCDATA._MF_LCBLOCK;
   targetOffset = 0;
   position = 0;
   length = 39;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1216, length);
   position = length + position;
   length = 6;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 5419, length);
   position = length + position;
   nameLength = 0;
   do {
   if (32 == _MF_WSBLOCK[2394808 + nameLength]) {break;}
   nameLength = 1 + nameLength;
   }
   while (128 > nameLength);
   length = nameLength;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_WSBLOCK, 2394808, length);
   position = length + position;
   length = 9;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1255, length);
   position = length + position;
   length = 6;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 5419, length);
   position = length + position;
   // Scans the same unchanged field again, so it gives the same length as before.
   nameLength = 0;
   do {
   if (32 == _MF_WSBLOCK[2394808 + nameLength]) {break;}
   nameLength = 1 + nameLength;
   }
   while (128 > nameLength);
   length = nameLength;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_WSBLOCK, 2394808, length);
   position = length + position;
   length = 13;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1264, length);
   position = length + position;
   length = 24;
   Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 1277, length);
   position = length + position;
   // The condition always holds, since at most 39+6+128+9+6+128+13+24 = 353 bytes precede the
   // terminator.
   if (4096 > position) {Alphanumeric.CopyBlock(target, targetOffset + position, _MF_LITBLOCK, 0, 1);position = 1 + position;}
   _MF_PERFORM_1261562_17(ref _MF_LCDATA);
   // bbx is zero at this point, so _MF_RETTEMP receives zero.
   _MF_LCDATA._MF_RETTEMP = bbx;
   return true;

   }

   }

   // Reached when either file check returns nonzero.
   return false;
  }
 }
}

#pragma warning restore RS0030
#pragma warning restore CA2200
#pragma warning restore CS0078
#pragma warning restore CS1587
#pragma warning restore CS1591
#pragma warning restore CS1573
#pragma warning restore CS0162
#pragma warning restore CS0219
