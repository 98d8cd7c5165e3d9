/*
 * Annotates one event argument: it turns a trace entry's field values into text, adds cases by
 * index and value, and exposes description strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {
	[ SourceVersion("@(#) $Id:$") ]
	public interface IArgumentAnnotation {
		String GetArgumentAnnotation(IList<FieldValue> p_traceData);
		IArgumentCase SetArgumentCase(String p_index, String p_value, String p_description);
		String GetArgumentDescription();
		String GetTraceDataItemDescriptionFormat();
	}
}
