using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;

namespace QuabeVex.Modernization.KenlyGen
{
	[XmlInclude(typeof(CobolTypeType))]
	[XmlInclude(typeof(CobolInterfaceType))]
	[XmlInclude(typeof(CobolAttributeType))]
	[XmlInclude(typeof(CobolEnumType))]
	[XmlInclude(typeof(CobolDelegateType))]
	[XmlInclude(typeof(CobolValueTypeType))]
	[XmlInclude(typeof(CobolPropertyType))]
	[XmlInclude(typeof(CobolIndexerType))]
	[XmlInclude(typeof(CobolClassType))]
	[XmlInclude(typeof(CobolProcedureType))]
	[XmlInclude(typeof(OperatorOverloadType))]
	[XmlInclude(typeof(IteratorType))]
	[XmlInclude(typeof(MethodType))]
	[XmlInclude(typeof(CobolProgramType))]
	[XmlInclude(typeof(CobolFunctionPrototypeType))]
	[XmlInclude(typeof(CobolFunctionType))]
	[Description("Cobol program or type (class, valuetype, interface, enum or delegate)")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
	[Serializable]
	[XmlType(Namespace="http://quabevex.com/Modernization/KenlyGen")]
	public abstract class CobolModuleType: CobolStructType {
		private CultureInfo _currentCulture;
		
		public abstract IdentificationDivisionType IdDiv { get; }

		public abstract bool IdDivSpecified { get; }

		public abstract EnvironmentDivisionType EnvironmentDiv { get; }
		
		public abstract bool EnvironmentDivSpecified { get; }
		
		protected override CobolModuleType MyModule() {
			return this;
		}
		
		/// <summary>
		/// returns the SpecialNameSetting for the passed string
		/// </summary>
		/// <param name="cId"></param>
		/// <returns></returns>
		public SpecialNamesEnum HasSpecialName(String cId)
		{
			SpecialNamesEnum retVal = SpecialNamesEnum.None;
			
			if (EnvironmentDivSpecified &&
			    EnvironmentDiv.ConfigurationSpecified &&
			    EnvironmentDiv.Configuration.SpecialNamesSpecified)
			{
				var specialNames = EnvironmentDiv.Configuration.SpecialNames;
				if (specialNames != null && specialNames.SpecialNamedDataItems != null &&
				    specialNames.SpecialNamedDataItems.ContainsKey(cId))
				{       // This should always succeed, once the EnvironmentDivision is initialized
					retVal = specialNames.SpecialNamedDataItems[cId];
				}
			}

			return retVal;
		}

		/// <summary>
		/// Was a decimal comma indicated?
		/// </summary>
		public bool DecimalPointIsComma
		{
			get
			{
				bool retVal = false;

				if (EnvironmentDivSpecified)
				{
					retVal = EnvironmentDiv.DecimalPointIsComma;
				}
				return retVal;
			}
		}

		/// <summary>
		/// Get the currency type element, if any (there may not be one)
		/// </summary>
		[XmlIgnore]
		public CurrencyType Currency
		{
			get
			{
				CurrencyType retVal = null;

				if (EnvironmentDivSpecified)
				{
					retVal = EnvironmentDiv.Currency;
				}
				return retVal;
			}
		}

		/// <summary>
		/// Compute the CultureInfo instance for the current culture, based on the formatting indicated by the COBOL instruction.
		/// </summary>
		/// <value>The current culture info.</value>
		public CultureInfo CurrentCulture
		{
			get
			{
				if (_currentCulture == null)
				{
					_currentCulture = GetCultureInfo(CultureInfo.CurrentCulture);
				}
				return _currentCulture;
			}
		}

		private CultureInfo GetCultureInfo(CultureInfo currentCulture)
		{
			//* Clone the current culture info
			CultureInfo retVal = (CultureInfo)currentCulture.Clone();

			//* initialize the cloned CultureInfo's NumberFormatInfo to reflect the value of the DECIMAL-POINT IS COMMA instruction
			if (DecimalPointIsComma)
			{
				retVal.NumberFormat.NumberDecimalSeparator = ",";
			}
			else
			{
				retVal.NumberFormat.NumberDecimalSeparator = ".";
			}
			return retVal;
		}
	}
}
