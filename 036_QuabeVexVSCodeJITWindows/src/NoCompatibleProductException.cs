using System;

namespace QuabeVex.VSCodeJIT.Windows
{
    /// <summary>
    /// The exception that is thrown when no compatible product is found.
    /// </summary>
    public class NoCompatibleProductException : ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoCompatibleProductException"/> class.
        /// </summary>
        public NoCompatibleProductException() : base(QuabeVex.VSCodeJIT.Windows.Resources.MissingCompatibleProduct)
        {
        }
    }
}
