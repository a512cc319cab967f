using System;
using System.Globalization;
using System.Windows.Data;

namespace ControlLibrary
{
    /// <summary>
    /// Converts a bool to one of two values, and such a value back to a bool.
    /// </summary>
    public class MyBoolean<T> : IValueConverter
    {
        public MyBoolean(T trueValue, T falseValue)
        {
            True = trueValue;
            False = falseValue;
        }

        public T True { get; set; }

        public T False { get; set; }

        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? True : False;
        }

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is T && Equals((T)value, True);
        }
    }
}
