using System.Windows;
using System.Windows.Controls.Primitives;

namespace ControlLibrary
{
    public class MyAttachedProperty
    {
        /// <summary>
        /// Registered as HorizontalAlignment with default Stretch and inherited down the tree.
        /// </summary>
        public static readonly DependencyProperty MyHorizontalAlignmentProperty =
        DependencyProperty.RegisterAttached("MyHorizontalAlignment",
        typeof(HorizontalAlignment), typeof(DataGridColumnHeader),
        new FrameworkPropertyMetadata(HorizontalAlignment.Stretch,
        FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// The accessors take double while the property type is HorizontalAlignment, so a value is
        /// converted to and from the enumeration's numeric value.
        /// </summary>
        public static void SetMyHorizontalAlignment(UIElement element, double value)
        {
            element.SetValue(MyHorizontalAlignmentProperty, (HorizontalAlignment)(int)value);
        }
        public static double GetMyHorizontalAlignment(UIElement element)
        {
            return (double)(HorizontalAlignment)element.GetValue(MyHorizontalAlignmentProperty);
        }
    }
}
