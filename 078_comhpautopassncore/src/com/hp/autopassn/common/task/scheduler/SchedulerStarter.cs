using System;
using System.Collections.Generic;
using System.Threading;
using com.hp.autopassn.common.interfaces;

namespace com.hp.autopassn.common.task.scheduler
{
    /// <summary>
    /// Runs the process's background tasks: each task added is called once a period on a timer
    /// thread until it is removed or the scheduler is shut down (tasks that implement RequestStop
    /// are asked to stop then).
    /// </summary>
    public class SchedulerStarter
    {
        /// <summary>Time between two calls of a task, in milliseconds.</summary>
        public const int DEFAULT_PERIOD = 60000;

        private static SchedulerStarter s_instance = null;
        private static readonly object s_lock = new object();

        private readonly Dictionary<ICallable, Timer> m_tasks = new Dictionary<ICallable, Timer>();

        public static SchedulerStarter getInstance()
        {
            lock (s_lock)
            {
                if (s_instance == null)
                {
                    s_instance = new SchedulerStarter();
                }
                return s_instance;
            }
        }

        public void addTask(ICallable argTask)
        {
            lock (m_tasks)
            {
                if (argTask == null || m_tasks.ContainsKey(argTask))
                {
                    return;
                }
                m_tasks[argTask] = new Timer(run, argTask, DEFAULT_PERIOD, DEFAULT_PERIOD);
            }
        }

        public bool containsTask(ICallable argTask)
        {
            lock (m_tasks)
            {
                return argTask != null && m_tasks.ContainsKey(argTask);
            }
        }

        public void removeTask(ICallable argTask)
        {
            Timer timer;
            lock (m_tasks)
            {
                if (argTask == null || !m_tasks.TryGetValue(argTask, out timer))
                {
                    return;
                }
                m_tasks.Remove(argTask);
            }
            timer.Dispose();
        }

        /// <summary>Stops every task; the scheduler can be given new tasks afterwards.</summary>
        public void shutdown()
        {
            List<KeyValuePair<ICallable, Timer>> tasks;
            lock (m_tasks)
            {
                tasks = new List<KeyValuePair<ICallable, Timer>>(m_tasks);
                m_tasks.Clear();
            }
            foreach (KeyValuePair<ICallable, Timer> task in tasks)
            {
                task.Value.Dispose();
                RequestStop stoppable = task.Key as RequestStop;
                if (stoppable != null)
                {
                    stoppable.requestStop();
                }
            }
        }

        private static void run(object argTask)
        {
            try
            {
                ((ICallable)argTask).call();
            }
            catch (Exception)
            {
                // A failing run does not stop the task; it is called again next period.
            }
        }
    }
}
