using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace QuabeVex.CTF.Viewer.UI
{
    /// <summary>
    /// Converts a boolean to a visibility value.
    /// </summary>
    public class BooleanToVisibleConverter : IValueConverter
    {
        /// <summary>
        /// Converts a boolean to visible.
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The other parameter.</param>
        /// <param name="culture">The string culture info.</param>
        /// <returns>Visible when matching; otherwise, hidden.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value must be a boolean and the parameter a "True"/"False" string;
            // anything else throws here.
            bool currentValue = (bool)value;
            bool matchValue = bool.Parse((string)parameter);

            if (currentValue == matchValue)
            {
                // Returns Hidden rather than Collapsed on mismatch, so the element keeps its
                // layout space.
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Converts back the visible value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">The type to convert.</param>
        /// <param name="parameter">The other parameter.</param>
        /// <param name="culture">The Culture info.</param>
        /// <returns>nothing; not implemented.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported.
            throw new NotImplementedException();
        }
    }
}
