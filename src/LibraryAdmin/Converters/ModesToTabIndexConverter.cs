/*
 * Two-way multi-binding converter between a tab index and the pair (GateStatMode,
 * GateStatVisualMode), so that selecting a tab updates both modes. Convert needs exactly two
 * values of those enum types in that order and returns -1 otherwise.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using LibraryAdmin.Views;

namespace LibraryAdmin.Converters
{
    public class ModesToTabIndexConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            GateStatMode statMode;
            GateStatVisualMode visualMode;
            if (values.Length == 2)
            {
                var mode = values[0];
                if (mode is GateStatMode)
                    statMode = (GateStatMode)mode;
                else
                    return -1;
                mode = values[1];
                if (mode is GateStatVisualMode)
                    visualMode = (GateStatVisualMode)mode;
                else
                    return -1;
            }
            else
                return -1;

            switch (statMode)
            {
                case GateStatMode.Alarms:
                    // Only Alarms depends on the visual mode: Table selects tab 0, and Chart or
                    // Details selects tab 2. Counters and Complex ignore the visual mode.
                    return visualMode == GateStatVisualMode.Table ? 0 : 2;
                case GateStatMode.Counters:
                    return 1;
                case GateStatMode.Complex:
                    return 3;
            }

            return -1;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Returned for a non-int index or an index other than 0 to 3; these plain objects are
            // neither of the two enums.
            var arr = new object[2] { new object(), new object() };
            int val;
            if (value is int)
                val = (int)value;
            else
                return arr;
            switch (val)
            {
                case 0:
                    return new object[] { GateStatMode.Alarms, GateStatVisualMode.Table };
                case 1:
                    // Indexes 1 and 3 always restore Table. For example, Counters with Chart
                    // converts to 1 and comes back as Counters with Table.
                    return new object[] { GateStatMode.Counters, GateStatVisualMode.Table };
                case 2:
                    return new object[] { GateStatMode.Alarms, GateStatVisualMode.Details };
                case 3:
                    return new object[] { GateStatMode.Complex, GateStatVisualMode.Table };
                default:
                    return arr;
            }
        }
    }
}
