/*
 * Builds named stopwatch timers that log a debug line when created and an info line with elapsed
 * milliseconds when completed. GetTimer overloads return a stopped timer, while StartTimer
 * overloads also start it. The Type overloads prefix the description with the type's Name, e.g.
 * "Parser: load". Because Dispose calls Completed, a started timer can close a using block.
 */
using System;
using System.Diagnostics;
using QuabeVex.COBOL.Logger;

namespace QuabeVex.IDE.Util
{
    public static class TimerFactory
    {
        public class ActionTimer : Stopwatch, IDisposable
        {
            public string Description { get; private set; }

            public ActionTimer(string description)
            {
                Description = description;
                g_logger.LogDebug("Created timer for {0}", description);
            }


            /// <summary>
            /// Completing a timer that is not running throws InvalidOperationException. That covers
            /// one from GetTimer that was never started and one already completed, and Dispose
            /// throws the same way.
            /// </summary>
            public void Completed()
            {
                if (!IsRunning)
                {
                    throw new InvalidOperationException("Timer not running.");
                }
                Stop();
                ActionCompleted(this);
            }

            public void Dispose()
            {
                Completed();
            }



        }

        /// <summary>
        /// Shared by every ActionTimer for both its creation and completion messages.
        /// </summary>
        private static readonly ILogger g_logger = LogFactory.GetLogger(typeof(TimerFactory));

        public static ActionTimer GetTimer(Type t)
        {
            return GetTimer(t.Name);
        }

        public static ActionTimer GetTimer(Type t, string description)
        {
            return GetTimer(t.Name + ": " + description);
        }

        public static ActionTimer GetTimer(string description)
        {
            return new ActionTimer(description);
        }

        public static ActionTimer StartTimer(Type t)
        {
            var timer = GetTimer(t);
            timer.Start();
            return timer;
        }

        public static ActionTimer StartTimer(Type t, string description)
        {
            var timer = GetTimer(t, description);
            timer.Start();
            return timer;
        }

        public static ActionTimer StartTimer(string description)
        {
            var timer = GetTimer(description);
            timer.Start();
            return timer;
        }


        private static void ActionCompleted(ActionTimer timer)
        {
            g_logger.LogInfo("Timer {0} completed in {1}ms", timer.Description, timer.ElapsedMilliseconds);
        }


    }
}
