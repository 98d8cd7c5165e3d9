using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace QuataZa {
    // Shows an enum value in a PropertyGrid by the text of its [Description] and reads it back.
    public class EnumDescConverter : EnumConverter {
        public EnumDescConverter(Type type) : base(type) {
        }

        private static string GetEnumDescription(Enum value) {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            if (fi != null) {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0) {
                    return attributes[0].Description;
                }
            }
            return value.ToString();
        }

        private static object GetEnumValue(Type value, string description) {
            foreach (FieldInfo fi in value.GetFields(BindingFlags.Public | BindingFlags.Static)) {
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if ((attributes.Length > 0 && attributes[0].Description == description) || fi.Name == description) {
                    return fi.GetValue(fi.Name);
                }
            }
            return Enum.Parse(value, description);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (value is Enum && destinationType == typeof(string)) {
                return GetEnumDescription((Enum)value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string) {
                return GetEnumValue(EnumType, (string)value);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
