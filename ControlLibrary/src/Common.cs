/*
 * Gathers static WPF helpers for ending the application, faking a key press, finding controls in
 * the visual tree and writing rendered elements to PNG files. GetTextBox builds on GetVisualChild
 * to reach a named TextBox inside a ListView row template. Both SaveCanvas overloads render at 96
 * dpi and hand the bitmap to SaveRtbAsPng.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Controls.Primitives;


namespace ControlLibrary
{
    public static class Common
    {

        public static void Shutdown()
        {
            try
            {
                // Any exception, such as the one raised when Application.Current is null outside a
                // WPF application, is swallowed.
                Application.Current.Shutdown();
            }
            catch { }
        }

        public static void Send(Key key)
        {
            if (Keyboard.PrimaryDevice != null)
            {
                if (Keyboard.PrimaryDevice.ActiveSource != null)
                {
                    // The synthesized KeyDown goes through InputManager like real input and
                    // targets the active presentation source; without a source nothing is sent.
                    var e = new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource,
                        0, key) { RoutedEvent = Keyboard.KeyDownEvent };
                    InputManager.Current.ProcessInput(e);
                }
            }
        }




        /// <summary>
        /// Depth-first search: each child is tested, then its whole subtree is searched before the
        /// next sibling, and the first match wins; a null parent or no match returns null.
        /// </summary>
        public static T GetVisualChild<T>(this Visual parent) where T : Visual
        {
            if (parent == null) return null;
            T child = default(T);
            int numvisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numvisuals; i++)
            {
                Visual v1 = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v1 as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v1);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }


        public static TextBox GetTextBox(ListView listView, int index, string name)
        {
            if (index < 0) return null;
            try
            {
                ContentPresenter presenter = Common.GetVisualChild<ContentPresenter>(
                (ListViewItem)listView.ItemContainerGenerator
                                                  .ContainerFromIndex(index));

                // If the row container has not been generated, ContainerFromIndex gives null, the
                // presenter lookup returns null, and the resulting NullReferenceException is
                // caught, so the method returns null.
                return presenter.ContentTemplate.FindName(name, presenter) as TextBox;
            }
            catch { return null; }
        }


        public static void SaveCanvas(Control control, string filename)
        {
            int dpi = 96;
            double outputWidth = control.Width;
            double outputHeight = control.Height;

            var bmp = new RenderTargetBitmap((int)outputWidth, (int)outputHeight, dpi, dpi, PixelFormats.Pbgra32);
            bmp.Render(control);
            //Upisi u fajl
            SaveRtbAsPng(bmp, filename);
        }

        public static void SaveCanvas(Border control, string filename)
        {
            int dpi = 96;
            double outputWidth = control.ActualWidth;
            double outputHeight = control.ActualHeight;

            // At 96 dpi one pixel matches one device-independent unit, so a 200.6 by 100 border
            // becomes a 200 by 100 bitmap after the casts truncate.
            var bmp = new RenderTargetBitmap((int)outputWidth, (int)outputHeight, dpi, dpi, PixelFormats.Pbgra32);
           
            bmp.Render(control);
            //Upisi u fajl
            SaveRtbAsPng(bmp, filename);
           
        }

        private static void SaveRtbAsPng(RenderTargetBitmap bmp, string filename)
        {
            var enc = new System.Windows.Media.Imaging.PngBitmapEncoder();
            enc.Frames.Add(BitmapFrame.Create(bmp));
            using (var stm = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                enc.Save(stm);
            }
        }



    }
}
