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
        /// set or read only if it matches the registered type.
        /// </summary>
        public static void SetMyHorizontalAlignment(UIElement element, double value)
        {
            element.SetValue(MyHorizontalAlignmentProperty, value);
        }
        public static double GetMyHorizontalAlignment(UIElement element)
        {
            return (double)element.GetValue(MyHorizontalAlignmentProperty);
        }
    }
}
