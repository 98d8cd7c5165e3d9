/*
 * Evaluates a product definition's numbered feature rules and capacity rules against a set of
 * explicit licenses and returns the resulting license set; it also lists which license-key
 * combinations can enable a given feature. Licenses and features are loaded into per-instance
 * dictionaries keyed as "[id:version]". Each rule is then parsed by getOperandsAndOperator,
 * checked by validateFeatureRule and evaluated by applyFeatureRules. When a rule is satisfied, its
 * capacity rule runs next and then removeRHSFeature. Infix expressions are split by getTokens,
 * turned into postfix with a precedence map and evaluated with stacks. The license dictionary is
 * changed in place, so each rule sees the effects of the rules before it.
 */
using System;
using System.Collections.Generic;
using com.hp.autopassn.common.message;
using System.Text;
using com.hp.autopassn.exception.core;
using com.hp.autopassn.exception;
using com.hp.autopassn.core.pdf;
using com.hp.autopassn.common.util;
using com.hp.autopassn.core.pdf.helper;
using com.hp.autopassn.core.license;
using com.hp.autopassn.services.logger;
using System.Reflection;

namespace com.hp.autopassn.core.enforce.engine
{
    /// <summary>
    /// Holds the state of one evaluation: the working license and feature dictionaries, the
    /// createFlag result of the last feature rule, and the license stack used while evaluating
    /// capacity expressions.
    /// </summary>
    public class RuleEngine
    {
        /// <summary>
        /// Licenses met while a capacity expression is evaluated, pushed by
        /// performSingleCapacityRule and performMultipleCapacityRule and merged per operator.
        /// applyCapacityRules clears it before each rule, and whatever sits on top afterwards
        /// supplies the target license's CapacityLicense.
        /// </summary>
        private Stack<License> m_licenseStack = new Stack<License>();
        private String m_operator;

        /// <summary>
        /// Working license set keyed by getRuleKey text such as "[3:2]". It is seeded from the
        /// explicit licenses; rules then add, overwrite and remove entries, and
        /// populateFinalLicenses returns what remains.
        /// </summary>
        private Dictionary<String, License> m_licenses = new Dictionary<String, License>();
        /// <summary>
        /// Product-definition features under the same key format, read only when a feature rule
        /// must create a license for a left-side feature that has none.
        /// </summary>
        private Dictionary<String, Feature> m_features = new Dictionary<String, Feature>();

        private static readonly Assembly PACKAGE = typeof(RuleEngine).Assembly;
        /// <summary>
        /// Full type name, used as the logger name.
        /// </summary>
        private static readonly String CLASS = typeof(RuleEngine).FullName;
        /// <summary>
        /// Message source that resolves the keys used for log text and exception messages.
        /// </summary>
        private static MessageImpl MESSAGES = MessageFactory.getMessageSource();
        private static Logger LOG = Logger.getLogger(CLASS);

        /// <summary>
        /// Set by applyFeatureRules to tell whether the current rule's right side was satisfied.
        /// The rule loops read it right after each call to decide whether the matching capacity
        /// rule and removeRHSFeature run for that rule number.
        /// </summary>
        private bool createFlag = false;
        /// <summary>
        /// The right-side license chosen by the last satisfied feature rule; its attributes are
        /// copied onto the left-side license inside applyFeatureRules.
        /// </summary>
        private License oldLicenseDetails = null;	// for comparator rule
        #region public constructor
        public RuleEngine() { }
        #endregion
        #region private helper methods
        private void InitBlock()
        {
        }

        /// <summary>
        /// Returns the zero-based position of the last rule whose parsed first operand contains the
        /// concatenated id and version text. It returns 0 both when nothing matches and when only
        /// the first rule matches; getLicenses then runs rule keys 1 through that value.
        /// </summary>
        private int getFeatureRuleCount(IDictionary<int, String> argFeatureList, int argFeatureId, String argFeatureVersion)
        {
            // Builds the search text by plain concatenation with no separator, so id 12 and
            // version "3" give "123".
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("");
            strBuilder.Append(argFeatureId);
            strBuilder.Append(argFeatureVersion);
            String featureRuleKey = strBuilder.ToString();

            List<String> operandsAndOperatorList;

            int ruleCount = 0;
            int featureListCount = argFeatureList.Count;
            String val;
            int i = 0;
            // A SortedList enumerates its keys in ascending order, so i is the rule's zero-based
            // position in key order, not the key itself.
            foreach (int each in argFeatureList.Keys)
            {
                argFeatureList.TryGetValue(each, out val);

                try
                {
                    // Malformed rules throw RuleEngineException here; the catch below skips them,
                    // so they never count as matches.
                    operandsAndOperatorList = getOperandsAndOperator(val);

                    if (operandsAndOperatorList.Count > 0)
                    {
                        String firstElement = operandsAndOperatorList[0];
                        // A substring test, not an equality test: any first operand whose text
                        // contains featureRuleKey anywhere counts.
                        if (firstElement.IndexOf(featureRuleKey) != -1)
                        {
                            // Overwritten on every match, so the last matching position wins.
                            ruleCount = i;
                        }
                    }
                }
                catch (RuleEngineException re)
                {
                    // do nothing..since the count is only processed here.
                    // any malformation of the feature rule is dealt with later down the
                    // execution path towards applyFeatureRules
                }
                i++;
            }

            return ruleCount;
        }

        /// <summary>
        /// Runs only the leading feature rules up to the position found by getFeatureRuleCount,
        /// applying each satisfied rule's capacity rule and right-side removal, then returns the
        /// surviving licenses. With no explicit licenses it only logs and returns the current
        /// contents of m_licenses, which is empty on a fresh instance.
        /// </summary>
        public List<License> getLicenses(ProductDefinition argProductDefinition,
                                                             List<License> argExplicitLicenses, int argFeatureId,
                                                            String argFeatureVersion)
        {
            String method = "getFinalLicenses";
            LOG.debug(method, MESSAGES.getMessage("info.rule.engine.start"));
            // Feature and capacity rules come back as SortedLists that share rule numbers, so
            // feature rule i pairs with capacity rule i.
            SortedList<int, String> featureRuleSortedList = ProductDefinitionUtility.getFeatureRules(argProductDefinition, 0);
            SortedList<int, String> capacityRuleSortedList = ProductDefinitionUtility.getCapacityRules(argProductDefinition, 0);
            int explicitLicenseCount = argExplicitLicenses.Count;
            int ruleCount = 0;

            if (explicitLicenseCount == 0)
            {
                LOG.warn(method, MESSAGES.getMessage("info.rule.engine.failed.to.start"));
                LOG.warn(method, MESSAGES.getMessage("info.no.explicit.license.to.process.against.the.rules.defined.in.the.pd.file"));
            }
            else
            {
                // Licenses are loaded before the features and before any rule runs, because
                // applyFeatureRules and the capacity helpers look keys up only in these
                // dictionaries.
                loadLicenses(argExplicitLicenses);
                loadFeatures(argProductDefinition.Features);
                ruleCount = getFeatureRuleCount(featureRuleSortedList, argFeatureId, argFeatureVersion);


                if (ruleCount == 0)
                {
                    LOG.debug(method, MESSAGES.getMessage("info.rule.engine.failed.to.start"));
                    LOG.debug(method, MESSAGES.getMessage("info.no.feature.rule.defined.in.the.pd.file"));
                }
                else
                {
                    // TryGetValue leaves val null when key i is absent, and that null reaches
                    // applyFeatureRules.
                    for (int i = 1; i <= ruleCount; i++)
                    {
                        LOG.debug(method, MESSAGES.getFormattedMessage("info.rule.engine.feature.rule", Convert.ToString(i)));
                        String val = String.Empty;
                        featureRuleSortedList.TryGetValue(i, out val);
                        List<String> overRide = applyFeatureRules(val);
                        //after applying the fetaures rules if there aint anything that satisf
                        //the feature rules, dont need to process the capacity rule (bump)
                        //If there isnt anything that processes this, we might endup with only itself
                        //remaining and since capacity is 0, it gets into trouble
                        if (createFlag)
                        {
                            LOG.debug(method, MESSAGES.getFormattedMessage("info.rule.engine.capacity.rule", Convert.ToString(i)));
                            // The capacity rule runs before removeRHSFeature, so capacity
                            // expressions can still read right-side licenses that the removal then
                            // deletes from m_licenses.
                            capacityRuleSortedList.TryGetValue(i, out val);
                            applyCapacityRules(val);
                            featureRuleSortedList.TryGetValue(i, out val);
                            removeRHSFeature(overRide, val);
                        }
                    }
                    LOG.debug(method, MESSAGES.getMessage("info.rule.engine.end"));
                }
            }
            return populateFinalLicenses();
        }

