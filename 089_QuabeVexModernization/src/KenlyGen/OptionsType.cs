/*
 * Reads typed settings out of the compile options list. Each reader picks the first option whose
 * directive matches and whose first parameter is marked specified, then parses that parameter. If
 * the list is null or no option matches, the reader returns its default; a value that will not
 * parse is handled per method.
 */
using System;
using System.Linq;

namespace QuabeVex.Modernization.KenlyGen
{
    /// <summary>
    /// Extensions for getting compile options from the <see cref="OptionsType"/> class.
    /// </summary>
    public partial class OptionsType
    {
        
        /// <summary>
        /// Returns the character to use as currency symbol if CURRENCY is set.
        /// </summary>
        /// <returns></returns>
        public char Currency()
        {
            char retVal = '$';

            // The non-empty text check skips a blank CURRENCYSIGN parameter, so a later option
            // with a value can be chosen instead.
            var currencyOption = CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option == DirectiveEnumType.CURRENCYSIGN && x.ParameterSpecified && x.Parameter[0].ValueSpecified && x.Parameter[0].Value.Any());

            // Only numeric text counts: "36" becomes '$', while "abc" or "300" leaves the default.
            if ((currencyOption != null) && int.TryParse(currencyOption.Parameter[0].Value, out int asciiValue))
            {
                if((-1 < asciiValue) && (asciiValue < 257))
                { // Should be a value that can fit in a single byte.  If not, drop through
                    retVal = (char) asciiValue;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns true when no COMP5BYTEORDER option is present.
        /// </summary>
        public bool Comp5ByteOrderIsNative()
        {
            bool retVal = true;

            var compOption =
                CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option == DirectiveEnumType.COMP5BYTEORDER && x.ParameterSpecified && x.Parameter[0].ValueSpecified);

            if (compOption != null)
            {
                // Case is ignored, so "NATIVE" gives true; any other text gives false.
                retVal = compOption.Parameter[0].Value.Equals("native", StringComparison.InvariantCultureIgnoreCase);
            }

            return retVal;
        }

        public CobolDialects Dialect()
        {
            CobolDialects retVal = CobolDialects.MF;

            var dialect = CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option == DirectiveEnumType.DIALECT && x.ParameterSpecified && x.Parameter[0].ValueSpecified);

            if (dialect != null)
            {
                // If the value does not parse, TryParse overwrites retVal with the enum's zero
                // value rather than keeping MF.
                Enum.TryParse(dialect.Parameter[0].Value, out retVal);
            }
            return retVal;
        }

        public CobolCharSets CharacterSetNative()
        {
            CobolCharSets retVal = CobolCharSets.ASCII;
            var charset = CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option == DirectiveEnumType.CHARSET && x.ParameterSpecified && x.Parameter[0].ValueSpecified);

            if (charset != null)
            {
                // Same rule here: an unknown name yields the enum's zero value, not ASCII.
                Enum.TryParse(charset.Parameter[0].Value, out retVal);
            }

            return retVal;
        }
        
        public string RecMode()
        {
            string retVal = null;

            var recModeDirective = CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option == DirectiveEnumType.RECMODE && x.ParameterSpecified && x.Parameter[0].ValueSpecified);

            if (recModeDirective != null)
            {
                // Returns the raw text with no validation; null means no RECMODE option was found.
                retVal = recModeDirective.Parameter[0].Value;
            }
            return retVal;
        }
        public RecModeDirectiveEnum RecModeEnum()
        {
            RecModeDirectiveEnum retVal = RecModeDirectiveEnum.F;

            var recModeDirective = CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option == DirectiveEnumType.RECMODE && x.ParameterSpecified && x.Parameter[0].ValueSpecified);

            if (recModeDirective != null)
            {
                // An unrecognised value yields the enum's zero value, not F.
                Enum.TryParse(recModeDirective.Parameter[0].Value, out retVal);
            }
            return retVal;
        }

        internal short TabExpansionSize()
        {
            short retVal = 8;
            // Unlike the other readers, this one does not require ValueSpecified on the parameter.
            var tabstopDirective = CompileOption?.FirstOrDefault(x => x.OptionSpecified && x.Option.Equals(DirectiveEnumType.SOURCETABSTOP));

            if (tabstopDirective is object && tabstopDirective.ParameterSpecified && tabstopDirective.Parameter.Count() > 0)
            {
                // "4" gives 4, but text that is not a short gives 0 and replaces the default of 8.
                short.TryParse(tabstopDirective.Parameter[0].Value, out retVal);
            }
            return retVal;
        }

    }

}
