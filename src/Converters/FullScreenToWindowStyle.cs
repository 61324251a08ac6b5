using System;
using System.Windows;
using System.Windows.Data;

namespace cyneVex.Tools.SlideShow.Converters
{
    /// <summary>
    /// Maps full screen to a window without border and back. Any other window style counts as not
    /// full screen.
    /// </summary>
    public class FullScreenToWindowStyle : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? WindowStyle.None : WindowStyle.SingleBorderWindow;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (WindowStyle)value == WindowStyle.None;
        }
    }
}
