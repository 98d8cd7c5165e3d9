using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

// The entries share the run unit's memory map (pointer items) across threads: the test classes run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The runtime keeps a run unit for each thread: a test that opens virtual files outside a program, or
// enters a session of its own, runs on a new thread, so what other tests left there does not reach it.
internal static class OwnThread
{
    public static void Run(Action body)
    {
        Exception failure = null;
        var thread = new Thread(() => { try { body(); } catch (Exception e) { failure = e; } });
        thread.Start();
        thread.Join();
        if (failure != null)
        {
            ExceptionDispatchInfo.Capture(failure).Throw();
        }
    }
}
