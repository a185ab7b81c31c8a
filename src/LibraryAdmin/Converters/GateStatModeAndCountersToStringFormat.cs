/*
 * Picks a date format string, not a formatted date, from two bound values: a GateStatMode, checked
 * only by type, then a ChartMode whose value chooses the pattern; a wrong count or types, and the
 * Error mode, give an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using LibraryAdmin.Views;

namespace LibraryAdmin.Converters
{
    public class GateStatModeAndCountersToStringFormat : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            ChartMode mode;

            if (values.Length == 2 && values[0] is GateStatMode && values[1] is ChartMode)
            {
                mode = (ChartMode)values[1];
            }
            else
            {
                return "";
            }

            switch (mode)
            {
                case ChartMode.Day:
                    return "dd.MM";
                case ChartMode.Error:
                    return "";
                case ChartMode.Hours:
                    return "HH:00";
                case ChartMode.Month:
                    return "MMM.yyyy";
                case ChartMode.Year:
                    return "yyyy";
                default:
                    // Unlike DateToStringValue, unlisted modes fall back to a full day pattern
                    // here rather than an empty string.
                    return "dd.MM.yy";
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
