/*
 * Catchable ProductDefinitionException type without extra state; code-and-text, text-only and
 * ErrorDetails constructors forward to the base, and ToString returns exactly what the base
 * returns.
 */
using System;
namespace com.hp.autopassn.exception.pdf
{
	[System.Serializable]
	public class ProductDefinitionPathNotValidException : ProductDefinitionException
	{
		private const long serialVersionUID = 1L;
		public ProductDefinitionPathNotValidException(int argErrorCode, string argCustomErrorMessage) : base(argErrorCode, argCustomErrorMessage)
		{
		}
		public ProductDefinitionPathNotValidException(string argCustomErrorMessage) : base(argCustomErrorMessage)
		{
		}
		public ProductDefinitionPathNotValidException(ErrorDetails argErrorDetails) : base(argErrorDetails)
		{
		}
		public override string ToString()
		{
			return base.ToString();
		}
	}
}
