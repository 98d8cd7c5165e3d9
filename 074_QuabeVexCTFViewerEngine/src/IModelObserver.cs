using System;
using notSupported = System.NotSupportedException;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {
	[ SourceVersion("@(#) $Id$") ]
	public interface IModelObserver {
		/**
		 * <p>Called when a user defined find criteria is completed.</p>
		 *
		 */
		void FindComplete(FindCriteria p_findCriteria);
		/// <summary>
		/// Called for each change in the model's data.
		/// </summary>
		void ModelChange(ChangeEvent p_changeEvent);
		/**
		 * <p>Update progress due to long running finds.</p>
		 *
		 */
		void FindProgressUpdate(FindCriteria p_findCriteria, double p_progress);
	}
}
