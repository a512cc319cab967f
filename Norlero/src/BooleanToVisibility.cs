/*
 * Converts between bool and Visibility; the base ProvideValue returns the instance itself, so it
 * can be used directly as a XAML markup extension.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Markup;

namespace Norlero
{
	public class BooleanToVisibility : BooleanToVisibilityBase, IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
            // False maps to Collapsed, not Hidden; a value that is not a bool makes the cast
            // throw.
            return ((bool)value) ? Visibility.Visible : Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Both Hidden and Collapsed convert back to false.
			return ((Visibility)value) == Visibility.Visible;
		}
	}

	public abstract class BooleanToVisibilityBase : MarkupExtension
	{
		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}
	}
}
