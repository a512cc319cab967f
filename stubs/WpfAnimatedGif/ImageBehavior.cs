// Stand-in for WpfAnimatedGif, which is not served here. It holds only what the project calls:
// ImageBehavior.GetAnimationController and the controller's Play and Pause, written for this
// project. The controller steps through the frames of the image's source when it has several
// (an animated GIF); a still image has nothing to step through.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        static readonly DependencyProperty AnimationControllerProperty =
            DependencyProperty.RegisterAttached("AnimationController", typeof(ImageAnimationController), typeof(ImageBehavior));

        public static ImageAnimationController GetAnimationController(Image imageControl)
        {
            ImageAnimationController controller = (ImageAnimationController)imageControl.GetValue(AnimationControllerProperty);

            if (controller == null)
            {
                controller = new ImageAnimationController(imageControl);
                imageControl.SetValue(AnimationControllerProperty, controller);
            }

            return controller;
        }
    }

    public class ImageAnimationController
    {
        readonly Image image;
        readonly DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };
        IList<BitmapFrame> frames;
        int frame;

        internal ImageAnimationController(Image image)
        {
            this.image = image;
            timer.Tick += (s, e) =>
            {
                frame = (frame + 1) % frames.Count;
                this.image.Source = frames[frame];
            };
        }

        public void Play()
        {
            if (frames == null)
            {
                BitmapFrame source = image.Source as BitmapFrame;
                frames = source != null && source.Decoder != null ? (IList<BitmapFrame>)source.Decoder.Frames : new List<BitmapFrame>();
            }

            if (frames.Count > 1)
                timer.Start();
        }

        public void Pause()
        {
            timer.Stop();
        }
    }
}