        /// <summary>
        /// Validates its arguments, then runs every feature rule in key order against the explicit
        /// licenses. After each satisfied rule it applies the capacity rule with the same number
        /// and removes the consumed right-side licenses. It returns the surviving and newly created
        /// licenses.
        /// </summary>
        public List<License> getFinalLicenses(ProductDefinition argProductDefinition,
                                                            List<License> argExplicitLicenses)
        {
            String method = "getFinalLicenses";
            LOG.debug(method, MESSAGES.getMessage("info.rule.engine.start"));

            // A null license list throws error 5997 and a null product definition throws error
            // 5991, so both are checked before either is used.
            if (NullUtils.isNull(argExplicitLicenses))
            {
                throw new RuleEngineException(5997,
                                                                MESSAGES.getMessage("error.arg.explicit.licenses.is.null"));
            }

            if (NullUtils.isNull(argProductDefinition))
            {
                throw new RuleEngineException(5991,
                                                                MESSAGES.getMessage("error.arg.explicit.licenses.is.null"));
            }

            SortedList<int, String> featureRuleSortedList = ProductDefinitionUtility.getFeatureRules(argProductDefinition, 0);
            SortedList<int, String> capacityRuleSortedList = ProductDefinitionUtility.getCapacityRules(argProductDefinition, 0);
            int explicitLicenseCount = argExplicitLicenses.Count;

            // An empty license list skips all rules; the result then comes only from whatever
            // m_licenses already holds.
            if (explicitLicenseCount == 0)
            {
                LOG.debug(method, MESSAGES.getMessage("info.rule.engine.failed.to.start"));
                LOG.debug(method, MESSAGES.getMessage("info.no.explicit.license.to.process.against.the.rules.defined.in.the.pd.file"));
            }
            else
            {
                loadLicenses(argExplicitLicenses);
                loadFeatures(argProductDefinition.Features);
                // Every feature rule is run here, unlike getLicenses, which stops at the position
                // from getFeatureRuleCount.
                int ruleCount = featureRuleSortedList.Count;

                if (ruleCount == 0)
                {
                    LOG.debug(method, MESSAGES.getMessage("info.rule.engine.failed.to.start"));
                    LOG.debug(method, MESSAGES.getMessage("info.no.feature.rule.defined.in.the.pd.file"));
                }
                else
                {
                    // The SortedList indexer is used with keys 1 through Count, so keys must be
                    // numbered consecutively from 1; a gap throws KeyNotFoundException.
                    for (int i = 1; i <= ruleCount; i++)
                    {
                        try
                        {
                            List<String> overRide = applyFeatureRules(featureRuleSortedList[i]);
                            //after applying the fetaures rules if there aint anything that satisf
                            //the feature rules, dont need to process the capacity rule (bump)
                            //If there isnt anything that processes this, we might endup with only itself
                            //remaining and since capacity is 0, it gets into trouble
                            if (createFlag)
                            {
                                // Indexing the capacity list also needs an entry for every rule
                                // number whose feature rule is satisfied, otherwise
                                // KeyNotFoundException is thrown.
                                applyCapacityRules(capacityRuleSortedList[i]);
                                removeRHSFeature(overRide, featureRuleSortedList[i]);
                            }
                        }
                        catch (RuleEngineException re)
                        {
                            // Rethrows with the same error code and the rule number prefixed, e.g.
                            // "Rule No: 3 ...". Exceptions of any other type pass through
                            // unwrapped.
                            re = new RuleEngineException(re.AutopassNErrorDetails.ErrorCode, "Rule No: " + i + " " + re.Message);
                            LOG.error(method, re.Message);
                            throw re;
                        }
                    }
                    LOG.debug(method, MESSAGES.getMessage("info.rule.engine.end"));
                }
            }
            return populateFinalLicenses();
        }

        /// <summary>
        /// Copies the dictionary values into a new list in Dictionary enumeration order; the
        /// License objects themselves are the same instances held in m_licenses.
        /// </summary>
        private List<License> populateFinalLicenses()
        {
            List<License> finalLicenses = new List<License>();
            foreach (License l in m_licenses.Values)
            {
                finalLicenses.Add(l);
            }
            return finalLicenses;
        }

        /// <summary>
        /// Deletes from m_licenses every right-side key that applyFeatureRules reported, but only
        /// for rules containing "&lt;". For "[1:0] &lt; [2:0]" with override ["[2:0]"], license
        /// "[2:0]" is removed; an "=" rule keeps its right-side licenses.
        /// </summary>
        private void removeRHSFeature(List<String> argOverRide, String argFeature)
        {

            int argOverRideCount = argOverRide.Count;
            if (argOverRideCount == 0)
            {
                return;//no need to remove anything
            }
            // The test runs on the whole rule text. Any "<" makes it true, which already covers
            // "<=".
            if (argFeature.IndexOf("<=") != -1 || argFeature.IndexOf("<") != -1)
            {
                for (int idx = 0; idx < argOverRideCount; idx++)
                {
                    m_licenses.Remove(argOverRide[idx]);
                }
            }



        }

        /// <summary>
        /// Parses "lhs = rhs" and sets the lhs license's CapacityLong and ActualCapacityLong from
        /// the rhs expression, evaluated once for each. "NC" means no capacity rule, and a left key
        /// with no license leaves everything unchanged.
        /// </summary>
        private void applyCapacityRules(String argCapacityRule)
        {

            if (argCapacityRule.Equals("NC"))
            {
                return;
            }

            // Splits at the first "=" only; validateCapacityRule then rejects any further "=" on
            // either side.
            int indexOfEquals = argCapacityRule.IndexOf("=");

            if (indexOfEquals == -1)
            {
                throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));

            }

            String lhs = argCapacityRule.Substring(0, indexOfEquals).Trim();
            String rhs = argCapacityRule.Substring(indexOfEquals + 1).Trim();

