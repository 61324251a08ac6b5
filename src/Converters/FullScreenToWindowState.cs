/*
 * Converts between a full-screen flag and a window state: true gives Maximized and false gives
 * Normal, and on the way back only Maximized counts as true, so Minimized becomes false.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace cyneVex.Tools.SlideShow.Converters
{
    public class FullScreenToWindowState : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? WindowState.Maximized : WindowState.Normal;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (WindowState)value == WindowState.Maximized;
        }
    }
}
