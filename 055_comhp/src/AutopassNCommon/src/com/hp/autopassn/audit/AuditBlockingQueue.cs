/*
 * A bounded FIFO buffer shared between threads: producers call Enqueue, and a consumer removes
 * items one at a time with Dequeue or in batches with either drainTo overload. Every operation
 * locks the inner Queue<T>, so the queue object is itself the lock and the Monitor.Wait in Dequeue
 * waits on that same object. Items offered once the buffer holds maxSize entries are dropped
 * rather than blocked. Dequeue on an empty buffer returns default(T) instead of waiting.
 * AuditManager uses it with AuditEvent items, enqueuing each event and draining up to its
 * threshold on every flush.
 */
using com.hp.autopassn.common.message;
using com.hp.autopassn.services.logger;
using System;
using System.Collections.Generic;

namespace AutopassNCommon.src.com.hp.autopassn.audit
{
    /// <summary>
    /// This Class creates blocking queue which holds audit data ready to be flushed
    /// </summary>
    public class AuditBlockingQueue<T>
    {

	    private static Logger LOG;
        /// <summary>
        /// Capacity checked by Enqueue; with maxSize 200 the 201st pending item is discarded until
        /// something is removed.
        /// </summary>
        private readonly int maxSize;

        /// <summary>
        /// Reads the inner count without taking the lock; AuditManager compares it with its
        /// threshold to decide on an early flush.
        /// </summary>
        public int Count
        {
            get
            {
                return this.queue.Count;
            }
        }

        private readonly Queue<T> queue = new Queue<T>();

        /// <summary>
        /// Milliseconds passed to Monitor.Wait in Dequeue's retry path; stays 0 unless the
        /// two-argument constructor sets it.
        /// </summary>
        private int WAIT_TIME = 0;

        /// <summary>
        ///  AuditBlockingQueue constructor
        /// </summary>
        /// <param name="maxSize"></param>
        public AuditBlockingQueue(int maxSize)
        {
            this.maxSize = maxSize;
        }

        /// <summary>
        /// AuditBlockingQueue constructor with a wait time in milliseconds.
        /// </summary>
        /// <param name="maxSize"></param>
        /// <param name="WAIT_TIME"></param>
        public AuditBlockingQueue(int maxSize, int WAIT_TIME)
        {
            this.maxSize = maxSize;
            this.WAIT_TIME = WAIT_TIME;
        }

        /// <summary>
        /// Enqueue the given argument to internal queue
        /// </summary>
        /// <param name="item"></param>
        public void Enqueue(T item)
        {
            lock (this.queue)
            {
                //if threshold limit reached
                if (this.queue.Count >= this.maxSize)
                {
                    // The buffer is full, so the item is dropped and the caller gets no signal.
                    return;
                }
                queue.Enqueue(item);
            }
        }

        public T Dequeue()
        {
            T data;
            lock (this.queue)
            {
               
                data = default(T);
                try
                {
                    if (queue.Count != 0)
                        data = queue.Dequeue();
                }
                catch (InvalidOperationException e)
                {
                    string infoMessage = "Queue empty.";
                    // An exception whose message is not exactly "Queue empty." leads to a wait of
                    // WAIT_TIME ms and one more attempt; one with that message is rethrown as a
                    // new InvalidOperationException.
                    if (!e.Message.Equals(infoMessage))
                    {
                        System.Threading.Monitor.Wait(queue, WAIT_TIME);
                        try
                        {
                            if (queue.Count != 0)
                                data = queue.Dequeue();
                        }
                        catch (InvalidOperationException e1)
                        {
                            throw e1;
                        }
                    }
                    else
                    {
                        throw new InvalidOperationException(infoMessage);
                    }
                }
                
                return data;
            }
        }

        /// <summary>
        /// Drain to the given size.
        /// </summary>
        /// <param name="m_bufferThreshold"></param>
        /// <returns></returns>
        public List<T> drainTo(int m_bufferThreshold)
        {
            List<T> result = new List<T>();
            lock (this.queue)
            {
                try
                {
                    int curQueueSize = this.queue.Count;
                    // Takes min(count, threshold) items: with 150 queued and a threshold of 100,
                    // 100 are returned and 50 stay; with 30 queued, all 30 are returned.
                    if (curQueueSize > m_bufferThreshold)
                    {
                        for (int i = 0; i < m_bufferThreshold; i++)
                        {
                            // Dequeue locks the same queue again, which Monitor allows because its
                            // lock is re-entrant on the same thread.
                            result.Add(this.Dequeue());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < curQueueSize; i++)
                        {
                            result.Add(this.Dequeue());
                        }
                    }
                    //catch any exception that might hit while dequeing.
                }
                catch (InvalidOperationException e1)
                {
                    // On a failed dequeue the batch built so far is discarded and an empty list is
                    // returned; entries already removed from the queue are not put back.
                    result.Clear();
                }
            }
            //The result list holds the resultant queue data
            return result;
        }

        /// <summary>
        /// Drain to reader thread
        /// </summary>
        /// <returns></returns>
        public List<T> drainTo()
        {
            List<T> result = new List<T>();
            lock (this.queue)
            {
                if (this.queue.Count == 0)
                {
                    return result;
                }

                try
                {
                    result = new List<T>(this.queue);
                }
                finally
                {
                    // The queue is cleared only when the copy holds as many items as the queue, so
                    // a failed copy leaves the pending items in place.
                    if (result.Count == this.queue.Count)
                    {
                        this.queue.Clear();
                    }
                }
            }

            return result;
        }

    }
}
