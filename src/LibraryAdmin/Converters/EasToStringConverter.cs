using System;
using System.Globalization;
using System.Windows.Data;

namespace LibraryAdmin.Converters
{
    /// <summary>
    /// Shows the anti-theft bit of an alarm: 0 is "нет", 1 is "да", and any other value is blank.
    /// </summary>
    public class EasToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return EasToString(value as int?);
        }

        /// <summary>
        /// The same text for the grids and the CSV reports; -1 (unknown) is blank too.
        /// </summary>
        public static string EasToString(int? eas)
        {
            switch (eas)
            {
                case 0:
                    return "нет";
                case 1:
                    return "да";
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
