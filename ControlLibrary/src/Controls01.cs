/*
 * Small WPF controls and helpers. CheckBox01 and DateTime01 turn Enter into a Tab key through
 * Common.Send. An attached property pushes a watermark into a DatePicker's template part. MyPoruka
 * is a message banner that can hide itself with a timed fade.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using PomocniLibrary;

namespace ControlLibrary
{
    public class ComboBox01 : ComboBox
    {
    }

    /// <summary>
    /// Enter moves focus as Tab does.
    /// </summary>
    public class CheckBox01 : CheckBox
    {
        public CheckBox01()
        {
            // Marking the key handled stops the check box from also acting on Return before focus
            // moves.
            this.PreviewKeyDown += (s, e) => { if (e.Key == Key.Return) { e.Handled = true; Common.Send(Key.Tab); } };
        }
    }

    /// <summary>
    /// Enter moves focus as Tab does.
    /// </summary>
    public class DateTime01 : DatePicker
    {
        public DateTime01()
        {
            // Registered with handledEventsToo, so the handler still runs when the picker's inner
            // parts have already handled Enter; unlike CheckBox01, the key is left unhandled.
            this.AddHandler(KeyDownEvent, new KeyEventHandler((s, e) => { if (e.Key == Key.Return) Common.Send(Key.Tab); }), true);
        }
    }

    /// <summary>
    /// The text an empty DatePicker shows, through the watermark of its text box.
    /// </summary>
    public static class DatePickerWatermarkBehaviour
    {
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.RegisterAttached("Watermark", typeof(object), typeof(DatePickerWatermarkBehaviour), new PropertyMetadata(null, OnWatermarkChanged));

        public static object GetWatermark(DependencyObject d)
        {
            return d.GetValue(WatermarkProperty);
        }

        public static void SetWatermark(DependencyObject d, object value)
        {
            d.SetValue(WatermarkProperty, value);
        }

        /// <summary>
        /// Removing the handler before adding it keeps one subscription across repeated changes.
        /// The direct call covers pickers that are already loaded.
        /// </summary>
        static void OnWatermarkChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Values set on anything other than a DatePicker are ignored.
            DatePicker datePicker = d as DatePicker;
            if (datePicker == null)
                return;

            datePicker.Loaded -= ShowWatermark;
            datePicker.Loaded += ShowWatermark;
            ShowWatermark(datePicker, null);
        }

        static void ShowWatermark(object sender, RoutedEventArgs e)
        {
            DatePicker datePicker = (DatePicker)sender;
            DatePickerTextBox textBox = datePicker.GetVisualChild<DatePickerTextBox>();
            // When no text box is found yet, nothing is set; the Loaded handler tries again later.
            if (textBox == null)
                return;

            // Builds the template so PART_Watermark can be found; without the call, FindName may
            // return nothing.
            textBox.ApplyTemplate();
            ContentControl watermark = textBox.Template.FindName("PART_Watermark", textBox) as ContentControl;
            if (watermark != null)
                watermark.Content = GetWatermark(datePicker);
        }
    }

    /// <summary>
    /// A message banner: ShowText shows the text over its owner, and with autoHide fades it out
    /// after three seconds; Hide takes it away.
    /// </summary>
    public class MyPoruka : UserControl
    {
        readonly TextBlock text = new TextBlock { Margin = new Thickness(10, 5, 10, 5), TextWrapping = TextWrapping.Wrap };
        /// <summary>
        /// One tick after three seconds starts the fade through the Tick handler.
        /// </summary>
        readonly DispatcherTimer timer = new DispatcherTimer { Interval = System.TimeSpan.FromSeconds(3) };

        public MyPoruka()
        {
            Content = new Border { Child = text, Background = System.Windows.Media.Brushes.LightYellow, BorderBrush = System.Windows.Media.Brushes.Gray, BorderThickness = new Thickness(1) };
            Visibility = Visibility.Collapsed;
            timer.Tick += (s, e) => Hide(true);
        }

        public void ShowText(string text, bool autoHide, FrameworkElement owner)
        {
            timer.Stop();
            // Clears any running or finished fade; otherwise the animated opacity would override
            // Opacity = 1 and hide the new text.
            BeginAnimation(OpacityProperty, null);
            Opacity = 1;
            this.text.Text = text;
            // An empty or null text collapses the banner instead of showing an empty box.
            Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
            if (owner != null)
                MaxWidth = owner.ActualWidth;
            if (autoHide)
                timer.Start();
        }

        public void Hide(bool fade)
        {
            timer.Stop();
            // Without fade the banner collapses at once and no animation runs.
            if (!fade)
            {
                Visibility = Visibility.Collapsed;
                return;
            }

            // Fades from the current opacity to 0 over 500 ms. The animation keeps holding opacity
            // at 0 until ShowText clears it.
            DoubleAnimation animation = new DoubleAnimation(0, System.TimeSpan.FromMilliseconds(500));
            animation.Completed += (s, e) => Visibility = Visibility.Collapsed;
            BeginAnimation(OpacityProperty, animation);
        }
    }
}
