/*
 * Abstract base for a tabbed view that swaps child IWindow controls between two grids with a slide
 * animation. A subclass button handler calls ButtonClickBegin, which refuses while the worker is
 * busy or while the current window's Closing returns false. The subclass then calls NullWindow01
 * for a window that still needs loading, or NotNullWindow01 for one that is ready. Loading runs
 * MyLoad on a BackgroundWorker behind a modal BusyWindow. On completion with no error and no
 * result, the window is bound, placed into the hidden grid and animated in. TabWindow01 must
 * supply the grids before any swap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using PomocniLibrary;
using System.ComponentModel;
using System.Windows.Threading;
using System.Xml.Linq;

namespace ControlLibrary
{
    public abstract class TabWindow : UserControl, IWindow
    {
        /// <summary>
        /// The window currently shown; PositionGrid and Closing forward to it. It is replaced only
        /// after a successful switch.
        /// </summary>
        protected IWindow window;
        /// <summary>
        /// The window being switched to. It is set before loading so that bw_DoWork and the
        /// completion handler can reach it.
        /// </summary>
        protected IWindow window01;

        public void PositionGrid(GridModeEnum gridMode)
        {
            if (window != null)
            {
                window.PositionGrid(gridMode);
            }
        }

        public bool TabChanged { get; set; }

        public abstract bool MyLoad(ref string error);

        public virtual void MyBind()
        {
            Binded = true;
        }

        /// <summary>
        /// Sets canContinue to true and ignores its other arguments.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            canContinue = true;
        }

        public bool Binded { get; set; }
        public bool Refresh { get; set; }

        private Button Button { get; set; }
        private string GetText { get; set; }

        /// <summary>
        /// A new BusyWindow is created each time, because the previous one was closed and a closed
        /// WPF window cannot be shown again. The worker is started before the blocking ShowDialog;
        /// the completion handler closes the dialog.
        /// </summary>
        protected void NullWindow01(IWindow window01)
        {
            this.window01 = window01;

            this.busyWindow = new BusyWindow(false, false);
            this.busyWindow.Text01 = GetText;
            this.bw.RunWorkerAsync();
            this.busyWindow.ShowDialog();
        }

        protected void NotNullWindow01(IWindow window01)
        {
            this.window01 = window01;
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            EnableButtons();
            // Button comes from ButtonClickBegin. It is disabled after EnableButtons runs, so the
            // clicked button ends up disabled whatever EnableButtons set.
            this.Button.IsEnabled = false;
            this.window = window01;
            // SwapGrid puts the control into the hidden grid, and RunAnimation then reveals that
            // grid.
            SwapGrid(window01 as UserControl);
            RunAnimation();
        }

        public bool Closing()
        {
            // Returns true when no window has been shown yet.
            if (this.window != null)
            {
                return this.window.Closing();
            }
            return true;
        }

        /// <summary>
        /// Returns false with no side effects when a load is running or the current window refuses
        /// to close. Otherwise it sets the wait cursor and stores the button and text that the
        /// later calls use.
        /// </summary>
        protected bool ButtonClickBegin(Button button, string getText)
        {
            if (this.bw.IsBusy)
            {
                return false;
            }
            if (!this.Closing())
            {
                return false;
            }
            this.Cursor = System.Windows.Input.Cursors.Wait;
            this.Button = button;
            this.GetText = getText;
            return true;
        }

        protected BackgroundWorker bw = new BackgroundWorker();
        protected BusyWindow busyWindow = new BusyWindow(false, false);

        public TabWindow()
        {
            this.bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        public void TabWindow01(Grid myMainGrid, Grid grid01, Grid grid02)
        {
            this.MainGrid = myMainGrid;

            this.Grid01 = grid01;
            this.Grid02 = grid02;
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            this.busyWindow.Close();
            // A non-null Result holds the error string from MyLoad, so the message is shown and
            // the current window stays in place.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Result != null)
            {
                MessageBox.Show(e.Result.ToString());
            }
            else
            {
                this.window01.MyBind();
                SwapGrid(this.window01 as UserControl);
                EnableButtons();
                this.Button.IsEnabled = false;
                this.window = window01;
                RunAnimation();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, so MyLoad must not touch UI elements. An exception thrown
        /// here reaches the completion handler as e.Error.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (!this.window01.MyLoad(ref error))
            {
                e.Result = error;
            }
        }

        private Grid Grid01 { get; set; }
        private Grid Grid02 { get; set; }
        private Grid MainGrid { get; set; }

        /// <summary>
        /// Puts the control into whichever grid is not visible, hiding and clearing that grid
        /// first. The control is first removed from the visible grid, because adding an element
        /// that still has a parent throws.
        /// </summary>
        protected void SwapGrid(UserControl window)
        {
            if (this.Grid01.Visibility == System.Windows.Visibility.Visible)
            {
                if (this.Grid01.Children.Contains(window))
                {
                    this.Grid01.Children.Remove(window);
                }

                Grid02.Visibility = System.Windows.Visibility.Hidden;
                Grid02.Children.Clear();
                Grid02.Children.Add(window);
            }
            else
            {
                if (Grid02.Children.Contains(window))
                {
                    Grid02.Children.Remove(window);
                }
                Grid01.Visibility = System.Windows.Visibility.Hidden;
                Grid01.Children.Clear();
                Grid01.Children.Add(window);
            }
        }

        /// <summary>
        /// Animates over 500 ms. The visible grid is animated out with z-index values of 100, while
        /// the other grid is made visible at 101 and slides in through ToAnimation01 relative to
        /// MainGrid. Visibility is read before the animation, so it has to reflect the state set by
        /// SwapGrid.
        /// </summary>
        protected void RunAnimation()
        {
            int speed = 500;
            Grid grid01;
            Grid grid02;
            if (this.Grid01.Visibility == System.Windows.Visibility.Visible)
            {
                grid01 = this.Grid01;
                grid02 = this.Grid02;
            }
            else
            {
                grid01 = this.Grid02;
                grid02 = this.Grid01;
            }

            Storyboard sb01 = new Storyboard();

            var animation01 = grid01.ToVisibilityAnimation(Visibility.Visible, Visibility.Hidden, Visibility.Hidden, 0, speed);
            var animation02 = grid02.ToVisibilityAnimation(Visibility.Visible, Visibility.Visible, Visibility.Visible, 0, speed);
            var animation03 = grid01.ToZIndexAnimation(100, 100, null, 0, speed);
            var animation04 = grid02.ToZIndexAnimation(101, 101, null, 0, speed);

            var animation05 = grid02.ToAnimation01(MainGrid, AnimationType.RightAside, new SineEase(), EasingMode.EaseOut, 0, speed);

            sb01.Children.Add(animation01);
            sb01.Children.Add(animation02);
            sb01.Children.Add(animation03);
            sb01.Children.Add(animation04);
            sb01.Children.Add(animation05);

            sb01.Begin(this);
        }

        /// <summary>
        /// Called on each successful switch, just before the clicked button is disabled.
        /// </summary>
        protected abstract void EnableButtons();
    }
}
