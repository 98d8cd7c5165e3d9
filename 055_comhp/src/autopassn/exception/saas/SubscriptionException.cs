/*
 * AutopassNException subtype with no behaviour of its own; the constructors relay a code with
 * custom text, custom text alone, or an ErrorDetails to the base.
 */
using System;
namespace com.hp.autopassn.exception.saas
{
	[System.Serializable]
	public class SubscriptionException : AutopassNException
	{
		private const long serialVersionUID = 1L;
		public SubscriptionException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public SubscriptionException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public SubscriptionException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
	}
}
