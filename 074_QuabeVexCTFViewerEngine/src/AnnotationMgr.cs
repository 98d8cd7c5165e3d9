using System;
using System.Collections.Generic;
using System.IO;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.CTF.Viewer.Engine
{
    /// <summary>
    /// Main class that keeps track of annotations.
    /// Contains all annotation sets that are the consequence of models created in viewer.
    /// </summary>
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    [Charset("ASCII")]
    public class AnnotationMgr : IAnnotationMgr
    {
        private const String ANNOTATION_FILE_EXT1 = ".xml";
        private const String ANNOTATION_FILE_EXT2 = ".XML";
        /// <summary>
        /// Filled in the static constructor, so both extensions are probed in this order: ".xml"
        /// then ".XML".
        /// </summary>
        private static String[] g_annotation_file_ext;

        private String[] _annotationPaths;
        private IDictionary<String, ComponentAnnotation> _annotations;

        /// <summary>
        /// A constructor. Creates a new AnnotationMgr with a list of pathes to search
        /// </summary>
        /// <param name="p_annotationPath">Locations in a filesystem of annotation files</param>
        public AnnotationMgr(String[] p_annotationPath)
        {
            // A null path list becomes an empty array, so lookups never need a null check on the
            // array itself.
            _annotationPaths = null;
            _annotations = new Dictionary<String, ComponentAnnotation>();

            if (p_annotationPath != null)
            {
                _annotationPaths = p_annotationPath;
            }
            else
            {
                _annotationPaths = new String[0];	// empty list
            }
            return;
        }

        /// <summary>
        /// For given name of a trace component, returns its annotation data
        /// </summary>
        /// <param name="p_componentName">Name of a trace component</param>
        /// <returns>Annotation for given trace component name</returns>
        public virtual IComponentAnnotations GetComponentAnnotations(String p_componentName, Model p_model)
        {
            // Locks this instance so the check-then-insert on the cache and the file load happen
            // as one step per caller.
            lock (this)
            {
                IComponentAnnotations result = null;
                if (_annotations.ContainsKey(p_componentName))
                {
                    result = _annotations[p_componentName];
                }
                else
                {
                    String annotationFile = null;
                    result = new ComponentAnnotation(p_componentName);
                    // The entry is cached before any file is searched, so a component with no file
                    // is also cached and never searched again until the locations change.
                    _annotations[p_componentName] = (ComponentAnnotation)result;

                    for (int i = 0; i < _annotationPaths.Length; i++)
                    {
                        // Null entries in the path list are skipped rather than passed to
                        // Path.Combine.
                        if (_annotationPaths[i] != null)
                        {
                            for (int j = 0; j < g_annotation_file_ext.Length; j++)
                            {
                                // Example: path "C:\ann", component "Foo" gives "C:\ann\Foo.xml"
                                // first, then "C:\ann\Foo.XML".
                                annotationFile = Path.Combine(_annotationPaths[i], p_componentName) + g_annotation_file_ext[j];
                                if (File.Exists(annotationFile))
                                {
                                    AnnotationFileDeserialiser deserialiser = new AnnotationFileDeserialiser();
                                    // Indicate start of parsing annotation xml file
                                    p_model.FireEvent(-2, annotationFile);
                                    deserialiser.Deserialise(result, annotationFile);
                                    // Indicate end of parsing annotation xml file
                                    p_model.FireEvent(-3, annotationFile);
                                    // The first existing file wins; later paths and extensions are
                                    // not read.
                                    return result;
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }

        public virtual void SetAnnotationFileLocations(Model p_model, String[] p_annotationPaths)
        {
            lock (this)
            {
                // Names are copied out first because the dictionary is cleared and refilled while
                // being enumerated otherwise.
                IList<String> previousLoads = null;
                previousLoads = new List<String>();

                foreach (String component in _annotations.Keys)
                {
                    String compName = component;
                    previousLoads.Add(compName);
                }
                _annotations.Clear();
                // A null list is replaced by an empty array, matching the constructor.
                _annotationPaths = p_annotationPaths ?? new String[0];
                foreach (String comp in previousLoads)
                {
                    String compName = comp;
                    // Reloads every component that was cached before, now from the new locations;
                    // the lock is re-entered on the same thread.
                    GetComponentAnnotations(compName, p_model);
                }
            }
            return;
        }

		static AnnotationMgr()
		{
			Control.Init(typeof(AnnotationMgr).TypeHandle);

			while (true) {
				// Set here because GetComponentAnnotations loops over this array and needs it
				// filled first.
				g_annotation_file_ext = new String[] { ANNOTATION_FILE_EXT1, ANNOTATION_FILE_EXT2 };
				return;
			}
		}
}
}
