using QuabeVex.COBOL.Program;

namespace QuabeVex.COBOL.QUADARO.@internal
{
    /// <summary>
    /// quadaro_event's paragraphs that no file held: lf (the body of QUADARO_API_EVENTS), which hands
    /// one event to every handler registered in the 16 slots at MFU-GLOBALS+2307 (a free slot is
    /// zero), and the two ends of a handler's answer: _1 (it asked to retry more than 25 times) and
    /// _2 (it answered 2). Both take the handler out of its slot, so the run goes on without it.
    /// </summary>
    public partial class quadaro_event
    {
        static quadaro_event()
        {
            Control.Init(typeof(quadaro_event).TypeHandle);
        }

        [System.Runtime.CompilerServices.SpecialName]
        private long lf(int eventId, int eventType, Reference eventData)
        {
            _MF_LCTYPE_1 _MF_LCDATA = default(_MF_LCTYPE_1);
            RunUnitThread thread = default(RunUnitThread);
            try
            {
                thread = Control.ProgramEnter(this);
                _MF_INITDAT_001361DB(ref _MF_LCDATA);
                _MF_LCDATA.eventId = eventId;
                _MF_LCDATA.eventType = eventType;
                _MF_LCDATA.eventDataBytes = eventData.Bytes;
                _MF_LCDATA.eventDataIndex = eventData.Index;
                for (_MF_LCDATA.handlerIndex = 1; _MF_LCDATA.handlerIndex <= 16; _MF_LCDATA.handlerIndex++)
                {
                    int slot = _MF_LCDATA.globalsIndex + 2307 + (_MF_LCDATA.handlerIndex - 1) * 8;
                    do
                    {
                        if (Comp5.Load64bitU(_MF_LCDATA.globalsBytes, slot, 8) == 0uL)
                        {
                            break;
                        }
                        _MF_PERFORM_1270235_0(ref _MF_LCDATA);
                    }
                    while (eventResult == 1);
                }
            }
            finally
            {
                Control.ProgramExit(thread);
            }
            return 0;
        }

        /// <summary>The handler asked to retry more than 25 times: it is taken out, and the count starts again.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_1(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            if (IsTraceEnabled(_MF_LCDATA.resultsBytes, _MF_LCDATA.resultsIndex))
            {
                ConsoleIO.Write("TRACE: Event handler removed after retries on event id ");
                ConsoleIO.Write(_MF_LCDATA.eventId, 10, 2);
                ConsoleIO.WriteLine("");
            }
            retryCount = 0;
            _MF_PERFORM_1270235_2(ref _MF_LCDATA);
        }

        /// <summary>The handler answered 2 (it wants no more events): its slot is freed.</summary>
        [System.Runtime.CompilerServices.SpecialName]
        private void _MF_PERFORM_1270235_2(ref _MF_LCTYPE_1 _MF_LCDATA)
        {
            Comp5.Store64bit(0L, _MF_LCDATA.globalsBytes, _MF_LCDATA.globalsIndex + 2307 + (_MF_LCDATA.handlerIndex - 1) * 8);
            eventResult = 0;
        }
    }
}
