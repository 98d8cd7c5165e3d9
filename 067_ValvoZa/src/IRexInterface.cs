using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;    

namespace ValvoZa
{
    /// <summary>
    /// List of the valid return values that the Extract for ReX Tool provides for an
    /// operation.
    /// </summary>
    public enum Errors
    {
        /// <summary>
        /// Negative means failure and positive means a warning, so a caller can treat any value
        /// greater than or equal to zero as a completed operation.
        /// </summary>
        ERROR_RET_VAL = -1,
        NO_ERROR_RET_VAL = 0,
        WARNING_ERROR_RET_VAL = 1
    };

    /// <summary>
    /// Indicates where output is directed.
    /// </summary>
    public enum Outputs
    {
        /// <summary>
        /// The values act as bit flags: CONSOLE_AND_LOGFILE is CONSOLE | LOGFILE (1 | 2 = 3), so a
        /// test like (value &amp; LOGFILE) != 0 also holds for 3.
        /// </summary>
        CONSOLE = 1,
        LOGFILE = 2,
        CONSOLE_AND_LOGFILE = 3
    };

    /// <summary>
    /// Interface for a host entity (ReX GUI or Visual Studio) that passes down the
    /// information necessary for the plug-ins to function.
    /// </summary>
    public interface IRexPluginHost
    {
        /// <summary>
        /// The database connection string that identifies the host database.
        /// </summary>
        string SourceDBConnection
        {
            get;
            set;
        }

        /// <summary>
        /// The database connection string that identifies the destination database.
        /// </summary>
        string DestinationDBConnection
        {
            get;
            set;
        }

        /// <summary>
        /// An object representing an IVsInterfaces interface. Used by ReX to output status
        /// information to a Visual Studio window.
        /// </summary>
        object VSInterfaces
        {
            // This is typed as object so the contract needs no reference to the Visual Studio
            // assemblies. Implementers have to cast it, and it may be unset outside the IDE.
            get;
            set;
        }

        /// <summary>
        /// An object representing an EnvDTE.Project object. This is used by ReX to determine
        /// the path to help files. 
        /// </summary>
        object VSProject
        {
            // Same as above: it is an object so that hosts other than Visual Studio can leave it
            // unset.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface for a ReX plug-in that interacts with the user via a user interface.
    /// </summary>
    public interface IRexUIPlugIn
    {
        /// <summary>
        /// Initializes the plug-in.
        /// </summary>
        /// <param name="UIHost">The plug-in entity that implements the <see cref="ValvoZa.IRexPluginHost"/> interface.</param>
        void Initialize(IRexPluginHost UIHost);

        /// <summary>
        /// Provides the list of the available tasks provided by the plug-in.
        /// </summary>
        /// <returns>An array of strings that contains the available task names.</returns>
        string[] GetJobSteps();

        /// <summary>
        /// Provides control of the plug-ins user interface to the plug-in.
        /// </summary>
        void TakeControl(string Action, SplitterPanel Container);

        /// <summary>
        /// Take control back from the plug-in.
        /// </summary>
        /// <returns>True if the plug-in released control; false otherwise.</returns>
        bool ReleaseControl();

        /// <summary>
        /// This method is called by ReX whenever the plug-in's form is moved outside of
        /// the ReX GUI's tab window. This gives the plug-in the opportunity to size itself
        /// appropriately.
        /// </summary>
        void ReSize();

        /// <summary>
        /// Shutdown any database connections prior to exiting the plug-in.
        /// </summary>
        void PrepareToShutDown();
    }
}
