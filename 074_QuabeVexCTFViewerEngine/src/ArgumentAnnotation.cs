/*
 * Keeps an argument's plain description, a description format and an ordered list of cases.
 * GetArgumentAnnotation asks each case, in the order it was added, to match the trace field values
 * and returns the first case description it gets, or the plain description when no case matches.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    [QuabeVex.COBOL.Info.Settings(0,4,0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public class ArgumentAnnotation : IArgumentAnnotation
    {
        private List<IArgumentCase> _argumentCases;
        private String _description;
        private String _descriptionFormat;

        public ArgumentAnnotation(String p_description, String p_descriptionFormat)
        {
            _argumentCases = new List<IArgumentCase>();
            _description = p_description;
            _descriptionFormat = p_descriptionFormat;
        }
        
        /// <summary>
        /// Cases added earlier win because the loop stops at the first non-null result: if two
        /// cases both match, the one added first supplies the text.
        /// </summary>
        public virtual String GetArgumentAnnotation(IList<FieldValue> p_traceData)
        {
            String l_annot = null;
            String l_curannot = null;
            IArgumentCase l_case;
            
            foreach (IArgumentCase tmp in _argumentCases)
            {
	            l_case = tmp;
	            l_curannot = l_case.CaseMatch(p_traceData);
	            if (l_curannot != null)
	            {
		            l_annot = l_curannot;
		            break;
	            }
            }
            if (l_annot == null)
            { // Description
	            l_annot = _description;
            }
            return l_annot;
        }
	
        /// <summary>
        /// Returns null and adds nothing when the description is null or the index does not parse
        /// as an integer, and a null index is stored as -1. A null value gives a case with no
        /// condition, which matches nothing until a condition is added to it.
        /// </summary>
        public virtual IArgumentCase SetArgumentCase(String p_index, String p_value, String p_description)
        {
            IArgumentCase l_case;
            
            if (p_description == null)
            {
	            return null;
            }
            
            int l_index = 0;
            if (p_index != null)
            {
	            try
	            {
		            l_index = System.Int32.Parse(p_index);
	            }
	            catch (System.Exception)
	            {
		            return null;
	            }
            }
            else
            {
	            l_index = - 1;
            }
            
            l_case = new ArgumentCase(l_index, p_value, p_description);
            _argumentCases.Add(l_case);
            return l_case;
        }
	
        public virtual String GetArgumentDescription()
        {
            return _description;
        }
        
        public virtual String GetTraceDataItemDescriptionFormat()
        {
            return _descriptionFormat;
        }

    }
}
