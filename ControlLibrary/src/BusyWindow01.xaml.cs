/*
 * Shows a draggable busy window whose second label mirrors Text01; MyHide makes it invisible by
 * shrinking it to nothing rather than closing it.
 */
using System.Windows;
using System.Windows.Controls;

namespace ControlLibrary
{
    /// <summary>
    /// Interaction logic for BusyWindow01.xaml
    /// </summary>
    public partial class BusyWindow01 : Window
    {
        public BusyWindow01(bool addHeight = false, bool runStoryboard1 = false)
        {
            this.InitializeComponent();
            this.Loaded += BusyWindow_Loaded;
        }

        private void BusyWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Visible;
            
        }




        public void MyHide()
        {
            // Sizing to content is switched off first; otherwise the window would keep sizing
            // itself to its content and ignore the zero width and height.
            this.SizeToContent = System.Windows.SizeToContent.Manual;
            this.Width = 0;
            this.Height = 0;
        }

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try { this.DragMove(); }
            catch { }

        }

        string t01;
        public string Text01
        {
            get
            {
                return t01;
            }
            set
            {
                t01 = value;
                text01.Content = t01;
            }
        }
    }
}
