/*
 * Builds the XmlParseResult events a parser hands to the caller's delegate, and helps that parser
 * with input bookkeeping. The EventsFor methods turn one piece of content into an ordered list of
 * results. Unless ReturningNational is set, they split text and attribute values into separate
 * events for runs of surrogate characters. Under Compat they also put raw marker or document text
 * in Text. RaiseEvent and HandleEndOfInput call the delegate and read its XmlParseEventResponse to
 * decide whether to go on and what text comes next. Every member is static, so calls share no
 * state.
 */
using System;
using System.Collections.Generic;

namespace QuabeVex.COBOL.XmlParse {
    [QuabeVex.COBOL.Info.CharsetAttribute("ASCII")]
    [QuabeVex.COBOL.Info.SettingsAttribute(0, 4, 0)]
    static class XmlParseUtils {
        #region Internal Features 
        /// <summary>
        /// Counts only '\n' characters, so "a\r\nb" gives 1, a string with no newline gives 0, and
        /// a lone '\r' is not counted.
        /// </summary>
        public static int CountLines(String str) {
            int lineCount;
            int len;
            int i;

            len = str.Length;
            lineCount = 0;

            for (i = 0; i < len; i++) {
                if (str[i] == '\n') {
                    lineCount++;
                }
            }
            return lineCount;
        }
        
        //Returns the substring from the start of the document to the given line and position
        //For example a string "Hello" at line 1, position 4 will return "Hel"
        public static String GetStringToPosition(String document, int lineNo, int linePos) {
            String subString;
            int len;
            int i;

            lineNo--;
            linePos--;
            len = document.Length;

            for (i = 0; i < len && lineNo != 0; i++) {
                if (document[i] == '\n') {
                    lineNo--;
                }
            }
            i += linePos;
            subString = document.Substring(0, i);
            return subString;
        }

        /// <summary>
        /// Sends END-OF-INPUT and returns the handler's NextText as more document text. A null
        /// response and a null NextText both mean no more input.
        /// </summary>
        internal static String HandleEndOfInput(XmlParseResultDelegate eventHandler, Boolean documentParseStarted)
        {
            XmlParseResult result = new XmlParseResult();
            result.EventString = "END-OF-INPUT";
            result.Event = XmlEvent.EndOfInput;
            XmlParseEventResponse response = eventHandler(result);
            String ret = (response == null) ? null : response.NextText;
            // Running dry after parsing has begun ends the document. The same result object is
            // reused for END-OF-DOCUMENT, and that event's response is ignored.
            if (ret == null && documentParseStarted == true)
            {
                result.EventString = "END-OF-DOCUMENT";
                result.Event = XmlEvent.EndDocument;
                response = eventHandler(result);
                // Callers must catch this to learn that the document was cut short. A null return
                // means input ended before any parsing started.
                throw new PrematureEndException();
            }
            return ret;
        }

        /// <summary>
        /// Returns whether parsing should continue. Any non-Exception event gives true whatever the
        /// handler answers. An Exception event gives true only if the handler returns a response
        /// with IgnoreException set, so a null response stops parsing.
        /// </summary>
        internal static Boolean RaiseEvent(
            XmlParseResultDelegate eventHandler,
            XmlParseResult xmlResult) {
            XmlParseEventResponse response = eventHandler(xmlResult);
            return xmlResult.Event != XmlEvent.Exception || (response != null && response.IgnoreException);
        }

        #endregion Internal Features

        #region Event generation methods
        public static XmlParseResult EventForStartDocument(XmlParseSettings parseSettings, String document)
        {
            XmlParseResult result = new XmlParseResult();
            result.Event = XmlEvent.StartDocument;
            result.EventString = "START-OF-DOCUMENT";

            // Under Compat the whole document text goes with the start event; otherwise Text is
            // left as the constructor sets it.
            if (HasFlag(parseSettings, XmlParseSettings.Compat)) {
                result.Text = document;
            }
            return result;
        }

