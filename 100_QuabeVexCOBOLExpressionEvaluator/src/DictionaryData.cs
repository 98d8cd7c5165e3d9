/*
 * Defines a byte-sized encoding enum and a packed, sequential struct holding one data item's size,
 * sign, class, section, occurs bounds, picture, parse output and error state as one flat
 * marshalable block.
 */
using QuabeVex.COBOL.Garbelio.Types;
using System.Runtime.InteropServices;

namespace QuabeVex.COBOL.ExpressionEvaluator
{
  public enum RuntimeEncoding : byte
  {
    ASCII, OEM, ANSI, UTF8, Unknown
  }

  /// <summary>
  /// Pack = 1 leaves no padding, so a uint follows a byte directly; reordering or retyping fields
  /// changes the marshaled layout.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 1,
  CharSet = CharSet.Unicode)]
  internal struct DictionaryData
  {
    public uint          _id;
    public uint          _garbelio;
    public byte          _nines;

    public uint          _size;
    public byte          _align;
    public byte          _sign;

    public CompilerSettings _settings;

    public DictSubType   _subType;
    public DictClassType _dclassType;
    public DictSectionType _section;

    //Occurs Data
    public bool         _isOccurs;
    public uint         _occursmin;
    public uint         _occursmax;

    /// <summary>
    /// Inline buffer of 32 UTF-16 chars; when marshaled, longer text is cut to fit with its null
    /// terminator.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string       _picture;

    //Parser Output
    public ParseOperandResult _parseOperandResult;
    public bool         _isOccursElement;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string       _subscriptExpression;

    public int          _occursIndex;

    public bool         _isError;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
    public string       _errorMessage;

    public bool         _isExpansionBlocked;
    public bool         _isPointerData;

    public RuntimeEncoding _encoding;

    //True if the names should be prefixed with their belonging structures
    public bool         _showQualifiedNames;
  }
}
