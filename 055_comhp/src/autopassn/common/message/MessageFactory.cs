using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

using com.hp.autopassn.common.util;

namespace com.hp.autopassn.common.message
{
    public class MessageFactory
    {
        /// <summary>
        /// Shared cache keyed by resource base name, guarded by locks on the MessageFactory type;
        /// all access must stay inside such a lock.
        /// </summary>
        private static Dictionary<String, Message> s_messageBundle = new Dictionary<string, Message>();

        public MessageFactory()
        {
        }


        /// <summary>
        /// Returns a MessageSource object for the given package and default
        /// locale.  Keeps a reference of each MessageSource for quicker retrieval.
        /// </summary>
        public static MessageImpl getMessageSource(Assembly argPackage)
        {
            // The lock is re-entrant, so the nested overloads, which take the same lock, do not
            // deadlock.
            lock (typeof(MessageFactory))
            {
                // The simple assembly name is used as the resource base name.
                return getMessageSource(argPackage.GetName().Name, Thread.CurrentThread.CurrentCulture);
            }
        }


        /// <summary>
        /// Returns a MessageSource object for the given package and default
        /// locale.  Keeps a reference of each MessageSource for quicker retrieval.
        /// </summary>
        public static MessageImpl getMessageSource(String argPackageName)
        {
            lock (typeof(MessageFactory))
            {
                return getMessageSource(argPackageName, Thread.CurrentThread.CurrentCulture);
            }
        }

        /// <summary>
        /// Returns a MessageSource object for the base package (default) locale.
        /// Keeps a reference of each MessageSource for quicker retrieval.
        /// </summary>
        public static MessageImpl getMessageSource()
        {
            lock (typeof(MessageFactory))
            {
                return getMessageSource(Thread.CurrentThread.CurrentCulture);
            }
        }

        /// <summary>
        /// Retuns a MessageSource object for the base package(default) for the given
        /// locale.  Keeps a reference of each MessageSource for quicker retrieval.
        /// Falls back to the en-US resource when no resource exists for the locale.
        /// </summary>
        public static MessageImpl getMessageSource(CultureInfo argLocale)
        {
            lock (typeof(MessageFactory))
            {
                // The culture is appended by its name, e.g. fr-FR gives "...Resource-fr-FR"; the
                // invariant culture has an empty name and gives only the prefix.
                String packageName = "AutopassNCommon.Autopass-Message-Resource-" + argLocale;

                // The check probes CurrentUICulture, not argLocale, and resource lookup may fall
                // back to the neutral resources, so a true result does not prove a resource exists
                // for argLocale.
                if (!checkResourceFile(packageName))
                {
                    packageName = "AutopassNCommon.Autopass-Message-Resource-en-US";
                }

                NullUtils.checkForValue(packageName, "PackageName");

                MessageImpl messageSource = null;

                // Cache hits are keyed by the base name alone, so a later call with another locale
                // but the same name gets the MessageImpl built for the first locale.
                if (s_messageBundle.ContainsKey(packageName))
                {
                    Message message;
                    s_messageBundle.TryGetValue(packageName, out message);
                    messageSource = (MessageImpl)message; ;
                }
                else
                {
                    try
                    {
                        messageSource = new MessageImpl(packageName, argLocale);

                    }
                    catch (MissingManifestResourceException exc)
                    {
                        // if the package name has ".", split it from end
                        // and find the resource file correctly.
                        int index = packageName.LastIndexOf('.');

                        // On a missing resource, retries with the name cut at its last dot, e.g.
                        // "A.B-en-US" becomes "A", repeating until no dot remains and then
                        // rethrowing.
                        if (index > 0)
                        {
                            String newPackageName = packageName.Substring(0, index);

                            try
                            {
                                messageSource = getMessageSource(newPackageName, argLocale);
                            }
                            catch (MissingManifestResourceException ex)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            throw exc;
                        }
                    }

                    // The result is also cached under the original name, so later calls skip the
                    // fallback. A failure throws before this line, so nothing is cached for it.
                    s_messageBundle.Add(packageName, messageSource);
                }

                return messageSource;
            }
        }


        #region private methods


        /// <summary>
        /// For validating the given resource file is a valid one 
        /// </summary>
        /// <param name="argPackageName"></param>
        /// <returns></returns>
        public static bool checkResourceFile(String argPackageName)
        {
            try
            {
                // Looks in the executing assembly only, so resources in other assemblies always
                // report false.
                ResourceManager messageResource = new ResourceManager(argPackageName, System.Reflection.Assembly.GetExecutingAssembly());
                // tryParents true lets the lookup fall back to parent cultures; any exception is
                // taken to mean the resource is missing.
                System.Resources.ResourceSet rSet = messageResource.GetResourceSet(Thread.CurrentThread.CurrentUICulture, false, true);
                return true;

            }

            catch (Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Retuns a MessageSource object for the given package and locale.  Keeps 
        /// a reference of each MessageSource for quicker retrieval.
        /// </summary> 
        public static MessageImpl getMessageSource(String argPackageName, CultureInfo argLocale)
        {
            lock (typeof(MessageFactory))
            {
                NullUtils.checkForValue(argPackageName, "PackageName");

                MessageImpl messageSource = null;

                if (s_messageBundle.ContainsKey(argPackageName))
                {
                    Message message;
                    s_messageBundle.TryGetValue(argPackageName, out message);
                    messageSource = (MessageImpl)message;
                }
                else
                {
                    try
                    {
                        messageSource = new MessageImpl(argPackageName, argLocale);

                    }
                    catch (MissingManifestResourceException exc)
                    {
                        // if the package name has ".", split it from end
                        // and find the resource file correctly.
                        int index = argPackageName.LastIndexOf('.');

                        if (index > 0)
                        {
                            String newPackageName = argPackageName.Substring(0, index);

                            try
                            {
                                // The recursive call takes the same lock again and may also add
                                // the shorter name to the cache.
                                messageSource = getMessageSource(newPackageName, argLocale);
                            }
                            catch (MissingManifestResourceException ex)
                            {
                                throw ex;
                            }
                        }
                        else
                        {
                            throw exc;
                        }
                    }

                    // Add is safe here because the ContainsKey test and this insert both run under
                    // the same lock.
                    s_messageBundle.Add(argPackageName, messageSource);
                }

                return messageSource;
            }
        }

        #endregion

    }
}
