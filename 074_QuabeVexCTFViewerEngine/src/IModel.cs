using System;
using System.Collections.Generic;
using System.Text;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id$") ]
	public interface IModel {
		/// <summary>
		/// Observers receive model changes and find progress and completion.
		/// </summary>
		void AddObserver(IModelObserver p_observer);
		void EnableActiveTraceFile(bool p_enableActiveTraceFile);
		/// <summary>
		/// Requests are queued rather than handled at once; results come back through observers.
		/// </summary>
		void EnqueueRequest(ModelRequest p_request);
		/// <summary>
		/// Completion is reported through IModelObserver.FindComplete.
		/// </summary>
		void Find(FindCriteria p_findCriteria);
		/**
		 * <p>Returns the application domain the trace record is associated with.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the application domain index associated with the trace record or -1 if there is none.
		 *
		 */
		int GetAppDomain(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the command line associated with this process.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the command line associated with the trace record or null if there is none.
		 *
		 */
		String GetCommandLine(TraceEntry p_traceEntry);
		/// <summary>
		/// Returns the annotations of the component that wrote the entry.
		/// </summary>
		IComponentAnnotations GetComponentAnnotation(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the trace function.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the trace function associated with the trace record or null if there is none.
		 *
		 */
		String GetEvent(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the event annotation.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the event annotation or null if there is none.
		 *
		 */
		String GetEventAnnotation(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the name of the host containing this trace record</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the machine name index associated with the trace record or null if there is none..
		 *
		 */
		String GetMachineName(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the supported operating system of the host containing this trace record</p>
		 *
		 * @return the OS
		 *
		 */
		String GetOperatingSystem();
		/**
		 * <p>Returns the process id associated with the trace record.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the process id index associated with the trace record or -1 if there is none.
		 *
		 */
		long GetProcessId(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the run unit number associated with the trace record.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the run unit number associated with the trace record or -1 if there is none.
		 *
		 */
		long GetRunUnit(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the thread of the trace record.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the thread associated with the trace record or null if there is none.
		 *
		 */
		ThreadInfo GetThread(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the trace data as specified by the argument index number.</p>
		 *
		 * @param p_traceEntry 	the trace entry.
		 * @param p_argId		the argument index number.
		 * @param p_traceData 	an array to be increased to hold the trace data.
		 * @return				the trace field value associated with the argument index or null if there is none.
		 *
		 */
		String GetTraceDataAnnotation(TraceEntry p_traceEntry, int p_argId, IList<FieldValue> p_traceData);
		/// <summary>
		/// Builds the annotation for all arguments of the entry.
		/// </summary>
		String GetTraceDataAnnotation(TraceEntry p_traceEntry);
		/// <summary>
		/// Appends the annotation for one value to the builder passed in.
		/// </summary>
		String GetTraceDataAnnotation(TraceEntry p_traceEntry, StringBuilder p_annotation, FieldValue p_value);
		/**
		 * <p>Returns the set of arguments for the trace record.</p>
		 *
		 * @param p_traceEntry 	the trace entry.
		 * @return IList<FieldValue> the arguments for the trace record.
		 *
		 */
		IList<FieldValue> GetTraceDataArray(TraceEntry p_traceEntry);
		/**
		 * <p>Returns the date associated with the trace record.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the date associated with the trace record or null if there is none.
		 *
		 */
		String GetTraceDate(TraceEntry p_traceEntry);
		/// <summary>
		/// The flag asks for the entry without refreshing the model first.
		/// </summary>
		TraceEntry GetTraceEntry(int p_index, bool p_noRefresh);
		/**
		 * <p>Returns the time associated with the trace record.</p>
		 *
		 * @param p_traceEntry the trace entry.
		 * @return				the time associated with the trace record or null if there is none.
		 *
		 */
		String GetTraceTime(TraceEntry p_traceEntry);
		/**
		 * <p>Answers if the model is loading any application domains.</p>
		 *
		 * @return  	true if the model is loading application domains, false if no application
		 * domains are being loaded by the model.
		 *
		 */
		bool HasAppDomains();
		/**
		 * <p>Answers if the current load request is complete.</p>
		 *
		 * @return  	true if the load request completed, false if the load request was aborted by
		 * user request, or one of the Abort methods.
		 *
		 */
		bool IsLoadComplete();
		/// <summary>
		/// Should be called with an observer added earlier so it stops getting callbacks.
		/// </summary>
		void RemoveObserver(IModelObserver p_observer);
	}
}
