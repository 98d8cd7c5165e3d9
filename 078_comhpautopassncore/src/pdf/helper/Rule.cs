/*
 * Holds one row of a rule table. RuleCount is the sort key when ProductDefinitionUtility builds
 * its feature and capacity rule lists, and the two strings are the rules themselves.
 */
using System;
using System.Linq;
using System.Text;

namespace com.hp.autopassn.core.pdf.helper
{
    public class Rule
    {
        private int m_ruleCount;
        private String m_featureRule;
        private String m_capacityRule;

        public virtual int RuleCount
        {
            get
            {
                return m_ruleCount;
            }
            set
            {
                this.m_ruleCount = value;
            }
        }

        public virtual String FeatureRule
        {
            get
            {
                return m_featureRule;
            }
            set
            {
                this.m_featureRule = value;
            }
        }

        public virtual String CapacityRule
        {
            get
            {
                return m_capacityRule;
            }
            set
            {
                this.m_capacityRule = value;
            }
        }

        /// <summary>
        /// Joins the feature rule and the capacity rule with no separator; a null part adds
        /// nothing.
        /// </summary>
        public override String ToString()
        {
            return new StringBuilder(m_featureRule).Append(m_capacityRule).ToString();
        }
    }
}
