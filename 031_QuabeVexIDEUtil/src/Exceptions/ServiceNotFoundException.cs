using System;

namespace QuabeVex.IDE.Util.Exceptions
{
    /// <summary>
    /// Thrown when a service provider does not hold a service of the type asked for.
    /// </summary>
    public class ServiceNotFoundException : Exception
    {
        public ServiceNotFoundException(Type serviceType)
            : base(string.Format("The service {0} was not found.", serviceType))
        {
            ServiceType = serviceType;
        }

        public Type ServiceType { get; private set; }
    }
}
