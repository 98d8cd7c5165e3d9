using System;
using System.Collections.Generic;

namespace com.hp.autopassn.common.cf.net
{
	
	/// <summary>
	/// This class provides attribute parameter name along with attribute values.
	/// </summary>
	public class RequestParam
	{
		/// <summary>
		/// Creates a request parameter with the given name and no values.
		/// </summary>
        /// <param name="argParamName"> name of the request parameter </param>
		public RequestParam (String argParamName)
		{
            m_paramName = argParamName;
			// Starts with an empty list, so ParamValues never returns null and a new parameter
			// adds no pairs to a post body.
			m_paramValue = new List<String>();
		}

        /// <summary>
        /// Returns the request parameter name.
        /// </summary>
        public virtual String ParamName
        {
            get
            {
                return m_paramName;
            }
            set
            {
                m_paramName = value;
            }
        }


		
		/// <summary>
		/// Returns the values of the request parameter.
		/// </summary>
        public virtual String[] ParamValues
        {
            get
            {
                // Returns a copy, so changing the array leaves the stored values alone. Use
                // addParamValue or clearParamValue to change them.
                String[] paramValue = m_paramValue.ToArray();
                return paramValue;
            }
        }
        

		/// <summary>
		/// Adds a value to the request parameter.
		/// </summary>
		/// <param name="argValue"> a single parameter value to be added 
		/// to requestParam arrary 
		/// </param>
		public virtual void addParamValue (String argValue)
		{
			// Duplicates and nulls are kept, and each becomes its own name=value pair when posted.
			m_paramValue.Add(argValue);
		}

		/// <summary>
		/// Removes all values of the request parameter.
		/// </summary>
		public virtual void clearParamValue ()
		{
			m_paramValue.Clear();
		}

	    private String m_paramName;
        
        /// <summary>
		/// Values of the request parameter.
		/// </summary>
		private List<String> m_paramValue;
	}

}
