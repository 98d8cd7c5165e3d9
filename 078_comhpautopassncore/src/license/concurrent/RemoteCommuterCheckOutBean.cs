/*
 * Carries the outcome of a remote commuter check-out back to the caller: the check-out file, the
 * error results, and the check-out description and id. Each getter or setter reads or writes one
 * field directly, without validation or copying. A list passed to setErrorResults is therefore the
 * same list the caller keeps.
 */
using com.hp.autopassn.bean;
using com.hp.autopassn.common.cf;
using com.hp.autopassn.common.impl;
using com.hp.autopassn.common.interfaces;
using com.hp.autopassn.common.message;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.config;
using com.hp.autopassn.core.license.client;
using com.hp.autopassn.core.license.concurrent;
using com.hp.autopassn.core.license.server;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.exception;
using com.hp.autopassn.services.logger;
using com.hp.autopassn.util;
using System.IO;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license.concurrent
{
    /// <summary>
    /// When a feature is  being checked out, this is the return set
    /// of information sent to external clients. This is similar and
    /// shares certain common fields as the License class.
    /// </summary>
    public class RemoteCommuterCheckOutBean
    {
        /// <summary>
        /// The CheckOutfile property and the getCheckOutfile/setCheckOutfile pair both use this
        /// field. A value written through one is seen through the other.
        /// </summary>
        private FileInfo m_CheckOutfile;
        /// <summary> List of errors </summary>
        private List<Result> m_errorResults;
        /// <summary>
        /// Both strings stay null until their setters are called; nothing in this class fills them.
        /// </summary>
        private string m_checkOutDescription;
        private string m_checkOutId;

        public string getRemoteCheckOutDescription()
        {
            return m_checkOutDescription;
        }
        public void setRemoteCheckOutDescription(string argCheckOutDescription)
        {
            this.m_checkOutDescription = argCheckOutDescription;
        }

        public string getRemoteCheckOutId()
        {
            return m_checkOutId;
        }
        public void setRemoteCheckOutId(string argCheckOutId)
        {
            this.m_checkOutId = argCheckOutId;
        }

        /// <summary>
        /// This is virtual, so a subclass may override it. getCheckOutfile and setCheckOutfile
        /// bypass it and use the field directly.
        /// </summary>
        public virtual System.IO.FileInfo CheckOutfile
        {
            get
            {
                return m_CheckOutfile;
            }

            set { m_CheckOutfile = value; }
        }

        public System.IO.FileInfo getCheckOutfile()
        {
            return m_CheckOutfile;
        }
        public void setCheckOutfile(System.IO.FileInfo argCheckOutfile)
        {
            this.m_CheckOutfile = argCheckOutfile;
        }
        /// <summary>
        /// Returns the stored reference itself, which is null if setErrorResults was never called.
        /// </summary>
        public List<Result> getErrorResults()
        {
            return m_errorResults;
        }

        public void setErrorResults(List<Result> argErrorResults)
        {
            this.m_errorResults = argErrorResults;
        }
    }
}
