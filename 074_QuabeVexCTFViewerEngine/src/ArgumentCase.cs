/*
 * Decides whether a trace record's field values meet one annotation case. Each case pairs a
 * description with one or more index/value conditions, and CaseMatch(traceData) returns the
 * description only when every condition holds, otherwise null. The first condition is kept in
 * _argumentMatch and is moved into _argumentMatches when a second one is added. Each condition
 * compares the field at its index according to the field's type: as an integer, as text or as a
 * hex string.
 */
using System;
using System.Collections.Generic;


namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    [QuabeVex.COBOL.Info.Settings(0,4,0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public class ArgumentCase : IArgumentCase
    {
        /// <summary>
        /// At most one of these two is non-null at a time, holding either the single condition or
        /// the list.
        /// </summary>
        private ArgumentMatch _argumentMatch;
        private List<ArgumentMatch> _argumentMatches;
        private String _description;

        public ArgumentCase(int p_index, String p_value, String p_description)
        {
            _description = p_description;
            if (p_value != null)
            {
                AddMatch(p_index, p_value);
            }
        }
        
        /// <summary>
        /// Tests one condition against the field at its index. An index at or past the end of the
        /// trace data counts as met, while a field whose type fits none of the branches below
        /// fails.
        /// </summary>
        public virtual bool CaseMatch(ArgumentMatch p_argumentMatch, IList<FieldValue> p_traceData)
        {
            String l_hexvalue = null;
            int l_index = 0;
            bool isInteger = false;
            String l_string = null;
            
            l_index = p_argumentMatch.GetIndex();
            if (l_index < p_traceData.Count)
            {
                FieldValue l_value = p_traceData[l_index];
                // The stored type is a nibble from 0 to 15, and shifting it back into the high
                // nibble gives the values the branches test, e.g. 3 gives 48 and 1 gives 16.
                byte l_type = (byte) (l_value.GetFieldType() << 4);
                int l_vallen = l_value.GetVallen();

                isInteger = p_argumentMatch.IsValueInt();
                // Integer comparison needs both a value that parsed as an int and one of the four
                // numeric types. An integer-looking value checked against a text field (16) falls
                // through to the text comparison.
                if (isInteger
                        && (l_type == 48
                            || l_type == 64
                            || l_type == 96
                            || l_type == 112))
                {
                    // If GetIntValue throws because the field length is not 1, 2, 4 or 8, the
                    // exception is swallowed and the condition counts as met.
                    try
                    {
                        if (l_value.GetIntValue(l_type, l_vallen) != p_argumentMatch.
                                GetValueInt())
                        { // No match
                            return false;
                        }
                    }
                    catch (BinFilException)
                    {
                    }
                }
                else if (l_type == 16)
                {
                    l_string = p_argumentMatch.GetValue();
                    // Text matches only when the lengths are equal and the first l_vallen bytes,
                    // read as a string, compare equal case-sensitively.
                    if (l_vallen != l_string.Length)
                    { // No match
                        return false;
                    }
                    if (String.Compare(Util.GetString(l_value.GetValue(), 0, l_vallen), l_string) != 0)
                    { // No match
                        return false;
                    }
                }
                else if (l_type == 0)
                {
                    l_hexvalue = Util.GetHexString(l_value.GetValue(), false);
                    l_string = p_argumentMatch.GetValue();
                    if (l_hexvalue.Length != l_string.Length)
                    { // No match
                        return false;
                    }
                    // Hex comparison ignores case, so an expected "0A" matches a rendered "0a".
                    if (String.Compare(l_hexvalue, l_string, true) != 0)
                    { // No match
                        return false;
                    }
                }
                else
                {
                    // No match
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// A null value is refused. The first condition goes into _argumentMatch, and the second
        /// moves it into a new list and joins it there, so list order follows call order.
        /// </summary>
        public virtual bool AddMatch(int p_index, String p_value)
        {
            if (p_value == null)
            {
                return false;
            }

            if (_argumentMatch == null && _argumentMatches == null)
            {
                _argumentMatch = new ArgumentMatch(p_index, p_value);
                return true;
            }

            if (_argumentMatch != null)
            {
                _argumentMatches = new List<ArgumentMatch>();
                _argumentMatches.Add(_argumentMatch); // Move value match to list match
                _argumentMatch = null;
            }

            _argumentMatches.Add(new ArgumentMatch(p_index, p_value));
            return true;
        }

        /// <summary>
        /// A null argument, or an index that fails to parse as an int, adds nothing and returns
        /// false.
        /// </summary>
        public virtual bool AddMatch(String p_index, String p_value)
        {
            if (p_index == null || p_value == null)
            {
                return false;
            }

            int l_index = 0;
            try
            {
                l_index = System.Int32.Parse(p_index);
            }
            catch (System.Exception)
            {
                return false;
            }
            return AddMatch(l_index, p_value);
        }

        /// <summary>
        /// Conditions are combined with AND, so the first failing one returns null. A case with no
        /// conditions also returns null.
        /// </summary>
        public virtual String CaseMatch(IList<FieldValue> p_traceData)
        {
            if (_argumentMatch == null)
            { // List Match
                if (_argumentMatches == null || _argumentMatches.Count == 0)
                { // empty list argument case
                    return null;
                }
            }
            if (_argumentMatch != null)
            {
                // Single Match
                if (!CaseMatch(_argumentMatch, p_traceData))
                { // No match
                    return null;
                }
            }
            else
            {
                // List Match
                foreach (ArgumentMatch tmp in _argumentMatches)
                {
                    if (!CaseMatch(tmp, p_traceData))
                    { // No match
                        return null;
                    }
                }
            }
            return _description;
        }
        /// <summary>
        /// One condition: a field index and an expected value, with the value also parsed once as
        /// an int.
        /// </summary>
        [QuabeVex.COBOL.Info.Settings(0,4,0)]
        [QuabeVex.COBOL.Info.Charset("ASCII")]
        public class ArgumentMatch
        {
            private int _index;
            private bool _isValueInt;
            private String _value;
            private int _valueInt;
		    /// <summary>
		    /// Int32.TryParse overwrites _valueInt and leaves it at 0 with _isValueInt false when
		    /// the text is not an integer, e.g. "42" gives 42 and true, while "0x2A" gives 0 and
		    /// false.
		    /// </summary>
		    public ArgumentMatch(int p_index, String p_value)
		    {
			    _index = p_index;
			    _value = p_value;
                _valueInt = -1;
                _isValueInt = Int32.TryParse(p_value, out _valueInt);
		    }
		
		    public virtual int GetIndex()
		    {
			    return _index;
		    }
		
		    public virtual String GetValue()
		    {
			    return _value;
		    }
		    
		    public int GetValueInt()
		    {
		        return _valueInt;
		    }
		    
		    public virtual bool IsValueInt() 
		    {
		        return _isValueInt;
		    }
        }
    }
}
