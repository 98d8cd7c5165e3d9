/*
 * Holds the outcome of a commuter check-out in three separate fields that start null and are read
 * and written through plain getter and setter pairs, with no checks between them.
 */
using System;
using System.Collections.Generic;

namespace com.hp.autopassn.core.license
{
    /// <summary>The outcome of a commuter check-out: its results, description and check-out id.</summary>
    public class CheckOutBean
    {
        /// <summary>
        /// Stays null until setResults is called; the getter returns the caller's own list, so
        /// later changes to it show through.
        /// </summary>
        private List<Result> m_results = null;
        private string m_checkOutDescription = null;
        private string m_checkOutId = null;

        public List<Result> getResults() { return m_results; }

        public void setResults(List<Result> argResults) { m_results = argResults; }

        public string getCheckOutDescription() { return m_checkOutDescription; }

        public void setCheckOutDescription(string argDescription) { m_checkOutDescription = argDescription; }

        public string getCheckOutId() { return m_checkOutId; }

        public void setCheckOutId(string argCheckOutId) { m_checkOutId = argCheckOutId; }
    }
}
