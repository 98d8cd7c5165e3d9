/*
 * AutopassNException subtype whose three constructors forward code and custom text, custom text
 * only, or an ErrorDetails to the base; its ToString override returns the base text unchanged.
 */
using System;
namespace com.hp.autopassn.exception.saas
{
	[System.Serializable]
	public class SubscriptionConfException : AutopassNException
	{
		private const long serialVersionUID = 1L;
		public SubscriptionConfException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public SubscriptionConfException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public SubscriptionConfException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
