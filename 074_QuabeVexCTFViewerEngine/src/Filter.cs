/*
 * Represents a named filter as an ordered list of rules, all of which a trace entry must pass. It
 * reads and writes itself as a filter XML element whose children are the rules' own elements. Two
 * filters are equal when their serialized XML text is equal. A shared filter named None has no
 * rules and matches every entry.
 */
namespace QuabeVex.CTF.Viewer.Engine
{
    using System;
    using System.Collections.ObjectModel;
    using QuabeVex.COBOL.Info;
    using System.ComponentModel;
    using System.Xml;
    using System.IO;
    using System.Text;

    [Charset("ASCII")]
    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    public class Filter : INotifyPropertyChanged
    {
        private static String g_xmlElement_filter = "filter";
        /// <summary>
        /// Created on the first read of None and then shared by every caller.
        /// </summary>
        private static Filter g_allFilter = null;
        private ObservableCollection<FilterRule> _rules;
        private String _name;

        public static Filter None
        {
            get
            {
                if (null == g_allFilter)
                {
                    g_allFilter = new Filter("None");
                }
                return g_allFilter;
            }
        }

        public Filter(String p_name)
            : base()
        {
            this._rules = new System.Collections.ObjectModel.ObservableCollection<FilterRule>();
            this._name = p_name;
        }

        /// <summary>
        /// Reads until the reader runs out, so a subtree reader consumes just that subtree. Any
        /// filter element sets the name from its name attribute. Every element, the filter element
        /// included, is passed to FilterRule.FromXml; unknown tags return null and are skipped. A
        /// filter element without a name attribute leaves the name null.
        /// </summary>
        public Filter(XmlReader p_reader)
            : base()
        {
            this._rules = new System.Collections.ObjectModel.ObservableCollection<FilterRule>();
            while (true)
            {

                if (!p_reader.Read())
                {
                    break;
                }

                if (p_reader.ReadState == ReadState.EndOfFile)
                {
                    break;
                }
                else if (p_reader.NodeType == XmlNodeType.Element)
                {
                    if (p_reader.LocalName.Equals(Filter.g_xmlElement_filter, StringComparison.CurrentCultureIgnoreCase))
                    {
                        this._name = p_reader.GetAttribute("name");
                    }
                    FilterRule tmpRule = FilterRule.FromXml(p_reader);
                    if (null != tmpRule)
                    {
                        this._rules.Add(tmpRule);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes both filters into the same StringBuilder in turn and compares the text, so
        /// rule order, operators and values all count. The same two rules in a different order make
        /// the filters unequal. A null argument returns false.
        /// </summary>
        public virtual Boolean Equals(Filter p_other)
        {
            bool rc = false;

            if (null != p_other)
            {
                StringBuilder sb = new StringBuilder();
                XmlWriter writer = XmlWriter.Create(sb);
                this.SerializeToXml(writer);
                writer.Close();
                String thisFilter = sb.ToString();
                // Clearing lets the second serialization reuse the builder without the first text
                // in front of it.
                sb.Clear();

                writer = XmlWriter.Create(sb);
                p_other.SerializeToXml(writer);
                writer.Close();
                String otherFilter = sb.ToString();

                if (thisFilter == otherFilter)
                {
                    rc = true;
                }
            }

            return rc;
        }

        public virtual void SerializeToXml(XmlWriter p_writer)
        {
            p_writer.WriteStartElement("filter");
            p_writer.WriteStartAttribute("name");
            p_writer.WriteValue(this._name);
            p_writer.WriteEndAttribute();
            foreach (FilterRule rule in this._rules)
            {
                rule.SerializeToXml(p_writer);
            }
            p_writer.WriteEndElement();

        }

        public virtual ObservableCollection<FilterRule> Rules
        {
            get { return this._rules; }
        }

        public virtual String Name
        {
            get { return this._name; }
            set
            {
                // The guard checks the current name, so once a filter is named None, including the
                // shared None filter, every rename is ignored and no change event fires.
                if (this._name != "None")
                {
                    this._name = value;

                    if (null != this.PropertyChanged)
                    {
                        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Name"));
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = null;

        /// <summary>
        /// Logical AND over the rules that exits at the first failure; a filter with no rules, such
        /// as None, matches every entry.
        /// </summary>
        public virtual Boolean Matches(Model p_model, TraceEntry p_traceEntry)
        {
            Boolean rc = true;

            foreach (FilterRule rule in this._rules)
            {
                if (!rule.Matches(p_model, p_traceEntry))
                {
                    rc = false;
                    break;
                }
            }

            return rc;
        }

        public override string ToString()
        {
            return this._name;
        }
    }
}
