using System;
using System.Collections;
using System.Collections.Generic;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id:$") ]
	public interface IArgumentCase {
		/// <summary>
		/// <p>
		/// Adds an argument description to the match list for a given argument index and value.
		/// <p>
		/// </summary>
		/// <param name="p_index">
		/// - the zero-based index of the argument.
		/// </param>
		/// <param name="p_value">
		/// - the string expression that matches a value in the argument.
		/// </param>
		/// <returns> true if the description was added, false otherwise.
		/// </returns>
		bool AddMatch(int p_index, String p_value);
		/// <summary>
		/// <p>
		/// Adds an argument description to the match list for a given argument index and value.
		/// <p>
		/// </summary>
		/// <param name="p_index">
		/// - the zero-based index of the argument.
		/// </param>
		/// <param name="p_value">
		/// - the string expression that matches a value in the argument.
		/// </param>
		/// <returns> true if the description was added, false otherwise.
		/// </returns>
		bool AddMatch(String p_index, String p_value);
		/// <summary>
		/// <p>
		/// Returns the argument case description for a given set of trace data values.
		/// <p>
		/// </summary>
		/// <param name="p_traceData">
		/// - the values of the trace entry.
		/// </param>
		/// <returns> the description for the values.
		/// </returns>
		String CaseMatch(IList<FieldValue> p_traceData);
	}
}
