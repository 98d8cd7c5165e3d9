/*
 * Looks up the annotations for a named component within a model, and sets the annotation file
 * paths a model uses.
 */
using System;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
namespace QuabeVex.CTF.Viewer.Engine {

	[ SourceVersion("@(#) $Id$") ]
	public interface IAnnotationMgr {
		IComponentAnnotations GetComponentAnnotations(String p_componentName, Model p_model);
		void SetAnnotationFileLocations(Model p_model, String[] p_annotationPaths);
	}
}
