/*
 * Collects the outcome of adding several licenses: each accepted license string goes into a list,
 * and each rejected one is mapped to the exception explaining its rejection, with both counts read
 * from those collections.
 */
namespace com.hp.autopassn.core.license
{
	using System;
	using System.Collections.Generic;
	using com.hp.autopassn.exception;


	public class AddLicenseResult
	{
		private List<string> licensesAdded = new List<string>();
		private Dictionary<String, AutopassNException> licensesNotAdded = new Dictionary<String, AutopassNException>();

		public virtual int NoOfLicensesAdded
		{
			get { return licensesAdded.Count; }
		}

		public virtual int NoOfLicensesNotAdded
		{
			get { return licensesNotAdded.Count; }
		}

		public List<string> getAddedLicenseList()
		{
			return licensesAdded;
		}

		public IDictionary<string, AutopassNException> getNotAddedLicenseList()
		{
			return licensesNotAdded;
		}

		public virtual void addValidLicense(string validLic)
		{
			licensesAdded.Add(validLic);
		}

		public virtual void addInvalidLicense(string inValidLic, AutopassNException excpObj)
		{
			// Dictionary.Add throws ArgumentException if the same rejected license string is added
			// a second time.
			licensesNotAdded.Add(inValidLic, excpObj);
		}
	}

}
