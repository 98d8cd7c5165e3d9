using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace QuabeVex.IDE.Util
{
    /// <summary>
    /// Abstract base class for enum display providers.
    /// </summary>
    public abstract class EnumTextValueTypeConverter : TypeConverter
    {
        // where the enum type is
        private Type _type;

        /// <summary>
        /// Return the description content.  Each implementing enumeration display provider must override this method which is used as the
        /// basis for referencing the enumeration display providers.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public abstract string GetFieldDescription(FieldInfo field);

        /// <summary>
        /// The enum type may be null here. ConvertFrom and ConvertTo fill it in from the first call
        /// that can supply it, and it is kept afterwards.
        /// </summary>
        protected EnumTextValueTypeConverter(Type t)
        {
            _type = t;
        }

        /// <summary>
        /// Gets or sets the type of the enum we're to convert to/from.  This is almost always retrieved from 'context.PropertyDescriptor.PropertyType' within ConvertFrom
        /// method; however, the conversion to combo box needs it too.
        /// </summary>
        public Type Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Test to see if we can change the source type (typically this is a string)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Only string sources are handled by this class; other types go to the base converter.
            if (sourceType == typeof(String))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Convert from generic tyep to  the type defined for this converter.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Null is rejected in both directions rather than mapped to a default member.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // convert from a string ---> type
            if (value is string)
            {
                // where is the type stored?
                if ((_type == null) && (context != null))
                {
                    // Takes the type from the bound property on first use. With no context and no
                    // type set, the type stays null.
                    _type = context.PropertyDescriptor.PropertyType;
                }

                // Second, if we still have nothing, we're in badness now.
                Trace.Assert(_type != null);

                // With no type known, execution falls through to base.ConvertFrom, which for a
                // plain TypeConverter throws NotSupportedException.
                if (_type != null)
                {
                    // Look for the field name that matches our display string
                    // * can use 'Type.GetField("name");
                    FieldInfo[] fields = _type.GetFields();
                    // GetFields returns public fields only. Enum members are public static, while
                    // the enum's instance value field is not static and is skipped.
                    foreach (FieldInfo field in fields)
                    {
                        // test static because the values we're looking for are stored like as:
                        // public enum {
                        //              INVALID = 0x0000,
                        //              STANDARD = 0x0001,
                        //              }
                        // whereas 'private int _tei = 0;' will not match (and not required).
                        if (field.IsStatic)
                        {
                            // get the 'display text' for the field under test
                            // test for a match against the current value.
                            string actualValue = GetFieldDescription(field);
                            // Matching ignores case under invariant rules, so "standard" selects a
                            // member whose display text is "Standard". When two members share
                            // display text, the first matching field wins.
                            if (String.Equals((String)value, actualValue, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // return the right field for the value being tested.
                                // '.GetValue(null)' means get the field value of this type (i.e., enum value)
                                // -- the 'null' argument is used for instance methods.
                                return field.GetValue(null);
                            }
                        }
                    }

                    // If we haven't returned by now, well -- we don't really know who these people are, do we?
                    // In other words, the value passed in (i.e., 'value' object) doesn't represent the this
                    // type of enum field, so we really have to return null and chalk this one up in the category
                    // of "don't know".
                    return null;
                }
            }

            // Non-string values go to the base converter.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Convert from the enum value to a string (typically for display in the property browser)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (destinationType == typeof(string))
            {
                Type type = value.GetType();
                // The type is fixed by the first value converted. The assert below flags a later
                // value of another type, but conversion still proceeds with that value's own type.
                if (_type == null)
                {
                    _type = type;
                }

                // make sure the object we're about to convert hasn't changed while we were converting
                Trace.Assert(type.Equals(_type));

                FieldInfo[] fields = type.GetFields();
                foreach (FieldInfo field in fields)
                {
                    // test static because the values we're looking for are stored like as:
                    // public enum {
                    //              INVALID = 0x0000,
                    //              STANDARD = 0x0001,
                    //              }
                    // whereas 'private int _tei = 0;' will not match (and not required).
                    if (field.IsStatic)
                    {
                        // get the field name associated with the current field under test
                        // test for a match against the current value - that is, the field value matches the enum value passed in.
                        object fieldValue = field.GetValue(null);
                        // A value that matches no declared member, such as a combination of flag
                        // members, finds no field and yields null.
                        if (value.Equals(fieldValue))
                        {
                            string desc = GetFieldDescription(field);
                            return desc;
                        }
                    }
                }

                // If we haven't returned by now, well -- we don't really know who these people are, do we?
                // In other words, the value passed in (i.e., 'value' object) doesn't represent the this
                // type of enum field, so we really have to return null and chalk this one up in the category
                // of "don't know".
                return null;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Look to see if this uitype editor supports particular types
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Tells the property grid to offer a drop-down list of values.
            return true;
        }

        /// <summary>
        /// Converter contains all the standard values.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so the list is the full set and values outside it cannot be typed in.
            return true;
        }

        /// <summary>
        /// Convert the standard values retrieved from the enum to an collection for use in combo boxes.
        /// </summary>
        /// <param name="context">.</param>
        /// <returns>The values of the enum.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Requires the enum type to be known. Enum.GetValues throws ArgumentNullException
            // while it is still null.
            Array values = Enum.GetValues(_type);
            return new StandardValuesCollection(values);
        }
    }

    /// <summary>
    /// Display the description associated with the enum values based on the
    /// user interface type editor.
    /// </summary>
    public class EnumValueDisplayTextTypeConverter : EnumTextValueTypeConverter
    {
        /// <summary>
        /// Constructor takes the type of the enum to convert.
        /// </summary>
        public EnumValueDisplayTextTypeConverter(Type t)
            : base(t)
        {
        }

        /// <summary>
        /// Parse the enum description attribute from the specific field.  This method is generic to retrieving the field description
        /// from any enum field.
        /// </summary>
        /// <param name="field">.</param>
        /// <returns>.</returns>
        public override string GetFieldDescription(FieldInfo field)
        {
            // retrieve the attribute of the field and return the value of the description.
            if (field == null)
            {
                throw new ArgumentNullException("field");
            }

            // A search by the abstract base type finds any derived display-name attribute. Only
            // the first is used, and the field name is the fallback.
            var fieldAttributes = field.GetCustomAttributes(typeof(EnumValueDisplayNameAttribute), false);

            // does this field have an attribute?
            if (fieldAttributes != null && fieldAttributes.Length > 0)
            {
                EnumValueDisplayNameAttribute descriptionAttribute = (EnumValueDisplayNameAttribute)fieldAttributes[0];
                return descriptionAttribute.DisplayName;
            }

            // if nothing is found, return the field name itself as the description.
            return field.Name;
        }
    }
}
