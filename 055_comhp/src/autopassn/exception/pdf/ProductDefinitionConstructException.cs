/*
 * ProductDefinitionException subtype whose three constructors forward code and custom text, custom
 * text alone, or an ErrorDetails to the base; its ToString override returns the base text
 * unchanged.
 */
using System;
namespace com.hp.autopassn.exception.pdf
{
	[System.Serializable]
	public class ProductDefinitionConstructException : ProductDefinitionException
	{
		private const long serialVersionUID = 1L;
		public ProductDefinitionConstructException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public ProductDefinitionConstructException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public ProductDefinitionConstructException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
