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
    /// This class provides VUD features of AutopassN.
    /// <p>
    /// This should be obtained through AutopassN.getVUD() method only.
    /// 
    /// </summary>
    public class AutopassNVUD
    {

		/// <summary>
		/// Message(s) resource
		/// </summary>
		 private static readonly MessageImpl MESSAGES;

		/// <summary>
		/// VUD class package
		/// </summary>
		private static readonly Assembly PACKAGE;


		/// <summary>
		/// Static initializer
		/// </summary>
		static AutopassNVUD()
		{
			// Both statics are set once, before the first instance of the class is created.
			PACKAGE = typeof(AutopassNVUD).Assembly;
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
		/// Creates the AutopassNVUD instance which provides VUD features.
		/// 
		/// </summary>
		/// <param name="objAutopassN">AutopassN instance object</param>
		/// <exception cref="AutopassNException"> </exception>
		internal AutopassNVUD(AutopassN objAutopassN)
		{
			// check if vud feature is present in PD file else throw exception
			ProductDefinition pd = ConfigurationManager.getProductDefinitionStore().getProductDefinition(objAutopassN.getProductDefinitionPath());
			// The VUD handle is only handed out when the product definition declares at least one
			// explicit VUD feature. Otherwise construction fails with code 13006 and autopassN is
			// never assigned.
			HashSet<Feature> vudFeature = ProductDefinitionUtility.getExplicitVUDFeature(pd);
			if (vudFeature == null || vudFeature.Count == 0)
			{
				AutopassNException objAutopassNException = new AutopassNException(new ErrorDetails
				{
					ErrorCode = 13006,
					ErrorMessage = MESSAGES.getMessage("exception.vud.features.not.present")
				});
				
				// throw the exception
				throw objAutopassNException;
			}
			// Assigned only after the feature check passes, so every instance that exists has a
			// non-null autopassN.
			autopassN = objAutopassN;
		}

		/// <summary>
		/// This method returns VUD start date 
		/// </summary>
		/// <returns>Returns VUD start time in "YYYY-MM-DDTHH:MM" format. If the start time has not yet been 
		/// set by the application, the start date will be the current date</returns>
		public DateTime VUDStartMinute
		{
			get
			{
				// The start minute is held by the shared license handler, not by this object, so
				// every VUD handle on the same AutopassN sees the same value.
				return autopassN.m_licenseHandler.VUDStartMinute;
			}
			set
			{
				// set the DateTime object of LicenseHandler
				autopassN.m_licenseHandler.VUDStartMinute = value;
			}
		}

		/// <summary>
		/// Releases a ConsumedUnit. 
		/// </summary>
		/// <param name="argConsumedUnit">ConsumedUnit instance to be released</param>
		public void release(ConsumedUnit argConsumedUnit)
		{
			// Calls the per-day release path of the handler; AutopassNVUH uses the per-hour
			// variant.
			autopassN.m_licenseHandler.release(argConsumedUnit);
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
			// The lock-detected event is raised before consumption is tried. A null argument makes
			// this line throw NullReferenceException, because this method, unlike the VUH one,
			// does not check for null.
			this.autopassN.generateLockDetectedEvent(argConsumptionUnit.Lock);
			// Consumption is charged against the product definition of the owning AutopassN.
			return autopassN.m_licenseHandler.consume(autopassN.ProductDefinitionPath, argConsumptionUnit);
		}

		/// <summary>
		/// This method releases all the consumed VUD instances.
		/// 
		/// </summary>
		public void releaseAll()
		{
			autopassN.m_licenseHandler.releaseAll();
		}
    }
}
