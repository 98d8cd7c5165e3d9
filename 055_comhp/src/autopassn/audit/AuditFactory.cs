/*
 * Creates and starts one process-wide AuditManager from a Properties set and hands that same
 * instance to every later caller. getAuditEvent uses a check, lock, re-check sequence so
 * concurrent first calls build only one manager. It reads the buffer length, threshold, timeout
 * and store class name, falling back to AuditConstants defaults, then instantiates the store by
 * reflection and starts the manager's timer. stopAudit stops the manager but keeps the reference,
 * so later calls to getAuditEvent return the stopped instance.
 */
using System;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.common.util;
using com.hp.autopassn.common.message;

namespace com.hp.autopassn.audit
{

    public class AuditFactory
    {

        private static AuditManager auditEventInstance = null;

        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static readonly Logger LOG = Logger.getLogger(typeof(AuditFactory).FullName);

        private static String s_defalutStore = null;

        private static object LOCK = new object();

        /// <summary>
        /// returns Audit instance 
        /// </summary>
        /// <param name="argProperties"></param>
        /// <returns></returns>
        public static AuditManager getAuditEvent(Properties argProperties)
        {
            // Fast path without the lock once the instance exists.
            if (auditEventInstance == null)
            {
                lock (LOCK)
                {
                    //At this point we could be a blocked thread which got the monitor after some other thread completed its work
                    if (argProperties != null && auditEventInstance == null) //getAuditEvent(null); something like this must not fail
                    {
                        // Reached only with non-null properties and no instance yet; a call with
                        // null properties skips creation and returns the current value, which is
                        // null before any successful call.
                        int bufferSize = Utilities.getPropertyAsInt(
                                    argProperties, AuditConstants.BUFFER_LENGTH,
                                    AuditConstants.DEFAULT_BUFFER_SIZE);

                        int bufferThreshold = Utilities.getPropertyAsInt(
                                argProperties, AuditConstants.BUFFER_THRESHOLD,
                                AuditConstants.DEFAULT_BUFFER_THRESHOLD);

                        long timedOut = Utilities.getPropertyAsLong(
                                argProperties, AuditConstants.TIMEOUT,
                                AuditConstants.DEFAULT_TIME_OUT);

                        // *** Note this is a String, not a class reference like the other properties
                        s_defalutStore = Utilities.getProperty(argProperties, AuditConstants.DATASTORE,
                                        AuditConstants.DEFAULT_STORE);

                        auditEventInstance = new AuditManager(bufferSize, bufferThreshold, timedOut);
                        try
                        {
                            // Type.GetType returns null for an unknown name and
                            // Activator.CreateInstance then throws, as does a failed cast to
                            // AuditInterface. In each such case the error is logged and the
                            // manager keeps no writer, so its flushes drain the buffer without
                            // writing.
                            auditEventInstance.AuditWriteImpl = (AuditInterface)System.Activator.CreateInstance(Type.GetType(s_defalutStore));
                        }
                        catch (Exception e)
                        {
                            LOG.error(" AuditFactory.getAuditEvent()", MESSAGES.getMessage("info.audit.enable.failed"), e);
                            LOG.error(" AuditFactory.getAuditEvent()  ", MESSAGES.getMessage("info.unable.to.create.instance.of.auditInterface"), s_defalutStore);
                        }
                        // Started even when the store failed to load; this schedules the periodic
                        // flush.
                        auditEventInstance.start();
                    }
                }//lock ends
            }
            return auditEventInstance;
        }

        /// <summary>
        /// Method that stops the auditing process.
        /// </summary>
        public static void stopAudit()
        {
            // Does nothing if no manager was ever created; otherwise the manager disposes its
            // timer and flushes one batch of at most the threshold.
            if (auditEventInstance != null)
            {
                auditEventInstance.stop();
            }
        }

    }
}
