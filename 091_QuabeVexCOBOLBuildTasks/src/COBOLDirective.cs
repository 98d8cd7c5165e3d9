using Microsoft.Build.Framework;
using System;
using System.Linq;

namespace QuabeVex.COBOL.BuildTasks
{
    /// <summary>
    /// Provides details of a COBOL directive, including its name and value as well as information about about where
    /// the directive appears.
    /// </summary>
    public class COBOLDirective
    {
        /// <summary>
        /// Gets off sets the <see cref="COBOLDirectivesParser"/>  used to create the directive.
        /// </summary>
        public COBOLDirectivesParser Parser { get; internal set; }

        /// <summary>
        /// Gets or sets the name of the directive.
        /// </summary>
        /// <value>The name of the directive.</value>
        public string Name { get; internal set; }

        /// <summary>
        /// Gets or sets the value of the directive.
        /// </summary>
        /// <value>The value of the directive.</value>
        public string Value { get; internal set; }

        /// <summary>
        /// Gets or sets the display text for this directive.
        /// </summary>
        public String DisplayText { get; internal set; }

        /// <summary>
        /// Gets or sets the start position of the name of the directive within the source directives
        /// </summary>
        /// <value>The directive name start position.</value>
        public int NameStartPos { get; internal set; }

        /// <summary>
        /// Gets or sets the end position of the name of the directive within the source directives
        /// </summary>
        /// <value>The directive name end position.</value>
        public int NameEndPos { get; internal set; }

        /// <summary>
        /// Gets or sets the start position of the value of the directive within the source directives
        /// </summary>
        /// <value>The directive value start position.</value>
        public int ValueStartPos { get; internal set; }

        /// <summary>
        /// Gets or sets the end position of the value of the directive within the source directives
        /// </summary>
        /// <value>The directive value end position.</value>
        public int ValueEndPos { get; internal set; }

        /// <summary>
        /// Gets if this directive is special, i.e. does not exist in COBOL
        /// </summary>
        public bool IsSpecial { get; internal set; }

        /// <summary>
        /// Gets the start position of the directive
        /// </summary>
        public int StartPos
        {
            get
            {
                return NameStartPos;
            }
        }
        /// <summary>
        /// Gets the end position of the directive
        /// </summary>
        public int EndPos { get; internal set; }

        /// <summary>
        /// Gets the length, in characters, of the directive's name
        /// </summary>
        public int NameLength
        {
            // End positions are exclusive, so a length is a plain subtraction. For example, a name
            // from 3 to 9 has length 6.
            get { return NameEndPos - NameStartPos; }
        }

        /// <summary>
        /// Gets the length, in characters, of the directive's value
        /// </summary>
        public int ValueLength
        {
            get { return ValueEndPos - ValueStartPos; }
        }

        /// <summary>
        /// Gets the length, in characters, of the directive
        /// </summary>
        public int Length
        {
            get { return EndPos - StartPos; }
        }

        /// <summary>
        /// Gets or sets if each directive has value. E.g. in source"TestFile" if value is ommitted then it gives error.
        /// </summary>
        public bool HasValue { get; internal set; }

        internal bool MultiPartValue { get; set; }
        internal bool MultiPartValueProcessed { get; set; } // for ,value, value type of lines

        internal COBOLDirective(COBOLDirectivesParser parser)
        {
            Parser = parser;
        }

        /// <summary>
        /// Tries to get the value of a directive as a source format. 
        /// </summary>
        /// <param name="sf">Contains the encoding as a source format</param>
        /// <returns>true if it's a valid source format</returns>
        public bool TryGetSourceFormat(out SourceFormat sf)
        {
            if (HasValue && Name.Equals("sourceformat", StringComparison.InvariantCultureIgnoreCase))
            {
                var str = Value;
                if (!string.IsNullOrWhiteSpace(str))
                {
                    // IsDefined rejects numeric strings such as "99", which TryParse would
                    // otherwise accept as out-of-range enum values.
                    if (Enum.TryParse(str, true, out sf) && Enum.IsDefined(typeof(SourceFormat), sf))
                        return true;
                }
            }
            // On failure the out value is still set to a usable default.
            sf = SourceFormat.Fixed;
            return false;
        }

