/*
 * WPF one-way converter that maps an integer event type to a status icon. 1 gives the green info
 * image, 2 gives the red one, and any other value or any non-int gives null, so nothing is shown.
 * Both images are loaded once from application pack resources and shared by every converter
 * instance. Converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LibraryAdmin.Converters
{
    public class EventTypeToImageConverter : IValueConverter
    {
        static ImageSource imgInfo = BitmapFrame.Create(new Uri(@"pack://application:,,,/;component/Images/info_green.png"));
        static ImageSource imgError = BitmapFrame.Create(new Uri(@"pack://application:,,,/;component/Images/info_red.png"));

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !(value is int))
                return null;
            switch (value as int?)
            {
                case 1:
                    return imgInfo;
                case 2:
                    return imgError;
            }


            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
