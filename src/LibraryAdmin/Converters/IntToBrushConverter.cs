/*
 * Colours an element by an integer status. 0 gives the green OK brush, 1 gives the light red alarm
 * brush, and any other value or non-int gives white. While App.ShowAdditionalGateStat is false,
 * every input returns white, so that flag turns the whole highlighting off. The two brushes are
 * parsed once from hex strings and shared by all instances. ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace LibraryAdmin.Converters
{
    public class IntToBrushConverter : IValueConverter
    {
        static SolidColorBrush AlarmBrush = (SolidColorBrush)new BrushConverter().ConvertFromString("#FF8D87");
        static SolidColorBrush OkBrush = (SolidColorBrush)new BrushConverter().ConvertFromString("#4AAD57");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!App.ShowAdditionalGateStat)
            {
                return Brushes.White;
            }

            int val;

            if (value is int)
                val = (int)value;
            else
                return Brushes.White;
            switch (val)
            {
                case 0:
                    return OkBrush;
                case 1:
                    return AlarmBrush;
            }


            return Brushes.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
