/*
 * Declares fixed codes for the XML parser. These are a compact error enum with a matching table of
 * message keys, the token order of an XML declaration, and a numeric code set with explicitly
 * assigned values. Only nested types and one static array are declared, so nothing here holds
 * per-parse state.
 */
namespace QuabeVex.COBOL.XmlIO
{
    /// <summary>
    /// Plain holder class with no instance fields; its members are reached through the type name.
    /// </summary>
    internal class XmlParse_Consts
    {
        public XmlParse_Consts()
        {
        }

        /// <summary>
        /// Members take default values 0 to 21 in declaration order, and XmlErrString lists keys
        /// for the first 21 of them in the same order. Inserting or reordering a member therefore
        /// shifts every later mapping.
        /// </summary>
        internal enum ParseErrCode
        {
            XmlErr_MultiRoots,
            XmlErr_InvalidChar,
            XmlErr_InvalidRootData,
            XmlErr_DupAttributeName,
            XmlErr_BadAttributeChar,
            XmlErr_TagMismatch,
            XmlErr_BadElementData,
            XmlErr_BadComment,
            XmlErr_XmlDeclNotFirst,
            XmlErr_InvalidPIName,
            XmlErr_BadDecimalEntity,
            XmlErr_BadHexEntity,
            XmlErr_UnknownEncoding,
            XmlErr_UnexpectedToken,
            XmlErr_UnclosedQuote,
            XmlErr_UnexpectedEOF,
            XmlErr_BadDTDLocation,
            XmlErr_NumEntityOverflow,
            XmlErr_BadStartNameChar,
            XmlErr_BadNameChar,
            XmlErr_ErrorParsingEntityName,
            /// <summary>
            /// Has value 21 and no matching string in XmlErrString, whose last index is 20.
            /// </summary>
            XmlErr_Unrecognize
        }
        
        /// <summary>
        /// The parts of an XML declaration, in the order ProcessXmlDecl expects them.
        /// </summary>
        internal enum XmlDecl_Token
        {
            XD_XML,
            XD_VERSION_INFO,
            XD_ENCODING_INFO,
            XD_STANDALONE,
            XD_END
        }

