/*
 * A draggable status window that shows message labels and plays the Storyboard1 and Storyboard2
 * resources. The runStoryboard1 constructor flag decides whether Begin plays Storyboard1 or shows
 * the title border, the second label and the progress element at once. Uspjeh and Error both end
 * with Storyboard2, after writing into the main label in white or red. Storyboard1End is a public
 * flag that Begin, Uspjeh and Error set as the window moves between phases.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Norlero
{
    public partial class BusyWindow : Window
    {
        /// <summary>
        /// When addHeight is false the addHeight field is set to 0; otherwise it keeps its
        /// initializer value of 100.
        /// </summary>
        public BusyWindow(bool addHeight = false, bool runStoryboard1 = false)
        {
            InitializeComponent();
            // The Loaded handler makes the window visible once its content has loaded.
            this.Loaded += BusyWindow_Loaded;
            this.Storyboard1End = false;
            this.runStoryboard1 = runStoryboard1;
            if (!addHeight)
            {
                this.addHeight = 0;
            }
        }

        private bool runStoryboard1;

        public bool Storyboard1End { get; set; }


        void BusyWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Visibility = Visibility.Visible;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws InvalidOperationException when the left button is not down, and the
            // empty catch swallows it so a click never crashes the window.
            try { DragMove(); }
            catch { }
        }

        private string t;
        /// <summary>
        /// The setter mirrors the value into the text label, but the getter returns the stored
        /// string, so Error changing the label's content does not change Text.
        /// </summary>
        public string Text
        {
            get { return t; }
            set
            {
                t = value;
                text.Content = t;
            }
        }

        string t01;

        public string Text01
        {
            get { return t01; }
            set
            {
                t01 = value;
                text01.Content = t01;
            }
        }

        private int addHeight = 100;
        private Size mySize = new Size(double.PositiveInfinity, double.PositiveInfinity);

        /// <summary>
        /// FindResource throws if no resource has the key, and the as cast yields null if the
        /// resource is not a Storyboard.
        /// </summary>
        public Storyboard StoryBoard
        {
            get
            {
                return this.FindResource("Storyboard1") as Storyboard;
            }
        }

        public Storyboard StoryBoard2
        {
            get
            {
                return this.FindResource("Storyboard2") as Storyboard;
            }
        }

        /// <summary>
        /// Without Storyboard1 the end flag becomes true at once, and the elements are shown at
        /// full opacity directly, with text collapsed in favour of text01.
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
                borderNaziv.Visibility = System.Windows.Visibility.Visible;
                borderNaziv.Opacity = 1;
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
            // Writing the stored Text back into the label restores it in case Error had replaced
            // its content.
            text.Content = Text;
            text.Foreground = new SolidColorBrush(Colors.White);
            StoryBoard2.Begin();
        }

        public void Error(string error)
        {
            Storyboard1End = true;
            text.Content = error;
            text.Foreground = new SolidColorBrush(Colors.Red);
            StoryBoard2.Begin();
        }
    }
}
