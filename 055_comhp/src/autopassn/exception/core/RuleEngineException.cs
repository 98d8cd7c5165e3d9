using System;

namespace com.hp.autopassn.exception.core
{

	/// <summary> an exception to indicate a general problem in processing by the Rule Engine.</summary>
	[Serializable]
	public class RuleEngineException : AutopassNException
	{
	    private const long serialVersionUID = 1L;


		/// <summary>
		/// The code and message are forwarded to AutopassNException. Use this for general Rule
		/// Engine processing failures.
		/// </summary>
		public RuleEngineException(int argErrorCode, string argCustomErrorMessage): base(argErrorCode, argCustomErrorMessage)
		{ 
		}

			 public  RuleEngineException(string argCustomErrorMessage) : base(argCustomErrorMessage)
			 { 
			 }

			 public  RuleEngineException(ErrorDetails argErrorDetails) : base(argErrorDetails)
			 { 
			 }
	}
}
