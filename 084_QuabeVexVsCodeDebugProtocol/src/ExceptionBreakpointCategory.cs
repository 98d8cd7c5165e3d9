using System.Collections.Generic;
using Microsoft.VisualStudio.Shared.VSCodeDebugProtocol.Messages;

using QuabeVex.COBOL.Logger;

namespace QuabeVex.VsCodeDebugProtocol
{
    /// <summary>
    /// A category of exception breakpoint
    /// </summary>
    public class ExceptionBreakpointCategory
    {
        /// <summary>
        /// Dictionary of exception -> filter mode
        /// </summary>
        Dictionary<string, ExceptionBreakMode> _exceptionSettings;

        /// <summary>
        /// Every exception added starts with break mode Always; the category's own BreakMode is
        /// kept separately.
        /// </summary>
        public ExceptionBreakpointCategory(string id)
        {
            Id = id;
            _exceptionSettings = new Dictionary<string, ExceptionBreakMode>();
        }

        public string Id
        {
            get; private set;
        }

        /// <summary>
        /// Whether breakpoints on this exception category should be for exceptions throw, unhandled user-code only, or unhandled
        /// all code.
        /// </summary>
        public ExceptionBreakMode BreakMode
        {
            get;
            set;
        }

        internal void AddException(string exception)
        {
            // Adding the same exception name twice throws, because Dictionary.Add rejects
            // duplicate keys.
            _exceptionSettings.Add(exception, ExceptionBreakMode.Always);
        }

        /// <summary>
        /// The list of exceptions categorized by this category.
        /// </summary>
        public IEnumerable<string> Exceptions
        {
            get
            {
                return _exceptionSettings.Keys;
            }
        }
    }
}
