/*
 * Drives a draggable busy window through its two text labels and two storyboards taken from its
 * resources. Begin either runs Storyboard1 or, when the constructor flag is off, which is its
 * default, shows the border, the second label and the progress element at once. Uspjeh and Error
 * then put a message into the first label in white or red and run Storyboard2. Storyboard1End is
 * cleared by the constructor and by Begin, and is set by the skip path in Begin and by Uspjeh and
 * Error.
 */
using System.Windows;
using System.Windows.Controls;

namespace ControlLibrary
{
    /// <summary>
    /// Interaction logic for BusyWindow.xaml
    /// </summary>
    public partial class BusyWindow : Window
    {
        public BusyWindow(bool addHeight = false, bool runStoryboard1 = false)
        {
            InitializeComponent();
            this.Loaded += BusyWindow_Loaded;
            Storyboard1End = false;
            this.runStoryboard1 = runStoryboard1;
        }

        public bool Storyboard1End { get; set;}
        

        private void BusyWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Visible;
            
        }

        

        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove throws when the left button is no longer pressed, so any exception is
            // swallowed and that click simply does not move the window.
            try { this.DragMove(); }
            catch { }
            
        }

        bool runStoryboard1 = false;

        #region Text

        string t;
        public string Text
        {
            get
            {
                return t;
            }
            set
            {
                t = value;
                text.Content = t;
            }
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

        #endregion
        


        #region Animacije

        public System.Windows.Media.Animation.Storyboard StoryBoard
        {
            get
            {
                // FindResource throws if the key is missing, while the as cast yields null when
                // the resource is not a Storyboard.
                return FindResource("Storyboard1") as System.Windows.Media.Animation.Storyboard;
            }
        }

        public System.Windows.Media.Animation.Storyboard StoryBoard2
        {
            get
            {
                return FindResource("Storyboard2") as System.Windows.Media.Animation.Storyboard;
            }
        }

        /// <summary>
        /// pokretanje animacije nakon što se prikaže window
        /// </summary>
        public void Begin()
        {
            Storyboard1End = false;
            if (runStoryboard1)
            {
                StoryBoard.Begin();
            }
            else
            {
                Storyboard1End = true;
                myBorder.Visibility = Visibility.Visible;
                myBorder.Opacity = 1;
                text.Visibility = Visibility.Collapsed;
                text01.Visibility = Visibility.Visible;
                text01.Opacity = 1;
                progres.Visibility = Visibility.Visible;
                progres.Opacity = 1;
            }
        }

        public void Uspjeh()
        {
            Storyboard1End = true;
            // Puts Text back into the label, since an earlier Error call may have left its error
            // message there.
            text.Content = Text;
            text.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            StoryBoard2.Begin();
        }
        public void Error(string error)
        {
            Storyboard1End = true;
            text.Content = error;
            text.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
            StoryBoard2.Begin();
        }

        #endregion

    }
}
