/*
 * ProductDefinitionException subtype adding only a type: each constructor passes its arguments to
 * the base, and the ToString override yields the base text as is.
 */
using System;
namespace com.hp.autopassn.exception.pdf
{
	[System.Serializable]
	public class ProductDefinitionParseException : ProductDefinitionException
	{
		private const long serialVersionUID = 1L;
		public ProductDefinitionParseException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public ProductDefinitionParseException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public ProductDefinitionParseException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
