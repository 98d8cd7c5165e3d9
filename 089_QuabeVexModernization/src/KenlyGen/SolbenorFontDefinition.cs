/*
 * Tracks one font handle's attributes by watching values moved into a font data item, then maps
 * them to WPF font settings. An instance built from a handle operand and a data operand remembers
 * that data item's offset and length. Initialize resets every attribute when an operand refers to
 * that item. Set and Move then turn condition-name settings and moves into that byte window into
 * property values, chosen by the target's offset within the item. MatchToWpfFont converts the
 * collected state, or a built-in font kind, into a WPF family, size, weight and style.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics;

namespace QuabeVex.Modernization.KenlyGen
{
    /// <summary>
    /// Holds a font's handle identity, its decoded attributes and the data-item window that Move
    /// writes into.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{HandleId} Name={Name} Size={Size} Family={Family} CharSet={CharSet} BuiltIn={BuiltIn}")]
    public class SolbenorFontDefinition
    {
        /// <summary>
        /// HandleName and HandleId are copied from the font-handle data item's Name and CID; only
        /// the operand-pair constructor sets HandleId.
        /// </summary>
        public string HandleName { get; set; }
        public string HandleId { get; set; }

        public string Name { get; set; }
        public int Size { get; set; }
        public bool IsBold { get; set; }
        public bool IsItalic { get; set; }
        public bool IsUnderlined { get; set; }
        public bool IsStruckout { get; set; }
        public bool HasFixedPitch { get; set; }
        public Solbenor_Font_Family Family { get; set; }
        public Solbenor_Font_CharSet CharSet { get; set; }
        public Solbenor_BuiltIn_Font BuiltIn { get; set; }

        /// <summary>
        /// Data item that holds the font attributes; Initialize compares against its CID, and its
        /// offset and length bound the targets Move accepts.
        /// </summary>
        readonly DataItemType _fontDataDataItem;
        readonly int _fontDataDataItemOffset;
        readonly int _fontDataDataItemLength;

        /// <summary>
        /// Resolves both operands to their data-item definitions; a cast throws
        /// InvalidCastException if an operand is not a DataOperandType or its definition is not a
        /// DataItemType.
        /// </summary>
        public SolbenorFontDefinition(OperandType fontHandle, OperandType fontData)
        {
            var fontHandleDataItem = (DataItemType)((DataOperandType)fontHandle).FindDefinition();
            _fontDataDataItem = (DataItemType)((DataOperandType)fontData).FindDefinition();
            HandleName = fontHandleDataItem.Name;
            HandleId = fontHandleDataItem.CID;

            _fontDataDataItemLength = Convert.ToInt32(_fontDataDataItem.Length);
            _fontDataDataItemOffset = Convert.ToInt32(_fontDataDataItem.Offset);
        }
        /// <summary>
        /// Chains through MapFontType, so an unmapped enum value produces a NotBuiltIn definition.
        /// </summary>
        public SolbenorFontDefinition(DataItemType fontHandle, FontTypeEnumType fontBuiltIn)
            : this(fontHandle, MapFontType(fontBuiltIn))
        {
        }

        /// <summary>
        /// The string is mapped case-insensitively through MapFontType; unknown names give
        /// NotBuiltIn.
        /// </summary>
        public SolbenorFontDefinition(DataItemType fontHandle, string fontBuiltIn)
            : this(fontHandle, MapFontType(fontBuiltIn))
        {
        }

        /// <summary>
        /// Sets only the handle name and built-in kind; the font data item stays unset, so
        /// Initialize, which reads its CID, needs an instance from the operand-pair constructor.
        /// </summary>
        public SolbenorFontDefinition(DataItemType fontHandle, Solbenor_BuiltIn_Font fontBuiltIn)
        {
            HandleName = fontHandle.Name;
            BuiltIn = fontBuiltIn;
        }

        public SolbenorFontDefinition(string handleName, Solbenor_BuiltIn_Font fontBuiltIn)
        {
            HandleName = handleName;
            BuiltIn = fontBuiltIn;
        }

        /// <summary>
        /// Only when the operand's CIDRef equals the font data item's CID does this clear every
        /// attribute to its default and return true; otherwise state is untouched and false is
        /// returned.
        /// </summary>
        internal bool Initialize(OperandType operand)
        {
            var op = (DataOperandType)operand;
            var result = false;
            if (op.CIDRef == _fontDataDataItem.CID)
            {
                Name = null;
                Size = 0;
                IsBold = false;
                IsItalic = false;
                IsUnderlined = false;
                IsStruckout = false;
                HasFixedPitch = false;
                Family = Solbenor_Font_Family.DontCare;
                CharSet = Solbenor_Font_CharSet.WFCHARSET_DONT_CARE;
                BuiltIn = Solbenor_BuiltIn_Font.NotBuiltIn;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Resolves the operand to a condition name whose Parent is the data item it belongs to,
        /// then moves the condition's value into that item.
        /// </summary>
        internal bool Set(DataOperandType dataOperand, TrueFalseEnumType trueFalse)
        {
            var conditionName = (ConditionNameType)dataOperand.FindDefinition();
            var dataItem = (DataItemType)conditionName.Parent;
            // Setting to true moves the lower bound of the first listed value.
            if (trueFalse == TrueFalseEnumType.@true)
                return Move(conditionName.Values[0].Lower, dataItem);
            // Setting to false moves FalseValue only when one is specified; otherwise nothing
            // changes and false is returned.
            return conditionName.FalseValueSpecified && Move(conditionName.FalseValue, dataItem);
        }

        internal bool Move(OperandType val, DataOperandType target)
        {
            var dataItem = (DataItemType)target.FindDefinition();
            return Move(val, dataItem);
        }

        /// <summary>
        /// Returns true when the target lies inside the font data window, even if its offset
        /// matches no attribute; false means the move does not concern this font.
        /// </summary>
        internal bool Move(OperandType val, DataItemType target)
        {
            var offset = Convert.ToInt32(target.Offset);
            var result = false;
            // The range includes both ends; e.g. an item at offset 100 with length 45 accepts
            // targets at 100 through 145.
            if (offset >= _fontDataDataItemOffset && offset <= _fontDataDataItemOffset + _fontDataDataItemLength)
            {
                result = true;
                string sVal = null; double dVal = 0;
                // Static operands supply both a string and a numeric form; any other operand
                // leaves sVal null and dVal 0, so moving it to offset 38 sets Size to 0.
                if (val is IStaticValueOperandType)
                {
                    ((IStaticValueOperandType)val).GetStaticValue(out sVal);
                    ((IStaticValueOperandType)val).TryParse(out dVal);
                }
                // Relative position inside the font data; e.g. a target at 138 in an item starting
                // at 100 gives 38, which sets Size.
                var offs = Convert.ToInt32(offset - _fontDataDataItemOffset);
                switch (offs)
                {
                    // Offset 0 is accepted but changes no attribute.
                    case 0:
                        break;
                    case 4:
                        Name = sVal;
                        break;
                    case 37:
                        // Convert.ToInt32 rounds the double to the nearest integer; codes 0 to 18
                        // map to the CharSet of the same value and any other code leaves CharSet
                        // unchanged.
                        switch (Convert.ToInt32(dVal))
                        {
                            case 0: CharSet = Solbenor_Font_CharSet.WFCHARSET_DONT_CARE; break;
                            case 1:  CharSet = Solbenor_Font_CharSet.WFCHARSET_DEFAULT; break;
                            case 2:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_OEM; break;
                            case 3:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_SYMBOL; break;
                            case 4:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_SHIFTJIS; break;
                            case 5:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_HANGUL; break;
                            case 6:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_GB2312; break;
                            case 7:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_CHINESEBIG5; break;
                            case 8:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_JOHAB; break;
                            case 9:  CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_HEBREW; break;
                            case 10: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_ARABIC; break;
                            case 11: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_GREEK; break;
                            case 12: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_TURKISH; break;
                            case 13: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_VIETNAMESE; break;
                            case 14: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_THAI; break;
                            case 15: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_EASTEUROPE; break;
                            case 16: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_RUSSIAN; break;
                            case 17: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_MAC; break;
                            case 18: CharSet = Solbenor_Font_CharSet.WFCHARSET_WIN_BALTIC; break;
                        }
                        break;
                    case 38:
                        Size = Convert.ToInt32(dVal);
                        break;
                    case 39:
                        // Convert.ToBoolean on a double is true for any nonzero value, so 1 or 2
                        // both set the flag.
                        IsBold = Convert.ToBoolean(dVal);
                        break;
                    case 40:
                        IsItalic = Convert.ToBoolean(dVal);
                        break;
                    case 41:
                        IsUnderlined = Convert.ToBoolean(dVal);
                        break;
                    case 42:
                        IsStruckout = Convert.ToBoolean(dVal);
                        break;
                    case 43:
                        HasFixedPitch = Convert.ToBoolean(dVal);
                        break;
                    case 44:
                        // Codes 0 to 5 map to the family of the same value; other codes leave
                        // Family unchanged.
                        switch (Convert.ToInt32(dVal))
                        {
                            case 0: Family = Solbenor_Font_Family.DontCare; break;
                            case 1: Family = Solbenor_Font_Family.Modern; break;
                            case 2: Family = Solbenor_Font_Family.Roman; break;
                            case 3: Family = Solbenor_Font_Family.Swiss; break;
                            case 4: Family = Solbenor_Font_Family.Script; break;
                            case 5: Family = Solbenor_Font_Family.Decorative; break;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Translates the schema enum to the built-in kind; any value not listed gives NotBuiltIn.
        /// </summary>
        internal static Solbenor_BuiltIn_Font MapFontType(FontTypeEnumType fontType)
        {
            switch (fontType)
            {
                case FontTypeEnumType.defaultfont:
                    return Solbenor_BuiltIn_Font.DefaultFont;
                case FontTypeEnumType.fixedfont:
                    return Solbenor_BuiltIn_Font.FixedFont;
                case FontTypeEnumType.largefont:
                    return Solbenor_BuiltIn_Font.LargeFont;
                case FontTypeEnumType.mediumfont:
                    return Solbenor_BuiltIn_Font.MediumFont;
                case FontTypeEnumType.smallfont:
                    return Solbenor_BuiltIn_Font.SmallFont;
                case FontTypeEnumType.traditionalfont:
                    return Solbenor_BuiltIn_Font.TraditionalFont;
            }
            return Solbenor_BuiltIn_Font.NotBuiltIn;
        }

        internal static Solbenor_BuiltIn_Font MapFontType(string fontType)
        {
            // ToUpper makes the match case-insensitive, e.g. "fixed-font" gives FixedFont; a null
            // string throws NullReferenceException.
            switch (fontType.ToUpper())
            {
                case "FIXED-FONT": return Solbenor_BuiltIn_Font.FixedFont;
                case "TRADITIONAL-FONT": return Solbenor_BuiltIn_Font.TraditionalFont;
                case "DEFAULT-FONT": return Solbenor_BuiltIn_Font.DefaultFont;
                case "LARGE-FONT": return Solbenor_BuiltIn_Font.LargeFont;
                case "MEDIUM-FONT": return Solbenor_BuiltIn_Font.MediumFont;
                case "SMALL-FONT": return Solbenor_BuiltIn_Font.SmallFont;
            }
            return Solbenor_BuiltIn_Font.NotBuiltIn;
        }

        double ConvertSolbenorPointsToWpfPoints(double solbenorPoints)
        {
            // Scales printer points (72 per inch) to WPF device-independent units (96 per inch),
            // rounded to one decimal; e.g. 9 gives 12.0 and 10 gives 13.3.
            return Math.Round((solbenorPoints * 96.0) / 72.0, 1);
        }

        public void MatchToWpfFont(out FontFamily fontFamily, out double fontSize, out FontWeight fontWeight, out FontStyle fontStyle)
        {
            // A Size of zero yields NaN, which the built-in branches below test for to fill in a
            // nominal Size.
            if (!double.IsNaN(Size) && Size != 0)
                fontSize = ConvertSolbenorPointsToWpfPoints(Size);
            else
                fontSize = double.NaN;
            // The default branch handles DefaultFont and any other unlisted value; its position
            // among the cases does not affect matching.
            switch (BuiltIn)
            {
                case Solbenor_BuiltIn_Font.NotBuiltIn:
                    // See http://msdn.microsoft.com/en-us/library/ms741930.aspx
                    var name = (Name ?? "").Trim();
                    if (Family != Solbenor_Font_Family.DontCare)
                        name += "," + Family;
                    name = name.TrimStart(','); // after trimming the family
                    // for OEM-TEXT or LINE-DRAW character sets, the only good font to use is Consolas
                    fontFamily = new FontFamily(name + ",Consolas,Courier New" /* very generic */);
                    fontWeight = IsBold ? FontWeights.Bold : FontWeights.Regular;
                    fontStyle = IsItalic ? FontStyles.Italic : FontStyles.Normal;
                    break;
                default:
                    fontFamily = new FontFamily("Segoe UI,Tahoma,MS Shell Dlg,Sans Serif");
                    // When no size was set, Size is given the built-in's nominal point value; the
                    // WPF size is fixed per kind whatever Size holds, e.g. 12 here, which equals 9
                    // points converted.
                    if (double.IsNaN(fontSize))
                        Size = 9;
                    fontSize = 12;
                    fontWeight = FontWeights.DemiBold;
                    fontStyle = FontStyles.Normal;
                    break;
                // Small built-in: nominal 8 points, WPF size 10.
                case Solbenor_BuiltIn_Font.SmallFont:
                    fontFamily = new FontFamily("Segoe UI,Tahoma,MS Shell Dlg,Sans Serif");
                    if (double.IsNaN(fontSize))
                        Size = 8;
                    fontSize = 10;
                    fontWeight = FontWeights.DemiBold;
                    fontStyle = FontStyles.Normal;
                    break;
                // Large built-in: nominal 11 points, WPF size 14.
                case Solbenor_BuiltIn_Font.LargeFont:
                    fontFamily = new FontFamily("Segoe UI,Tahoma,MS Shell Dlg,Sans Serif");
                    if (double.IsNaN(fontSize))
                        Size = 11;
                    fontSize = 14;
                    fontWeight = FontWeights.DemiBold;
                    fontStyle = FontStyles.Normal;
                    break;
                case Solbenor_BuiltIn_Font.MediumFont:
                    fontFamily = new FontFamily("Segoe UI,Tahoma,MS Shell Dlg,Sans Serif");
                    if (double.IsNaN(fontSize))
                        Size = 9;
                    fontSize = 12;
                    fontWeight = FontWeights.DemiBold;
                    fontStyle = FontStyles.Normal;
                    break;
                // FixedFont and TraditionalFont give identical monospaced results.
                case Solbenor_BuiltIn_Font.FixedFont:
                    fontFamily = new FontFamily("Consolas,Courier New,Courier,Monospace");
                    if (double.IsNaN(fontSize))
                        Size = 9;
                    fontSize = 12;
                    fontWeight = FontWeights.Normal;
                    fontStyle = FontStyles.Normal;
                    break;
                case Solbenor_BuiltIn_Font.TraditionalFont:
                    fontFamily = new FontFamily("Consolas,Courier New,Courier,Monospace");
                    if (double.IsNaN(fontSize))
                        Size = 9;
                    fontSize = 12;
                    fontWeight = FontWeights.Normal;
                    fontStyle = FontStyles.Normal;
                    break;
            }
        }
        /// <summary>
        /// True for every built-in kind, DefaultFont included; IsDefaultFont singles out that one
        /// kind.
        /// </summary>
        public bool IsStandardFont { get { return BuiltIn != Solbenor_BuiltIn_Font.NotBuiltIn; } }
        public bool IsDefaultFont { get { return BuiltIn == Solbenor_BuiltIn_Font.DefaultFont; } }

        /// <summary>
        /// NotBuiltIn is the first member and so the default value, which is what an instance made
        /// by the operand-pair constructor starts with.
        /// </summary>
        public enum Solbenor_BuiltIn_Font
        {
            NotBuiltIn,
            DefaultFont,
            FixedFont,
            TraditionalFont,
            SmallFont,
            MediumFont,
            LargeFont
        }

        /// <summary>
        /// Member values equal the numeric codes Move reads at relative offset 37.
        /// </summary>
        public enum Solbenor_Font_CharSet
        {
            WFCHARSET_DONT_CARE = 0,
            WFCHARSET_DEFAULT = 1,
            WFCHARSET_WIN_OEM = 2,
            WFCHARSET_WIN_SYMBOL = 3,
            WFCHARSET_WIN_SHIFTJIS = 4,
            WFCHARSET_WIN_HANGUL = 5,
            WFCHARSET_WIN_GB2312 = 6,
            WFCHARSET_WIN_CHINESEBIG5 = 7,
            WFCHARSET_WIN_JOHAB = 8,
            WFCHARSET_WIN_HEBREW = 9,
            WFCHARSET_WIN_ARABIC = 10,
            WFCHARSET_WIN_GREEK = 11,
            WFCHARSET_WIN_TURKISH = 12,
            WFCHARSET_WIN_VIETNAMESE = 13,
            WFCHARSET_WIN_THAI = 14,
            WFCHARSET_WIN_EASTEUROPE = 15,
            WFCHARSET_WIN_RUSSIAN = 16,
            WFCHARSET_WIN_MAC = 17,
            WFCHARSET_WIN_BALTIC = 18,
        };
        /// <summary>
        /// Member values equal the codes Move reads at offset 44; MatchToWpfFont appends the member
        /// name to the WPF family list.
        /// </summary>
        public enum Solbenor_Font_Family
        {
            DontCare = 0,
            Modern = 1,
            Roman = 2,
            Swiss = 3,
            Script = 4,
            Decorative = 5
        };
    }
}
