/*
 * Holds the fields of one trace record: the raw record bytes passed to the constructor, plus
 * indexes, ids, date, time and level that the caller sets one at a time through the setters.
 * Nothing here derives these fields from the bytes, so each numeric field stays 0 until its setter
 * is called.
 */
namespace QuabeVex.CTF.Viewer.Engine
{
    using System;
using QuabeVex.COBOL.Info;

    [SourceVersion("@(#) $Id$")]
    [Settings(0, 4, 0)]
    [Charset("ASCII")]
    public class TraceEntry
    {

        /// <summary>
        /// Trace level codes 0 to 4; the stored level is a byte, so all of them fit.
        /// </summary>
        public const int TRACE_LEVEL_DEBUG = 0;

        public const int TRACE_LEVEL_INFORMATION = 1;

        public const int TRACE_LEVEL_WARNING = 2;

        public const int TRACE_LEVEL_ERROR = 3;

        public const int TRACE_LEVEL_SEVERE = 4;

        private int _appDomainIndex;
        private int _date;
        private int _eventId;
        private int _machineIndex;
        private int _nameIndex;
        /// <summary>
        /// Stored as a byte, unlike the other indexes, so it can hold only values from 0 to 255.
        /// </summary>
        private byte _processIndex;
        private int _runUnitIndex;
        private int _threadIndex;
        private int _time;
        /// <summary>
        /// Holds a reference to the caller's array, not a copy, so changes made through either
        /// reference are visible in both.
        /// </summary>
        private Byte[] _traceData = null;
        private byte _traceLevel;

        public TraceEntry(Byte[] p_traceData)
            : base()
        {
            this._traceData = null;
            this._traceData = p_traceData;
        }

        public virtual int GetAppDomainIndex()
        {
            return this._appDomainIndex;
        }

        public virtual int GetDate()
        {
            return this._date;
        }

        public virtual int GetEventId()
        {
            return this._eventId;
        }

        public virtual int GetMachineIndex()
        {
            return this._machineIndex;
        }

        public virtual int GetNameIndex()
        {
            return this._nameIndex;
        }

        public virtual byte GetProcessIndex()
        {
            return this._processIndex;
        }

        public virtual int GetRunUnitIndex()
        {
            return this._runUnitIndex;
        }

        public virtual int GetThreadIndex()
        {
            return this._threadIndex;
        }

        public virtual int GetTime()
        {
            return this._time;
        }

        /// <summary>
        /// Returns the stored array itself, so callers can change the record bytes in place.
        /// </summary>
        public virtual byte[] GetTraceData()
        {
            Byte[] rc = null;
            rc = this._traceData;
            return rc;
        }

        public virtual byte GetTraceLevel()
        {
            return this._traceLevel;
        }

        public virtual void SetAppDomainIndex(int p_appDomainIndex)
        {
            this._appDomainIndex = p_appDomainIndex;
        }

        public virtual void SetDate(int p_date)
        {
            this._date = p_date;
        }

        public virtual void SetEventId(int p_id)
        {
            this._eventId = p_id;
        }

        public virtual void SetMachineIndex(int p_index)
        {
            this._machineIndex = p_index;
        }

        public virtual void SetNameIndex(int p_index)
        {
            this._nameIndex = p_index;
        }

        /// <summary>
        /// Takes a byte, so a caller with a wider index must cast it, and values above 255 lose
        /// their high bits in that cast.
        /// </summary>
        public virtual void SetProcessIndex(byte p_index)
        {
            this._processIndex = p_index;
        }

        public virtual void SetRunUnitIndex(int p_runUnitIndex)
        {
            this._runUnitIndex = p_runUnitIndex;
        }

        public virtual void SetThreadIndex(int p_index)
        {
            this._threadIndex = p_index;
        }

        public virtual void SetTime(int p_time)
        {
            this._time = p_time;
        }

        public virtual void SetTraceData(Byte[] p_data)
        {
            this._traceData = p_data;
        }

        public virtual void SetTraceLevel(Byte p_level)
        {
            this._traceLevel = p_level;
        }
    }
}