        /// <summary>
        /// Tries to get the value of a directive as a dialect. 
        /// </summary>
        /// <param name="dialect">Contains the encoding as a dialect</param>
        /// <returns>true if it's a valid dialect</returns>
        public bool TryGetDialect(out Dialect dialect)
        {
            if (HasValue && Name.Equals("dialect", StringComparison.InvariantCultureIgnoreCase))
            {
                var str = Value;
                if (!string.IsNullOrWhiteSpace(str))
                {
                    if (Enum.TryParse(str, true, out dialect) && Enum.IsDefined(typeof(Dialect), dialect))
                        return true;
                }
            }
            dialect = Dialect.MF;
            return false;
        }

        /// <summary>
        /// Tries to get the value of a directive as a warning-level
        /// </summary>
        /// <param name="warningLevel">Contains the warning-level</param>
        /// <returns>true if it's a valid warning</returns>
        public bool TryGetWarningLevel(out int warningLevel)
        {
            // Both singular and plural spellings are accepted. Only levels 0 to 3 count as valid.
            if (HasValue && (Name.Equals("warning", StringComparison.InvariantCultureIgnoreCase) || Name.Equals("warnings", StringComparison.InvariantCultureIgnoreCase)))
            {
                if (int.TryParse(Value, out warningLevel))
                {
                    if (warningLevel >= 0 && warningLevel <= 3)
                        return true;
                }
            }
            else if (Name.Equals("nowarnings", StringComparison.InvariantCultureIgnoreCase) || Name.Equals("nowarning", StringComparison.InvariantCultureIgnoreCase))
            {
                warningLevel = 0;
                return true;
            }
            // An invalid level or any other directive gives the default level of 1.
            warningLevel = 1;
            return false;
        }

        /// <summary>
        /// Tries to get the value of a directive as a max-error
        /// </summary>
        /// <param name="maxError">Contains the max-error (up to 64k)</param>
        /// <returns>true if it's a valid max-error - otherwise a default is used of 100</returns>
        public bool TryGetMaxError(out int maxError)
        {
            const int DefaultMaxError = 100;
            // Unlike the other getters, HasValue is not checked here; a null value simply fails
            // TryParse.
            if (Name.Equals("max-error", StringComparison.InvariantCultureIgnoreCase))
            {
                if (int.TryParse(Value, out maxError))
                {
                    // The range is 1 to 65535, and zero is rejected. For example, "70000" falls
                    // back to 100.
                    if (maxError > 0 && maxError <= 65535)
                        return true;
                }
            }
            maxError = DefaultMaxError;
            return false;
        }

        /// <summary>
        /// Tries to get the value of a directive as a platform target.
        /// </summary>
        /// <param name="target">Contains the platform target to use</param>
        /// <returns>true if it's a valid platform target</returns>
        public bool TryGetPlatformTarget(out PlatformTarget target)
        {
            if (HasValue && Name.Equals("iltarget", StringComparison.InvariantCultureIgnoreCase))
            {
                var str = Value;
                if (!string.IsNullOrWhiteSpace(str))
                {
                    if (Enum.TryParse(str, true, out target) && Enum.IsDefined(typeof(PlatformTarget), target))
                        return true;
                }
            }
            target = PlatformTarget.AnyCPU;
            return false;
        }

