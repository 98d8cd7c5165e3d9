/*
 * Separate ProductDefinitionException type; constructors hand a code with custom text, custom text
 * only, or an ErrorDetails to the base, and ToString just returns what the base produces.
 */
using System;
namespace com.hp.autopassn.exception.pdf
{
	[System.Serializable]
	public class ProductDefinitionDecryptException : ProductDefinitionException
	{
		private const long serialVersionUID = 1L;
		public ProductDefinitionDecryptException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public ProductDefinitionDecryptException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public ProductDefinitionDecryptException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
