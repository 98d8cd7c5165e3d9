using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {
	[ SourceVersion("@(#) $Id:$") ]
	public interface IComponentAnnotations {
		String GetComponentAnnotation();
		IEventAnnotation GetEventAnnotation(int p_id);
		String GetEventAnnotationString(int p_id);
		/// <summary>
		/// <p>
		/// Returns the component name.
		/// <p>
		/// </summary>
		/// <returns> the component name.
		/// </returns>
		String GetName();
		void SetComponentAnnotation(String p_annotation);
		/// <summary>
		/// Ids come in as strings here but are looked up as ints by GetEventAnnotation.
		/// </summary>
		IEventAnnotation SetEventAnnotation(String p_id, String p_description, String p_dataFormat);
	}
}
