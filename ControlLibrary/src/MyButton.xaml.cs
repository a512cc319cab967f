/*
 * Wraps a button with a text block and an animated image into a control with a normal and a busy
 * state. MyButton01 sets the two texts and the image visibility. Begin switches to the busy state
 * by disabling the button, showing Text01 and playing the image animation, and End reverses this.
 * Clicks from the inner button are forwarded to the public Click delegate.
 */
using System.Windows;
using System.Windows.Controls;
using PomocniLibrary;

namespace ControlLibrary
{
    /// <summary>
    /// Interaction logic for MyButton.xaml
    /// </summary>
    public partial class MyButton : UserControl
    {
        public MyButton()
        {
            InitializeComponent();
            btn.Click += new RoutedEventHandler(btn_Click);
        }

        #region VAR

        public string Text { get; set; }
        public string Text01 { get; private set; }

        public bool ShowImg { get; private set; }

        WpfAnimatedGif.ImageAnimationController mm = null;

        /// <summary>
        /// A plain delegate field rather than an event; while it is null, clicks are ignored.
        /// </summary>
        public RoutedEventHandler Click;

        bool prviPut = true;

        #endregion

        #region METHODS

        public void SetText(string text)
        {
            Text = text;
            txt.Text = text;
        }


        public Thickness ButtonMargin
        {
            get { return btn.Margin;}
            set { btn.Margin = value;}
        }


        // Text : text koji je na buttonu;
        // Text01 : text koji se je na buttonu u "spin wheeling modu" ("Učitavam...")
        // ShowImg = ako želite da se ikona prikaže i kad je button u normalnom stanju (true)
        // measureWidth = ako želite odrediti da buttonu da je dimenzija
        public void MyButton01(string text = "", string text01 = "", bool showImg = false, bool measureWidth = true)
        {
            // Only the first call measures: MinWidth is taken from btn.MyWidth() while the image
            // and busy text are shown, and the normal text replaces them right after.
            if (measureWidth && prviPut)
                My(text01);
            prviPut = false;
            txt.Text = text;
            if (showImg)
                img.Visibility = Visibility.Visible;
            else
                img.Visibility = Visibility.Collapsed;
            ShowImg = showImg;
            Text = text;
            Text01 = text01;
        }

        private void My(string text01)
        {
            img.Visibility = Visibility.Visible;
            txt.Text = text01;
            btn.MinWidth = this.btn.MyWidth();
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        public void Begin()
        {
            img.Visibility = Visibility.Visible;

            btn.IsEnabled = false;
            txt.Text = Text01;
            mm =
            WpfAnimatedGif.ImageBehavior.GetAnimationController(img);
            mm.Play(); 
        }

        public void End()
        {
            // mm is set only by Begin, so calling End before any Begin skips the pause.
            if (mm != null)
                mm.Pause(); 
            btn.IsEnabled = true;
            txt.Text = Text;
            // The image stays visible only if MyButton01 asked for it.
            if (ShowImg)
            { 
                
                img.Visibility = Visibility.Visible;
            }
            else
            {
                img.Visibility = Visibility.Collapsed;
            }
        }

        #endregion


    }
}
