// Stand-in for Xceed's WPF toolkit (Xceed.Wpf.Toolkit), which is not served here. It holds only
// the members the project calls: MessageBox, BusyIndicator and DateTimeUpDown, written for this
// project and mapped to the toolkit's XML namespace.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Modal message box; hands on to WPF's own.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// In this stub the call shows WPF's system message box, whereas the toolkit's MessageBox
        /// opens its own styled window.
        /// </summary>
        public static MessageBoxResult Show(string messageText)
        {
            return System.Windows.MessageBox.Show(messageText);
        }

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show(messageText, caption, button, icon);
        }
    }

    /// <summary>
    /// Shows its content, and over it BusyContent while IsBusy is true (Themes/Generic.xaml).
    /// </summary>
    public class BusyIndicator : ContentControl
    {
        static BusyIndicator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(typeof(BusyIndicator)));
        }

        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        public static readonly DependencyProperty BusyContentProperty =
            DependencyProperty.Register("BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata("Please wait..."));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }
    }

    /// <summary>
    /// A time entry: the text box shows and reads Value as hours and minutes.
    /// </summary>
    public class DateTimeUpDown : TextBox
    {
        /// <summary>
        /// In this stub the display format is fixed to 24-hour hours and minutes, whereas the
        /// toolkit's DateTimeUpDown has a settable Format property.
        /// </summary>
        const string Format = "HH:mm";

        bool settingFromText;

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(DateTime?), typeof(DateTimeUpDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DateTimeUpDown control = (DateTimeUpDown)d;
            if (!control.settingFromText)
                control.ShowValue();
        }

        void ShowValue()
        {
            string text = Value.HasValue ? Value.Value.ToString(Format, CultureInfo.CurrentCulture) : string.Empty;

            if (Text != text)
                Text = text;
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            ShowValue();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);

            if (string.IsNullOrWhiteSpace(Text))
            {
                Value = null;
                return;
            }

            DateTime time;
            if (DateTime.TryParseExact(Text.Trim(), new[] { "H:mm", "HH:mm", "H:m" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out time))
            {
                DateTime date = Value.HasValue ? Value.Value.Date : DateTime.Today;
                settingFromText = true;
                try { Value = date.Add(time.TimeOfDay); }
                finally { settingFromText = false; }
            }
        }
    }
}
