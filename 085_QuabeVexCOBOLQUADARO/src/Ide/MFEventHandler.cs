/*
 * Owns one RunUnit for a whole test run and passes each incoming event buffer to quadaro_ba2event
 * inside it, first widening the buffer to the largest event length that program reports. An event
 * id of 5 or 500 ends the run: the RunUnit is stopped and dropped, the call returns true, and any
 * later dispatch throws QuadaRoInternalException while IsAlive reports false. Dispose and close
 * stop the RunUnit the same way and do nothing if it is already gone.
 */
#pragma warning disable

namespace QuabeVex.COBOL.QUADARO.Ide
{
    using System;
    using System.Diagnostics;
    using global::QuabeVex.COBOL.Program;
    using IO = global::QuabeVex.COBOL.FileHandler;
    using global::QuabeVex.COBOL.QUADARO.@internal;
    using global::QuabeVex.COBOL.RuntimeServices;
    
    public class MFEventHandler : IDisposable
    {
        /// <summary>
        /// Null once the run has ended; each method tests it before touching the RunUnit.
        /// </summary>
        private RunUnit runUnit;

        public MFEventHandler()
            : base()
        {
            runUnit = new RunUnit();
        }

        public virtual bool DispatchEventsFromEventBuffer(uint eventId, uint eventlen, IMFUEvents eventDispatch, byte[] baEvent, int eventBufferSize)
        {
            if (runUnit == null)
            {
                throw new QuadaRoInternalException("Cannot use after 'Test Run End'");
            }
            /*
            * init
            */
            bool isTestRunEndComplete = false;
            try
            {
                /*
                * Look at the total length of an event maximum can be - Allocate enough storage and move 
                * the event into the larger area 
                */
                quadaro_ba2event quadaro_ba2event1 = (quadaro_ba2event)runUnit.GetInstance(typeof(quadaro_ba2event), true);
                long distanceEventLenMax = quadaro_ba2event1.quadaro_ba_getevlenmax();
                // A shorter buffer is copied into a zero-filled array of the maximum length, e.g.
                // a 100-byte event with a maximum of 4096 becomes 4096 bytes with the event in the
                // first 100; a buffer at least that long is used unchanged.
                if (baEvent.Length < distanceEventLenMax)
                {
                    byte[] newEventVariable = null;
                    newEventVariable = new byte[(int)distanceEventLenMax];
                    Helper.MoveArray<byte>(baEvent, 0, baEvent.Length, newEventVariable, 0, baEvent.Length);
                    baEvent = newEventVariable;
                }

                Reference eventReference = new Reference(baEvent, 0);
                /*
                * Process the event
                */
                try
                {
                    quadaro_ba2event1.quadaro_ba2event_OP(eventId, eventlen, eventDispatch, eventReference, eventBufferSize);
                }
                finally
                {
                    /*
                    *>****************** TEST RUN END *****************
                    */
                    if (eventId == 5 || eventId == 500)
                    {
                        // In the finally so the run ends even when dispatch of the end event
                        // throws; in that case the exception propagates and the return below is
                        // not reached.
                        this.runUnit.StopRun();
                        this.runUnit = null;
                        isTestRunEndComplete = true;
                    }
                }
                return isTestRunEndComplete;
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Reflection.TargetInvocationException reflectionException = (System.Reflection.TargetInvocationException)e;
                // Calls made through reflection arrive wrapped in TargetInvocationException;
                // rethrowing the inner exception lets callers see the program's own exception
                // type.
                throw reflectionException.InnerException;
            }
            finally
            {
            }
        }

        #region standard code
        public virtual void Dispose()
        {
            // close performs the same teardown without suppressing finalization.
            GC.SuppressFinalize(this);
            if (runUnit != null)
            {
                this.runUnit.StopRun();
                this.runUnit = null;
            }
        }

        public virtual void close()
        {
            if (runUnit != null)
            {
                this.runUnit.StopRun();
                this.runUnit = null;
            }
        }

        public virtual bool IsAlive()
        {
            if (runUnit == null)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
