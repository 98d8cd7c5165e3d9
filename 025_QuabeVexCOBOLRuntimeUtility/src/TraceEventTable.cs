/*
 * Immutable descriptor of a trace table found by a probe: its name, whether its rows are binary or
 * text events, and the timestamp of the row that was read, used for type detection and listing.
 */
using System;

namespace QuabeVex.COBOL.Runtime.Utility
{
    enum TraceEventTableType
    {
        BINSTORAGE,
        TEXTSTORAGE,
    }

    class TraceEventTable
    {
        private string _name;
        private DateTime _timestamp;
        private TraceEventTableType _type;

        internal TraceEventTable (string name, TraceEventTableType type, DateTime timestamp)
        {
            _name = name;
            _timestamp = timestamp;
            _type = type;
        }

        internal string Name
        {
            get { return _name; }
        }

        internal DateTime Timestamp
        {
            get { return _timestamp; }
        }

        internal TraceEventTableType Type
        {
            get { return _type; }
        }
    }
}
