using System;
using System.Collections.Generic;
using QuabeVex.COBOL;
using QuabeVex.COBOL.Info;
using QuabeVex.COBOL.Program;

namespace QuabeVex.CTF.Viewer.Engine
{
    /// <summary>
    /// Annotations for given trace component are stored in this class.
    /// Maintains a set of EventAnnotations for each Event that must be annotated
    /// </summary>
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    [Charset("ASCII")]

    public class ComponentAnnotation : IComponentAnnotations
    {
        private String _componentAnnotation;
        private String _componentName;
        private IDictionary<String, IEventAnnotation> _events;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_componentName"></param>
        public ComponentAnnotation(String p_componentName)
        {
            _componentName = p_componentName;
            // Until a file sets it, the component annotation text is the component name itself.
            _componentAnnotation = p_componentName;

            _events = new Dictionary<String, IEventAnnotation>();
        }

        /// <summary>
        /// For given annotation file, return Annotation of worker(!)
        /// to which it belongs
        /// </summary>
        /// <returns>Component annotation - this is a name!!!</returns>
        public virtual String GetComponentAnnotation()
        {
            return _componentAnnotation;
        }

        /// <summary>
        /// Returns EventAnnotation of worker that relates to specified event.
        /// Return null if no annotation for given worker/event combination is stored.
        /// </summary>
        /// <param name="p_id">Identifies event of annotated worker.</param>
        /// <returns>Annotation for given event and worker combiation. null if no centered annotation
        /// available.</returns>
        public virtual IEventAnnotation GetEventAnnotation(int p_id)
        {
            IEventAnnotation annotation;
            // Events are keyed by the decimal string of the id, so this must match the key form
            // used in SetEventAnnotation.
            String eventIdStr = p_id.ToString();

            if (_events.ContainsKey(eventIdStr))
            {
                annotation = _events[eventIdStr];
            }
            else
            {
                annotation = null;
            }
            return annotation;
        }

        /// <summary>
        /// For given annotation file and event id, return annotation for that
        /// event id, for that worker
        /// This version returns a string representation of the description
        /// </summary>
        /// <param name="p_id">Numerical ID of the event</param>
        /// <returns>Description of event</returns>
        public virtual String GetEventAnnotationString(int p_id)
        {
            String result;
            // The cast assumes every stored annotation is an EventAnnotation, which holds because
            // SetEventAnnotation only stores that type.
            EventAnnotation eventAnnotation = (EventAnnotation)GetEventAnnotation(p_id);

            if (eventAnnotation != null)
            {
                result = eventAnnotation.GetEventAnnotation();
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns name of this component 
        /// </summary>
        /// <returns>The name of the trace source</returns>
        public virtual String GetName()
        {
            return _componentName;
        }

        /// <summary>
        /// Sets component annotation to given text.
        /// </summary>
        /// <param name="p_annotation"></param>
        public virtual void SetComponentAnnotation(String p_annotation)
        {
            _componentAnnotation = p_annotation;
            return;
        }

        /// <summary>
        /// Sets annotation for given event to p_description
        /// If annotation set for given event already exists it is kept and null is returned.
        /// Null is returned if p_id is null or not convertible from string to int.
        /// </summary>
        /// <param name="p_id"></param>
        /// <param name="p_description"></param>
        /// <returns>EventAnnotation object created by this operation</returns>
        public virtual IEventAnnotation SetEventAnnotation(String p_id, String p_description, String p_dataFormat)
        {
            IEventAnnotation result;

            // Locks this instance; reads in GetEventAnnotation do not take this lock.
            lock (this)
            {
                if (p_id == null)
                {
                    result = null;
                }
                else
                {
                    Int32 eventId = 0;
                    try
                    {
                        // Parsing normalises the key, so "007" and "7" both become "7" and count
                        // as the same event.
                        eventId = Int32.Parse(p_id);
                    }
                    catch (Exception)
                    {
                        // Any parse failure, including overflow beyond Int32, yields null and
                        // stores nothing.
                        return null;
                    }

                    if (_events.ContainsKey(eventId.ToString()))
                    {
                        // The first annotation for an id is kept; later duplicates return null
                        // without replacing it.
                        result = null;
                    }
                    else
                    {
                        if (p_description == null)
                        {
                            // A missing description is stored as an empty string so callers get
                            // text rather than null for a known event.
                            p_description = "";
                        }
                        IEventAnnotation annotation = new EventAnnotation(p_description, p_dataFormat);
                        _events[eventId.ToString()] = annotation;
                        result = annotation;
                    }
                }
            }
            return result;
        }

		static ComponentAnnotation()
		{
			Control.Init(typeof(ComponentAnnotation).TypeHandle);

			while (true) {
				return;
			}
		}
}
}
