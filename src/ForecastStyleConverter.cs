/*
 * Picks a brush colour from an integer temperature for XAML bindings: red above zero, blue below
 * zero and light green at exactly zero, with a new brush on each call.
 */
using System;
using Windows.UI;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace WeatherView
{
    class ForecastStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
            object parameter, string language)
        {
            // The value must be a boxed int; this unboxing cast throws for null or any other type,
            // including a boxed double.
            int temp = (int)value;

            if (temp > 0)
            {
                return new SolidColorBrush(Colors.Red);
            }
            else if (temp < 0)
            {
                return new SolidColorBrush(Colors.Blue);
            }
            else if (temp == 0)
            {
                return new SolidColorBrush(Colors.LightGreen);
            }
            else
            {
                return new SolidColorBrush(Colors.Black);
            }
        }
         
        public object ConvertBack(object value, Type targetType,
            object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
