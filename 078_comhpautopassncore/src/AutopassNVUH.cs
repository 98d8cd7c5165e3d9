using System;
using System.Collections.Generic;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.license;
using com.hp.autopassn.core.config;
using com.hp.autopassn.common.message;
using System.Reflection;
using com.hp.autopassn.exception;

namespace com.hp.autopassn.core
{
    /// <summary>
    /// This class provides VUH features of AutopassN.
    /// <p>
    /// This should be obtained through AutopassN.getVUH() method only.
    /// 
    /// </summary>
    public class AutopassNVUH
    {

		/// <summary>
		/// Message(s) resource
		/// </summary>
		 private static readonly MessageImpl MESSAGES;

        /// <summary>
        /// VUH class package
        /// </summary>
		private static readonly Assembly PACKAGE;

		/// <summary>
		/// Static initializer
		/// </summary>
		static AutopassNVUH()
		{
			// Both statics are set once, before the first instance of the class is created.
			PACKAGE = typeof(AutopassNVUH).Assembly;
			MESSAGES = MessageFactory.getMessageSource();
		}
        
		/// <returns> the AutopassN
		/// </returns>
		public AutopassN AutopassN => autopassN;

		/// <summary>
		/// AutopassN instance
		/// </summary>
		private AutopassN autopassN = null;

        /// <summary>
        /// Creates the AutopassNVUH instance which provides VUH features.
        /// 
        /// </summary>
        /// <param name="objAutopassN">AutopassN instance object</param>
        /// <exception cref="AutopassNException"> </exception>
		internal AutopassNVUH(AutopassN objAutopassN)
		{
			// check if vuh feature is present in PD file else throw exception
			ProductDefinition pd = ConfigurationManager.getProductDefinitionStore().getProductDefinition(objAutopassN.getProductDefinitionPath());
			// The VUH handle requires at least one explicit VUH feature in the product definition,
			// otherwise construction throws with code 13011.
			HashSet<Feature> vudFeature = ProductDefinitionUtility.getExplicitVUHFeature(pd);
			if (vudFeature == null || vudFeature.Count == 0)
			{
				AutopassNException objAutopassNException = new AutopassNException(new ErrorDetails
				{
					ErrorCode = 13011,
					ErrorMessage = MESSAGES.getMessage("exception.vuh.features.not.present"),
					CustomMessage = "VUH features are not present in the PD (Product Definition) file."
				});

				// throw the exception
				throw objAutopassNException;
			}
			// Assigned only after the feature check passes, so every instance that exists has a
			// non-null autopassN.
			autopassN = objAutopassN;
		}

		/// <summary>
		/// This method returns VUH start date 
		/// </summary>
		/// <returns>Returns VUH start time in "YYYY-MM-DDTHH:MM" format. If the start time has not yet been 
		/// set by the application, the start date will be the current date</returns>
		public DateTime VUHStartMinute
		{
			get
			{
				// The start minute lives in the shared license handler and is separate from the
				// VUD start minute.
				return autopassN.m_licenseHandler.VUHStartMinute;
			}
			set
			{
				// set the DateTime object of LicenseHandler.
				autopassN.m_licenseHandler.VUHStartMinute = value;
			}
		}

		/// <summary>
		/// Releases a ConsumedUnit. 
		/// </summary>
		/// <param name="argConsumedUnit">ConsumedUnit instance to be released</param>
		public void release(ConsumedUnit argConsumedUnit)
		{
			// Calls the per-hour release path, so a unit consumed through VUD must not be released
			// here.
			autopassN.m_licenseHandler.releaseVUH(argConsumedUnit);
		}

		/// <summary>
		/// Consumes a unit against a specific UC or Lock.
		/// If UC is given then appropriate UC Lock is created for the consumption unit.
		/// 
		/// </summary>
		/// <param name="argConsumptionUnit"> ConsumptionUnit instance to be consumed  </param>
		/// <returns> ConsumedUnit instance which is assigned to a consumer        
		///            </returns>
		/// <exception cref="AutopassNException"> </exception>
		public ConsumedUnit consume(ConsumptionUnit argConsumptionUnit)
		{
			// A null unit is rejected with code 15009 before any event is raised or any capacity
			// is touched.
			if (argConsumptionUnit == null)
			{
				string msg = MESSAGES.getMessage("exception.consumable.consumption.unit.null");
				throw new AutopassNException(15009, msg, "ConsumptionUnit instance cannot be null.");
			}
			// The lock-detected event is raised before the per-hour consumption is tried.
			this.autopassN.generateLockDetectedEvent(argConsumptionUnit.Lock);
			return autopassN.m_licenseHandler.consumeVUH(autopassN.ProductDefinitionPath, argConsumptionUnit);
		}

		
		/// <summary>
		/// This method releases all the consumed VUH instances.
		/// 
		/// </summary>
		public void releaseAll()
		{
			// Releases only the per-hour consumptions; the per-day ones are left alone.
			autopassN.m_licenseHandler.releaseAllVUH();
		}
    }
}
