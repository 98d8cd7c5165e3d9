using System;
using System.Collections.Concurrent;
using System.Threading;

namespace QuabeVex.COBOL.BuildTasks
{
  /// <summary>
  /// Provides and manages a collection of worker threads
  /// </summary>
  public class WorkerPool : IDisposable
  {
    #region Private Members

    private bool ShouldStop
    {
      // _stop is volatile as well, so the lock adds no ordering here beyond reading that field.
      get { lock (_lock) return _stop; }
    }

    private object _lock = new object();
    private BlockingCollection<System.Action> _queue = new BlockingCollection<System.Action>();
    private Thread[] _threads = null;
    private volatile bool _stop = false;
    private CancellationTokenSource _cancellationSource = null;

    #endregion

    /// <summary>
    /// Creates an instance of the worker pool with the specified number of worker threads
    /// </summary>
    /// <param name="numThreads">The number of worker threads in the pool</param>
    public WorkerPool(int numThreads)
    {
      _cancellationSource = new CancellationTokenSource();

      _threads = new Thread[numThreads];

      // Each thread starts at once and blocks on the queue until work arrives.
      for (int i = 0; i < numThreads; ++i)
      {
        Thread thread = new Thread(DoWork);
        _threads[i] = thread;
        thread.Start();
      }
    }

    /// <summary>
    /// Adds a new task to the task pool
    /// </summary>
    /// <param name="task">A method that executes the required task</param>
    public void AddTask(System.Action task)
    {
      try
      {
        // Once Stop has cancelled the token, adding fails, and the queue is closed instead of the
        // error being thrown to the caller.
        _queue.Add(task, _cancellationSource.Token);
      }
      catch (System.OperationCanceledException)
      {
        _queue.CompleteAdding();
      }
      catch (System.Exception ex)
      {
        // Any other failure, including adding after CompleteAdding, is written to the console and
        // the task is dropped.
        System.Console.WriteLine(ex);
      }
    }

    /// <summary>
    /// Waits for the pool queue to become empty and then waits for all the currently running
    /// tasks to complete
    /// </summary>
    public void WaitComplete()
    {
      // Closing the queue lets the workers drain the remaining tasks and then leave their loops,
      // so Join can return.
      _queue.CompleteAdding();
      Join();
    }

    /// <summary>
    /// Waits for all of the pool threads to complete, after the final task has been added
    /// via an AddTask call. It is assumed that no more tasks will be added, i.e. that
    /// WaitComplete() or Stop() has been called.
    /// </summary>
    public void Join()
    {
      for (int i = 0; i < _threads.Length; ++i)
      {
        _threads[i].Join();
      }
    }

    /// <summary>
    /// Stops immediately. No quesed tasks will be executed. Prefer WaitComplete() if you
    /// need all tasks to complete.
    /// </summary>
    public void Stop()
    {
      lock (_lock)
      {
        _stop = true;
      }

      _queue.CompleteAdding();
      // Cancelling wakes workers blocked in TryTake; tasks that are already running are not
      // interrupted.
      _cancellationSource.Cancel();
    }

    /// <summary>
    /// Call Stop() and Join()
    /// </summary>
    public void Dispose()
    {
      Stop();
      Join();
    }

    private void DoWork(object obj)
    {
      while (ShouldStop == false && _queue.IsCompleted == false)
      {
        // Take will block when the queue is empty
        try
        {
          System.Action task;
          // A timeout of -1 waits forever; once the queue is completed and empty, TryTake returns
          // false and the loop condition ends.
          if (_queue.TryTake(out task, -1, _cancellationSource.Token))
          {
            task();
          }
        }
        catch (System.OperationCanceledException)
        {
          // Cancellation closes the queue so no later AddTask can add work that nothing would run.
          _queue.CompleteAdding();
        }
        catch (System.Exception ex)
        {
          // A task that throws is logged and the worker goes on to the next task rather than
          // ending.
          System.Console.WriteLine(ex);
        }
      }
    }
  }
}
