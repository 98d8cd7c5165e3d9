using System;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// A unit of work with progress, cancellation, a priority and a settable identifier.
    /// </summary>
    [Obsolete("Remove in R15")]
    /// <summary>
    /// A common Job interface
    /// </summary>
    public interface IJob
    {
        /// <summary>
        /// Execute the Job
        /// </summary>
        void Execute();

        /// <summary>
        /// Get the progress of the Job
        /// </summary>
        int Progress { get; }

        /// <summary>
        /// Cancel job from starting or processing
        /// </summary>
        void Cancel();

        /// <summary>
        /// Get the status of the Job
        /// </summary>
        bool Completed { get; }

        /// <summary>
        /// Determine the Job priority
        /// </summary>
        JobPriority Priority { get; }

        /// <summary>
        /// Get or set the Job identifier
        /// </summary>
        int JobId { get; set; }
    }
}
