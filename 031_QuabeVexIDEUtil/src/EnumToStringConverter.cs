namespace QuabeVex.IDE.Util
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Converter for a Display Text value to a string
    /// </summary>
    public abstract class EnumToStringConverter<T> : IValueConverter where T : struct
    {
        /// <summary>
        /// Convert enum into string
        /// </summary>
        /// <param name="value">enum value to convert</param>
        /// <param name="targetType">target output type - expect to be string</param>
        /// <param name="parameter">parameters - not used</param>
        /// <param name="culture">culture informations</param>
        /// <returns>string version of enum value</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // There are three outcomes. A value not of type T gives an empty string. A T member
            // with a DisplayAttribute gives GetName, which can resolve a localised resource. A T
            // member without one gives null.
            string output = string.Empty;
            if (value is T)
            {
                string ret = null;
                System.Reflection.FieldInfo fieldInfo = typeof(T).GetField(value.ToString());
                var attributes =
                   fieldInfo.GetCustomAttributes(typeof(DisplayAttribute), false) as DisplayAttribute[];

                if ((attributes != null) && (attributes.Length > 0))
                {
                    ret = attributes[0].GetName();
                }
                return ret;
            }

            return output;
        }

        /// <summary>
        /// Not supported - will throw exception
        /// </summary>
        /// <param name="value">value to convert back</param>
        /// <param name="targetType">output target type</param>
        /// <param name="parameter">parameters</param>
        /// <param name="culture">culture information</param>
        /// <returns>Nothing - will throw exception</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Doesn't need to be implemented - not supported
            throw new Exception("Can't convert back");
        }
    }
}
