/*
 * Keeps the observable list of event filters, seeded with the None filter and three trace-level
 * filters, and saves or loads user filters as XML. Loading clears the list, re-creates the
 * defaults and then appends each filter element found under a ctfeventfilters root. Saving writes
 * that root with every filter except None and the three defaults. The copy constructor chains the
 * two: it serializes the source into a memory stream and reads it back, so the copy's user filters
 * are new objects built from XML.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Text;

using System.IO;
using System.Xml;


namespace QuabeVex.CTF.Viewer.Engine
{
    [SourceVersion("@(#) $Id$")]
    public class FilterManager
    {
        /// <summary>
        /// These names mark the default filters, and SerializeToXml skips any filter carrying one
        /// of them, including a user filter renamed to match.
        /// </summary>
        public static string DefaultFilterNameErrors { get; } = "Errors";
        public static string DefaultFilterNameWarningsErrors { get; } = "Warnings and Errors";
        public static string DefaultFilterNameInfoWarningsErrors { get; } = "Info, Warnings and Errors";

        public FilterManager()
        {
            _filters = new ObservableCollection<Filter>();
            AddDefaultFilters();
        }

        public FilterManager(FilterManager p_other)
        {
            _filters = new ObservableCollection<Filter>();
            var memoryStream = new MemoryStream();
            // XmlWriter.Create does not close a stream passed to it by default, so the memory
            // stream is still open and can be rewound here; DeserializeFromXml then closes it.
            p_other.SerializeToXml(memoryStream);
            memoryStream.Seek(0, SeekOrigin.Begin);
            DeserializeFromXml(memoryStream);
            memoryStream.Close();
        }

        /// <summary>
        /// Tries Filter1, Filter2 and so on, and adds an empty filter under the first name no
        /// existing filter uses, compared case-insensitively; with Filter1 and filter2 present,
        /// Filter3 is added.
        /// </summary>
        public virtual void CreateNewFilter()
        {
            // find a unique name
            int p = 1;
            IList<Filter> namedFilters = null;
            namedFilters = new List<Filter>();
            while(true)
            {
                string candidateName = "Filter" + p;
                foreach(Filter filter in _filters)
                {
                    if(filter.Name.Equals(candidateName, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        namedFilters.Add(filter);
                    }
                }
                if(namedFilters.Count == 0)
                {
                    _filters.Add(new Filter(candidateName));
                    break;
                }
                else
                {
                    namedFilters.Clear();
                    p++;
                }
            }
        }

        public virtual ObservableCollection<Filter> Filters
        {
            get { return _filters; }
        }

        public virtual void AddDefaultFilters()
        {
            // make sure there is a 'None' filter first
            _filters.Add(Filter.None);

            Filter errors = new Filter(DefaultFilterNameErrors);
            // Matches only entries whose trace level is exactly 3.
            TraceLevelFilterRule errorFilter = new TraceLevelFilterRule() { ActiveOperator = "=", RuleValue = 3 };
            errors.Rules.Add(errorFilter);
            _filters.Add(errors);

            Filter warningsAndErrors = new Filter(DefaultFilterNameWarningsErrors);
            // Level above 1, so 2 and 3 pass.
            TraceLevelFilterRule warningsFilter = new TraceLevelFilterRule() { ActiveOperator = ">", RuleValue = 1 };
            warningsAndErrors.Rules.Add(warningsFilter);
            _filters.Add(warningsAndErrors);

            Filter infoWarningsAndErrors = new Filter(DefaultFilterNameInfoWarningsErrors);
            // Any level above 0 passes.
            TraceLevelFilterRule infoFilter = new TraceLevelFilterRule() { ActiveOperator = ">", RuleValue = 0 };
            infoWarningsAndErrors.Rules.Add(infoFilter);
            _filters.Add(infoWarningsAndErrors);
        }

        public virtual void DeserializeFromXml(Stream p_stream)
        {
            // Defaults are re-added before the file's filters, so they come first; a saved filter
            // with a default's name would sit beside it as a second entry.
            _filters.Clear();
            AddDefaultFilters();
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Document;
            XmlReader reader = XmlReader.Create(p_stream, settings);
            bool readFilters = false;
            while(reader.Read())
            {
                if(reader.ReadState == ReadState.EndOfFile)
                {
                    break;
                }
                if(reader.NodeType == XmlNodeType.Element)
                {
                    // Any element before the ctfeventfilters root, compared case-insensitively,
                    // rejects the file; once the root is seen, later elements are accepted and
                    // only those named filter become Filter objects.
                    if(reader.LocalName.Equals("ctfeventfilters", StringComparison.CurrentCultureIgnoreCase))
                    {
                        readFilters = true;
                    }
                    else if(!readFilters)
                    {
                        throw new Exception("filter file invalid format");
                    }
                    if(readFilters && reader.LocalName.Equals("filter", StringComparison.CurrentCultureIgnoreCase))
                    {
                        Filter f = new Filter(reader.ReadSubtree());
                        _filters.Add(f);
                    }
                }
            }
            reader.Close();
            // The caller's stream is closed here and cannot be read again.
            p_stream.Close();
        }

        public virtual void SerializeToXml(Stream p_stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.ASCII;
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            settings.OmitXmlDeclaration = false;
            settings.ConformanceLevel = ConformanceLevel.Document;
            XmlWriter writer;
            try
            {
                writer = XmlWriter.Create(p_stream, settings);
                writer.WriteStartDocument();
                writer.WriteStartElement("ctfeventfilters");
                foreach(Filter filter in _filters)
                {
                    // don't write out the synthetic filter or the default filters
                    if(!ReferenceEquals(filter,Filter.None) &&
                        (filter.Name != DefaultFilterNameErrors) && (filter.Name != DefaultFilterNameWarningsErrors) && (filter.Name != DefaultFilterNameInfoWarningsErrors))
                    {
                        filter.SerializeToXml(writer);
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }
            catch(Exception)
            {
                return;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObservableCollection<Filter> _filters;
    }
}
