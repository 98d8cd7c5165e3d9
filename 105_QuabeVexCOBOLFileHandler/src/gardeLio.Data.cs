/*
 * Declares the data of gardeLio. The instance fields include text, a dictionary keyed by string,
 * bytes, 16-, 32- and 64-bit unsigned integers, signed 32-bit integers, byte buffers and several
 * kinds of arrays, followed by control fields. The class implements IObjectControl and carries the
 * Charset, Settings and Callable attributes. Four static readonly NestedProgram objects sit
 * between the groups of fields and are shared by all instances. Every other field except
 * _MF_LITBLOCK belongs to a single object. Each instance field has either no initializer or one of
 * null or zero, so a new object starts with every field at its default.
 */
using QuabeVex.COBOL.Program;
#pragma warning disable 109
#region gardeLio
namespace QuabeVex.COBOL.FileHandler
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Diagnostics;
   using System.Diagnostics.CodeAnalysis;
   using CP = QuabeVex.COBOL.Program.Program;
   using DB = QuabeVex.COBOL.DB;

   [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
   [QuabeVex.COBOL.Info.Charset("ASCII")]
   [QuabeVex.COBOL.Info.Settings(16387, 6404, 0)]
   [QuabeVex.COBOL.Info.Callable]
   public partial class gardeLio : QuabeVex.COBOL.Program.IObjectControl
   {
      #region DataDefinitions


      /// <summary>
      /// This NestedProgram field is static readonly. One object is shared by every gardeLio instance
      /// and every thread, and it cannot be replaced after type initialization. Any state it holds
      /// lives across all calls and all instances, not per call.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly NestedProgram _MF_NESTED_1= new NestedProgram();
      /// <summary>
      /// Null until assigned, since it has no initializer. A .NET string cannot be changed in
      /// place, so updating this value means assigning a new string, and code still holding the old
      /// reference keeps seeing the old text.
      /// </summary>
      private string workText;
      /// <summary>
      /// The field is declared as the IDictionary interface, so any implementation can be stored
      /// here. Under that interface's contract, Add with a key already present throws
      /// ArgumentException, setting through the indexer replaces the existing entry, and a null key
      /// throws ArgumentNullException. The field itself is null until assigned, so using it before
      /// then throws NullReferenceException.
      /// </summary>
      private IDictionary<String, INOUTDD> inOutEntries;
      /// <summary>
      /// The byte fields hold values from 0 to 255. C# arithmetic on bytes yields int, so storing a
      /// result back needs a cast. In an unchecked context that cast keeps only the low 8 bits, so
      /// 250 + 10 = 260 is stored as 4, and 3 - 5 is stored as 254.
      /// </summary>
      private byte workByte1;
      private byte workByte2;
      private byte workByte3;
      private byte workByte4;
      private byte workByte5;
      private byte workByte6;
      /// <summary>
      /// A uint holds 0 to 4,294,967,295. Unsigned arithmetic in an unchecked context wraps instead
      /// of going negative: 3 - 5 leaves 4,294,967,294, and 4,294,967,295 + 1 leaves 0. In a
      /// checked context the same operations throw OverflowException.
      /// </summary>
      private uint workWord1;
      private byte workByte7;
      private byte workByte8;
      private byte workByte9;
      private byte workByte10;
      private byte workByte11;
      private byte workByte12;
      private byte workByte13;
      private byte workByte14;
      private byte workByte15;
      private byte workByte16;
      private byte workByte17;
      private byte workByte18;
      private byte workByte19;
      private byte workByte20;
      private byte workByte21;
      private byte workByte22;
      private byte workByte23;
      private byte workByte24;
      private byte workByte25;
      private byte workByte26;
      /// <summary>
      /// Like every uint field here, this one starts at 0 and has no sign. Comparing it with a
      /// negative int promotes both sides to long, so a test such as workWord2 &lt; -1 is always
      /// false rather than an error.
      /// </summary>
      private uint workWord2;
      private byte workByte27;
      private byte workByte28;
      private byte workByte29;
      private byte workByte30;
      private byte workByte31;
      private byte workByte32;
      private byte workByte33;
      /// <summary>
      /// A byte array reference that is null until assigned. Once an array is created its length is
      /// fixed, so holding more bytes means assigning a new array. Reading or writing at index
      /// Length or beyond, or at a negative index, throws IndexOutOfRangeException.
      /// </summary>
      private byte[] workBuffer1;
      /// <summary>
      /// Signed, unlike the uint words around it: it ranges from -2,147,483,648 to 2,147,483,647,
      /// and in an unchecked context 2,147,483,647 + 1 becomes -2,147,483,648. Mixing it with a
      /// uint in arithmetic promotes both to long, so the result must be cast back to fit either
      /// field.
      /// </summary>
      private Int32 workInt1;
      /// <summary>
      /// Same type as workBuffer1 and likewise null until assigned. Assigning one array field to
      /// another copies only the reference, so after workBuffer2 = workBuffer1 a write through
      /// either name changes the bytes seen through both.
      /// </summary>
      private byte[] workBuffer2;
      private Int32 workInt2;
      private uint workWord3;
      private uint workWord4;
      private uint workWord5;
      private uint workWord6;
      private uint workWord7;
      private byte workByte34;
      private uint workWord8;
      private byte workByte35;
      /// <summary>
      /// A ushort holds 0 to 65,535. As with the byte fields, arithmetic on it produces int, and an
      /// unchecked cast back keeps only the low 16 bits, so 65,535 + 1 is stored as 0 and 65,535 +
      /// 10 as 9.
      /// </summary>
      private ushort workShort1;
      private uint workWord9;
      private byte workByte36;
      private byte workByte37;
      private uint workWord10;
      private uint workWord11;
      private uint workWord12;
      private uint workWord13;
      private uint workWord14;
      private uint workWord15;
      private uint workWord16;
      private uint workWord17;
      private uint workWord18;
      /// <summary>
      /// An Int32 array, null until assigned; when it is created with new, every element is 0.
      /// Arrays are reference types, so passing this array to a method lets that method change the
      /// elements this object sees.
      /// </summary>
      private Int32[] workInts1;
      private Int32 workInt3;
      private uint workWord19;
      private byte workByte38;
      private ushort workShort2;
      private uint workWord20;
      /// <summary>
      /// Another byte array, null until assigned. Reading its Length while it is still null throws
      /// NullReferenceException, because a null reference has no array to measure.
      /// </summary>
      private byte[] workBuffer3;
      private uint workWord21;
      private uint workWord22;
      private byte workByte39;
      private byte workByte40;
      private byte workByte41;
      private byte workByte42;
      private byte workByte43;

      /// <summary>
      /// DebuggerBrowsable with Never keeps this field out of debugger variable windows, so
      /// inspecting a gardeLio object does not show it. Its initializer runs once, during type
      /// initialization, no later than the first access to the field.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly NestedProgram _MF_NESTED_2= new NestedProgram();
      /// <summary>
      /// Begins the block of byte and uint fields after the second NestedProgram field. These are
      /// all instance fields, so the static field declared just before them does not make them
      /// shared; each gardeLio object has its own copy.
      /// </summary>
      private uint workWord23;
      private byte workByte44;
      private uint workWord24;
      private uint workWord25;
      private uint workWord26;
      private uint workWord27;
      private byte workByte45;
      private byte workByte46;
      private uint workWord28;
      private uint workWord29;
      private uint workWord30;
      private byte workByte47;
      private byte workByte48;
      private byte workByte49;
      private byte workByte50;
      private uint workWord31;
      private byte workByte51;
      private byte workByte52;
      private byte workByte53;
      private byte workByte54;
      private uint workWord32;
      private byte workByte55;
      private byte workByte56;
      private byte workByte57;
      private uint workWord33;
      private byte workByte58;
      private byte workByte59;
      private byte workByte60;
      private byte workByte61;
      private byte workByte62;
      private byte workByte63;
      private byte workByte64;
      private byte workByte65;
      private byte workByte66;
      private byte workByte67;
      private byte workByte68;
      private byte workByte69;
      private byte workByte70;
      private byte workByte71;
      private byte workByte72;
      private byte workByte73;
      private byte workByte74;
      private byte workByte75;
      private byte workByte76;
      private byte workByte77;
      private byte workByte78;
      private byte workByte79;
      /// <summary>
      /// Last uint before the third NestedProgram field. Because it is unsigned, a test such as
      /// workWord34 &gt;= 0 is always true, and decrementing 0 in an unchecked context gives
      /// 4,294,967,295.
      /// </summary>
      private uint workWord34;

      /// <summary>
      /// Static field initializers in one declaration run in the order they are written, so
      /// _MF_NESTED_1 and _MF_NESTED_2 are created before the one below and _MF_NESTED_4 after it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly NestedProgram _MF_NESTED_3= new NestedProgram();
      /// <summary>
      /// Six byte arrays, workBuffer4 to workBuffer9, are each declared directly before an Int32 of
      /// the same number. All twelve fields start as null or 0. Each array needs a new byte[n]
      /// before any element is used; n may be 0, which gives an empty array whose Length is 0.
      /// </summary>
      private byte[] workBuffer4;
      private Int32 workInt4;
      private byte[] workBuffer5;
      private Int32 workInt5;
      private byte[] workBuffer6;
      private Int32 workInt6;
      private byte[] workBuffer7;
      private Int32 workInt7;
      private byte[] workBuffer8;
      private Int32 workInt8;
      private byte[] workBuffer9;
      private Int32 workInt9;
      /// <summary>
      /// A jagged array: the outer array and each inner byte array are separate objects. Creating
      /// the outer one with new byte[k][] gives k null rows, so each row needs its own allocation
      /// before use. Rows may differ in length, for example one of 4 bytes and one of 80.
      /// </summary>
      private byte[][] workBuffers1;
      /// <summary>
      /// An Int32 array declared right after workBuffers1. Nothing in the two types ties this
      /// array's length to the number of rows in workBuffers1, so code that walks both together has
      /// to keep the two lengths in step itself.
      /// </summary>
      private Int32[] workInts2;
      private uint workWord35;
      /// <summary>
      /// A second jagged byte array, made of an outer array of row references, each null until a
      /// byte array is assigned. Copying the outer array with Clone copies only those row
      /// references, so the rows themselves stay shared between the copy and the original.
      /// </summary>
      private byte[][] workBuffers2;
      private Int32[] workInts3;
      private uint workWord36;
      private byte[] workBuffer10;
      private Int32 workInt10;
      private byte workByte80;
      private byte workByte81;
      private byte workByte82;
      private byte workByte83;
      private byte workByte84;
      /// <summary>
      /// A ulong holds 0 to 18,446,744,073,709,551,615. C# has no implicit conversion between ulong
      /// and a signed int or long variable, so workLong1 + workInt1 does not compile without an
      /// explicit cast on one side.
      /// </summary>
      private ulong workLong1;
      private ulong workLong2;
      private ulong workLong3;
      private uint workWord37;
      private uint workWord38;
      private uint workWord39;
      private uint workWord40;
      private uint workWord41;
      private uint workWord42;
      private uint workWord43;
      private byte workByte85;
      /// <summary>
      /// Array of ulong, null until assigned; new ulong[n] fills every element with 0. Array.Resize
      /// on this field stores a new array and copies the old elements into it, so other references
      /// to the old array no longer see later changes.
      /// </summary>
      private ulong[] workLongs1;
      /// <summary>
      /// Array of uint next to workLongs1. Storing a ulong element in it needs a cast, and in an
      /// unchecked context that cast keeps only the low 32 bits: 4,294,967,296 becomes 0 and
      /// 4,294,967,301 becomes 5.
      /// </summary>
      private uint[] workWords1;
      private uint workWord44;
      private uint workWord45;
      private uint workWord46;
      private byte workByte86;
      private uint workWord47;
      private uint workWord48;
      private uint workWord49;
      private byte workByte87;
      private byte workByte88;
      /// <summary>
      /// workLong4 and workLong5 are both ulong. Multiplying two ulong values wraps at 2^64 in an
      /// unchecked context, so 4,294,967,296 × 4,294,967,296 yields 0; in a checked context the
      /// same product throws OverflowException.
      /// </summary>
      private ulong workLong4;
      private ulong workLong5;
      private byte workByte89;
      private uint workWord50;
      private uint workWord51;
      private byte workByte90;
      private uint workWord52;
      private byte workByte91;
      private byte workByte92;
      private byte workByte93;
      private uint workWord53;
      private byte workByte94;
      private byte workByte95;
      private uint workWord54;
      private byte workByte96;
      private uint workWord55;
      private uint workWord56;
      private uint workWord57;
      private uint workWord58;
      private uint workWord59;
      private uint workWord60;
      private uint workWord61;
      private uint workWord62;
      private uint workWord63;
      private uint workWord64;
      private uint workWord65;
      private uint workWord66;
      private uint workWord67;
      private uint workWord68;
      private uint workWord69;
      private uint workWord70;
      private uint workWord71;
      private uint workWord72;
      private uint workWord73;
      private uint workWord74;
      private uint workWord75;
      private uint workWord76;
      private byte workByte97;
      private byte workByte98;
      private byte workByte99;
      private byte workByte100;
      private byte workByte101;
      private byte workByte102;
      private byte workByte103;
      private byte workByte104;
      private byte workByte105;
      /// <summary>
      /// A ulong placed among uint fields. Assigning a uint to it widens without loss, so workLong6
      /// = workWord77 keeps the exact value. The reverse assignment needs a cast and drops any bits
      /// above the low 32.
      /// </summary>
      private ulong workLong6;
      private uint workWord77;
      private uint workWord78;
      private uint workWord79;
      private uint workWord80;
      private ulong workLong7;
      private uint workWord81;
      private uint workWord82;
      private ulong workLong8;
      private ulong workLong9;
      private uint workWord83;
      private uint workWord84;
      private byte workByte106;
      private byte workByte107;
      private byte workByte108;
      private byte workByte109;
      private uint workWord85;
      private uint workWord86;
      private uint workWord87;
      private ulong workLong10;
      private ulong workLong11;
      private byte workByte110;
      /// <summary>
      /// The third ushort field, after workShort1 and workShort2. When a ushort is compared with a
      /// byte or an int, both sides are widened to int first, so the comparison itself cannot
      /// overflow.
      /// </summary>
      private ushort workShort3;
      private uint workWord88;
      private uint workWord89;
      private uint workWord90;
      private byte workByte111;
      private byte workByte112;
      private byte workByte113;
      private byte workByte114;
      private byte workByte115;
      private byte workByte116;
      private uint workWord91;
      private byte workByte117;
      private uint workWord92;
      private uint workWord93;
      private uint workWord94;
      private uint workWord95;
      private byte workByte118;
      private uint workWord96;
      private uint workWord97;
      private uint workWord98;
      private uint workWord99;
      private uint workWord100;
      private uint workWord101;
      private byte workByte119;
      private byte workByte120;
      private byte workByte121;
      private ulong workLong12;
      private ulong workLong13;
      private uint workWord102;
      private uint workWord103;
      private ulong workLong14;
      private uint workWord104;
      private byte workByte122;
      private byte workByte123;
      private byte workByte124;
      private ulong workLong15;
      /// <summary>
      /// workLongs2 and workLongs3 are two ulong arrays, each null until assigned. Assigning one
      /// field to the other makes both names refer to a single array, while Array.Copy into a new
      /// array or Clone gives a separate copy whose later changes stay apart.
      /// </summary>
      private ulong[] workLongs2;
      private ulong[] workLongs3;
      /// <summary>
      /// A byte array with no encoding of its own. Turning its contents into text means choosing an
      /// encoding; with System.Text.Encoding.ASCII, any byte above 127 decodes as a question mark.
      /// </summary>
      private byte[] workBuffer11;
      private ulong workLong16;
      private uint workWord105;
      private uint workWord106;
      private byte workByte125;
      private uint workWord107;
      private uint workWord108;
      private uint workWord109;
      private byte workByte126;
      private uint workWord110;
      private uint workWord111;
      private uint workWord112;
      private uint workWord113;
      private uint workWord114;
      private uint workWord115;
      private uint workWord116;
      private uint workWord117;
      private uint workWord118;
      private uint workWord119;
      private byte workByte127;
      private uint workWord120;

      /// <summary>
      /// The fourth static readonly NestedProgram, also hidden from debugger windows. Static fields
      /// are not part of an instance, so copying a gardeLio object with MemberwiseClone copies none
      /// of the four NestedProgram references.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly NestedProgram _MF_NESTED_4= new NestedProgram();
      /// <summary>
      /// Three bytes and one uint follow the last NestedProgram field and close the data
      /// definitions. Like the fields above them, they start at 0 in each object, so reading them
      /// before anything writes them gives 0, not an error.
      /// </summary>
      private uint workWord121;
      private byte workByte128;
      private byte workByte129;
      private byte workByte130;
      #endregion
      #region Program Control

      /// <summary>
      /// The ObjectControl field below has no initializer, so it is null in a new object until
      /// assigned. It is private, so only code inside gardeLio can reach it.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private QuabeVex.COBOL.Program.ObjectControl _MF_control;
      /// <summary>
      /// The _MF_CIPTR fields, numbered 1 to 114, are typed as IObjectControl, the same interface
      /// gardeLio implements, so each slot can hold another gardeLio or any other implementation.
      /// They are protected internal, which lets derived classes and any code in the same assembly
      /// read or replace them. Each starts as null.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_1= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_2= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_3= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_4= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_5= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_6= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_7= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_8= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_9= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_10= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_11= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_12= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_13= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_14= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_15= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_16= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_17= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_18= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_19= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_20= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_21= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_22= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_23= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_24= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_25= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_26= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_27= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_28= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_29= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_30= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_31= null;
      /// <summary>
      /// Each slot is a separate field rather than an array element. No index maps a number such as
      /// 32 to _MF_CIPTR_32, so code working with a given slot must name that field directly.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_32= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_33= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_34= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_35= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_36= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_37= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_38= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_39= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_40= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_41= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_42= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_43= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_44= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_45= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_46= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_47= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_48= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_49= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_50= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_51= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_52= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_53= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_54= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_55= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_56= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_57= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_58= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_59= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_60= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_61= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_62= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_63= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_64= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_65= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_66= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_67= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_68= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_69= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_70= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_71= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_72= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_73= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_74= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_75= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_76= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_77= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_78= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_79= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_80= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_81= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_82= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_83= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_84= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_85= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_86= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_87= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_88= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_89= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_90= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_91= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_92= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_93= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_94= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_95= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_96= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_97= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_98= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_99= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_100= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_101= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_102= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_103= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_104= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_105= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_106= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_107= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_108= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_109= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_110= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_111= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_112= null;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_113= null;
      /// <summary>
      /// Last of the 114 IObjectControl slots. Setting a slot to null only drops this object's
      /// reference; whether the referenced object can then be collected depends on references held
      /// elsewhere.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      protected internal QuabeVex.COBOL.Program.IObjectControl _MF_CIPTR_114= null;
      /// <summary>
      /// The _MF_FIRST_TIME fields are instance fields that start at 0. Each new gardeLio object begins
      /// at 0 again, and a value set in one object is never seen by another.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private Int32 _MF_FIRST_TIME_1= 0;
      /// <summary>
      /// As Int32 values these fields range up to 2,147,483,647. An unchecked increment past that
      /// wraps to -2,147,483,648, so a test for a value above 0 would then fail.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private Int32 _MF_FIRST_TIME_2= 0;
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private Int32 _MF_FIRST_TIME_3= 0;
      /// <summary>
      /// These four Int32 fields are instance fields while the four NestedProgram fields are
      /// static. A newly built gardeLio object therefore has all four at 0 even when the shared
      /// NestedProgram objects already exist.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private Int32 _MF_FIRST_TIME_4= 0;
      /// <summary>
      /// Per instance and null until assigned, so each new gardeLio object has no block until one is
      /// set.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private byte[] _MF_WSBLOCK= null;
      /// <summary>
      /// Static readonly with no initializer in this declaration, so it stays null unless a static
      /// constructor of gardeLio assigns it. readonly fixes only the reference: bytes inside the
      /// array can still be written, and because the field is static, any such write is seen
      /// through every instance.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      private static readonly byte[] _MF_LITBLOCK;
      #endregion
   }
   #endregion
}
#pragma warning restore 109
