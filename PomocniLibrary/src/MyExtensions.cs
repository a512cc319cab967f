/*
 * Extension methods in four groups. The number readers parse what the user typed with the current
 * culture and turn unreadable text into null or 0. The 0-and-null helpers map a combo box's blank
 * id to a missing value. The text helpers format values so that the reading methods can read them
 * back under the same culture. The control helpers search the visual tree, measure, clone and
 * build fixed pages. The animation builders all end in Target, which sets the begin time and the
 * target of each timeline before a storyboard runs it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace PomocniLibrary
{
    /// <summary>
    /// Conversions between the values that the screens show and the values that the services store,
    /// and small helpers for the WPF controls.
    /// </summary>
    static public class MyExtensions
    {
        #region Numbers

        static public int ToInt(this double value)
        {
            // Halves round away from zero: 2.5 gives 3 and -2.5 gives -3, where Math.Round's
            // default would give 2 and -2.
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        static public int ToInt(this int? value)
        {
            return value ?? 0;
        }

        static public decimal ToDecimal(this decimal? value)
        {
            return value ?? 0;
        }

        /// <summary>
        /// Reads a whole number typed by the user; an empty or unreadable text gives null.
        /// </summary>
        static public int? ToNullableInt(this string text)
        {
            // NumberStyles.Integer allows surrounding spaces and a sign but no group separators.
            // So "1,000" gives null, and a value beyond the int range, such as "3000000000", also
            // gives null.
            int value;
            if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
                return value;

            return null;
        }

        static public int? ToNullableInt(this object value)
        {
            if (value == null)
                return null;

            // A boxed int is returned as it is. Any other value goes through its text, so 5m reads
            // as 5, while 5.5m has no whole-number text and gives null.
            if (value is int)
                return (int)value;

            return value.ToString().ToNullableInt();
        }

        /// <summary>
        /// Like ToNullableInt, for a text box or for a combo box's SelectedValue, whose blank entry
        /// has the id 0: 0 comes back as null.
        /// </summary>
        static public int? ToNullableInt01(this object value)
        {
            // A SelectedValue of 0 gives null, 7 gives 7, and "abc" gives null.
            return value.ToNullableInt().NulaToNull();
        }

        static public decimal? ToNullableDecimal(this string text)
        {
            decimal value;
            // NumberStyles.Number also accepts the culture's group separators: with a comma
            // decimal separator and a point group separator, "1.234,5" reads as 1234.5.
            if (text != null && decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                return value;

            return null;
        }

        /// <summary>
        /// Like ToNullableDecimal, but takes both the point and the comma as the decimal separator.
        /// </summary>
        static public decimal? ToNullableDecimal01(this string text)
        {
            if (text == null)
                return null;

            string separator = Pomocna.GetSeparator();
            // Every point and every comma become the separator from Pomocna.GetSeparator, so "1.5"
            // and "1,5" both read as 1.5. A text may hold only one of them.
            return text.Trim().Replace(".", separator).Replace(",", separator).ToNullableDecimal();
        }

        /// <summary>
        /// Reads a whole number; an empty or unreadable text gives 0.
        /// </summary>
        static public int ToInt01(this string text, NumberStyles? style = null, IFormatProvider provider = null)
        {
            int value;
            // With no style or provider given, this reads like ToNullableInt but returns 0 where
            // that returns null.
            if (text != null && int.TryParse(text.Trim(), style ?? NumberStyles.Integer, provider ?? CultureInfo.CurrentCulture, out value))
                return value;

            return 0;
        }

        static public int? NulaToNull(this int value)
        {
            // Only 0 maps to null; any other value is kept.
            return value == 0 ? (int?)null : value;
        }

        static public int? NulaToNull(this int? value)
        {
            // Null stays null, because null == 0 is false.
            return value == 0 ? null : value;
        }

        static public decimal? NulaToNull(this decimal? value)
        {
            return value == 0 ? null : value;
        }

        static public decimal Round01(this decimal value, int decimals)
        {
            return Pomocna.MyRound(value, decimals);
        }

        #endregion

        #region Texts

        /// <summary>
        /// Shows a decimal: with fixedDecimals always that many decimals and thousands separators (prices),
        /// otherwise at most that many decimals and no separators, so the text reads back with ToNullableDecimal.
        /// </summary>
        static public string ToString001(this decimal? value, int decimals = 3, bool fixedDecimals = false)
        {
            if (value == null)
                return string.Empty;

            // Always exactly that many decimals, with group separators: 1234.5 with 3 decimals
            // gives "1,234.500" in a culture using a comma and a point.
            if (fixedDecimals)
                return ((decimal)value).ToString("N" + decimals, CultureInfo.CurrentCulture);

            // Rounds away from zero and then drops trailing zeros: with 3 decimals, 2.34567 gives
            // "2.346", 2.50 gives "2.5" and 0.0005 gives "0.001".
            return Math.Round((decimal)value, decimals, MidpointRounding.AwayFromZero).ToString("0." + new string('#', decimals), CultureInfo.CurrentCulture);
        }

        static public string ToString001(this decimal value, int decimals = 3, bool fixedDecimals = false)
        {
            return ((decimal?)value).ToString001(decimals, fixedDecimals);
        }

        static public string ToString01(this int? value)
        {
            return value == null ? string.Empty : ((int)value).ToString(CultureInfo.CurrentCulture);
        }

        static public string ToString01(this decimal? value)
        {
            return value == null ? string.Empty : ((decimal)value).ToString(CultureInfo.CurrentCulture);
        }

        static public string ToNullableString(this object value)
        {
            // Whitespace-only text gives null, while 0 gives "0".
            return value == null ? null : value.ToString().EmptyToNull();
        }

        static public string EmptyToNull(this string text)
        {
            // Whitespace-only text counts as empty, but other text comes back untrimmed: " a "
            // stays " a ".
            return string.IsNullOrWhiteSpace(text) ? null : text;
        }

        static public string NullToEmpty(this string text)
        {
            return text ?? string.Empty;
        }

        static public string FirstCharToUpper(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;

            // Only the first character changes, using the current culture: "dispozicija" gives
            // "Dispozicija".
            return char.ToUpper(text[0]) + text.Substring(1);
        }

        /// <summary>
        /// Appends the ending unless the text already ends with it.
        /// </summary>
        static public string EndItWidth01(this string text, string end)
        {
            // A null text gives just the ending.
            text = text ?? string.Empty;
            return text.EndsWith(end) ? text : text + end;
        }

        static public string RemoveEndChars(this string text, string chars)
        {
            // Removes any of the given characters from the end, one by one, not the string as a
            // unit: "12.00" with "0." gives "12", and "10.00" with the same characters gives "1".
            return text == null ? null : text.TrimEnd(chars.ToCharArray());
        }

        static public Brush ToBoja01(this string argb)
        {
            // Accepts the texts that ColorConverter reads, such as "#AARRGGBB" or a colour name.
            // Any other text makes the converter throw.
            return new SolidColorBrush((Color)ColorConverter.ConvertFromString(argb));
        }

        #endregion

        #region Controls

        /// <summary>
        /// True for the keys that type a character: letters, digits, the number pad and punctuation.
        /// </summary>
        static public bool IsText(this Key key)
        {
            // Depends on the order of the Key enumeration, where each range runs without gaps. The
            // NumPad0 to Divide range also covers the number pad's operator keys. Backspace,
            // Delete and the arrow keys are not text.
            return (key >= Key.A && key <= Key.Z) || (key >= Key.D0 && key <= Key.D9) || (key >= Key.NumPad0 && key <= Key.Divide)
                || (key >= Key.Oem1 && key <= Key.OemBackslash) || key == Key.Space;
        }

        static public double MyWidth(this FrameworkElement element)
        {
            // Measuring with unlimited space gives the element's natural width, even before it has
            // been laid out in a container.
            element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            return element.DesiredSize.Width;
        }

        static public T XamlClone<T>(this T element) where T : UIElement
        {
            // The copy is rebuilt from XAML text, so it carries the current property values but
            // not the event handlers.
            return (T)XamlReader.Parse(XamlWriter.Save(element));
        }

        static public void AddPage(this FixedDocument document, FixedPage page)
        {
            // A FixedDocument holds PageContent items, not FixedPage ones, so each page is wrapped
            // first.
            PageContent content = new PageContent();
            ((IAddChild)content).AddChild(page);
            document.Pages.Add(content);
        }

        static public T GetVisualParent<T>(this DependencyObject child) where T : DependencyObject
        {
            // The search starts at the parent, so the child itself never matches, even when it is
            // a T. A null child gives null.
            DependencyObject parent = child == null ? null : VisualTreeHelper.GetParent(child);

            while (parent != null && !(parent is T))
                parent = VisualTreeHelper.GetParent(parent);

            return parent as T;
        }

        /// <summary>
        /// Finds the element of that name in the column's header.
        /// </summary>
        static public T GetMm<T>(this DataGridColumn column, DataGrid grid, string name) where T : FrameworkElement
        {
            // The header is found by walking the grid's whole visual tree. A header not yet in
            // that tree gives null.
            DataGridColumnHeader header = Descendants(grid).OfType<DataGridColumnHeader>().FirstOrDefault(n => n.Column == column);

            if (header == null)
                return null;

            return Descendants(header).OfType<T>().FirstOrDefault(n => n.Name == name);
        }

        static System.Collections.Generic.IEnumerable<DependencyObject> Descendants(DependencyObject parent)
        {
            // Depth-first: each child is returned before its own children.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                yield return child;

                foreach (DependencyObject item in Descendants(child))
                    yield return item;
            }
        }

        /// <summary>
        /// True when every public property of the two objects holds an equal value.
        /// </summary>
        static public bool Equals01<T>(this T objekt, T objekt01)
        {
            // Two nulls are equal, and exactly one null is not.
            if (objekt == null || objekt01 == null)
                return objekt == null && objekt01 == null;

            // Uses the static type T, so properties found only on a derived type are ignored.
            // Values are compared with object.Equals: boxed numbers compare by value, while lists
            // compare by reference unless the type overrides Equals.
            return typeof(T).GetProperties().Where(n => n.CanRead && n.GetIndexParameters().Length == 0)
                .All(n => Equals(n.GetValue(objekt), n.GetValue(objekt01)));
        }

        #endregion

        #region Animations

        /// <summary>
        /// Visibility that is v0 at the start, v1 halfway and v2 at the end.
        /// </summary>
        static public Timeline ToVisibilityAnimation(this UIElement element, Visibility v0, Visibility v1, Visibility v2, int begin, int duration)
        {
            ObjectAnimationUsingKeyFrames animation = new ObjectAnimationUsingKeyFrames();
            animation.KeyFrames.Add(new DiscreteObjectKeyFrame(v0, KeyTime.FromTimeSpan(TimeSpan.Zero)));
            // Integer division: a duration of 301 puts the middle frame at 150 ms.
            animation.KeyFrames.Add(new DiscreteObjectKeyFrame(v1, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(duration / 2))));
            animation.KeyFrames.Add(new DiscreteObjectKeyFrame(v2, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(duration))));
            return Target(animation, element, new PropertyPath(UIElement.VisibilityProperty), begin);
        }

        /// <summary>
        /// Panel.ZIndex that is from at the start, to halfway and end (or to) at the end.
        /// </summary>
        static public Timeline ToZIndexAnimation(this UIElement element, int from, int to, int? end, int begin, int duration)
        {
            Int32AnimationUsingKeyFrames animation = new Int32AnimationUsingKeyFrames();
            animation.KeyFrames.Add(new DiscreteInt32KeyFrame(from, KeyTime.FromTimeSpan(TimeSpan.Zero)));
            animation.KeyFrames.Add(new DiscreteInt32KeyFrame(to, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(duration / 2))));
            // A null end keeps the value to until the end.
            animation.KeyFrames.Add(new DiscreteInt32KeyFrame(end ?? to, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(duration))));
            return Target(animation, element, new PropertyPath(Panel.ZIndexProperty), begin);
        }

        /// <summary>
        /// Slides the element into its place from the side of the container that the type names.
        /// </summary>
        static public Timeline ToAnimation01(this FrameworkElement element, FrameworkElement container, AnimationType type,
            IEasingFunction easing, EasingMode mode, int begin, int duration)
        {
            TranslateTransform transform = new TranslateTransform();
            // This replaces the element's RenderTransform, so any transform set on it before is
            // lost.
            element.RenderTransform = transform;

            bool horizontal = type == AnimationType.LeftToRight || type == AnimationType.LeftToRight01
                || type == AnimationType.RightToLeft || type == AnimationType.RightToLeft01 || type == AnimationType.RightAside;
            // ActualWidth and ActualHeight are 0 before layout, and then the element does not
            // move.
            double size = horizontal ? container.ActualWidth : container.ActualHeight;
            // Left and up types start at -size and the rest at +size. With a container 800 wide,
            // LeftToRight moves X from -800 to 0, and RightAside from 800 to 0.
            bool fromStart = type == AnimationType.LeftToRight || type == AnimationType.LeftToRight01
                || type == AnimationType.UpToDown || type == AnimationType.UpToDown01;

            EasingFunctionBase easingBase = easing as EasingFunctionBase;
            // The mode is set only on easings derived from EasingFunctionBase, and it changes that
            // easing instance itself. A null easing animates linearly.
            if (easingBase != null)
                easingBase.EasingMode = mode;

            DoubleAnimation animation = new DoubleAnimation(fromStart ? -size : size, 0, TimeSpan.FromMilliseconds(duration));
            animation.EasingFunction = easing;
            // The path reaches the transform that was just set on the element.
            string property = horizontal ? "(UIElement.RenderTransform).(TranslateTransform.X)" : "(UIElement.RenderTransform).(TranslateTransform.Y)";
            return Target(animation, element, new PropertyPath(property), begin);
        }

        static Timeline Target(Timeline animation, DependencyObject element, PropertyPath path, int begin)
        {
            // The begin time is counted from the start of the storyboard that runs the timeline.
            animation.BeginTime = TimeSpan.FromMilliseconds(begin);
            Storyboard.SetTarget(animation, element);
            Storyboard.SetTargetProperty(animation, path);
            return animation;
        }

        #endregion
    }
}
