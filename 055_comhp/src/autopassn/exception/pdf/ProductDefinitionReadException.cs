/*
 * ProductDefinitionException subtype whose constructors pass code with custom text, custom text
 * alone, or an ErrorDetails to the base; ToString adds nothing to the base result.
 */
using System;
namespace com.hp.autopassn.exception.pdf
{
	[System.Serializable]
	public class ProductDefinitionReadException : ProductDefinitionException
	{
		private const long serialVersionUID = 1L;
		public ProductDefinitionReadException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public ProductDefinitionReadException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public ProductDefinitionReadException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
