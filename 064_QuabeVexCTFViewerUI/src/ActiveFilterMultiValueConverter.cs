/*
 * Passes the filter value from a three-value binding through unchanged. It falls back to
 * Filter.None when the first or third input is unset, and it remembers the window from the first
 * input so that converting back can rebuild all three values with that window's selected file
 * viewer.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using QuabeVex.CTF.Viewer.Engine;

namespace QuabeVex.CTF.Viewer.UI
{
    public class ActiveFilterMultiValueConverter : IMultiValueConverter
    {
        private CtfMainWindow mainWindow;

        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            Filter filter = Filter.None;
            if (values[0] == DependencyProperty.UnsetValue) return filter;
            if (values[2] == DependencyProperty.UnsetValue) return filter;
            mainWindow = (CtfMainWindow)values[0];
            filter = (Filter)values[2];
            return filter;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            if (mainWindow == null) return new object[] { null, null, value };
            return new object[] { mainWindow, mainWindow.SelectedFileViewer, value };
        }
    }
}