        /// <summary>
        /// Every member has an explicit value and the numbering has gaps, with 7, 16, 105, 107 and
        /// 121 among the unused values. Codes must therefore be compared by value, never derived
        /// from a member's position.
        /// </summary>
        internal enum XmlCode
        {
            XmlCode_InvalidCharOutsideContent = 1,
            XmlCode_InvalidNodeTypeOutsideContent = 2,
            XmlCode_DupAttributeName = 3,
            XmlCode_LTSignInAttrVal = 4,
            XmlCode_ElementTagMismatch = 5,
            XmlCode_InvalidCharInsideContent = 6,
            XmlCode_OnlyEndOfCDATAInContent = 8,
            XmlCode_InvalidCharInsideComment = 9,
            XmlCode_BadEndOfComment = 10,
            XmlCode_InvalidCharInsidePI = 11,
            XmlCode_InvalidPITargetName = 12,
            XmlCode_InvalidDecEntity = 13,
            XmlCode_InvalidHexEntity = 14,
            XmlCode_EncStartWithNonLetter = 15,
            XmlCode_InvalidCharInEntityRef = 17,
            XmlCode_InvalidCharInAttrVal = 18,
            /// <summary>
            /// The members from 100 to 120 are named for input ending inside a particular
            /// construct.
            /// </summary>
            XmlCode_EOFStartXMLDecl = 100,
            XmlCode_EOFEndXMLDecl = 101,
            XmlCode_EOFMissingRoot = 102,
            XmlCode_EOFVersion = 103,
            XmlCode_EOFVersionVal = 104,
            XmlCode_EOFEncodingVal = 106,
            XmlCode_EOFStandaloneVal = 108,
            XmlCode_EOFAttributeName = 109,
            XmlCode_EOFAttributeValue = 110,
            XmlCode_EOFEntityInAttribute = 111,
            XmlCode_EOFEmptyElement = 112,
            XmlCode_EOFRootElementName = 113,
            XmlCode_EOFElementName = 114,
            XmlCode_EOFCharDataInsideContent = 115,
            XmlCode_EOFPIInsideContent = 116,
            XmlCode_EOFCommentCDATAInsideContent = 117,
            XmlCode_EOFCommentInsideContent = 118,
            XmlCode_EOFCDATAInsideContent = 119,
            XmlCode_EOFEntityInsideContent = 120,
            XmlCode_InvalidDTDStart = 122,
            XmlCode_SecondDTD = 123,
            XmlCode_BadStartRootNameChar = 124,
            XmlCode_BadStartFirstAttrNameChar = 125,
            XmlCode_InvalidCharInElementName = 126,
            XmlCode_MissingEqualAfterAttrName = 127,
            XmlCode_InvalidAttrDelimiter = 128,
            XmlCode_BadStartAttrNameChar = 130,
            XmlCode_InvalidCharInAttrName = 131,
            XmlCode_EmptyElementNotClosed = 132,
            XmlCode_BadStartEndElementNameChar = 133,
            XmlCode_EndElementNotClosed = 134,
            XmlCode_BadStartElementNameChar = 135,
            XmlCode_BadStartPITargetNameChar = 138,
            XmlCode_InvalidCharInPITargetName = 139,
            XmlCode_BadPIEndingSequence = 140,
            XmlCode_NoVersionInXMLDecl = 142,
            XmlCode_MissingEqualAfterVersion = 143,
            XmlCode_MissingDelimiterVersion = 144,
            XmlCode_BadVersionValue = 145,
            XmlCode_BadCharAfterVersionValue = 146,
            XmlCode_AttributeNotEncoding = 147,
            XmlCode_MissingEqualAfterEncoding = 148,
            XmlCode_MissingDelimiterEncoding = 149,
            XmlCode_BadEncodingValue = 150,
            XmlCode_BadCharAfterEncodingValue = 151,
            XmlCode_AttributeNotStandalone = 152,
            XmlCode_MissingEqualAfterStandalone = 153,
            XmlCode_MissingDelimiterStandalone = 154,
            XmlCode_StandaloneNotYesOrNo = 155,
            XmlCode_BadStandaloneValue = 156,
            XmlCode_BadCharAfterStandaloneValue = 157,
            XmlCode_BadEndingXmlDeclSequence = 158,
            XmlCode_DTDAfterEndOfRoot = 159,
            XmlCode_ElementAfterEndOfRoot = 160,
            /// <summary>
            /// XmlCode_Misc at 201 is the only member between 160 and 300.
            /// </summary>
            XmlCode_Misc = 201,
            /// <summary>
            /// The last three members are 300, 306 and 310, not consecutive values.
            /// </summary>
            XmlCode_EBCDICInASCIICodepage = 300,
            XmlCode_ASCIIInEBCDICCodepage = 306,
            XmlCode_UnicodeInEBCDICCodePage = 310
        }
        /// <summary>
        /// Keys run in ParseErrCode order, from XmlErr_MultiRoots at index 0 to
        /// XmlErr_ErrorParsingEntityName at index 20; e.g. XmlErr_TagMismatch, value 5, maps to
        /// "Xml_TagMismatch". Some names differ from the enum's (MultiRoots against MultipleRoots,
        /// InvalidChar against InvalidCharacter), so the mapping rests on position, not on names.
        /// </summary>
        internal static readonly string[] XmlErrString = new string[] { "Xml_MultipleRoots", "Xml_InvalidCharacter",
            "Xml_InvalidRootData", "Xml_DupAttributeName", "Xml_BadAttributeChar", "Xml_TagMismatch",
            "Xml_BadElementData", "Xml_BadComment", "Xml_XmlDeclNotFirst", "Xml_InvalidPIName", "Xml_BadDecimalEntity",
            "Xml_BadHexEntity", "Xml_UnknownEncoding", "Xml_UnexpectedToken", "Xml_UnclosedQuote", "Xml_UnexpectedEOF", 
            "Xml_BadDTDLocation", "Xml_NumEntityOverflow", "Xml_BadStartNameChar", "Xml_BadNameChar", "Xml_ErrorParsingEntityName"};



    }
}