        /// <summary>
        /// The AttributeName result, carrying the name, namespace URI and prefix, always comes
        /// first, followed by one or more value results.
        /// </summary>
        public static IList<XmlParseResult> EventsForAttribute(XmlParseSettings parseSettings, String attrName, String namespaceUri, String namespacePrefix, String attrValue) {
            IList<XmlParseResult> result = new List<XmlParseResult>();
            
            XmlParseResult attributeName = new XmlParseResult();
            attributeName.Event = XmlEvent.AttributeName;
            attributeName.EventString = "ATTRIBUTE-NAME";
            attributeName.Text = attrName;
            attributeName.Namespace = namespaceUri;
            attributeName.NamespacePrefix = namespacePrefix;

            result.Add(attributeName);

            // In ReturningNational mode the whole value, surrogates included, goes in one
            // AttributeValue event, even when the value is empty.
            if (HasFlag(parseSettings, XmlParseSettings.ReturningNational)) {
                // return this as a national item
                XmlParseResult attributeValue = new XmlParseResult();
                attributeValue.Event = XmlEvent.AttributeValue;
                attributeValue.EventString = "ATTRIBUTE-CHARACTERS";
                attributeValue.Text = attrValue;

                result.Add(attributeValue);
            } else {
                // Otherwise an empty value yields no value events at all, because SplitStrings
                // returns an empty list. For "a", a surrogate pair, then "b", three events result:
                // AttributeValue, AttributeNationalValue, AttributeValue.
                IList<String> attrStrings = SplitStrings(attrValue);
                foreach (String str in attrStrings) {
                    XmlParseResult xmlParseResult = new XmlParseResult();
                    // Safe to index str[0], because SplitStrings never yields an empty piece. A
                    // piece is national exactly when its first code unit is a surrogate.
                    if (IsNational(str[0])) {
                        xmlParseResult.Event = XmlEvent.AttributeNationalValue;
                        xmlParseResult.EventString = "ATTRIBUTE-NATIONAL-CHARACTER";
                        xmlParseResult.Text = str;
                    } else {
                        xmlParseResult.Event = XmlEvent.AttributeValue;
                        xmlParseResult.EventString = "ATTRIBUTE-CHARACTERS";
                        xmlParseResult.Text = str;
                    }
                    result.Add(xmlParseResult);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns three results in order: start, content, end.
        /// </summary>
        public static IList<XmlParseResult> EventsForCData(XmlParseSettings parseSettings, String textContent) {
            IList<XmlParseResult> result = new List<XmlParseResult>();
            //CDATA section
            XmlParseResult xmlParseResultStart = new XmlParseResult();
            xmlParseResultStart.Event = XmlEvent.StartCdata;
            xmlParseResultStart.EventString = "START-OF-CDATA-SECTION";

            if (HasFlag(parseSettings, XmlParseSettings.Compat)) {
                xmlParseResultStart.Text = "<![CDATA[";
            }

            result.Add(xmlParseResultStart);

            // CDATA content goes out as one ContentCharacters event and is never split on
            // surrogates, unlike EventsForText.
            XmlParseResult xmlParseResultText = new XmlParseResult();
            xmlParseResultText.Event = XmlEvent.ContentCharacters;
            xmlParseResultText.EventString = "CONTENT-CHARACTERS";
            xmlParseResultText.Text = textContent;

            result.Add(xmlParseResultText);

            XmlParseResult xmlParseResultEnd = new XmlParseResult();
            xmlParseResultEnd.Event = XmlEvent.EndCdata;
            xmlParseResultEnd.EventString = "END-OF-CDATA-SECTION";
            // Without Compat the end event's Text is an empty string, while the start event's Text
            // stays as constructed.
            xmlParseResultEnd.Text = "";

            if (HasFlag(parseSettings, XmlParseSettings.Compat)) {
                xmlParseResultEnd.Text = "]]>";
            }

            result.Add(xmlParseResultEnd);

            return result;
        }

        public static IList<XmlParseResult> EventsForText(XmlParseSettings parseSettings, String textContent) {
            IList<XmlParseResult> result = new List<XmlParseResult>();
            // Mirrors EventsForAttribute: one event in ReturningNational mode, otherwise one event
            // per split piece, and none for empty text.
            if (HasFlag(parseSettings, XmlParseSettings.ReturningNational)) {
                // return this as a national item
                XmlParseResult xmlParseResult = new XmlParseResult();
                xmlParseResult.Event = XmlEvent.ContentCharacters;
                xmlParseResult.EventString = "CONTENT-CHARACTERS";
                xmlParseResult.Text = textContent;

                result.Add(xmlParseResult);
            } else {
                IList<String> textContentStrings = SplitStrings(textContent);
                foreach (String str in textContentStrings) {
                    XmlParseResult xmlParseResult = new XmlParseResult();
                    if (IsNational(str[0])) {
                        xmlParseResult.Event = XmlEvent.ContentNationalCharacter;
                        xmlParseResult.EventString = "CONTENT-NATIONAL-CHARACTER";
                        xmlParseResult.Text = str;
                    } else {
                        xmlParseResult.Event = XmlEvent.ContentCharacters;
                        xmlParseResult.EventString = "CONTENT-CHARACTERS";
                        xmlParseResult.Text = str;
                    }
                    result.Add(xmlParseResult);
                }
            }
            return result;
        }

        public static XmlParseResult EventForWhitespace(int depth, String textContent) {
            XmlParseResult result = new XmlParseResult();
            // Whitespace at depth 0, outside the root element, produces no content event. The
            // result keeps its constructed fields, and callers must recognise and skip it.
            if (depth != 0) {
                result.Event = XmlEvent.ContentCharacters;
                result.EventString = "CONTENT-CHARACTERS";
                result.Text = textContent;
            }
            return result;
        }
        
        #endregion

        private static bool IsNational(char chr) {
            // True for any UTF-16 surrogate code unit, high (D800–DBFF) or low (DC00–DFFF), so
            // either half of a character above 0xFFFF counts.
            return chr >= 0xD800 && chr <= 0xDFFF;
        }

        private static bool HasFlag(XmlParseSettings parseSettings, XmlParseSettings flagValue)
        {
            // True when any bit of flagValue is set. For single-bit flags this matches
            // Enum.HasFlag, and passing None always gives false.
            return !((parseSettings & flagValue) == 0);
        }

        // A string (eg. text content of element, value of an attribute) needs to be split into parts
        // containing non-national and national (surrogate) characters respectively 
        internal static IList<string> SplitStrings(String inputString) {
            // string_start marks where the current run of non-surrogate characters began. For
            // "ab", a pair, then "c", the result is "ab", the pair, "c". Empty input gives an
            // empty list.
            IList<string> result = new List<string>();
            int string_start = 0;
            int i = 0;

            while (i != inputString.Length) {
                if (IsNational(inputString[i])) {
                    // When a national char is found, add previously accumulated non-national strings.
                    // Then add the national string of up to two characters.
                    if (i > string_start) {
                        result.Add(inputString.Substring(string_start, i - string_start));
                    }
                    // The following code unit is taken as the pair's second half whenever there is
                    // one, so a pair is never split. A surrogate in the last position forms a
                    // one-character piece.
                    int national_string_length = 1;
                    if (i + 1 < inputString.Length) {
                        national_string_length = 2;
                    }
                    result.Add(inputString.Substring(i, national_string_length));
                    i += national_string_length;
                    string_start = i;
                } else {
                    i++;
                }
            }
            // Flushes the trailing non-national run; the check avoids adding an empty string.
            if (i > string_start) {
                result.Add(inputString.Substring(string_start, i - string_start));
            }

            return result;
        }
    }
}
