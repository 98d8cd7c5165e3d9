/*
 * Streams an XML annotation file and passes each CTFComponentAnnotation element, as its own
 * subtree reader, to a new DeserialiserCtfComponentAnnotation that fills the supplied
 * IComponentAnnotations. Closing each subtree reader moves the outer reader to that element's end,
 * so elements nested inside an element of another name are never visited. An XmlException stops
 * the reading and is not passed to the caller; entries added before it stay in place.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    [QuabeVex.COBOL.Info.Settings(0,4,0)]
    [QuabeVex.COBOL.Info.Charset("ASCII")]
    public class AnnotationFileDeserialiser
    {
        public virtual void  Deserialise(IComponentAnnotations p_componentAnnotations, String p_annotationFile)
        {
	        XmlReader l_reader = null;
	        XmlException l_xmlex = null;
	        try
	        {
		        AbstractDeserialiser l_deserialiser = null;
		        XmlReader l_subtreereader = null;
		        XmlTextReader l_xmlreader = new XmlTextReader(p_annotationFile);
                // With no resolver set, external entities and DTD references are not fetched.
                l_xmlreader.XmlResolver = null;
                XmlReaderSettings l_settings = new XmlReaderSettings();
                l_settings.ValidationType = ValidationType.None;
                l_reader = XmlReader.Create(l_xmlreader, l_settings);
		        while (l_reader.Read())
		        {
			        if (l_reader.NodeType == XmlNodeType.Element)
			        {
				        l_subtreereader = l_reader.ReadSubtree();
				        try
				        {
					        if (l_reader.LocalName.CompareTo("CTFComponentAnnotation") == 0)
					        {
						        l_deserialiser = new DeserialiserCtfComponentAnnotation(p_componentAnnotations);
						        l_deserialiser.Deserialise(l_subtreereader);
					        }
				        }
				        finally
				        {
					        // Runs even when the deserialiser throws, so the outer reader is left
					        // at the element's end tag.
					        l_subtreereader.Close();
				        }
			        }
		        }
	        }
	        catch (XmlException xmle)
	        {
		        l_xmlex = xmle;
	        }
	        finally
	        {
		        if (l_reader != null)
		        {
			        try
			        {
				        l_reader.Close();
			        }
			        catch (System.Exception)
			        {
			        }
		        }
	        }
	        return ;
        }
     }
}
