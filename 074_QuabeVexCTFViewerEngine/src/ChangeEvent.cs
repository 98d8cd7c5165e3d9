/*
 * Carries one notification: an integer event type from the constants below, an untyped payload
 * whose meaning depends on that type, and an optional record number. All three are fixed at
 * construction and only read afterwards.
 */
namespace QuabeVex.CTF.Viewer.Engine
{
    using QuabeVex.COBOL.Info;

    [Settings(0, 4, 0)]
    [SourceVersion("@(#) $Id$")]
    [Charset("ASCII")]
    public class ChangeEvent
    {
        /// <summary>
        /// The codes run from 0 to 7 and from -1 to -3, all distinct, so receivers can switch on
        /// GetEventType.
        /// </summary>
        public const int CTF_CHANGE_EVENT_HEADER_REC = 0;

        public const int CTF_CHANGE_EVENT_COMPONENT_REC = 1;

        public const int CTF_CHANGE_EVENT_TRACE_REC = 2;

        public const int CTF_CHANGE_EVENT_TRACE_NEW_THREAD = 3;

        public const int CTF_CHANGE_EVENT_RECORD_FOUND = 4;

        public const int CTF_CHANGE_EVENT_MACHINE_REC = 5;

        public const int CTF_CHANGE_EVENT_TRACE_NEW_PROCESS = 6;

        public const int CTF_CHANGE_EVENT_RELOAD_FILE = 7;

        public const int CTF_CHANGE_EVENT_LOAD_COMPLETE = -1;

        public const int CTF_CHANGE_EVENT_ANNOTATION_FILE_LOADING = -2;

        public const int CTF_CHANGE_EVENT_ANNOTATION_FILE_LOADED = -3;

        private object _eventData = null;

        private int _eventType = -1;

        /// <summary>
        /// Stays -1 when the caller passes no record number.
        /// </summary>
        private int _recordNum = -1;

        public ChangeEvent(int p_eventType, object p_eventData, int p_recordNum = -1)
            : base()
        {
            this._eventType = p_eventType;
            this._eventData = p_eventData;
            this._recordNum = p_recordNum;
        }

        public virtual object GetEventData()
        {
            return this._eventData;
        }

        public virtual int GetEventType()
        {
            return this._eventType;
        }

        public virtual int RecordNum
        {
            get
            {
                return this._recordNum;
            }
        }
    }
}
