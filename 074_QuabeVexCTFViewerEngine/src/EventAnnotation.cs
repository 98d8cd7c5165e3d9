/*
 * Holds one event's description and data format, plus a table of argument annotations keyed by
 * argument id. SetArgumentAnnotation adds entries while holding a Monitor lock on the instance.
 * GetArgumentAnnotation reads the table without taking that lock. Both methods use the decimal
 * text of the integer id as the dictionary key.
 */
using System;

using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using QuabeVex.COBOL.Info;

namespace QuabeVex.CTF.Viewer.Engine
{
    [SettingsAttribute(0, 4, 0)]
    [CharsetAttribute("ASCII")]
    [SourceVersion("@(#) $Id$")]
    public class EventAnnotation : IEventAnnotation
    {
        private IDictionary<string, IArgumentAnnotation> _arguments;

        private string _dataFormat;

        private string _description;

        public EventAnnotation(string p_description, string p_dataFormat)
        {
            _arguments = new Dictionary<string, IArgumentAnnotation>();

            _description = p_description;
            _dataFormat = p_dataFormat;
        }

        /// <summary>
        /// Yields null for an id that has no annotation.
        /// </summary>
        public virtual IArgumentAnnotation GetArgumentAnnotation(int p_id)
        {
            IArgumentAnnotation result;
            string key = p_id.ToString();

            if (_arguments.ContainsKey(key)) {
                result = _arguments[key];
            } else {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Returns null and adds nothing when the id is null, does not parse as an int, or is
        /// already present, so the first annotation for an id is the one kept. Parsing normalises
        /// the key: "07" and "7" both become "7" and collide. A null description is stored as an
        /// empty string, and the format is stored unchanged. The lock is released in the finally
        /// block on every return path, including the early null returns.
        /// </summary>
        public virtual IArgumentAnnotation SetArgumentAnnotation(string p_id, string p_description, string p_descriptionFormat)
        {
            IArgumentAnnotation result;
            EventAnnotation lockObject;
            bool lockTaken = false;
            lockObject = this;
            try {
                Monitor.Enter(lockObject, ref lockTaken);

                if (p_id == null) {
                    return null;
                }

                int id = 0;
                try {
                    id = int.Parse(p_id);
                } catch (Exception) {
                    return null;
                }
                if (_arguments.ContainsKey(id.ToString())) {
                    return null;
                }
                if (p_description == null) {
                    p_description = "";
                }

                IArgumentAnnotation annotation = new ArgumentAnnotation(p_description, p_descriptionFormat);
                _arguments[id.ToString()] = annotation;
                result = annotation;
            } finally {
                if (lockTaken) {
                    Monitor.Exit(lockObject);
                }
            }
            return result;
        }

        public virtual string GetEventAnnotation()
        {
            return _description;
        }

        public virtual string GetTraceDataDescriptionFormat()
        {
            return _dataFormat;
        }

        static EventAnnotation()
        {
            QuabeVex.COBOL.Program.Control.Init(typeof(EventAnnotation).TypeHandle);
        }
    }
}
