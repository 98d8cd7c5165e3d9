/*
 * Typed wrappers around IServiceProvider.GetService that look a service up by one type and cast it
 * to another. GetService and GetServiceInterface throw ServiceNotFoundException when the lookup
 * returns null or the cast fails. TryGetService reports the same outcomes as false and also
 * returns false for a null provider.
 */
using System;
using QuabeVex.IDE.Util.Exceptions;

namespace QuabeVex.IDE.Util.Extensions
{
    public static class ServiceProviderExtensions
    {
        public static T GetService<T>(this IServiceProvider serviceProvider) where T : class
        {
            var t = serviceProvider.GetService(typeof(T)) as T;
            if (t == null)
            {
                throw new ServiceNotFoundException(typeof(T));
            }
            return t;
        }
        /// <summary>
        /// Looks up by SInterface but casts to TypeInterface, so a service registered under one
        /// type can be used through another interface it implements.
        /// </summary>
        public static TypeInterface GetServiceInterface<SInterface, TypeInterface>(this IServiceProvider serviceProvider) where TypeInterface : class 
        {
            var t = serviceProvider.GetService(typeof(SInterface)) as TypeInterface;
            if (t == null)
            {
                throw new ServiceNotFoundException(typeof(TypeInterface));
            }

            return t;
        }
        /// <summary>
        /// Behaves exactly like GetServiceInterface.
        /// </summary>
        [Obsolete("Conflicts with same extension in Microsoft.VisualStudio.Shell.ServiceProviderExtensions")]
        public static TypeInterface GetService<SInterface, TypeInterface>(this IServiceProvider serviceProvider) where TypeInterface : class
        {
            var t = serviceProvider.GetService(typeof(SInterface)) as TypeInterface;
            if (t == null)
            {
                throw new ServiceNotFoundException(typeof(TypeInterface));
            }

            return t;
        }

        public static bool TryGetService<SInterface, TypeInterface>(this IServiceProvider serviceProvider, out TypeInterface service)
                     where TypeInterface : class
        {
            service = null;
            if (serviceProvider == null)
            {
                return false;
            }
            service = serviceProvider.GetService(typeof(SInterface)) as TypeInterface;
            return service != null;
        }
    }
}
