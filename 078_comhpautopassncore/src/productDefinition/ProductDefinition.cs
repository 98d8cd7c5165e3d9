using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace com.hp.autopassn.core.productDefinition
{

	/// <summary>
	/// Description: Container class for all the product definition information
	/// (product code ,version & feature details)
	/// </summary>
	
    
	public class ProductDefinition
	{
		/// <summary>
		/// This is product code,version & the list of features that are defined
		/// for a product within the PDF </p>
		/// </summary>

		private string m_productCode;

		private string m_productDescription;

		private string m_productCurrentVersion;

		private string m_productFamily;

		private string m_productFamilyVersion;
        private List<string> m_questionIds;
        private string m_uniqueProductIdentifier;
        private int m_reservationConfiguration;
        private bool m_implicitOperationsAllowed;

		/// <summary>
		/// This is a container(List) for all the feature that are defined for a
		/// product within the PDF </p>
		/// </summary>

		private List<FeatureInfo> ExplicitFeatures = new List<FeatureInfo>();

		private List<FeatureInfo> ImplicitFeatures = new List<FeatureInfo>();

		/// <summary>
		/// A constructor for the Product definition class </p>
		/// </summary>
		/// <param name="argProductDefinitionPath">
		/// argPDPath argument is the PD path from where the method so the getandLoadProductDefinition  </param>
		public ProductDefinition(string argProductDefinitionPath)
		{
			// Precondition: the path must already have been added to the store as the same string.
			// Otherwise the lookup returns null and the next line throws NullReferenceException.
			com.hp.autopassn.core.pdf.ProductDefinition productDefinition = pdf.ProductDefinitionStore.Instance.getProductDefinition(argProductDefinitionPath);
			List<Feature> productSpecifiedFeatures = productDefinition.Features;

			m_productCode = productDefinition.ProductCode;
			m_productDescription = productDefinition.ProductDescription;
			m_productCurrentVersion = productDefinition.ProductCurrentVersionStr;
			this.m_productFamily = productDefinition.ProductFamily;
			this.m_productFamilyVersion = productDefinition.ProductFamilyVersion;
            this.m_questionIds = productDefinition.QuestionIds;
            this.m_uniqueProductIdentifier = productDefinition.UniqueProductIdentifier;
            this.m_reservationConfiguration = productDefinition.ReservationConfiguration;
            this.m_implicitOperationsAllowed = productDefinition.ImplicitOperationsAllowed;
			// getting product features and package into feature info class.....

			foreach (Feature productFeatureSpecified in productSpecifiedFeatures)
			{
				if (productFeatureSpecified.IsExplicit)
				{
					if (productFeatureSpecified.FeatureID == 11111)
					{
						// Features skipped here appear in neither list.
						continue;
					}
					// LicenseModel is cast directly to FEATURE_TYPE, so its number must follow
					// that enum's order.
					FeatureInfo featureInfo = new FeatureInfo(productFeatureSpecified.FeatureID, productFeatureSpecified.FeatureVersion, productFeatureSpecified.FeatureDescription, productFeatureSpecified.LicenseModel);
					ExplicitFeatures.Add(featureInfo);
				}
				else
				{
					// Non-reportable implicit features are dropped and cannot be reached through
					// this class.
					if (productFeatureSpecified.Reportable) //consider only Implicit Reportable Features
					{
						FeatureInfo featureInfo = new FeatureInfo(productFeatureSpecified.FeatureID, productFeatureSpecified.FeatureVersion, productFeatureSpecified.FeatureDescription, productFeatureSpecified.LicenseModel);
						ImplicitFeatures.Add(featureInfo);
					}
				}
			}
		}

		/// <summary>
		/// This function is a getter for List containing the explicit Feature Info
		/// Entities </p>
		/// </summary>

		public List<FeatureInfo> getAllExplicitFeatureInfo()
		{
			return ExplicitFeatures;
		}


		/// <summary>
		/// This function is a getter for List containing the implicit Feature Info
		/// Entities </p>
		/// </summary>
		public List<FeatureInfo> getAllImplicitFeatureInfo()
		{
			return ImplicitFeatures;
		}

		/// <summary>
		/// The function gets the Product Code within a Product Definition </p>
		/// 
		/// </summary>
		/// <returns> PRODUCT_CODE </returns>

		public string ProductCode
		{
			get
			{
				return m_productCode;
			}
		}

		/// <summary>
		/// The function gets the Product Description within a Product Definition
		/// </p>
		/// 
		/// </summary>
		public string ProductDescription
		{
			get
			{
				return m_productDescription;
			}
		}

		/// <summary>
		/// The function gets the Product Version within a Product Definition </p>
		///  </summary>
		///  <returns> PRODUCT_VERSION </returns>

		public string ProductCurrentVersion
		{
			get
			{
				return m_productCurrentVersion;
			}
		}

		public string ProductFamily
		{
			get
			{
				return m_productFamily;
			}
		}


		public string ProductFamilyVersion
		{
			get
			{
				return m_productFamilyVersion;
			}
		}

        public List<string> QuestionIds
        {
            get
            {
                return m_questionIds;
            }
        }

        public string UniqueProductIdentifier
        {
            get
            {
                return m_uniqueProductIdentifier;
            }
        }

        public int ReservationConfiguration
        {
            get
            {
                return m_reservationConfiguration;
            }
        }

        public bool ImplicitOperationsAllowed
        {
            get
            {
                return m_implicitOperationsAllowed;
            }
        }
    }
}
