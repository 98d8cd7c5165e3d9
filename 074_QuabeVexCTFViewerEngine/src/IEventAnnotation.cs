/*
 * Holds one event's annotation text and trace data format, plus argument annotations fetched by
 * integer id but set by string id.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {
	[ SourceVersion("@(#) $Id:$") ]
	public interface IEventAnnotation {
		IArgumentAnnotation GetArgumentAnnotation(int p_id);
		IArgumentAnnotation SetArgumentAnnotation(String p_id, String p_description, String p_descriptionFormat);
		String GetEventAnnotation();
		String GetTraceDataDescriptionFormat();
	}
}
