/*
 * AutopassNException subtype that the shown product-definition exceptions derive from; its
 * constructors relay code and custom text, custom text alone, or an ErrorDetails, and ToString
 * defers to the base.
 */
using System;
namespace com.hp.autopassn.exception.pdf
{
	[System.Serializable]
	public class ProductDefinitionException : AutopassNException
	{
		private const long serialVersionUID = 1L;
		public ProductDefinitionException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public ProductDefinitionException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public ProductDefinitionException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
