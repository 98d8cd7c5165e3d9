/*
 * Writes an object graph to an XML file by reflection, for inspecting CodeDom trees. DumpToXml
 * opens the writer, resets the depth and starts the walk. DumpObject then visits collection items,
 * then each readable non-indexed property, writing nested object and prop elements. The walk stops
 * past a fixed depth. In non-verbose mode, strings, string collections, Count and Capacity are
 * left out, and the elements for LinePragma are not written, to shorten the output.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Reflection;
using System.Text;
using System.Xml;

namespace QuabeVex.COBOL.CodeDom
{
    /// <summary>
    /// This class can be used to call into the compiled Codedom methods/objects to dump the structures.
    /// 
    /// The data is dumped into an XML file.
    /// 
    /// This is a tool for trouble shooting problems.
    /// </summary>
    class DumpCodedom
    {
        #region privates

        /// <summary>
        /// An object is dumped only while the counter is at most 8, so a walk covers nine levels
        /// and any cycle in the graph ends there.
        /// </summary>
        private readonly int _MAX_DEPTH = 8;
        private int _depth;
        private XmlWriter _emitter;
        private readonly bool _verbose; 

        #endregion privates

        #region constructors

        internal DumpCodedom()
            : this(false)
        {
        }

        internal DumpCodedom(bool verbose)
        {
            _verbose = verbose;
        }
        #endregion constructors

        #region internals

        /// <summary>
        /// Dumps the given codedom object graph to an xml file.
        /// </summary>
        /// <param name="obj">The root codedom object you want to dump</param>
        /// <param name="xmlpath">The path where you want to put the xml file</param>
        internal void DumpToXml(object obj, string xmlpath)
        {
            // _depth is reset here so the same instance can be used for several dumps.
            _emitter = new XmlTextWriter(xmlpath, Encoding.Default);
            _depth = 0;
            Dump(obj);
            _emitter.Flush();
            _emitter.Close();
        }

	    private void Dump(object obj)
	    {
	    	#region request

	    	DumpObject(obj.GetType().ToString(), obj);
	    	
	    	#endregion request
	    }

	    private void DumpObject(string name, object obj)
	    {
            #region validations

            // Filtering by type name happens before the depth counter moves, so a skipped object
            // writes nothing at all.
            if (_verbose == false && name == "System.String")
            {
                return;
            }

            if (_verbose == false && name == "System.Collections.Specialized.StringCollection")
            {
                return;
            }

            if (_depth > _MAX_DEPTH)
            {
                return;
            }
            #endregion validations
	    	
	    	#region handle

            _depth++;      
            Type t = obj.GetType();

            // Items of a collection are dumped first, with no element of their own around them, so
            // they appear just before the collection's own object element.
            ICollection ienum = obj as ICollection;
            if (ienum != null)
            {
                foreach (object o in ienum)
                {

                    DumpObject(o.GetType().ToString(), o);

                }
            }


            PropertyInfo[] pi = t.GetProperties();

            if (pi != null)
            {
                // The object element is opened only when the type has properties and is closed
                // under the same test below, so start and end stay paired.
                if (pi.Length != 0)
                {
                    _emitter.WriteStartElement("object");
                    _emitter.WriteAttributeString("type", name);
                }

                foreach (PropertyInfo i in pi)
                {
                    ParameterInfo[] paramsinfo = null;
                    paramsinfo = i.GetIndexParameters();
                    if (paramsinfo.Length == 0)
                    {
                        object o = null;
                        try
                        {
                            o = i.GetValue(obj, null);

                            // Empty collections are skipped. Non-empty ones are dumped with no
                            // prop wrapper, so their property name does not appear in the XML.
                            ICollection collection = o as ICollection;
                            if (collection != null)
                            {
                                if (collection.Count > 0)
                                {
                                    DumpObject(o.GetType().ToString(), o);
                                }
                            }
                            else
                            {
                                if (o != null && (this._verbose == true ||
                                    (i.Name != "Count" &&
                                     i.Name != "Capacity")))
                                {
                                    if (this._verbose == true ||
                                        i.Name != "LinePragma")
                                    {
                                        // Each property value gets a prop element named for the
                                        // property and an inner element named for the value's type
                                        // holding its ToString text; the nested dump is written
                                        // inside them.
                                        _emitter.WriteStartElement("prop");
                                        _emitter.WriteAttributeString("name", i.Name);
                                        _emitter.WriteStartElement(o.GetType().Name);
                                        _emitter.WriteAttributeString("value", o.ToString());
                                    }
                                    DumpObject(o.GetType().ToString(), o);
                                    if (this._verbose == true ||
                                        i.Name != "LinePragma")
                                    {
                                        _emitter.WriteEndElement();
                                        _emitter.WriteEndElement();
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception from reading or dumping a property ends the loop over
                            // this object's remaining properties; the object element is still
                            // closed after the loop.
                            break;
                        }
                    }
                }

                if (pi.Length != 0)
                {
                    _emitter.WriteEndElement();
                }
            }
            _depth--;
            #endregion handle

	    }
        #endregion internals
    }
}
