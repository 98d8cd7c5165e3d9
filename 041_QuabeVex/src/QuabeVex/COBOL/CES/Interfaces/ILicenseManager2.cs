using System;

namespace QuabeVex.COBOL.CES.Interfaces
{
    /// <summary>
    /// Some license servers support server-based authorization for which this
    /// interface enables methods to contact the license server to authorize the license server.
    /// </summary>
    public interface ILicenseManager2 : ILicenseManager, IDisposable
    {
        /// <summary>
        /// Authorizes the license manager with the specified authorization code.
        /// This method throws an exception if
        /// the underlying community software has not been properly initialized or the
        /// managed code is otherwise misused. Callers should check GetLastLicenseResult()
        /// to learn more about the result of the authorization request.
        /// </summary>
        /// <param name="authorizationCode">A string representing the authorization code used to authorize the license manager.</param>
        void Authorize( String authorizationCode );

        /// <summary>
        /// Authorizes the license manager with the specified authorization code.
        /// Throws an exception if the underlying community software has not been properly
        /// initialized or the managed code is otherwise misused. 
        /// </summary>
        /// <param name="authorizationCode">A string representing the authorization code used to authorize the license manager.</param>
        /// <returns>True if successful authorization, false otherwise.</returns>
        bool TryAuthorize( String authorizationCode );
    }
}
