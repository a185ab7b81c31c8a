/*
 * Turns a bound DateTime into a chart axis label whose pattern depends on the static ChartMode;
 * null or non-DateTime input, the Error mode and any unlisted mode give an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using LibraryAdmin.Views;

namespace LibraryAdmin.Converters
{
    public class DateToStringValue : IValueConverter
    {
        /// <summary>
        /// Static, so one mode is shared by every instance and binding; set it before the bindings
        /// re-evaluate.
        /// </summary>
        public static ChartMode ChartMode { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime d;

            if (value != null && value is DateTime)
            {
                d = (DateTime)value;
            }
            else
            {
                return "";
            }

            switch (ChartMode)
            {
                case ChartMode.Day:
                    return d.ToString("dd.MM");
                case ChartMode.Error:
                    return "";
                case ChartMode.Hours:
                    // Minutes are dropped, not rounded: 14:37 becomes "14:00".
                    return d.ToString("HH:00");
                case ChartMode.Month:
                    return d.ToString("MMM.yyyy");
                case ChartMode.Year:
                    return d.ToString("yyyy");
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
