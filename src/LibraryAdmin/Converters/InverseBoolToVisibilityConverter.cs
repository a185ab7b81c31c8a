using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LibraryAdmin.Converters
{
    /// <summary>
    /// The reverse of BooleanToVisibilityConverter: true collapses, false shows. The grids use it
    /// to show while IsLoading is false.
    /// </summary>
    public class InverseBoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