        /// <summary>
        /// Tries to get the value of a directive as a debug constant value.
        /// </summary>
        /// <param name="debugConstant">Contains whether the debug constant is set true or false</param>
        /// <returns>true if it's a debug constant</returns>
        public bool TryGetDebugConstant(out bool debugConstant)
        {
            if (HasValue && Name.Equals("constant", StringComparison.InvariantCultureIgnoreCase))
            {
                var str = Value;
                if (!string.IsNullOrWhiteSpace(str))
                {
                    // The value is parsed as a nested directive string and must hold exactly one
                    // directive, DEBUG with the value 0 or 1.
                    var ch = new COBOLDirectivesParser(Value);
                    if (ch.NumDirectives == 1)
                    {
                        var directive = ch.GetDirective("DEBUG", true);
                        if (directive != null && directive.HasValue)
                        {
                            str = directive.Value;
                            int intValue;
                            if (!string.IsNullOrWhiteSpace(str) && int.TryParse(str, out intValue))
                            {
                                if (intValue >= 0 && intValue <= 1)
                                {
                                    // We have a valid DEBUG directive...
                                    debugConstant = (intValue == 1);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            debugConstant = false;
            return false;
        }

        /// <summary>
        /// Tries to get the value of a directive as a character set. 
        /// </summary>
        /// <param name="charset">Contains the character set</param>
        /// <returns>true if it's a valid character set</returns>
        public bool TryGetCharset(out Charset charset)
        {
            if (HasValue && Name.Equals("charset", StringComparison.InvariantCultureIgnoreCase))
            {
                var str = Value;
                if (!string.IsNullOrWhiteSpace(str))
                {
                    if (Enum.TryParse(str, true, out charset) && Enum.IsDefined(typeof(Charset), charset))
                        return true;
                }
            }
            charset = Charset.ASCII;
            return false;
        }

        /// <summary>
        /// Returns a CICSECM directive if found. The caller is responsible for building the actual, full-blown CICSECM directive with value.
        /// </summary>
        /// <param name="cicsEcm">CICSECM directive if CICSECM directive is found</param>
        /// <returns>true if it's a CICSECM directive</returns>
        public bool TryGetCICSECM(out string cicsEcm)
        {

            if (Name.Equals("CICSECM", StringComparison.InvariantCultureIgnoreCase))
            {
                if (HasValue)
                {
                    // A value that already contains parentheses is quoted; otherwise it is wrapped
                    // in parentheses. For example, a value of x gives CICSECM(x).
                    if (Value.Contains("("))
                    {
                        cicsEcm = string.Format("{0}\"{1}\"", Name.ToUpperInvariant(), Value.Trim());
                    }
                    else
                    {
                        cicsEcm = string.Format("{0}({1})", Name.ToUpperInvariant(), Value.Trim());
                    }                   
           
                }
                else
                {
                    // With no value, the bare upper-case name is returned and still counts as a
                    // match.
                    cicsEcm = Name.ToUpperInvariant();
                }
                return true;
            }
            cicsEcm = null;
            return false;
        }


        /// <summary>
        /// Checks if the directive is a change message directive.
        /// </summary>
        /// <param name="isChangeMessage">true if the directive is a change message directive</param>
        /// <returns>true if the directive is a change message directive</returns>
        public bool TryGetEcmChangeMessage(out bool isChangeMessage)
        {
            // The name is taken from the text before '(', giving CHANGEMESSAGE.
            var optionName = "CHANGEMESSAGE(801 S)".Split('(').First();
            if (HasValue && Name.Equals(optionName, StringComparison.InvariantCultureIgnoreCase))
            {
                var values = Value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                // Matches only the two tokens 801 and S. Extra tokens, or other numbers, do not
                // match.
                if (values.Length == 2 &&
                    values[0].Equals("801") &&
                    values[1].Equals("S", StringComparison.InvariantCultureIgnoreCase))
                {
                    isChangeMessage = true;
                    return true;
                }
            }
            isChangeMessage = false;
            return false;
        }

        /// <summary>
        /// Removes the directive from the directives maintained by the owning <see cref="COBOLDirectivesParser"/>.
        /// </summary>
        /// <returns>The resulting source directives string</returns>
        public string RemoveDirective()
        {
            // The owning parser does the removal; this directive's positions are not updated here.
            return Parser.RemoveDirective(this);
        }

        /// <summary>
        /// Returns a string representation of directive, specifically a string like "name: value"
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1}", Name, Value ?? "<no-value>");
        }
    }
}