            // The left key usually exists because the preceding feature rule created or updated
            // that license. A fresh rule starts with the license stack cleared so that earlier
            // rules' entries cannot leak in.
            if (m_licenses.ContainsKey(lhs))
            {

                //First, validate the capacity rule
                validateCapacityRule(lhs, rhs);

                //Second, is it a comparative expression or arithmetic expression
                m_licenseStack.Clear();
                m_operator = null;
                //(long and actualCapacity) values for the single or arithmetic or comparative expression 
                long licenseCapacity = 0;
                // Example: "[1:0] = [2:0]" has one "[" and no "{", so it takes the single path.
                // "[1:0] = [2:0] + {5}" has one of each, so it goes through postfix evaluation.
                long actualCapacity = 0;

                int constantCount = countDelimeters(rhs, "{");
                int catCount = countDelimeters(rhs, "[");
                if ((constantCount == 1 && catCount == 0) ||
                    (constantCount == 0 && catCount == 1))
                {

                    // The two calls differ only in which capacity field a license operand
                    // supplies. In the license case, each call pushes that license onto
                    // m_licenseStack.
                    licenseCapacity = performSingleCapacityRule(constantCount, rhs, true);
                    actualCapacity = performSingleCapacityRule(constantCount, rhs, false);

                }
                else
                {

                    // The capacity expression is converted with the capacity precedence map, whose
                    // operators are + - * / | , and . as evaluated below.
                    String capacityRhs = convertInfixToPostfixNotation(rhs,RuleConstants.getCapacityPrcedenceMap());
                    licenseCapacity = performMultipleCapacityRule(capacityRhs, true);
                    actualCapacity = performMultipleCapacityRule(capacityRhs, false);

                }

                
                // Catches both failure results of performMultipleCapacityRule: -1 for a rejected
                // operation and the long sentinel -2147483648 when no operator produced a value.
                // Only the license capacity is checked; a negative actual capacity is stored as
                // is.
                if (licenseCapacity  < 0)
                {
                    throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));
                }


                License license;
                m_licenses.TryGetValue(lhs, out license);
                license.CapacityLong = licenseCapacity;
                license.ActualCapacityLong = actualCapacity;
                //update the capacity license with the new one..
                m_licenses[lhs] = license;

                //For composites licenses..do they resolve to the main license...

                if (m_licenseStack.Count != 0)
                {
                    // The license left on top after evaluation, for example the merged copy built
                    // for the last operator, replaces the target's CapacityLicense contents.
                    License license1 = m_licenseStack.Pop();
                    license.CapacityLicense.clear();
                    license.copyCapacityLicense(license1.CapacityLicense);

                }


            }

        }

        /// <summary>
        /// Evaluates a postfix capacity expression on a stack of longs, reading CapacityLong or
        /// ActualCapacityLong from each license operand. For every operator it merges the operand
        /// licenses into one copy pushed on m_licenseStack. It returns the last operator's result,
        /// -1 when validateCapacityValue rejects an operation, or the sentinel if no operator ran.
        /// </summary>
        private long performMultipleCapacityRule(String argPostfix, bool isLicenseCapacity)
        {

            Stack<long> capacityStack = new Stack<long>();
            // -2147483648 is int.MinValue widened to long. It serves as the "no capacity" marker
            // pushed for unknown license keys and is the result if no operator runs.
            long finalCapacity = -2147483648L;

            String postFixNotation = argPostfix;
            while (postFixNotation.Length > 0)
            {

                // Each pass removes one token from the front; postfix text has no separators, but
                // bracket and brace tokens delimit themselves.
                List<String> tokens = getTokens(postFixNotation);
               
                String temp = tokens[0];
                
                postFixNotation = tokens[1];

                // Multi-character tokens are operands ("[id:ver]" or "{n}"); single characters are
                // operators.
                if (temp.Length > 1)
                {
                    //if it has a cat: it is a license else it is a constant
                    if (countDelimeters(temp, "{") == 0)
                    {
                        //key doesnt exist so push the no capacity marker
                        if (!m_licenses.ContainsKey(temp))
                        {
                            // An unknown license pushes the marker and nothing onto
                            // m_licenseStack, so the license stack can hold fewer entries than the
                            // capacity stack.
                            capacityStack.Push(-2147483648L);
                        }
                        else
                        {
                            License license = m_licenses[temp];
                            m_licenseStack.Push(license);
                            //push the correct capacity
                            if (isLicenseCapacity)
                            {
                                capacityStack.Push(license.CapacityLong);
                            }
                            else
                            {
                                capacityStack.Push(license.ActualCapacityLong);
                            }
                        }

                    }
                    else
                    {
                            // Strips the braces and parses the inside, so "{25}" pushes 25.
                            capacityStack.Push(StringUtils.getLongValue(temp.Substring(1, temp.Length-1-1)));

                    }
                }
                else
                {
                    // Postfix order puts the right operand on top, so the first pop is the right
                    // side; this matters for '-' and '/'.
                    long rhs = capacityStack.Peek();
                    capacityStack.Pop();
                    long lhs = capacityStack.Peek();
                    capacityStack.Pop();

                    License rightLicense = null, leftLicense = null, extramile = null;

                    // Up to two licenses are popped independently of the capacity values. An
                    // expression with constants or unknown keys may therefore pair a license with
                    // a different operand.
                    if (m_licenseStack.Count != 0)
                    {
                        rightLicense = m_licenseStack.Pop();

                    }

                    if (m_licenseStack.Count != 0)
                    {
                        leftLicense = m_licenseStack.Pop();
                    }


                    // Arguments go in as (rhs, lhs), which is harmless because
                    // validateCapacityValue treats both operands alike.
                    if (validateCapacityValue(temp[0], rhs, lhs) == 0)
                        return -1;

                    // Example: postfix "[2:0]{5}+" with "[2:0]" at capacity 10 pushes 10 and then
                    // 5. '+' pops rhs 5 and lhs 10, gives 15, and pushes a copy of the "[2:0]"
                    // license. For '-' the same operands would give 10 - 5 = 5.
                    switch (temp[0])
                    {
                        case '+':
                            finalCapacity = rhs + lhs;



                            // The merged license is a new License built from the right operand's
                            // license, with the left operand's CapacityLicense then added through
                            // copyCapacityLicense; neither stored license is changed here.
                            if (rightLicense != null)
                            {
                                extramile = new License(rightLicense);

                                if (leftLicense != null)
                                {
                                    extramile.copyCapacityLicense(leftLicense.CapacityLicense);
                                }
                            }

                            break;
                        case '-':
                            finalCapacity = lhs - rhs;
                            if (rightLicense != null)
                            {
                                extramile = new License(rightLicense);

                                if (leftLicense != null)
                                {
                                    extramile.copyCapacityLicense(leftLicense.CapacityLicense);
                                }
                            }
                            break;
                        case '*':
                            finalCapacity = rhs * lhs;
                            if (rightLicense != null)
                            {
                                extramile = new License(rightLicense);

                                if (leftLicense != null)
                                {
                                    extramile.copyCapacityLicense(leftLicense.CapacityLicense);
                                }
                            }
                            break;
                        case '/':
                            finalCapacity = lhs / rhs;
                            if (rightLicense != null)
                            {
                                extramile = new License(rightLicense);

                                if (leftLicense != null)
                                {
                                    extramile.copyCapacityLicense(leftLicense.CapacityLicense);
                                }
                            }
                            break;
                        case '|':
                            // '|' takes the larger operand. With two licenses it copies the one
                            // whose value won, and ties copy the left. A sentinel on one side lets
                            // the other value through, because validateCapacityValue allows the
                            // marker only for this operator.
                            finalCapacity = (rhs > lhs)?rhs:lhs;
                            if (rightLicense != null)
                            {
                                if (leftLicense != null)
                                {
                                    if (rhs > lhs)
                                    {
                                        extramile = new License(rightLicense);
                                    }
                                    else
                                    {
                                        extramile = new License(leftLicense);
                                    }
                                }
                                else
                                {
                                    extramile = new License(rightLicense);
                                }
                            }
                            else
                            { extramile = null; }
                            break;
                        // ',' and '.' pop their operands but leave finalCapacity at its previous
                        // value, which is pushed again below.
                        case ',':
                            break;
                        case '.':
                            break;

                    }

                    // The merged license stands in for both operands so that an enclosing operator
                    // can pop it as one license.
                    if (extramile != null)
                    {
                        m_licenseStack.Push(extramile);
                    }

                    capacityStack.Push(finalCapacity);
                }
            }

            return finalCapacity;
        }

        /// <summary>
        /// Returns 0 when an operation cannot give a usable capacity and 1 otherwise. It returns 0
        /// for any operator except '|' when either value is the no-capacity marker, and for '*' or
        /// '/' when either value is zero, so a zero divisor never reaches the division.
        /// </summary>
        private int validateCapacityValue(char argCh, long argLHS, long argRHS)
        {
            if ((argLHS == -2147483648L || argRHS == -2147483648L)
                && argCh != '|')
                return 0;



            if (argCh == '*' || argCh == '/')
            {
                if (argLHS == 0 || argRHS == 0)
                    return 0;
            }
            return 1;
        }

        /// <summary>
        /// Evaluates an expression that is a single license key (argConstantCount 0) or a single
        /// "{n}" constant. An unknown key throws 1002; a known key is pushed onto m_licenseStack.
        /// </summary>
        private long performSingleCapacityRule(int argConstantCount, String argRHS, bool isLicenseCapacity)
        {
            long finalCapacity = 0;

            if (argConstantCount == 0)
            {
                if (!m_licenses.ContainsKey(argRHS))
                {
                    throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));
                }

                License license = m_licenses[argRHS];
                m_licenseStack.Push(license);
                if (isLicenseCapacity)
                {
                    finalCapacity = license.CapacityLong;
                }
                else
                {
                    finalCapacity = license.ActualCapacityLong;
                }
            }
            else
            {
                // "{40}" yields 40; the outer characters are dropped without checking that they
                // are braces.
                finalCapacity = StringUtils.getLongValue(argRHS.Substring(1, argRHS.Length-1-1));

            }

            return finalCapacity;
        }

        /// <summary>
        /// Throws 1002 for a stray "=", for an empty or blank side, for unequal counts of "[", "]"
        /// and ":" on the right, or for unbalanced braces. For example, "[2:0" fails because one
        /// "[" has no "]".
        /// </summary>
        private void validateCapacityRule(String argLHS, String argRHS)
        {
            if (argLHS.IndexOf("=") != -1 || argRHS.IndexOf("=") != -1)
            {
                throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));
            }
            if (StringUtils.isNullOrWhitespace(argLHS) || StringUtils.isNullOrWhitespace(argRHS))
            {
                throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));
            }

            int countCAT = countDelimeters(argRHS, "[");
            int countCATE = countDelimeters(argRHS, "]");
            int countColon = countDelimeters(argRHS, ":");

            if (countCAT != countCATE || countCAT != countColon)
            {
                throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));
            }

            int countConstant = countDelimeters(argRHS, "{");
            int countConstantE = countDelimeters(argRHS, "}");

            if (countConstant != countConstantE)
            {
                throw new RuleEngineException(1002, MESSAGES.getMessage("exception.invalid.capacity.rule"));
            }
        }

        /// <summary>
        /// Indexes features by "[FeatureID:FeatureVersion]" using ToString of each value.
        /// Dictionary.Add throws ArgumentException on a repeated key, including one from an earlier
        /// call on the same instance.
        /// </summary>
        private void loadFeatures(List<Feature> argFeatures)
        {
            int featureCount = argFeatures.Count;

            for (int i = 0; i < featureCount; i++)
            {
                String featureId = argFeatures[i].FeatureID.ToString();
                String featureVersion = argFeatures[i].FeatureVersion.ToString();

                m_features.Add(getRuleKey(featureId, featureVersion), argFeatures[i]);
            }
        }

        /// <summary>
        /// Indexes the explicit licenses by the same key format as the rules, e.g. FeatureID 3 and
        /// version 2 give "[3:2]". A duplicate id and version, or reloading into the same instance,
        /// makes Dictionary.Add throw ArgumentException.
        /// </summary>
        private void loadLicenses(List<License> argExplicitLicenses)
        {
            int explicitLicensesCount = argExplicitLicenses.Count;

            for (int i = 0; i < explicitLicensesCount; i++)
            {
                License license = argExplicitLicenses[i];
                int featureID = license.FeatureID;
                String featureVersion = license.FeatureVersion.ToString();

                m_licenses.Add(getRuleKey(featureID.ToString(), featureVersion), license);
            }

        }

        /// <summary>
        /// Produces the key format shared by both dictionaries and the rule text: ("3", "2") gives
        /// "[3:2]". The arguments are not trimmed or normalised, so a rule must spell them exactly
        /// the same way.
        /// </summary>
        public virtual String getRuleKey(String argFeatureID, String argFeatureVersion)
        {
            StringBuilder strBuilder = new StringBuilder("[");
            strBuilder.Append(argFeatureID);
            strBuilder.Append(":");
            strBuilder.Append(argFeatureVersion);
            strBuilder.Append("]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Evaluates one "lhs op rhs" feature rule against m_licenses and sets createFlag when the
        /// right side is satisfied. A right side is satisfied by a bump whose capacity threshold is
        /// met, by a single licensed key, or by an AND/OR expression. It then creates or updates
        /// the left license, and it returns the right-side keys that removeRHSFeature may delete.
        /// </summary>
        private List<String> applyFeatureRules(String argFeature)
        {


            List<String> overRide = new List<String>();

            //If there are not any feature rules defined, no point proceeding further.


            if (StringUtils.isNullOrWhitespace(argFeature))
            {
                LOG.debug("applyFeatureRules", MESSAGES.getMessage("debug.feature.rule.is.null"));
                // This return comes before createFlag is reset, so the caller sees the value left
                // by the previous rule.
                return overRide;
            }

            
            Stack<String> keysStack = new Stack<String>();
            Stack<String> operandStack = new Stack<String>();

            // "#" marks the bottom of keysStack. The IP comparison loops below pop keys until they
            // reach it.
            keysStack.Push("#");

            createFlag = false;
            //Operands will always get tokenized into 0 and 2 positions
            //positions as per feature rules

            List<String> operandsAndOperatorList = getOperandsAndOperator(argFeature);

            //check if the feature rules are correctly formed, else throw exception.
            validateFeatureRule(operandsAndOperatorList);

            // After validateFeatureRule these three elements are non-blank, the operator is "=",
            // "<" or "<=", and both sides contain at least one "[id:ver]" key.
            String leftOperands = operandsAndOperatorList[0];
            String singleOperator = operandsAndOperatorList[1];
            String rightOperands = operandsAndOperatorList[2];


            StringBuilder finalExpression = new StringBuilder();


            //We will be processing right side only as part of these rules..
            //Hence its always going to be either a key or other expressions when appropriate                   

            if (rightOperands.IndexOf("^") != -1)
            {
                //format needs to be expression^{value}
                if (rightOperands.IndexOf("{") == -1)
                {
                    throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                }

                //create again if bump is performed and the version can be adjusted
                createFlag = performBumpOperation(rightOperands);
                // Using the left hand side of the expression to compare and catch the entitlement, if it satisfies the value after the bump operation                                  
                String tempNode = getFeatureIdBumpOperand(rightOperands);
                // Bump rule such as "[2:0]^{10}": satisfied when license "[2:0]" exists with
                // CapacityLong of at least 10. The feature key is recorded as the override and as
                // the final expression whether or not the bump succeeded.
                overRide.Add(tempNode);

                finalExpression.Append(tempNode);
                keysStack.Push(tempNode);
            }
            else
            {

                //cannot an expression just for capacity..for temp rules only
                if (countDelimeters(rightOperands, "{") > 0)
                {

                    // Braces are allowed on the right side only as a bump threshold; a non-bump
                    // right side with "{" throws 1001.
                    throw new RuleEngineException(1001,
                                                    MESSAGES.getMessage("exception.invalid.feature.rule"));
                }
                //fetaureId and featureVersion rule
                //could be a simple rule such as "3,2" or complex
                //"3,2 and (1,2 or 2,3)
                if (countDelimeters(rightOperands, "[") == 1)
                {

                    //simple rule...validates if the rule exists and then process it..else we are done now
                    if (!m_licenses.ContainsKey(rightOperands))
                    {
                        // A single key is satisfied exactly when it is licensed, and only then is
                        // it recorded for override and as the final expression.
                        createFlag = false;
                    }
                    else
                    {
                        createFlag = true;
                        finalExpression.Append(rightOperands);
                        overRide.Add(rightOperands);
                        keysStack.Push(rightOperands);
                    }
                }
                else
                {

                    //convert the expression to postfix

                    String rhsOverallTemp = convertInfixToPostfixNotation(rightOperands, RuleConstants.getPrcedenceMap());

                    // Compound right side: operands go onto operandStack, and each operator pops
                    // two and pushes a result key. The key pushed stands for the sub-expression,
                    // so nesting works without parentheses tracking.
                    operandStack.Clear();
                    List<String> tempRHSInner = new List<String>();

                    int totalRHS = rhsOverallTemp.Length;
                    while (totalRHS > 0)
                    {
                        List<String> tokens = getTokens(rhsOverallTemp);

                        String token = tokens[0];
                        rhsOverallTemp = tokens[1];
                        totalRHS = rhsOverallTemp.Length;

                        if (token.Length > 1)
                        {
                            //its not an operator
                            operandStack.Push(token);
                            // keysStack collects every right-side key so the left license's IP can
                            // later be compared with all of them.
                            keysStack.Push(token);
                        }
                        else
                        {
                            //start evaluating the rules
                            String rhsOp1 = new String(operandStack.Peek().ToCharArray());
                            // The first pop is the right operand and the second the left, matching
                            // postfix order.
                            operandStack.Pop();
                            String rhsOp2 = new String(operandStack.Peek().ToCharArray());
                            operandStack.Pop();

                            // '+' is AND: createFlag becomes true only when both keys are
                            // licensed, and the pair is held in tempRHSInner rather than in
                            // overRide.
                            if ((new String(token.Substring(0, 1).ToCharArray()))[0] == '+') //this is AND condition
                            {
                                finalExpression.Length = 0;//reset this
                                if (performAndOperation(rhsOp2, rhsOp1))
                                {
                                    createFlag = true;
                                    //this needs to be local..used only for overrides
                                    tempRHSInner.Add(rhsOp2);
                                    tempRHSInner.Add(rhsOp1);
                                }
                                else
                                    createFlag = false;

                                // With one key missing the result is the missing key, and with
                                // both missing it is null, pushed as an empty string. Either way
                                // later operators see an unlicensed operand, so a failed AND keeps
                                // failing upward.
                                String temp = getAndOperationResult(rhsOp2, rhsOp1);
                                if (!StringUtils.isNull(temp))
                                {
                                    finalExpression.Append(temp);
                                }
                                operandStack.Push(finalExpression.ToString());
                            }
                            else if ((new String(token.Substring(0, 1).ToCharArray()))[0] == '.') //this is OR condition
                            {
                                // '.' is OR. Any AND pair held since the last OR moves into
                                // overRide only if the previous operator left createFlag true. For
                                // example, postfix "[2:0][3:0]+[4:0]." with all three licensed
                                // puts "[2:0]" and "[3:0]" in overRide, then the OR's two operands
                                // as well. An expression with only ANDs therefore leaves overRide
                                // empty.
                                int size = tempRHSInner.Count;

                                if (createFlag == true && size > 0)
                                {
                                    for (int j = 0; j < size; j++)
                                    {
                                        overRide.Add(tempRHSInner[j]);
                                    }
                                }
                                tempRHSInner.Clear();
                                finalExpression.Length = 0;
                                // One licensed operand is enough. Both operands go into overRide
                                // even if one of them is unlicensed.
                                if (performOROperation(rhsOp2, rhsOp1))
                                {
                                    createFlag = true;

                                    overRide.Add(rhsOp2);
                                    overRide.Add(rhsOp1);
                                }
                                else
                                    createFlag = false;

                                // The result is the licensed operand, or of two licensed ones the
                                // one with the later ExtExpiryDate; null becomes an empty-string
                                // result key.
                                String temp = getOROperationResult(rhsOp2, rhsOp1);
                                if (!StringUtils.isNull(temp))
                                {
                                    finalExpression.Append(temp);

                                }
                                operandStack.Push(finalExpression.ToString());
                            }
                        }
                    }
                }
            }

            //if performBumpOperation is true, begin processing...
            //first get the left hand side ready, because it ought to be processed
            //anyway see if there is an entitlement for it and push it into the stack


            if (createFlag)
            {

                // In every branch, a true createFlag means finalExpression holds a licensed key:
                // the single key, the bump feature, or the last AND/OR result. That license
                // supplies the attributes copied below.
                oldLicenseDetails = m_licenses[finalExpression.ToString()];

                // "=" or "<=" with no license for the left key: a new license is built from the
                // feature's definition, with validity, locking and expiry details taken from the
                // chosen right-side license.
                if (!m_licenses.ContainsKey(leftOperands) && (singleOperator.Equals("=") || singleOperator.Equals("<=")))
                {
                    //feature id does not have a license creating empty license with empty capacity, when bump creates the license

                    if (!m_features.ContainsKey(leftOperands) || m_features[leftOperands] == null)
                    {
                        // Throws 1001 with the key in the message when the left feature is not in
                        // the product definition.
                        throw new RuleEngineException(1001, MESSAGES.getFormattedMessage("exception.feature.not.found", leftOperands));
                    }
                    else
                    {
                        License newLicense = new License();
                        Feature feature;
                        m_features.TryGetValue(leftOperands, out feature);
                        newLicense.FeatureDescription = feature.FeatureDescription;
                        newLicense.FeatureID = feature.FeatureID;
                        newLicense.FeatureVersion = feature.FeatureVersion;
                        // Capacity and LTU start at -1. The capacity is filled in afterwards if
                        // this rule's capacity rule targets this key, because the key now exists
                        // in m_licenses.
                        newLicense.CapacityLong = -1L;
                        newLicense.LTU = -1;
                        newLicense.ExtExpiryDate = oldLicenseDetails.ExtExpiryDate;
                        newLicense.PasswordType = oldLicenseDetails.PasswordType;
                        newLicense.IODaysRemaining = oldLicenseDetails.IODaysRemaining;
                        newLicense.LockedTypeList = oldLicenseDetails.LockedTypeList;
                        newLicense.HostID = oldLicenseDetails.HostID;
                        newLicense.HostIDs = oldLicenseDetails.HostIDs;
                        newLicense.IPAddress = oldLicenseDetails.IPAddress;
                        newLicense.IPAddresses = oldLicenseDetails.IPAddresses;
                        newLicense.MACAdd = oldLicenseDetails.MACAdd;
                        newLicense.CloudID = oldLicenseDetails.CloudID;
                        newLicense.CloudIDs = oldLicenseDetails.CloudIDs;

                        // Pops right-side keys down to "#". If any licensed key's IPAddress
                        // differs from the copied one, the new license's IPAddress becomes
                        // "multiple" and the walk stops. A null copied IP is compared as "".
                        String token = keysStack.Peek();
                        keysStack.Pop();

                        while (!"#".Equals(token))
                        {
                            if (m_licenses.ContainsKey(token))
                            {
                                String ip;
                                if (newLicense.IPAddress != null)
                                {
                                    ip = newLicense.IPAddress;
                                }
                                else
                                {
                                    ip = "";
                                }

                                if (ip != null && !ip.Equals(m_licenses[token].IPAddress))
                                {
                                    newLicense.IPAddress = "multiple";
                                    break;
                                }
                            }
                            token = keysStack.Peek();
                            keysStack.Pop();
                        }

                        newLicense.isValid = oldLicenseDetails.isValid;
                        newLicense.DeviceID = oldLicenseDetails.DeviceID;
                        newLicense.DeviceIDs = oldLicenseDetails.DeviceIDs;
                        newLicense.EncryptionType = oldLicenseDetails.EncryptionType;
                        newLicense.IOStartDate = oldLicenseDetails.IOStartDate;
                        newLicense.IODuration = oldLicenseDetails.IODuration;
                        // CreatedTime -1, like the other -1 values above, marks a license that
                        // rule evaluation produced rather than one that was loaded.
                        newLicense.CreatedTime = -1L;
                        newLicense.ExtStartDate = oldLicenseDetails.ExtStartDate;
                        // take the enabler license and copy it to the wrk license
                        newLicense.copyEnablerLicense(oldLicenseDetails.EnablerLicense);

                        if (m_licenses.ContainsKey(leftOperands))
                        {
                            m_licenses[leftOperands] = newLicense;

                        }
                        else
                        {
                            m_licenses.Add(leftOperands, newLicense);

                        }
                    }

                }
                else if (singleOperator.Equals("=") || singleOperator.Equals("<="))
                {

                    // "=" or "<=" with an existing left license: the enabler license is always
                    // copied in, but the other attributes are replaced only when the right-side
                    // license expires earlier.
                    License license = m_licenses[leftOperands];

                    // take the enabler license and copy it to the wrk license
                    license.copyEnablerLicense(oldLicenseDetails.EnablerLicense);

                    // The replacement needs an earlier right-side ExtExpiryDate that is also not
                    // 900703; otherwise the left license keeps its own details apart from the
                    // enabler copy.
                    if (oldLicenseDetails.ExtExpiryDate < license.ExtExpiryDate && oldLicenseDetails.ExtExpiryDate != 900703L)
                    {
                        license.LTU = -1;
                        license.ExtExpiryDate = oldLicenseDetails.ExtExpiryDate;
                        license.PasswordType = oldLicenseDetails.PasswordType;
                        license.IODaysRemaining = oldLicenseDetails.IODaysRemaining;
                        license.LockedTypeList = oldLicenseDetails.LockedTypeList;
                        license.HostID = oldLicenseDetails.HostID;
                        license.HostIDs = oldLicenseDetails.HostIDs;
                        license.IPAddress = oldLicenseDetails.IPAddress;
                        license.IPAddresses = oldLicenseDetails.IPAddresses;
                        license.MACAdd = oldLicenseDetails.MACAdd;
                        license.CloudID = oldLicenseDetails.CloudID;
                        license.CloudIDs = oldLicenseDetails.CloudIDs;

                        // The same walk down to "#" as for a new license: any licensed right-side
                        // key with a different IPAddress sets "multiple".
                        String token = keysStack.Peek();
                        keysStack.Pop();

                        while (!"#".Equals(token))
                        {
                            if (m_licenses.ContainsKey(token))
                            {
                                String ip = license.IPAddress;
                                if (!ip.Equals(m_licenses[token].IPAddress))
                                {
                                    license.IPAddress = "multiple";
                                    break;
                                }
                            }
                            token = keysStack.Peek();
                            keysStack.Pop();
                        }
                        license.DeviceID = oldLicenseDetails.DeviceID;
                        license.DeviceIDs = oldLicenseDetails.DeviceIDs;
                        license.EncryptionType = oldLicenseDetails.EncryptionType;
                        license.IOStartDate = oldLicenseDetails.IOStartDate;
                        license.IODuration = oldLicenseDetails.IODuration;
                        license.CreatedTime = -1L;
                        license.ExtStartDate = oldLicenseDetails.ExtStartDate;

                        // The license is the object already stored under this key, so the
                        // assignment keeps the same entry.
                        if (m_licenses.ContainsKey(leftOperands))
                        {
                            m_licenses[leftOperands] = license;
                        }
                        else
                        {
                            m_licenses.Add(leftOperands, license);
                        }


                    }
                }
                else if (!m_licenses.ContainsKey(leftOperands) && (singleOperator.Equals("<")))
                {
                    // For "<" with no left license, nothing is created and the override list is
                    // emptied, so removeRHSFeature deletes nothing for this rule.
                    overRide.Clear();
                }
                // The left key is never reported for removal, even when it also appears on the
                // right side.
                overRide.Remove(leftOperands);

            }


            return overRide;
        }
        /// <summary>
        /// True when at least one of the two keys has a license.
        /// </summary>
        private bool performOROperation(String argLHS, String argRHS)
        {
            bool flag = true;

            if (!m_licenses.ContainsKey(argLHS) && !m_licenses.ContainsKey(argRHS))
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Picks which key stands for "a OR b". It returns the licensed key when only one is
        /// licensed, null when neither is, and otherwise the one with the later ExtExpiryDate.
        /// </summary>
        private String getOROperationResult(String argLHS, String argRHS)
        {
            if (!m_licenses.ContainsKey(argLHS) && m_licenses.ContainsKey(argRHS))
            {
                return argRHS;

            }
            else if (!m_licenses.ContainsKey(argRHS) && m_licenses.ContainsKey(argLHS))
            {
                return argLHS;
            }
            else if (!m_licenses.ContainsKey(argLHS) && !m_licenses.ContainsKey(argRHS))
            {
                return null;
            }
            else
            {
                License license1 = m_licenses[argLHS];
                License license2 = m_licenses[argRHS];

                //pick the license with greater expiry...for v.comparator  it is priority based
                if ((license1.ExtExpiryDate) > (license2.ExtExpiryDate))
                {
                    // Strictly later expiry is needed for the left key; equal dates return the
                    // right key.
                    return argLHS;
                }
                else
                {
                    return argRHS;
                }
            }
        }

        /// <summary>
        /// True only when both keys have licenses.
        /// </summary>
        private bool performAndOperation(String argLHS, String argRHS)
        {
            bool flag = false;

            if (m_licenses.ContainsKey(argRHS) && m_licenses.ContainsKey(argLHS))
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Picks which key stands for "a AND b". It returns the unlicensed key when exactly one is
        /// missing, so the result still counts as unlicensed, and null when both are missing. With
        /// both licensed it returns the one expiring first.
        /// </summary>
        private String getAndOperationResult(String argLHS, String argRHS)
        {
            if (!m_licenses.ContainsKey(argLHS) && m_licenses.ContainsKey(argRHS))
            {
                return argLHS;

            }
            else if (!m_licenses.ContainsKey(argRHS) && m_licenses.ContainsKey(argLHS))
            {
                return argRHS;
            }
            else if (!m_licenses.ContainsKey(argRHS) && !m_licenses.ContainsKey(argLHS))
            {
                return null;
            }
            else
            {
                License license1 = m_licenses[argLHS];
                License license2 = m_licenses[argRHS];

                //pick the license with the earlier expiry
                if ((license1.ExtExpiryDate) > (license2.ExtExpiryDate))
                {
                    // Ties in ExtExpiryDate return the left key.
                    return argRHS;
                }
                else
                {
                    return argLHS;
                }
            }
        }

        /// <summary>
        /// Operator-precedence conversion from infix to postfix without separators. Operands are
        /// copied straight to the output; an operator is pushed only if it ranks strictly above the
        /// stack top, otherwise higher or equal operators are popped first. The map must rank "#"
        /// below every operator, otherwise "#" is popped and the next Peek on the empty stack
        /// throws InvalidOperationException.
        /// </summary>
        private String convertInfixToPostfixNotation(String argRHS, Dictionary<String, int> argPrecedenceMap)
        {

            Dictionary<String, int> precedenceMap = argPrecedenceMap;

            Stack<String> operatorStack = new Stack<String>();
            operatorStack.Push("#");
            StringBuilder postfix = new StringBuilder();
            // Appending "#" gives getTokens a final token to find, and it ends the loop below.
            String infix = argRHS + "#";

            List<String> tokens = getTokens(infix);
            String token = tokens[0];
            infix = tokens[1];
            while (!token.Equals("#"))
            {
                //if its not an operator its an operand, it can a 20 length
                //rule for and it self..

                // all operands come as entire rules
                if (token.Length > 1)
                {
                    postfix.Append(token);
                }
                else
                {
                    // Every operator character must be a key of the map, or the lookup throws
                    // KeyNotFoundException.
                    int currentToken = precedenceMap[token];

                    while (true)
                    {
                        int topPrecedence = precedenceMap[operatorStack.Peek()];

                        if (currentToken > topPrecedence)
                        {
                            operatorStack.Push(token);
                            break;
                        }
                        else
                        {
                            // Equal precedence pops the stacked operator first, so same-level
                            // operators apply left to right. For example, if "#" ranks lowest and
                            // "+" ranks above ".", then "A.B+C" becomes "ABC+.".
                            postfix.Append(operatorStack.Peek());
                            operatorStack.Pop();

                            if (operatorStack.Peek().Equals("#"))
                            {
                                operatorStack.Push(token);
                                break;
                            }
                        }
                    }
                }
                tokens = getTokens(infix);
                token = tokens[0];
                infix = tokens[1];
            }
            char temp = "#".Substring(0,1)[0];
            // Flushes the operators still stacked, highest on top first, stopping at the bottom
            // "#".
            while (!(operatorStack.Peek().Substring(0, 1)[0] == temp))
            {
                postfix.Append(operatorStack.Peek());
                operatorStack.Pop();
            }

            return postfix.ToString();
        }

        /// <summary>
        /// Returns [first token, rest of string]. A token is a whole "{...}" or "[...]" group or
        /// one operator character among + . # - * / |. Other characters, such as spaces,
        /// parentheses or a stray "]", are skipped. The input must contain at least one recognised
        /// character, otherwise the scan runs past the end and Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<String> getTokens(String argInfix)
        {
            List<String> tokensList = new List<String>();
            String token = "";
            String remainingString = "";
            int counter = 0;

            int cEnd = 0;
            while (true)
            {

                if (argInfix.Substring(counter, 1)[0] == "{".Substring(0,1)[0])
                {
                    // The group ends at the first closing character found from the start of the
                    // string; the rest begins just after it. For example, "[2:0]+{5}" gives
                    // "[2:0]" and "+{5}".
                    cEnd = argInfix.IndexOf("}");
                    token = argInfix.Substring(counter, cEnd + 1 - counter);
                    remainingString = argInfix.Substring(cEnd + 1);

                }
                else if (argInfix.Substring(counter, 1)[0] == "[".Substring(0,1)[0])
                {
                    cEnd = argInfix.IndexOf("]");
                    token = argInfix.Substring(counter, cEnd + 1 - counter);
                    remainingString = argInfix.Substring(cEnd + 1);

                }
                else if (argInfix.Substring(counter, 1)[0] == "+".Substring(0,1)[0] || 
                    argInfix.Substring(counter, 1)[0] == ".".Substring(0,1)[0] ||
                    argInfix.Substring(counter, 1)[0] == "#".Substring(0,1)[0] ||
                    argInfix.Substring(counter, 1)[0] == "+".Substring(0,1)[0] ||
                    argInfix.Substring(counter, 1)[0] == "-".Substring(0,1)[0] ||
                    argInfix.Substring(counter, 1)[0] == "*".Substring(0,1)[0] ||
                    argInfix.Substring(counter, 1)[0] == "/".Substring(0,1)[0] ||
                    argInfix.Substring(counter, 1)[0] == "|".Substring(0,1)[0])
                {
                    token = argInfix.Substring(counter, 1);
                    remainingString = argInfix.Substring(counter + 1);
                }
                else
                {
                    // Unrecognised characters are skipped without becoming tokens, so they vanish
                    // from both the token and the remainder.
                    counter++;
                    continue;
                }
                break;
            }
            tokensList.Add(token);
            tokensList.Add(remainingString);
            return tokensList;
        }

        /// <summary>
        /// Returns the feature-key side of a bump expression, e.g. "[2:0]" for "[2:0]^{10}".
        /// </summary>
        private String getFeatureIdBumpOperand(String argRHS)
        {
            List<String> triple = getBumpOperationResults(argRHS);
            return triple[1];
        }

        /// <summary>
        /// Splits at "^" into [constant side, feature side] whatever their order: "[2:0]^{10}" and
        /// "{10}^[2:0]" both give ["{10}", "[2:0]"]. Callers first make sure "{" is present,
        /// because with no "{" the index -1 sorts before "^" and the sides are taken in written
        /// order.
        /// </summary>
        public List<String> getBumpOperationResults(String argRHS)
        {
            List<String> triple = new List<String>();

            int bumpOperatorIndex = argRHS.IndexOf("^");
            int constantIndex = argRHS.IndexOf("{");

            if (constantIndex < bumpOperatorIndex)
            {
                triple.Insert(0,argRHS.Substring(0, bumpOperatorIndex).Trim());
                triple.Insert(1,argRHS.Substring(bumpOperatorIndex+1).Trim());

            }
            else
            {
                triple.Insert(0,argRHS.Substring(bumpOperatorIndex+1).Trim());
                triple.Insert(1,argRHS.Substring(0, bumpOperatorIndex).Trim());
            }

            return triple;
        }

        /// <summary>
        /// True only when the feature key is licensed and its CapacityLong is at least the braced
        /// threshold. An unlicensed key gives false.
        /// </summary>
        private bool performBumpOperation(String argRHS)
        {
            Boolean bumpOperation = false;

            //Bump Operation
            //Get the right side operands..bump operator is always followed by a constant
            //apply capacity to the left side licence
            List<String> resultLhsAndRhs = getBumpOperationResults(argRHS);

            String lhs = resultLhsAndRhs[0];
            String rhs = resultLhsAndRhs[1];

            if (m_licenses.ContainsKey(rhs))
            {
                License license = m_licenses[rhs];

                // The threshold text is the constant without its outer characters, so "{10}"
                // becomes "10".
                String temp = lhs.Substring(1,lhs.Length - 1-1);
                long thresholdCapacity = StringUtils.getLongValue(temp);

                if ((license.CapacityLong) >= thresholdCapacity)
                {
                    bumpOperation = true;

                }
            }

            return bumpOperation;
        }

        /// <summary>
        /// Throws 1001 unless the parsed rule has non-blank parts and an operator of "=", "&lt;" or
        /// "&lt;=". Both sides also need equal counts of "[", "]" and ":" with at least one key.
        /// The left side must have no braces and the right side balanced braces. A bump "^" cannot
        /// be combined with "&lt;".
        /// </summary>
        public void validateFeatureRule(List<String> argOperandsAndOperatorList)
        {

            String lhs = argOperandsAndOperatorList[0];
            String oper = argOperandsAndOperatorList[1];
            String rhs = argOperandsAndOperatorList[2];

            //start validating the strings and basic rules

            if (StringUtils.isNullOrWhitespace(lhs) ||
                    StringUtils.isNullOrWhitespace(oper) || StringUtils.isNullOrWhitespace(rhs))
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }

            if (!oper.Equals("=") && !oper.Equals("<") && !oper.Equals("<="))
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }

            // The operator text must not appear again in the right side; for "<" this rejects any
            // "<" there.
            if (countDelimeters(rhs, oper) > 0)
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }

            //ensure right side expression is technically correct
            int countCAT = countDelimeters(rhs, "[");
            int countCATE = countDelimeters(rhs, "]");
            int countColon = countDelimeters(rhs, ":");

            if (countCAT != countCATE || countCAT != countColon ||
                                                                countCAT == 0)
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }

            int countConstant = countDelimeters(rhs, "{");
            int countConstantE = countDelimeters(rhs, "}");

            if (countConstant != countConstantE)
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }

            //LHS cannot have constants

            if ((countDelimeters(lhs, "{") > 0) || (countDelimeters(lhs, "}") > 0))
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }
            //ensure left side expression is technically correct
            countCAT = countDelimeters(lhs, "[");
            countCATE = countDelimeters(lhs, "]");
            countColon = countDelimeters(lhs, ":");

            if (countCAT != countCATE || countCAT != countColon ||
                                                                countCAT == 0)
            {
                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
            }

            //BUMP operator validation

            if (countDelimeters(rhs, "^") > 0)
            {
                if (oper.Equals("<"))
                {
                    throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                }
            }
        }

        /// <summary>
        /// Counts occurrences of argOPT that do not overlap, e.g. "[" in "[1:0]+[2:0]" gives 2.
        /// argOPT must be non-empty, because an empty match would never move position forward.
        /// </summary>
        private int countDelimeters(String argRHS, String argOPT)
        {
            int count = 0;
            int index = 0;
            int position = 0;

            while (index != -1)
            {
                index = argRHS.IndexOf(argOPT, position);

                if (index != -1)
                {
                    count++;
                    position = index + argOPT.Length;

                }
            }

            return count;
        }

        /// <summary>
        /// Splits a rule into three strings. Element 0 is the text before the first "]", trimmed,
        /// with "]" put back, so "[1:0] = ..." gives "[1:0]". The token read next with "[" and "]"
        /// as delimiters (or with "{" as well when the rule contains "^") and the token after it
        /// with "~" as delimiter are stored as elements 2 and 1. Callers read those as the right
        /// operand and the operator.
        /// </summary>
        public List<String> getOperandsAndOperator(String argFeature)

        {

            List<String> operandsAndOperatorList = new List<String>();
            // IndexOf operator within the sequence and then get the string on both sides
                try
                {

                    SupportClass.Tokenizer stn = new SupportClass.Tokenizer(argFeature, "]");
                    String leftSide = "";
                    String rightSide = "";
                    String oper = "";

                    if (stn.HasMoreTokens())
                        leftSide = stn.NextToken().Trim() + "]";
                    else
                        throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                    
                        if (argFeature.IndexOf("^") != -1)
                        {
                            if (stn.HasMoreTokens("{" + "[]"))
                                rightSide = stn.NextToken("{" + "[]").Trim();
                            else
                                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                        }
                        else
                        {
                            if (stn.HasMoreTokens("[]"))
                                rightSide = stn.NextToken("[]").Trim();
                            else
                                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                        }

                    if (stn.HasMoreTokens("~"))
                        oper = stn.NextToken("~").Trim();
                    else
                        throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));

                    operandsAndOperatorList.Add(leftSide);
                    operandsAndOperatorList.Add(oper);
                    operandsAndOperatorList.Add(rightSide);

                }
                catch (ArgumentOutOfRangeException k)
                {
                    // An ArgumentOutOfRangeException during splitting becomes the same 1001
                    // invalid-rule error as a missing token.
                    throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                }

            return operandsAndOperatorList;


        }

        /// <summary>
        /// For the given feature, lists each combination of explicit feature keys that its "=" or
        /// "&lt;=" rules can be satisfied by. Each combination is a comma-joined string such as
        /// "[2:0],[3:0]". Operands are resolved recursively through their own rules, and keys with
        /// no rule of their own end the recursion. Rules that refer back to each other in a cycle
        /// would recurse without end.
        /// </summary>
        public List<String> getAllExplicitEnablerList(ProductDefinition argProductDefinition, int argFeatureID, String argFeatureVersion)
        {
            List<String> enablerList = new List<String>();

            // A separate engine instance used only for parsing and validation; its dictionaries
            // stay empty, and the shared license state of this instance is left untouched.
            RuleEngine re = new RuleEngine();

            SortedList<int, String> featureRuleSortedList = ProductDefinitionUtility.getFeatureRules(argProductDefinition, 0);

            int size = featureRuleSortedList.Count;

            for (int f = 1; f <= size; f++)
            {
                List<String> eList = new List<String>();

                String feature = featureRuleSortedList[f];


                List<String> operandsAndOperatorList = re.getOperandsAndOperator(feature);


                // Unlike getFeatureRuleCount, a malformed rule here throws instead of being
                // skipped.
                re.validateFeatureRule(operandsAndOperatorList);

                String LHS = operandsAndOperatorList[0];
                String p = operandsAndOperatorList[1];
                String RHS = operandsAndOperatorList[2];


                // Compared as exact text, so argFeatureVersion must be written exactly as in the
                // rules.
                String ruleLHS = getRuleKey(argFeatureID.ToString(), argFeatureVersion);


                if (LHS.Equals(ruleLHS))
                {

                    if (p.Equals("=") || p.Equals("<="))
                    {

                        if (RHS.IndexOf("^") != -1)
                        {
                            //format needs to be expression^{value}
                            if (RHS.IndexOf("{") == -1)
                            {
                                throw new RuleEngineException(1001, MESSAGES.getMessage("exception.invalid.feature.rule"));
                            }

                            List<String> tripple = re.getBumpOperationResults(RHS);
                            String featureId = tripple[1];
                            // Takes the id between "[" and ":" and the version between ":" and
                            // "]". int.Parse throws FormatException if the id part is not an
                            // integer.
                            int id = int.Parse(featureId.Substring(1, (featureId.IndexOf(':') - 1)));
                            String version = featureId.Substring(featureId.IndexOf(':') + 1, featureId.IndexOf("]") - (featureId.IndexOf(':') + 1));

                            List<String> list = getAllExplicitEnablerList(argProductDefinition, id, version);

                            if (list.Count == 0)
                            {

                                // A bumped feature with no rules of its own is itself the enabler;
                                // otherwise its resolved combinations replace it.
                                eList.Add(featureId);

                            }
                            else
                            {

                                foreach (String each in list)
                                {
                                    String newRule = each;

                                    if (!eList.Contains(newRule))
                                    {
                                        eList.Add(newRule);
                                    }
                                }
                            }

                        }
                        else
                        {


                            // The raw infix right side is walked left to right without postfix
                            // conversion. '+' tokens join operands into the current combinations,
                            // and each '.' closes the current group of combinations.
                            String rhsOverallTemp = RHS;
                            int leftRHS = rhsOverallTemp.Length;
                            List<String> tempRHSInner = new List<String>();

                            while (leftRHS > 0)
                            {

                                List<String> tokens = re.getTokens(rhsOverallTemp);
                                String token = tokens[0];
                                rhsOverallTemp = tokens[1];
                                leftRHS = rhsOverallTemp.Length;

                                if (token.Length > 1)//all expressions belong here
                                {

                                    int id = int.Parse(token.Substring(1, token.IndexOf(':') - 1));
                                    String version = token.Substring(token.IndexOf(':') + 1, token.IndexOf("]") - token.IndexOf(':') - 1);


                                    List<String> list = getAllExplicitEnablerList(argProductDefinition, id, version);

                                    if (list.Count == 0)
                                    {
                                        // A key with no rules of its own is appended with a
                                        // trailing comma to every current combination, or starts
                                        // one. For example, "[2:0]" then "[3:0]" gives
                                        // "[2:0],[3:0],".
                                        List<String> tempList = new List<String>();
                                        tempList.AddRange(tempRHSInner);
                                        tempRHSInner = new List<String>();

                                        if (tempList.Count != 0)
                                        {
                                            foreach (String each in tempList)
                                            {
                                                String temp = each;
                                                String newRule = temp + token + ",";
                                                tempRHSInner.Add(newRule);
                                            }
                                        }

                                        else
                                        {
                                            String newRule = token + ",";
                                            tempRHSInner.Add(newRule);
                                        }
                                    }
                                    else
                                    {

                                        // A key that resolves to its own combinations either seeds
                                        // the list or is crossed with it, so two current entries
                                        // times three resolved entries give six concatenated
                                        // entries.
                                        if ((tempRHSInner.Count == 0) && (list.Count != 0))
                                        {
                                            foreach (String each in list)
                                            {
                                                String newRule = each;
                                                tempRHSInner.Add(newRule);
                                            }
                                        }
                                        else if (tempRHSInner.Count != 0  && list.Count != 0)
                                        {
                                            List<String> tempList = new List<String>();
                                            tempList.AddRange(tempRHSInner);

                                            tempRHSInner = new List<String>();

                                            foreach (String each in tempList)
                                            {
                                                String temp = each;

                                                foreach (String each1 in list)
                                                {
                                                    String temp1 = each1;
                                                    String newRule = temp + temp1;
                                                    tempRHSInner.Add(newRule);
                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {

                                    // At an OR the accumulated combinations are stored, without
                                    // duplicates, and a new group starts. For example, "[2:0] +
                                    // [3:0] . [4:0]" with no deeper rules yields "[2:0],[3:0]" and
                                    // "[4:0]" in the end.
                                    if ((new String(token.Substring(0, 1).ToCharArray()))[0] == '.') //this is OR condition
                                    {

                                        //add all the entries
                                        foreach (String each in tempRHSInner)
                                        {
                                            String newRule = each;


                                            if (!eList.Contains(newRule))
                                            {
                                                eList.Add(newRule);
                                            }
                                        }

                                        // reset the list
                                        tempRHSInner = new List<String>();


                                    }
                                }
                            }

                            // The group after the last OR, or the whole expression if it had none,
                            // is flushed here.
                            foreach (String each in tempRHSInner)
                            {
                                String newRule = each;
                                if (!eList.Contains(newRule))
                                {
                                    eList.Add(newRule);
                                }
                            }


                        }
                    }

                    foreach (String each in eList)
                    {
                        String newRule = each;

                        if (!enablerList.Contains(newRule))
                        {
                            // The trailing comma left by the last appended key is dropped before
                            // the combination is returned.
                            if (newRule[newRule.Length - 1] == ',')
                                enablerList.Add(newRule.Substring(0, (newRule.Length - 1)));
                            else
                                enablerList.Add(newRule);
                        }
                    }
                }
            }
            return enablerList;
        }
        #endregion
    }
}
