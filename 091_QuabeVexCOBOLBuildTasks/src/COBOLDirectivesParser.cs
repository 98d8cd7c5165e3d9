/*
 * Splits a string of compiler directives into COBOLDirective entries, each with a name, an
 * optional value and the start and end positions it occupies in the string. The constructor does
 * all the work once. ParseDirectives scans the string one character at a time and calls
 * HandlePossibleStartOfValue and HandleEndOfPart to close names and values, or to join a value
 * back onto an earlier directive. TagSpecialDirectives then marks entries, but only if parsing
 * succeeded. The lookup methods read the resulting list, while RemoveDirective edits the
 * Directives string against stored positions, so removals must run from the end backwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeVex.COBOL.BuildTasks
{
    public class COBOLDirectivesParser
    {
        /// <summary>
        /// Characters that mark a CONSTANT value as already complete: a multi-part value containing
        /// any of them is not extended by a following parenthesised or quoted part.
        /// </summary>
        private static readonly char[] g_valueCompletedChars = { '\'', '"', '(', ')', ' ', '\t' };
        /// <summary>
        /// When an extended multi-part value ends on one of these characters, that character is
        /// kept inside the value.
        /// </summary>
        private static readonly char[] g_valueEndChars = { '\'', '"', ')' };

        /// <summary>
        /// True when the constructor hit a syntax problem; directives parsed before it stay in the
        /// list, but TagSpecialDirectives is not run for them.
        /// </summary>
        public bool HasParseError { get { return _parseErrorPos.HasValue; } }
        /// <summary>
        /// -1 when parsing succeeded, otherwise the index at which it stopped, which equals the
        /// string length for an unclosed quote or parenthesis.
        /// </summary>
        public int ParseErrorPos { get { return _parseErrorPos ?? -1; } }
        public int NumDirectives { get { return _directivesList.Count; } }

        /// <summary>
        /// Replaced by each successful RemoveDirective, so stored directive positions only match it
        /// at offsets before the last change.
        /// </summary>
        public string Directives { get; private set; }

        private readonly List<COBOLDirective> _directivesList = new List<COBOLDirective>();
        private int? _parseErrorPos;
        /// <summary>
        /// Length of the kept prefix after the last removal; null until RemoveDirective first
        /// succeeds.
        /// </summary>
        private int? _lastDirectivesChangePos;

        public COBOLDirectivesParser(string directives)
        {
            Directives = directives;
            _parseErrorPos = ParseDirectives();
            if (!_parseErrorPos.HasValue)
            {
                TagSpecialDirectives();
            }
        }

        /// <summary>
        /// Returns the first directive whose name matches case-insensitively, or null when none
        /// does; ignoreSpecial skips entries tagged by TagSpecialDirectives.
        /// </summary>
        public COBOLDirective GetDirective(string directiveName, bool ignoreSpecial = false)
        {
            return GetDirectives(directiveName, ignoreSpecial).FirstOrDefault();
        }

        /// <summary>
        /// Same filter as GetDirective but returns the last match in string order, or null.
        /// </summary>
        public COBOLDirective GetLastDirective(string directiveName, bool ignoreSpecial = false)
        {
            return GetDirectives(directiveName, ignoreSpecial).LastOrDefault();
        }

        public IEnumerable<COBOLDirective> GetDirectives(bool ignoreSpecial = false)
        {
            if (ignoreSpecial)
            {
                return _directivesList.Where(dir => !dir.IsSpecial);
            }
            return _directivesList;
        }

        public IEnumerable<COBOLDirective> GetDirectives(string directiveName, bool ignoreSpecial = false)
        {
            return _directivesList.Where(dir => dir.Name.Equals(directiveName, StringComparison.InvariantCultureIgnoreCase) && (!ignoreSpecial || !dir.IsSpecial));
        }

        /// <summary>
        /// Cuts the directive's StartPos to EndPos span out of Directives and returns the new
        /// string, or null when the directive ends past the previous cut, where its stored
        /// positions no longer fit. Example: in "A B C", removing B gives "A C" and records 2;
        /// after that C (EndPos 5) is refused, but A (EndPos 1) can still go. The parsed list and
        /// NumDirectives are not changed.
        /// </summary>
        public string RemoveDirective(COBOLDirective directive)
        {
            if (_lastDirectivesChangePos.HasValue && directive.EndPos > _lastDirectivesChangePos.Value)
            {
                return null;
            }

            string directives = this.Directives;
            // Blanks before the directive are dropped; the separator is rebuilt below from the
            // blanks that followed it.
            string directivesBefore = directives.Substring(0, directive.StartPos).TrimEnd();
            string directivesAfter = directives.Substring(directive.EndPos);
            string trimmedDirectivesAfter = directivesAfter.TrimStart();

            // A separator is only needed when text remains on both sides, so a directive at the
            // start or end leaves no extra spacing.
            if (directivesBefore.Length > 0 && trimmedDirectivesAfter.Length > 0)
            {
                string directiveSeparator = directivesAfter.Substring(0, directivesAfter.Length - trimmedDirectivesAfter.Length);
                // If the gap after the directive held a line break, the break and the indentation
                // after it are kept, so " \r\n  " contributes "\r\n  "; otherwise one space joins
                // the parts.
                int newlinePos = FindNewline(directiveSeparator);
                if (newlinePos >= 0)
                {
                    directivesBefore += directiveSeparator.Substring(newlinePos);
                }
                else
                {
                    directivesBefore += " ";
                }
            }

            directives = directivesBefore + trimmedDirectivesAfter;
            this.Directives = directives;
            // Positions up to here are unaffected by this edit, which is the limit the next call
            // checks.
            _lastDirectivesChangePos = directivesBefore.Length;
            return directives;
        }

        /// <summary>
        /// Returns null on success or the index of the first bad character. stringValueDelimiter
        /// holds the open quote or '\0' and parenDepth counts nested parentheses. inValue turns
        /// true once a name is closed by '=', '(' or a quote. inLiteralEnd is set right after a
        /// closing quote or ')', so the next character must be whitespace or ';'.
        /// </summary>
        private int? ParseDirectives()
        {
            char stringValueDelimiter = '\0';
            int parenDepth = 0;
            bool startOfDirective = true;
            bool inValue = false;
            bool inLiteralEnd = false;
            int currentPos = 0;
            var currentDirective = new COBOLDirective(this);
            string directives = this.Directives;

            foreach (char c in directives)
            {
                // Whitespace ends a directive only at depth 0 outside quotes; inside "x y" or (a
                // b) it is part of the value.
                if (char.IsWhiteSpace(c))
                {
                    if (!startOfDirective && parenDepth == 0 && stringValueDelimiter == '\0')
                    {
                        if (currentPos > currentDirective.NameStartPos) // protect against a trailing '(' without anything before it
                        {
                            // Closes the name or value still open; a value already closed by ')'
                            // or a quote is left as it is.
                            HandleEndOfPart(directives, currentPos, ref currentDirective, inValue, false);
                            _directivesList.Add(currentDirective);
                        }
                        currentDirective = new COBOLDirective(this);
                        startOfDirective = true;
                        inValue = false;
                    }
                    ++currentPos;
                    inLiteralEnd = false;
                    continue;
                }

                // An unquoted ';' at depth 0 ends the directive list and the rest of the string is
                // ignored; the open directive is finished after the loop.
                if (c == ';' && parenDepth == 0 && stringValueDelimiter == '\0')
                {
                    break;
                }

                // After a closing quote or ')' only whitespace or ';' may follow, so "A(B)C" stops
                // with error position 4.
                if (inLiteralEnd)
                {
                    return currentPos;
                }

                if (startOfDirective)
                {
                    startOfDirective = false;
                    currentDirective.NameStartPos = currentPos;
                }

                switch (c)
                {
                    // Parentheses inside a quoted value are plain characters. Only the outer '('
                    // opens a value; nested ones just deepen the count, so the matching ')' ends
                    // the value.
                    case '(':
                        if (stringValueDelimiter == '\0')
                        {
                            if (parenDepth == 0)
                            {
                                // Fails when a value is already open or when neither a typed name
                                // nor a previous directive can take the value, as with "(X)" at
                                // the very start, which gives error position 0.
                                if (HandlePossibleStartOfValue(directives, currentPos, ref currentDirective, ref inValue))
                                {
                                    parenDepth++;
                                }
                                else
                                {
                                    return currentPos;
                                }

                            }
                            else
                            {
                                parenDepth++;
                            }
                        }
                        break;
                    case ')':
                        if (stringValueDelimiter == '\0')
                        {
                            if (parenDepth > 1)
                            {
                                --parenDepth;
                            }
                            else if (parenDepth == 1)
                            {
                                // Only the ')' that brings depth back to 0 closes the value: for
                                // "A(B)" the name ends at 1, ValueStartPos is 2, and this ')' at 3
                                // sets ValueEndPos 3 and EndPos 4.
                                HandleEndOfPart(directives, currentPos, ref currentDirective, inValue, false);
                                inLiteralEnd = true;
                                --parenDepth;
                            }
                            else
                            {
                                // A ')' with no open '(' is an error at its own position.
                                return currentPos;
                            }
                        }
                        break;
                    case '"':
                    case '\'':
                        // Quotes only count at depth 0, so quotes inside parentheses stay part of
                        // the bracketed value, and the other quote character inside a quoted value
                        // is ignored.
                        if (parenDepth == 0)
                        {
                            if (stringValueDelimiter == '\0')
                            {
                                if (HandlePossibleStartOfValue(directives, currentPos, ref currentDirective, ref inValue))
                                {
                                    stringValueDelimiter = c;
                                }
                                else
                                {
                                    return currentPos;
                                }
                            }
                            else if (stringValueDelimiter == c)
                            {
                                HandleEndOfPart(directives, currentPos, ref currentDirective, inValue, false);
                                inLiteralEnd = true;
                                stringValueDelimiter = '\0';
                            }
                        }
                        break;
                    case '=':
                        // '=' closes the name once per directive, so "A=B=C" keeps "B=C" as the
                        // value; it is ignored inside quotes or parentheses.
                        if (stringValueDelimiter == '\0' && parenDepth == 0 && !inValue)
                        {
                            HandleEndOfPart(directives, currentPos, ref currentDirective, inValue, true);
                            inValue = true;
                        }
                        break;
                    default:
                        break;
                }
                ++currentPos;
            }

            // Handle the last directive - must not be terminated by a ')'
            if (!startOfDirective && currentPos > currentDirective.NameStartPos) // protect against a trailing '(' without anything before it
            {
                // A string that does not end in whitespace still has an open directive to close
                // here; its EndPos is then the string length.
                HandleEndOfPart(directives, currentPos, ref currentDirective, inValue, false);
                _directivesList.Add(currentDirective);
            }

            // An unclosed quote or parenthesis is reported at the string length, after the partial
            // directive has already been added.
            if (stringValueDelimiter != '\0' || parenDepth > 0)
                return currentPos;

            return null;
        }

        /// <summary>
        /// Marks every directive from a P directive that has a value up to the next ENDP as
        /// special. The P entry itself is marked and the ENDP entry is not, while a P without a
        /// value starts nothing. Names compare case-insensitively.
        /// </summary>
        private void TagSpecialDirectives()
        {
            bool inPart = false;
            foreach (COBOLDirective directive in _directivesList)
            {
                if (directive.Name.Equals("p", StringComparison.InvariantCultureIgnoreCase) && directive.HasValue)
                {
                    inPart = true;
                }
                if (inPart && directive.Name.Equals("endp", StringComparison.InvariantCultureIgnoreCase))
                {
                    inPart = false;
                }
                directive.IsSpecial = inPart;
            }
        }

        /// <summary>
        /// Decides whether a '(' or opening quote can begin a value. A name already typed is
        /// closed, and the value starts after the bracket. Otherwise the bracket goes to the
        /// previous directive: one without a value, as in "A (B)" where the '(' at 2 gives A a
        /// value starting at 3, or a CONSTANT multi-part value not yet extended and free of
        /// g_valueCompletedChars, which is reopened.
        /// </summary>
        private bool HandlePossibleStartOfValue(string directives, int currentPos, ref COBOLDirective currentDirective, ref bool inValue)
        {
            if (inValue)
                return false;

            // This is the start of a directive value.  Normally the directive itself is not complete
            // when this occurs, so just mark the end of the directive as being complete and start
            // the value part.  If no directive has yet been parsed (as is the case of +WD("Value")),
            // then the most recently completed directive is actually a value part that was missed; this
            // occurs in the case where there is no directive name provided (there was no literal or '(',
            // and thus, no HandleEndOfPart call).
            if (currentDirective.NameStartPos < currentPos)
            {
                HandleEndOfPart(directives, currentPos, ref currentDirective, inValue, true);
                inValue = true;
                return true;
            }
            else
            {
                if (_directivesList.Count > 0)
                {
                    int prevDirectiveListIndex = _directivesList.Count - 1;
                    COBOLDirective previousDirective = _directivesList[prevDirectiveListIndex];
                    if (!previousDirective.HasValue)
                    {
                        _directivesList.RemoveAt(prevDirectiveListIndex);
                        currentDirective = previousDirective;
                        currentDirective.ValueStartPos = currentPos + 1;
                        inValue = true;
                        return true;
                    }
                    else if (previousDirective.MultiPartValue && !previousDirective.MultiPartValueProcessed && previousDirective.Value.IndexOfAny(g_valueCompletedChars) == -1)
                    {
                        _directivesList.RemoveAt(prevDirectiveListIndex);
                        currentDirective = previousDirective;
                        currentDirective.MultiPartValueProcessed = true;
                        // Zero marks the value as open again, so HandleEndOfPart sets a new end
                        // while ValueStartPos keeps the original start.
                        currentDirective.ValueEndPos = 0;
                        inValue = true;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Closes whatever part is open at currentPos. With no value open, the text is normally a
        /// new name: NameEndPos and EndPos become currentPos, and if valueExpected the value starts
        /// one past it. The exception is a directly preceding CONSTANT without a value, which takes
        /// this text as its value and is pulled out of the list to become current again. An open
        /// value that has not yet ended gets its end, Value, EndPos and DisplayText.
        /// </summary>
        private void HandleEndOfPart(string directives, int currentPos, ref COBOLDirective currentDirective, bool inValue, bool valueExpected)
        {
            if (!inValue)
            {
                bool isValue = false;
                if (_directivesList.Count > 0)
                {
                    int prevDirectiveListIndex = _directivesList.Count - 1;
                    COBOLDirective previousDirective = _directivesList[prevDirectiveListIndex];
                    if (!previousDirective.HasValue)
                    {
                        bool multiPartValue = false;
                        // Trace "CONSTANT X (1)": at the space after X, X becomes CONSTANT's value
                        // (9 to 10), flagged multi-part because no '=', '(' or quote followed it.
                        // The '(' at 11 reopens it, and the ')' at 13 is included, so the value
                        // spans 9 to 14.
                        if (previousDirective.Name.Equals("constant", StringComparison.InvariantCultureIgnoreCase))
                        {
                            isValue = true;
                            multiPartValue = !valueExpected;
                        }

                        if (isValue)
                        {
                            _directivesList.RemoveAt(prevDirectiveListIndex);
                            // The value starts where this text started, so the CONSTANT entry's
                            // span now covers both words.
                            previousDirective.ValueStartPos = currentDirective.NameStartPos;
                            previousDirective.ValueEndPos = 0;
                            previousDirective.MultiPartValue = multiPartValue;
                            currentDirective = previousDirective;
                            if (valueExpected)
                            {
                                return; // retaining the directive so we don't attempt to add it to the list
                            }
                        }
                    }
                }

                // This is the start of a directive - record that
                if (!isValue)
                {
                    currentDirective.NameEndPos = currentPos;
                    currentDirective.EndPos = currentPos;
                    currentDirective.Name = directives.Substring(currentDirective.NameStartPos, currentDirective.Length);
                    currentDirective.DisplayText = currentDirective.Name;
                    if (valueExpected)
                    {
                        currentDirective.ValueStartPos = currentPos + 1;
                    }
                    return; // retaining the directive so we don't attempt to add it to the list
                }
            }

            // ValueEndPos 0 means the value is still open; a value already closed by ')' or a
            // quote is left untouched when the following whitespace arrives.
            if (currentDirective.ValueStartPos > 0 && currentDirective.ValueEndPos == 0)
            {
                currentDirective.ValueEndPos = currentPos;
                if (currentDirective.MultiPartValueProcessed)
                {
                    if (currentPos < directives.Length)
                    {
                        // Only a reopened multi-part value absorbs its closing quote or ')'; an
                        // ordinary value ends just before it.
                        if (g_valueEndChars.Contains(directives[currentPos]))
                        {
                            currentDirective.ValueEndPos++;
                        }
                    }
                }
                currentDirective.Value = directives.Substring(currentDirective.ValueStartPos, currentDirective.ValueLength);
                currentDirective.HasValue = true;
                // A terminating quote or ')' belongs to the directive, so the end moves past it;
                // whitespace, a terminating ';' or end of string does not.
                if (currentPos < directives.Length && !char.IsWhiteSpace(directives[currentPos]) && directives[currentPos] != ';')
                {
                    currentDirective.EndPos = currentPos + 1;
                }
                else
                {
                    currentDirective.EndPos = currentPos;
                }
                currentDirective.DisplayText = directives.Substring(currentDirective.StartPos, currentDirective.Length);
            }
        }

        /// <summary>
        /// Returns the index where the last line break starts, treating '\r' and '\n' next to each
        /// other in either order as one break: for " \r\n " it returns 1, not 2, and -1 when there
        /// is no break.
        /// </summary>
        private int FindNewline(string searchString)
        {
            int idx = searchString.LastIndexOfAny(new char[] { '\n', '\r' });
            if (idx > 0)
            {
                char ch0 = searchString[idx];
                char ch1 = searchString[idx - 1];
                if (ch0 != ch1 && (ch1 == '\r' || ch1 == '\n'))
                    idx--;
            }

            return idx;
        }
    }
}
