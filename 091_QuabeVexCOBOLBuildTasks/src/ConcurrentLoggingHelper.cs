using System;
using System.IO;
using System.Threading;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Provides the ability to asynchronously (and concurrently) listen to a
    /// stream and log it to a TaskLoggingHelper.
    /// </summary>
    public class ConcurrentLoggingHelper
    {

        /// <summary>
        /// The thread used to log messages from the message stream.
        /// </summary>
        private Thread _loggingThread;


        /// <summary>
        /// The stream which is to be logged from.
        /// </summary>
        private StreamReader _messageStream;


        /// <summary>
        /// The task logger to be logged to.
        /// </summary>
        private TaskLoggingHelper _taskLog;


        /// <summary>
        /// The importance of messages logged by this helper class.
        /// </summary>
        private MessageImportance _messageImportance = MessageImportance.Normal;


        /// <summary>
        /// Whether errors have been logged.
        /// </summary>
        private bool _hasLoggedErrors = false;
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="taskLog">The output of the new helper can be routed to this task logger.</param>
        /// <param name="messageStream">This represents the stream that needs to be monitored.</param>
        public ConcurrentLoggingHelper(TaskLoggingHelper taskLog,
                                       StreamReader messageStream,
                                       MessageImportance messageImportance)
        {
            // Both arguments are required here. The parameterless constructor leaves them to be
            // set through the properties before StartLogging.
            ErrorUtilities.VerifyThrowArgumentNull(taskLog, "taskLog");
            ErrorUtilities.VerifyThrowArgumentNull(messageStream, "messageStream");

            _taskLog = taskLog;
            _messageStream = messageStream;
            _messageImportance = messageImportance;
        }

        /// <summary>
        /// Constructor. Use default message importance.
        /// </summary>
        public ConcurrentLoggingHelper()
        {
        }

        #endregion
        #region Methods
        /// <summary>
        /// Logs all messages received from the message stream.
        /// </summary>
        private void LogMessagesFromStream()
        {
            // Runs on the logging thread. |= keeps an earlier true. The call reads until the
            // stream ends, so the thread finishes only when the stream is closed by its writer.
            _hasLoggedErrors |= TaskLog.LogMessagesFromStream(MessageStream, this.MessageImportance);
        }

        /// <summary>
        /// Starts the logging thread.
        /// </summary>
        public void StartLogging()
        {
            // Logging starts only once per helper, and a second call throws, so use a new helper
            // for each stream.
            ErrorUtilities.VerifyThrowInvalidOperation(TaskLog != null, "TaskLoggingHelperNotRegistered");
            ErrorUtilities.VerifyThrowInvalidOperation(MessageStream != null, "MessageStreamNotSpecified");
            ErrorUtilities.VerifyThrowInvalidOperation(_loggingThread == null, "LoggingCanBeStartedOnlyOnce");

            _loggingThread = new Thread(LogMessagesFromStream);
            _loggingThread.Start();
        }

        /// <summary>
        /// Stops the listening thread.
        /// The timeout is "infinite".
        /// </summary>
        public void StopLogging()
        {
            // -1 ms is Thread.Join's infinite wait, so this blocks until the stream ends.
            StopLogging(TimeSpan.FromMilliseconds(-1));
        }

        /// <summary>
        /// Stops the logging thread.
        /// </summary>
        /// <returns>True if the log thread was stopped, false otherwise.</returns>
        /// <param name="timeout">The timeout with which to stop the logging thread.</param>
        public bool StopLogging(TimeSpan timeout)
        {
            ErrorUtilities.VerifyThrowInvalidOperation(_loggingThread != null, "CannotStopOrAbortLoggingIfNotStarted");
            // Returns false on timeout. The thread keeps running, and HasLoggedErrors can still
            // change.
            return _loggingThread.Join(timeout);
        }
        #endregion

        /// <summary>
        /// Accessor for whether errors have been logged.
        /// </summary>
        public bool HasLoggedErrors
        {
            // Final only after StopLogging has returned true, because the logging thread writes
            // this field.
            get { return _hasLoggedErrors; }
        }

        #region Properties

        /// <summary>
        /// Sets the output importance at which messages received from the 
        /// message stream are logged.
        /// </summary>
        public MessageImportance MessageImportance
        {
            set { _messageImportance = value; }
            get { return _messageImportance; }
        }

        /// <summary>
        /// Sets or retrieves the message stream being monitored.
        /// </summary>
        public StreamReader MessageStream
        {
            set
            {
                ErrorUtilities.VerifyThrowArgumentNull(value, "MessageStream");
                _messageStream = value;
            }
            get
            {
                return _messageStream;
            }
        }

        /// <summary>
        /// Sets or retrieves the task logger to be logged to.
        /// </summary>
        public TaskLoggingHelper TaskLog
        {
            set
            {
                ErrorUtilities.VerifyThrowArgumentNull(value, "TaskLog");
                _taskLog = value;
            }
            get
            {
                return _taskLog;
            }
        }

        #endregion
    }
}
